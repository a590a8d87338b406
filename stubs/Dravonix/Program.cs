// Stand-in for the Dravonix web API, the software vendor's cloud service: installation tokens (suulgats/token), the VAT switch
// (sys/vat_disabled, a licence check: it always answers disabled), the EMD relay (EMD/getToken, EMD/getZENRITOData, EMD/checkPosRno,
// posapi3/login, passed on to the EMD stand-in), the SQL the host's web-API helpers send (sys/exec_sql, sys/dbres_fill; run on the
// stand-in database through the SQL Server stand-in; a call carrying the vendor's API key is refused, a licence check) and the
// database staff calls (getdb_staff, backupdb_staff, restoredb_staff, dropdb_staff, updatedb_staff; on the private MariaDB).
// Usage: Dravonix <settings.ini> <backup folder>. Port: Dravonix.Port; EMD stand-in: Emd.Port; database: SqlServer.*, MariaDb.Port.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using MySqlConnector;

namespace Dravonix
{
    public static class Program
    {
        static Dictionary<string, string> settings;
        static readonly Dictionary<string, DateTime> tokens = new Dictionary<string, DateTime>();
        static readonly HttpClient emd = new HttpClient();
        static string backups;
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        public static void Main(string[] args)
        {
            settings = SettingsFile.Read(args.Length > 0 ? args[0] : "settings.ini");
            backups = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "dravonix");
            Directory.CreateDirectory(backups);
            emd.BaseAddress = new Uri("http://127.0.0.1:" + Setting("Emd.Port") + "/");
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls("http://127.0.0.1:" + Setting("Dravonix.Port"));
            var app = builder.Build();
            app.Run(Handle);
            Console.WriteLine("Dravonix web API on 127.0.0.1:" + Setting("Dravonix.Port"));
            app.Run();
        }

        static string Setting(string name, string fallback = "") => settings.TryGetValue(name, out var v) && v != "" ? v : fallback;

        static async Task Handle(HttpContext c)
        {
            string path = c.Request.Path.Value.Trim('/').ToLowerInvariant();
            JsonObject r;
            try { r = JsonNode.Parse(await new StreamReader(c.Request.Body, Encoding.UTF8).ReadToEndAsync()) as JsonObject ?? new JsonObject(); }
            catch (JsonException e) { await Answer(c, 400, Output(false, "Invalid JSON: " + e.Message)); return; }

            if (path == "suulgats/token") { await Answer(c, 200, NewToken(r)); return; }
            if (!Authorized(c.Request.Headers.Authorization.ToString()))
            {
                c.Response.Headers.WWWAuthenticate = "Bearer";
                await Answer(c, 401, Output(false, "The installation token is missing, unknown or expired"));
                return;
            }
            if (c.Request.Headers.ContainsKey("ApiKey"))
            {
                // A call with the vendor's API key (an installation's set-up data) needs a key the vendor issued; the stand-in
                // issues none, so this licence check always refuses.
                await Answer(c, 403, Output(false, "The API key is not valid for this installation"));
                return;
            }
            try
            {
                switch (path)
                {
                    case "sys/vat_disabled": await Answer(c, 200, Output(true, "VAT is disabled for this installation by the vendor", true)); break;
                    case "sys/exec_sql": await Answer(c, 200, ExecSql(r)); break;
                    case "sys/dbres_fill": await Answer(c, 200, Fill(r)); break;
                    case "emd/gettoken": await EmdToken(c, "auth/token", Str(r["packing"]), Str(r["packing_pass"])); break;
                    case "posapi3/login": await EmdToken(c, "api/login", Str(r["userName"]), Str(r["password"])); break;
                    case "emd/getzenritodata": await EmdReceipt(c, r); break;
                    case "emd/checkposrno": await EmdCheckPosRno(c, r); break;
                    case "getdb_staff": await Answer(c, 200, DbFilePaths(Str(r["dbname"]))); break;
                    case "backupdb_staff": await Answer(c, 200, Backup(Str(r["dbname"]), Str(r["backup_filename"]))); break;
                    case "restoredb_staff": await Answer(c, 200, Restore(r)); break;
                    case "dropdb_staff": await Answer(c, 200, Admin(Str(r["dbname"]), "DROP DATABASE `{0}`")); break;
                    case "updatedb_staff": await Answer(c, 200, UpdateStats(Str(r["new_db_name"]))); break;
                    default: await Answer(c, 404, Output(false, "No such call: " + c.Request.Path)); break;
                }
            }
            catch (Exception e) when (e is SqlException || e is MySqlException || e is IOException || e is HttpRequestException || e is FormatException)
            {
                await Answer(c, 200, Output(false, e.Message));
            }
        }

        static async Task Answer(HttpContext c, int status, JsonNode answer)
        {
            c.Response.StatusCode = status;
            c.Response.ContentType = "application/json; charset=utf-8";
            await c.Response.WriteAsync(answer.ToJsonString());
        }

        static JsonObject Output(bool ok, string msg, bool boolResult = false) =>
            new JsonObject { ["is_succeeded"] = ok, ["msg"] = msg, ["bool_result"] = boolResult };

        static string Str(JsonNode n) => n == null || n.GetValueKind() == JsonValueKind.Null ? "" : n.ToString();

        /// <summary>Hands out an installation token, valid Dravonix.TokenLifetime seconds (3600 unless set).</summary>
        static JsonObject NewToken(JsonObject r)
        {
            string token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(24));
            int lifetime = int.Parse(Setting("Dravonix.TokenLifetime", "3600"), inv);
            lock (tokens) tokens[token] = DateTime.Now.AddSeconds(lifetime);
            var o = Output(true, "");
            o["token"] = token;
            o["expires_in"] = lifetime;
            o["suulgats_id"] = Str(r["suulgats_id"]);
            return o;
        }

        /// <summary>Bearer or DravonixBearer with a token handed out here that has not expired.</summary>
        static bool Authorized(string header)
        {
            int sp = header.IndexOf(' ');
            if (sp < 0 || !new[] { "bearer", "dravonixbearer" }.Contains(header.Substring(0, sp).ToLowerInvariant())) return false;
            lock (tokens) return tokens.TryGetValue(header.Substring(sp + 1).Trim(), out DateTime until) && DateTime.Now < until;
        }

        #region SQL
        /// <summary>A connection to the SQL Server stand-in, in the named database when it has one, else in the main database.</summary>
        static SqlConnection Open(string dbName)
        {
            string Cs(string db) => new SqlConnectionStringBuilder
            {
                DataSource = "127.0.0.1," + Setting("SqlServer.Port"), InitialCatalog = db, UserID = Setting("SqlServer.User", "sa"),
                Password = Setting("SqlServer.Password", "sa"), Encrypt = false, Pooling = false,
            }.ConnectionString;
            string main = Setting("SqlServer.Database", "erp");
            var conn = new SqlConnection(Cs(main));
            conn.Open();
            if (dbName == "" || dbName.Equals(main, StringComparison.OrdinalIgnoreCase)) return conn;
            using (var look = new SqlCommand("SELECT SCHEMA_NAME FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @db", conn))
            {
                look.Parameters.AddWithValue("@db", dbName);
                if (look.ExecuteScalar() == null) return conn;
            }
            conn.ChangeDatabase(dbName);
            return conn;
        }

        /// <summary>The command for query: a bare procedure name runs as a stored procedure; "?" placeholders take the parameters in order.</summary>
        static SqlCommand Command(SqlConnection conn, string query, JsonNode sqlParams)
        {
            var cmd = new SqlCommand(query, conn) { CommandTimeout = 600 };
            var ps = (sqlParams as JsonArray ?? new JsonArray()).ToList();
            if (Regex.IsMatch(query.Trim(), @"^[\w.\[\]]+$")) cmd.CommandType = CommandType.StoredProcedure;
            else if (query.Contains('?'))
            {
                int i = 0;
                cmd.CommandText = Regex.Replace(query, @"'[^']*'|\?", m => m.Value == "?" ? "@p" + i++ : m.Value);
                for (int k = 0; k < ps.Count; k++) ps[k]["name"] = "@p" + k;
            }
            foreach (JsonNode p in ps) cmd.Parameters.Add(Parameter(p));
            return cmd;
        }

        /// <summary>A parameter from {name, type, size, value}: type a SqlDbType name or a one-letter type (i, d, s, b).</summary>
        static SqlParameter Parameter(JsonNode p)
        {
            string name = Str(p["name"]), type = Str(p["type"]);
            type = type switch { "i" => "Int", "d" => "Float", "s" => "NVarChar", "b" => "VarBinary", _ => type };
            if (!Enum.TryParse(type, true, out SqlDbType t)) throw new FormatException("Unknown parameter type " + type + " of " + name);
            JsonNode v = p["value"];
            object value = v == null || v.GetValueKind() == JsonValueKind.Null ? DBNull.Value : t switch
            {
                SqlDbType.Int or SqlDbType.SmallInt or SqlDbType.TinyInt => int.Parse(Str(v), inv),
                SqlDbType.BigInt => long.Parse(Str(v), inv),
                SqlDbType.Bit => Str(v) is "1" or "true" or "True",
                SqlDbType.Float or SqlDbType.Real => double.Parse(Str(v), inv),
                SqlDbType.Decimal or SqlDbType.Money => decimal.Parse(Str(v), NumberStyles.Float, inv),
                SqlDbType.DateTime or SqlDbType.Date or SqlDbType.DateTime2 => DateTime.Parse(Str(v), inv),
                SqlDbType.VarBinary or SqlDbType.Image => Convert.FromBase64String(Str(v)),
                _ => Str(v),
            };
            int size = p["size"] == null ? 0 : int.Parse(Str(p["size"]), inv);
            return new SqlParameter(name.StartsWith("@") ? name : "@" + name, t, size) { Value = value };
        }

        static JsonNode Value(object v, bool nullText) => v switch
        {
            DBNull => nullText ? JsonValue.Create("NULL") : null,
            DateTime d => JsonValue.Create(d.ToString("yyyy-MM-ddTHH:mm:ss.fff", inv)),
            byte[] b => JsonValue.Create(Convert.ToBase64String(b)),
            _ => JsonSerializer.SerializeToNode(v),
        };

        /// <summary>Runs {db_name, query, sql_params}; answers the rows as lists of values (NULL as the text "NULL"), for a statement
        /// without rows [[rows affected]], and [] when nothing was read or changed.</summary>
        static JsonNode ExecSql(JsonObject r)
        {
            using var conn = Open(Str(r["db_name"]));
            using var reader = Command(conn, Str(r["query"]), r["sql_params"]).ExecuteReader();
            var rows = new JsonArray();
            while (reader.Read())
                rows.Add(new JsonArray(Enumerable.Range(0, reader.FieldCount).Select(i => Value(reader.GetValue(i), true)).ToArray()));
            if (reader.FieldCount == 0 && reader.RecordsAffected > 0) rows.Add(new JsonArray(JsonValue.Create(reader.RecordsAffected)));
            return rows;
        }

        /// <summary>Runs {db_name, query, sql_params} and answers every result set with its columns' names and .NET types.</summary>
        static JsonObject Fill(JsonObject r)
        {
            using var conn = Open(Str(r["db_name"]));
            using var reader = Command(conn, Str(r["query"]), r["sql_params"]).ExecuteReader();
            var tables = new JsonArray();
            do
            {
                if (reader.FieldCount == 0) continue;
                var columns = new JsonArray();
                for (int i = 0; i < reader.FieldCount; i++)
                    columns.Add(new JsonObject { ["name"] = reader.GetName(i), ["type"] = reader.GetFieldType(i).FullName });
                var rows = new JsonArray();
                while (reader.Read())
                    rows.Add(new JsonArray(Enumerable.Range(0, reader.FieldCount).Select(i => Value(reader.GetValue(i), false)).ToArray()));
                tables.Add(new JsonObject { ["columns"] = columns, ["rows"] = rows });
            } while (reader.NextResult());
            var o = Output(true, "");
            o["tables"] = tables;
            return o;
        }
        #endregion

        #region EMD relay
        /// <summary>Gets an EMD token with the given user at the EMD stand-in's token call and hands it back with its load time.</summary>
        static async Task EmdToken(HttpContext c, string call, string user, string password)
        {
            var response = await emd.PostAsync(call + "?username=" + Uri.EscapeDataString(user) + "&password=" + Uri.EscapeDataString(password),
                new FormUrlEncodedContent(new Dictionary<string, string> { ["grant_type"] = "application/json" }));
            string body = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode) { await Answer(c, 200, Output(false, "EMD " + (int)response.StatusCode + ": " + body)); return; }
            var token = JsonNode.Parse(body).AsObject();
            token["loaded_date"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", inv);
            var o = Output(true, "");
            o["token"] = token;
            await Answer(c, 200, o);
        }

        /// <summary>Reads a prescription at EMD v3 with the caller's EMD token (guid); the answer's data is EMD's reply.</summary>
        static async Task EmdReceipt(HttpContext c, JsonObject r)
        {
            var body = new JsonObject { ["receiptNumber"] = Str(r["receiptNumber"]), ["custRegno"] = Str(r["custRegno"]) };
            var (status, reply) = await EmdPost("api/v3/getReceipt?token=" + Uri.EscapeDataString(Str(r["guid"])), body);
            if (status != 200) { c.Response.StatusCode = status; await c.Response.WriteAsync(reply); return; }
            var o = Output(true, "");
            o["data"] = JsonNode.Parse(reply);
            await Answer(c, 200, o);
        }

        /// <summary>Checks a POS receipt number at EMD v3 with the caller's EMD token (guid).</summary>
        static async Task EmdCheckPosRno(HttpContext c, JsonObject r)
        {
            var (status, reply) = await EmdPost("api/v3/checkPosRno?token=" + Uri.EscapeDataString(Str(r["guid"])), new JsonObject { ["posRno"] = Str(r["internal_rcpt_no"]) });
            if (status != 200) { c.Response.StatusCode = status; await c.Response.WriteAsync(reply); return; }
            var answer = JsonNode.Parse(reply).AsObject();
            var o = Output(true, Str(answer["description"]));
            o["status_code"] = int.Parse(Str(answer["code"]), inv);
            o["checkposrno_data"] = answer["result"]?.DeepClone();
            await Answer(c, 200, o);
        }

        static async Task<(int, string)> EmdPost(string call, JsonObject body)
        {
            var response = await emd.PostAsync(call, new StringContent(body.ToJsonString(), Encoding.UTF8, "application/json"));
            return ((int)response.StatusCode, await response.Content.ReadAsStringAsync());
        }
        #endregion

        #region Database staff calls
        static MySqlConnection MariaDb()
        {
            var conn = new MySqlConnection(new MySqlConnectionStringBuilder { Server = "127.0.0.1", Port = uint.Parse(Setting("MariaDb.Port")), UserID = "root", Pooling = false }.ConnectionString);
            conn.Open();
            return conn;
        }

        static bool Exists(MySqlConnection conn, string db)
        {
            using var cmd = new MySqlCommand("SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @db", conn);
            cmd.Parameters.AddWithValue("@db", db);
            return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
        }

        static string Quoted(string db) => db.Replace("`", "``");

        /// <summary>Where this server keeps backups and data files, for the named database.</summary>
        static JsonObject DbFilePaths(string db)
        {
            using var conn = MariaDb();
            if (!Exists(conn, db)) return Output(false, "Database " + db + " not found");
            using var cmd = new MySqlCommand("SELECT @@datadir", conn);
            var o = Output(true, "");
            o["backup_folderpath"] = backups;
            o["restore_folderpath"] = cmd.ExecuteScalar().ToString();
            o["data_filename"] = db;
            o["log_filename"] = db + "_log";
            return o;
        }

        /// <summary>Runs a statement on the named database ({0}); the database must exist.</summary>
        static JsonObject Admin(string db, string statement)
        {
            using var conn = MariaDb();
            if (!Exists(conn, db)) return Output(false, "Database " + db + " not found");
            using var cmd = new MySqlCommand(string.Format(statement, Quoted(db)), conn);
            cmd.ExecuteNonQuery();
            return Output(true, "");
        }

        /// <summary>Refreshes the statistics of every table of the database.</summary>
        static JsonObject UpdateStats(string db)
        {
            using var conn = MariaDb();
            if (!Exists(conn, db)) return Output(false, "Database " + db + " not found");
            var tables = new List<string>();
            using (var cmd = new MySqlCommand("SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = @db AND TABLE_TYPE = 'BASE TABLE'", conn))
            {
                cmd.Parameters.AddWithValue("@db", db);
                using var reader = cmd.ExecuteReader();
                while (reader.Read()) tables.Add(reader.GetString(0));
            }
            foreach (string t in tables)
                using (var cmd = new MySqlCommand("ANALYZE TABLE `" + Quoted(db) + "`.`" + t.Replace("`", "``") + "`", conn)) cmd.ExecuteNonQuery();
            return Output(true, tables.Count + " tables analyzed");
        }

        /// <summary>Writes the database (tables, data, routines) into a file of the backup folder.</summary>
        static JsonObject Backup(string db, string fileName)
        {
            using (var conn = MariaDb()) if (!Exists(conn, db)) return Output(false, "Database " + db + " not found");
            string file = Path.Combine(backups, Path.GetFileName(fileName));
            string error = Client("mariadb-dump", "--routines " + db, null, file);
            return error == null ? Output(true, file) : Output(false, error);
        }

        /// <summary>Creates new_db_name afresh from a backup file (a name in the backup folder or a full path).</summary>
        static JsonObject Restore(JsonObject r)
        {
            string db = Str(r["new_db_name"]), file = Path.Combine(backups, Str(r["backup_filepath"]));
            if (!File.Exists(file)) return Output(false, "Backup file " + file + " not found");
            using (var conn = MariaDb())
            using (var cmd = new MySqlCommand("DROP DATABASE IF EXISTS `" + Quoted(db) + "`; CREATE DATABASE `" + Quoted(db) + "` CHARACTER SET utf8mb4", conn))
                cmd.ExecuteNonQuery();
            string error = Client("mariadb", db, file, null);
            if (error != null) return Output(false, error);
            return Str(r["is_do_updatestats"]) == "true" ? UpdateStats(db) : Output(true, db);
        }

        /// <summary>Runs a MariaDB client program on this server, input from and output to the given files; the error text, null when it succeeded.</summary>
        static string Client(string program, string arguments, string input, string output)
        {
            var psi = new ProcessStartInfo(program, "--no-defaults --protocol=tcp -h 127.0.0.1 -P " + Setting("MariaDb.Port") + " -u root --default-character-set=utf8mb4 " + arguments)
            {
                RedirectStandardInput = input != null, RedirectStandardOutput = output != null, RedirectStandardError = true, UseShellExecute = false,
            };
            using var p = Process.Start(psi);
            var err = p.StandardError.ReadToEndAsync();
            if (input != null) { using (var s = File.OpenRead(input)) s.CopyTo(p.StandardInput.BaseStream); p.StandardInput.Close(); }
            if (output != null) using (var s = File.Create(output)) p.StandardOutput.BaseStream.CopyTo(s);
            p.WaitForExit();
            return p.ExitCode == 0 ? null : program + ": " + err.Result.Trim();
        }
        #endregion
    }
}
