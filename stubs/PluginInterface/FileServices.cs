// Stand-in for the ERP host's file-server members: the upload and download settings, the organization's folder on the server and the log event type.
namespace PluginInterface
{
    public partial class FormPlugin
    {
        public static partial class DefaultSettings
        {
            /// <summary>Address of the file server's StaffUpload_*Handler.ashx handlers.</summary>
            public static string Http_Upload_BaseURL = string.Empty;
            public static string Http_Upload_Username = string.Empty;
            public static string Http_Upload_Password = string.Empty;
            /// <summary>Folder on the file server that uploads go under.</summary>
            public static string Http_Upload_DirOnRemote = string.Empty;
            /// <summary>Web address that the archive files are downloaded from.</summary>
            public static string FileArchive_DownloadURL = string.Empty;
            /// <summary>The archive's folder, below Http_Upload_DirOnRemote and FileArchive_DownloadURL.</summary>
            public static string FileArchive_Folder = string.Empty;
        }
    }

    /// <summary>A line for the host's log.</summary>
    public delegate void TOnWriteLog(string msg);

    namespace Share
    {
        public static class FormFileHelper
        {
            public static class FormPluginParameters
            {
                /// <summary>The organization's folder below the archive folder on the file server (settings file).</summary>
                public static string ORGANIZATION_FOLDER_NAME_ON_SERVER => HostSettings.Get("FormPluginParameters.ORGANIZATION_FOLDER_NAME_ON_SERVER");
            }
        }
    }
}
