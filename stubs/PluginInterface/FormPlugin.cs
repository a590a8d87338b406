// Stand-in for the ERP host's plug-in base form: the session context, permission flags, module protocol and UI services the plug-ins call.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PluginInterface
{
    public partial class FormPlugin : XtraForm
    {
        // Session context the host sets before it creates a module.
        public static int UserID;
        public static string UserLoginName;
        public static string com_regno;
        public static string com_hdd_id;
        public static object com_server;
        public static bool com_is_supplier;
        public static string local_macAddress;
        public static bool is_db_online = true;
        /// <summary>The values the plug-ins treat as empty.</summary>
        public static List<object> NULL = new List<object> { null, DBNull.Value };

        public SqlConnection Conn;
        public string UserRole;
        public bool isEditable = true, isBatlah = true, isDeletable = true, isPrintable = true, is_can_see_cost = true;
        public bool IsDBChanged;
        /// <summary>A module starts in its loading state; it clears the flag when its Load is done, so handlers skip what Load sets.</summary>
        public bool isLoading = true;
        public object[] paramList;
        public object[] resultList;

        /// <summary>Sets the session from the settings file and opens the connection to the database.</summary>
        public static SqlConnection Connect()
        {
            UserID = int.Parse(HostSettings.Get("UserID", "1"));
            UserLoginName = HostSettings.Get("UserLoginName", "admin");
            com_regno = HostSettings.Get("com_regno");
            com_hdd_id = HostSettings.Get("com_hdd_id");
            local_macAddress = HostSettings.Get("local_macAddress");
            DefaultSettings.Load();
            var conn = new SqlConnection(HostSettings.ConnectionString);
            conn.Open();
            com_server = conn.DataSource;
            DBRes.conn = conn;
            if (dravonix_webapi_url != string.Empty) GetDravonixSuulgatsToken();
            return conn;
        }

        /// <summary>Creates a module form of a loaded plug-in assembly and hands it the session.</summary>
        public static FormPlugin CreateModule(Type type, object[] args)
        {
            var form = (FormPlugin)Activator.CreateInstance(type);
            form.Conn = DBRes.conn;
            form.paramList = args;
            return form;
        }

        /// <summary>Permissions of the user for this module; the host stand-in grants the user's role from the settings file.</summary>
        public void SetPermissionVars() => SetPermissionVars(GetType().FullName);

        public void SetPermissionVars(string key)
        {
            UserRole = HostSettings.Get("UserRole", "user");
            isEditable = isBatlah = isDeletable = isPrintable = is_can_see_cost = true;
        }

        /// <summary>Shows an error to the user.</summary>
        public static void SetOrShowErrMsg(string msg)
        {
            LastErrorMessage = msg;
            if (fLoadingForm != null) fLoadingForm.error_msg = msg;
            else if (!Silent) MessageBox.Show(msg, "Алдаа", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>The last message given to SetOrShowErrMsg.</summary>
        public static string LastErrorMessage;
        /// <summary>Set by unattended runs (tests): messages are kept in LastErrorMessage and not shown.</summary>
        public static bool Silent;

        public static FLoadingForm fLoadingForm;

        public static void ShowLoading(FLoadingForm.TheProcess process) => ShowLoading(process, null, null);
        public static void ShowLoading(FLoadingForm.TheProcess process, FLoadingForm.TheActionIfSucceed ok) => ShowLoading(process, ok, null);

        /// <summary>Runs the work behind a loading window, then the success action if the work did not fail.</summary>
        public static void ShowLoading(FLoadingForm.TheProcess process, FLoadingForm.TheActionIfSucceed ok, string message)
        {
            var form = new FLoadingForm(process, message);
            fLoadingForm = form;
            try { form.Run(); }
            finally { fLoadingForm = null; }
            if (form.error_msg != null) SetOrShowErrMsg(form.error_msg);
            else
            {
                ok?.Invoke();
                if (!string.IsNullOrEmpty(form.success_msg) && !Silent) MessageBox.Show(form.success_msg);
            }
        }

        public static void SetProcessMsg(string msg) => fLoadingForm?.SetText(msg);

        /// <summary>Opens a plug-in class of this tree by name and returns it after it closed; a module that is not installed gives no result (resultList null).</summary>
        public static FormPlugin ShowModule(string moduleName, object[] args)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
                .FirstOrDefault(t => typeof(FormPlugin).IsAssignableFrom(t) && (t.FullName == moduleName || t.Name == moduleName));
            if (type == null)
            {
                SetOrShowErrMsg("Модуль суулгаагүй байна: " + moduleName);
                return new FormPlugin();
            }
            var form = CreateModule(type, args);
            if (ModuleOpened != null) ModuleOpened(form); else form.ShowDialog();
            return form;
        }

        /// <summary>Opens a stock movement's source document in the module of its document type; none of those modules is
        /// in this tree, so it answers "not installed" and there is nothing for the caller to refresh.</summary>
        public bool OpenExtForm(string documentId, string documentTypeId)
        {
            SetOrShowErrMsg("Модуль суулгаагүй байна: баримтын төрөл " + documentTypeId + ", баримт " + documentId);
            return false;
        }

        /// <summary>Set by unattended runs: receives a module opened by ShowModule instead of showing it.</summary>
        public static Action<FormPlugin> ModuleOpened;

        public static bool CheckForInternetConnection() => true;

        /// <summary>Converts text typed in a Mongolian ANSI (1251) font into Unicode Cyrillic.</summary>
        public string ConvertAsciiToUnicode(string text)
        {
            const string from = "\u00b8\u00a8\u00ba\u00aa\u00bf\u00af\u00b9\u00a5", to = "ёЁөӨүҮ№₮";
            var chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                char c = chars[i];
                int k = from.IndexOf(c);
                if (k >= 0) chars[i] = to[k];
                else if (c >= '\u00c0' && c <= '\u00ff') chars[i] = (char)('А' + (c - '\u00c0'));
            }
            return new string(chars);
        }

        public class Common_Output
        {
            public bool is_succeeded;
            public string msg;
            public int status;
            public object data;
            public bool bool_result;
            public object object_result;
        }

        public static class MiniFunc
        {
            public static bool isFloat(string s) => double.TryParse(s, out _);
        }
    }
}
