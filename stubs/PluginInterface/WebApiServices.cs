// Stand-in for the ERP host's web-API helpers: the installation token of the Dravonix web API (dravonix_token,
// GetDravonixSuulgatsToken, IsTokenValid), the vendor's VAT switch (CheckIfDravonixDisabledVAT), SQL run through the web API
// (webapi_add_sql_param, webapi_dbres_fill_full, webapi_dbres_fill, GetResultFromWebapi with exec_sql_input), the XYP registry's
// address and the shared HTTP client. They call the Dravonix stand-in, whose address is FormPlugin.dravonix_webapi_url in the settings file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PluginInterface
{
    /// <summary>A parameter of SQL run through the web API: type is a SqlDbType name (any case), a .NET type name or, when it is
    /// neither, taken from the value.</summary>
    public class webapi_sql_param
    {
        public string name;
        public string type;
        public int size;
        public object value;
    }

    /// <summary>The body of the web API's sys/exec_sql call: the database, the query ("?" placeholders) and its parameters in order.</summary>
    public class exec_sql_input
    {
        public string db_name;
        public string query;
        public List<webapi_sql_param> sql_params;

        public void add_param(string name, string type, int size, object value)
        {
            if (sql_params == null) sql_params = new List<webapi_sql_param>();
            sql_params.Add(new webapi_sql_param { name = name, type = type, size = size, value = value });
        }
    }

    public static partial class _static
    {
        /// <summary>Address of the XYP public registry's web API (settings file).</summary>
        public static string address_xyp_public_main => HostSettings.Get("_static.address_xyp_public_main");
        /// <summary>The database schema the plug-ins' own objects are named under (settings file, dbo unless set).</summary>
        public static string sc_name => HostSettings.Get("_static.sc_name", "dbo");
    }

    public partial class FormPlugin
    {
        /// <summary>Address of the Dravonix web API, ending with "/" (settings file).</summary>
        public static string dravonix_webapi_url => HostSettings.Get("FormPlugin.dravonix_webapi_url");
        /// <summary>The installation's token at the Dravonix web API; empty until GetDravonixSuulgatsToken got one.</summary>
        public static string dravonix_token = string.Empty;
        private static DateTime dravonix_token_expires;
        /// <summary>HTTP client that plug-ins share for their own web-API calls.</summary>
        public static HttpClient http_Client;
        private static readonly HttpClient webapi = new HttpClient { Timeout = TimeSpan.FromMinutes(10) };

        /// <summary>Parameters queued for this form's next web-API fill.</summary>
        public List<webapi_sql_param> webapi_sql_params = new List<webapi_sql_param>();

        /// <summary>Gets a new installation token from the Dravonix web API and keeps it in dravonix_token.</summary>
        public static Common_Output GetDravonixSuulgatsToken()
        {
            var output = new Common_Output();
            JObject answer = Post(dravonix_webapi_url, "suulgats/token", new { suulgats_id = DefaultSettings.suulgats_id, com_regno, hdd_id = com_hdd_id }, null, ref output);
            if (answer == null) return output;
            dravonix_token = (string)answer["token"];
            dravonix_token_expires = DateTime.Now.AddSeconds((int)answer["expires_in"]);
            output.data = dravonix_token;
            return output;
        }

        /// <summary>True for the installation token in hand while it has not expired.</summary>
        public static bool IsTokenValid(string token) =>
            !string.IsNullOrEmpty(token) && token == dravonix_token && DateTime.Now < dravonix_token_expires;

        /// <summary>The vendor's switch that disables VAT receipts for this installation; true unless the web API answers it is off.</summary>
        public static bool CheckIfDravonixDisabledVAT()
        {
            var output = new Common_Output();
            JObject answer = Authorized(dravonix_webapi_url, "sys/vat_disabled", new { suulgats_id = DefaultSettings.suulgats_id }, null, ref output);
            return answer == null || (bool)answer["bool_result"];
        }

        /// <summary>Calls a web-API path with a JSON body and the API key; the answer's text, "[]" when the call failed.</summary>
        public static string GetResultFromWebapi(string path, string json, string apiKey, bool is_post)
        {
            if (!IsTokenValid(dravonix_token) && !GetDravonixSuulgatsToken().is_succeeded) return "[]";
            for (int i = 0; i < 2; i++)
            {
                var request = new HttpRequestMessage(is_post ? HttpMethod.Post : HttpMethod.Get, dravonix_webapi_url + path);
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", dravonix_token);
                request.Headers.Add("ApiKey", apiKey);
                if (is_post) request.Content = new StringContent(json, Encoding.UTF8, "application/json");
                try
                {
                    HttpResponseMessage response = webapi.SendAsync(request).Result;
                    if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && i == 0 && GetDravonixSuulgatsToken().is_succeeded) continue;
                    return response.IsSuccessStatusCode ? response.Content.ReadAsStringAsync().Result : "[]";
                }
                catch (Exception) { return "[]"; }
            }
            return "[]";
        }

        /// <summary>Queues a parameter for the next web-API fill; its value may be set on the returned parameter.</summary>
        public webapi_sql_param webapi_add_sql_param(string name, object type, int size) => webapi_add_sql_param(name, type, size, null);

        public webapi_sql_param webapi_add_sql_param(string name, object type, int size, object value)
        {
            var p = new webapi_sql_param { name = name, type = type as string, size = size, value = value };
            webapi_sql_params.Add(p);
            return p;
        }

        /// <summary>Runs sql (a bare name runs as a procedure) with the queued parameters through the Dravonix web API; its first result lands in tableName.</summary>
        public Common_Output webapi_dbres_fill_full(string sql, string db_name, string tableName) =>
            webapi_dbres_fill_full(new DataSet(), sql, false, db_name, tableName, tableName);

        public Common_Output webapi_dbres_fill_full(DataSet ds, string sql, bool notRemoveTable, string db_name, string tableName, string caption) =>
            webapi_dbres_fill_full(ds, sql, notRemoveTable, db_name, tableName, caption, null, null);

        /// <summary>Runs sql in the database db_name of the web API's server ("default" or a name it does not have: its main database)
        /// with the given or queued parameters; result sets land in tableName, tableName1, ... (appended when notRemoveTable);
        /// a failure gives its message after caption, none for the caption PLUGIN_NO_ERROR_MESSAGE.</summary>
        public Common_Output webapi_dbres_fill_full(DataSet ds, string sql, bool notRemoveTable, string db_name, string tableName, string caption, List<webapi_sql_param> sql_params, string db_server_name)
        {
            List<webapi_sql_param> ps = (sql_params ?? webapi_sql_params).ToList();
            webapi_sql_params.Clear();
            return WebapiFill(dravonix_webapi_url, ds, sql, notRemoveTable, db_name, tableName, caption, ps, db_server_name);
        }

        /// <summary>Runs sql in the database db_name of the web API at address with the queued parameters, into tableName.</summary>
        public Common_Output webapi_dbres_fill(DataSet ds, string db_name, string address, string tableName, string sql)
        {
            List<webapi_sql_param> ps = webapi_sql_params.ToList();
            webapi_sql_params.Clear();
            return WebapiFill(address, ds, sql, false, db_name, tableName, sql, ps, null);
        }

        private static Common_Output WebapiFill(string address, DataSet ds, string sql, bool notRemoveTable, string db_name, string tableName, string caption, List<webapi_sql_param> ps, string db_server_name)
        {
            var output = new Common_Output();
            var body = new { db_name, db_server_name, query = sql, sql_params = ps.Select(p => new { p.name, type = SqlTypeName(p), p.size, p.value }) };
            JObject answer = Authorized(address, "sys/dbres_fill", body, caption == "PLUGIN_NO_ERROR_MESSAGE" ? null : caption, ref output);
            if (answer == null) return output;
            int n = 0;
            foreach (JObject t in answer["tables"])
            {
                var table = new DataTable(n == 0 ? tableName : tableName + n);
                n++;
                foreach (JObject c in t["columns"]) table.Columns.Add((string)c["name"], Type.GetType((string)c["type"]) ?? typeof(string));
                foreach (JArray row in t["rows"])
                    table.Rows.Add(row.Select((v, i) => v.Type == JTokenType.Null ? DBNull.Value : v.ToObject(table.Columns[i].DataType)).ToArray());
                if (!notRemoveTable && ds.Tables.Contains(table.TableName)) ds.Tables.Remove(table.TableName);
                if (ds.Tables.Contains(table.TableName)) ds.Tables[table.TableName].Merge(table);
                else ds.Tables.Add(table);
            }
            return output;
        }

        /// <summary>The SqlDbType name of a parameter: its type when that names a SqlDbType or a .NET type, else (also for a value
        /// given as the type, such as a number) the type of its value.</summary>
        private static string SqlTypeName(webapi_sql_param p)
        {
            string named = Enum.GetNames(typeof(SqlDbType)).FirstOrDefault(n => n.Equals(p.type, StringComparison.OrdinalIgnoreCase));
            if (named != null) return named;
            Type t = (p.type != null ? Type.GetType(p.type) : null) ?? (p.value == null || p.value is DBNull ? typeof(string) : p.value.GetType());
            if (t == typeof(int) || t == typeof(short) || t == typeof(byte)) return "Int";
            if (t == typeof(long)) return "BigInt";
            if (t == typeof(bool)) return "Bit";
            if (t == typeof(decimal)) return "Decimal";
            if (t == typeof(double) || t == typeof(float)) return "Float";
            if (t == typeof(DateTime)) return "DateTime";
            if (t == typeof(byte[])) return "VarBinary";
            return "NVarChar";
        }

        /// <summary>Posts to a path of the web API with the installation token (got when there is none valid, renewed once after a 401);
        /// on failure the message follows caption, and there is none without a caption.</summary>
        private static JObject Authorized(string address, string path, object body, string caption, ref Common_Output output)
        {
            for (int i = 0; i < 2; i++)
            {
                if (!IsTokenValid(dravonix_token) && !(output = GetDravonixSuulgatsToken()).is_succeeded) break;
                JObject answer = Post(address, path, body, dravonix_token, ref output);
                if (answer != null) return answer;
                if (output.status != 401) break;
                dravonix_token = string.Empty;
            }
            output.msg = caption == null ? string.Empty : caption + ": " + output.msg;
            return null;
        }

        /// <summary>Posts a JSON body; the answer when the call succeeded and the answer says is_succeeded, else null with the message in output.</summary>
        private static JObject Post(string address, string path, object body, string token, ref Common_Output output)
        {
            output.is_succeeded = false;
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Post, address + path) { Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json") };
                if (token != null) request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                HttpResponseMessage response = webapi.SendAsync(request).Result;
                string text = response.Content.ReadAsStringAsync().Result;
                output.status = (int)response.StatusCode;
                JObject answer = text.StartsWith("{") ? JObject.Parse(text) : null;
                output.msg = answer != null ? (string)answer["msg"] : "HTTP " + output.status + " " + text;
                if (!response.IsSuccessStatusCode || answer == null || !(bool)answer["is_succeeded"]) return null;
                output.is_succeeded = true;
                return answer;
            }
            catch (Exception e)
            {
                output.msg = "Dravonix web API: " + (e.InnerException ?? e).Message;
                return null;
            }
        }
    }
}
