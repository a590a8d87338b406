// Stand-in for the ERP host's EMD e-prescription settings: the pharmacy's EMD user and the addresses of the EMD services, whose
// defaults are the addresses the plug-ins name (the settings file points them at the stand-in).
namespace PluginInterface
{
    public partial class FormPlugin
    {
        public static partial class DefaultSettings
        {
            /// <summary>The pharmacy's user at EMD.</summary>
            public static string nd_username = string.Empty;
            public static string nd_password = string.Empty;
            /// <summary>EMD v2 (rms) service.</summary>
            public static string emd_rms_URL_base = "http://emd-api.example:8080";
            /// <summary>EMD v3 service.</summary>
            public static string emd_v3_URL_base = "https://emd-api.example";
            /// <summary>Token service of EMD v2.</summary>
            public static string emd_token_URL_base = "https://api.ebarimt.mn";
            /// <summary>Token service of EMD v3.</summary>
            public static string emd_v3_token_URL_base = "https://developer.ebarimt.mn";
        }
    }
}
