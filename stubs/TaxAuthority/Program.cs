// Stand-in for the tax authority's services that 004 calls: the ITC sign-in (OAuth: authorization page, login form, code for token),
// the ITC merchant API (operator's POS merchants, merchant look-up by TIN, adding merchants to a POS) and the data-station login;
// and its public look-ups by registration number that 014 and the host call: the merchant's registered name and its TIN.
// Usage: TaxAuthority <settings.ini>. Port: TaxAuthority.Port. Sign-in is plain: any non-empty user gets a code, and a code a token.
// The register of the look-ups: TaxAuthority.Companies, "regno:tin:name;..." (a company may have no name or no TIN).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Logging;

namespace TaxAuthority
{
    public static class Program
    {
        static readonly object gate = new object();
        static readonly HashSet<string> sessions = new HashSet<string>(), codes = new HashSet<string>(), tokens = new HashSet<string>();
        /// <summary>Merchant TINs added to each POS (branch number).</summary>
        static readonly Dictionary<string, List<string>> posMerchants = new Dictionary<string, List<string>>();
        /// <summary>The register of the public look-ups: registration number to TIN and name.</summary>
        static readonly Dictionary<string, (string Tin, string Name)> companies = new Dictionary<string, (string, string)>(StringComparer.OrdinalIgnoreCase);

        public static void Main(string[] args)
        {
            var settings = SettingsFile.Read(args.Length > 0 ? args[0] : "settings.ini");
            string port = settings.TryGetValue("TaxAuthority.Port", out var p) ? p : "14396";
            if (settings.TryGetValue("TaxAuthority.Companies", out var register))
                foreach (string[] f in register.Split(';', StringSplitOptions.RemoveEmptyEntries).Select(e => e.Split(':')))
                    companies[f[0].Trim()] = (f.Length > 1 ? f[1].Trim() : "", f.Length > 2 ? string.Join(":", f.Skip(2)).Trim() : "");
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls("http://127.0.0.1:" + port);
            var app = builder.Build();
            app.Run(Handle);
            Console.WriteLine("Tax authority services on 127.0.0.1:" + port);
            app.Run();
        }

        static string NewKey() => Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();

        static async Task Handle(HttpContext c)
        {
            string path = c.Request.Path.Value.TrimEnd('/');
            string body = await new StreamReader(c.Request.Body, Encoding.UTF8).ReadToEndAsync();
            string self = c.Request.Scheme + "://" + c.Request.Host;
            int status = 200;
            string answer, type = "application/json; charset=utf-8";
            lock (gate)
            {
                if (path == "/login/oauth2/authorization/itc_dan" && HttpMethods.IsGet(c.Request.Method))
                {
                    // The sign-in page: its form posts to a session of its own, named in the page's state.
                    string session = NewKey();
                    sessions.Add(session);
                    type = "text/html; charset=utf-8";
                    answer = "<html><body><a href=\"" + self + "/auth/page?state=" + self + "/auth/signin/" + session + "\">ITC DAN</a></body></html>";
                }
                else if (path.StartsWith("/auth/signin/") && HttpMethods.IsPost(c.Request.Method))
                {
                    var form = c.Request.HasFormContentType ? QueryHelpers.ParseQuery(body) : null;
                    string session = path.Substring("/auth/signin/".Length);
                    if (!sessions.Remove(session)) { status = 400; answer = "{\"error\":\"unknown sign-in session\"}"; }
                    else if (form == null || string.IsNullOrEmpty(form["login_username"].ToString())) { status = 401; answer = "{\"error\":\"login_username is required\"}"; }
                    else
                    {
                        string code = NewKey();
                        codes.Add(code);
                        c.Response.Redirect(self + "/postlogin?code=" + code);
                        return;
                    }
                }
                else if (path == "/postlogin") { type = "text/html; charset=utf-8"; answer = "<html><body>signed in</body></html>"; }
                else if (path == "/auth/login/oauth2/code/itc_dan" && HttpMethods.IsPost(c.Request.Method))
                {
                    var form = c.Request.HasFormContentType ? QueryHelpers.ParseQuery(body) : null;
                    string code = form?["code"].ToString();
                    if (code == null || !codes.Remove(code) || form["grant_type"].ToString() != "authorization_code") { status = 400; answer = "{\"error\":\"invalid_grant\"}"; }
                    else
                    {
                        string token = "0x" + NewKey();
                        tokens.Add(token);
                        type = "text/html; charset=utf-8";
                        answer = "<html><script>location.href='/#!/myAuth/" + token + ";';</script></html>";
                    }
                }
                else if (path == "/rest/merchant/info" && HttpMethods.IsGet(c.Request.Method))
                {
                    // The public merchant look-up: a registered number gives its name (which may be empty), another is not found.
                    bool found = companies.TryGetValue(c.Request.Query["regno"].ToString().Trim(), out var co);
                    answer = new JsonObject { ["name"] = found ? co.Name : null, ["found"] = found }.ToJsonString();
                }
                else if (path == "/api/info/check/getTinInfo" && HttpMethods.IsGet(c.Request.Method))
                {
                    string regno = c.Request.Query["regNo"].ToString().Trim();
                    answer = companies.TryGetValue(regno, out var co) && co.Tin != ""
                        ? new JsonObject { ["status"] = 200, ["msg"] = "", ["data"] = co.Tin }.ToJsonString()
                        : new JsonObject { ["status"] = 400, ["msg"] = regno + " регистрийн дугаартай ТТД олдсонгүй", ["data"] = null }.ToJsonString();
                }
                else if (path == "/api/login" && HttpMethods.IsPost(c.Request.Method))
                {
                    // The data-station login: a registration number in username gets a bearer token.
                    string user = c.Request.Query["username"];
                    if (string.IsNullOrEmpty(user)) { status = 400; answer = "{\"error\":\"username is required\"}"; }
                    else
                    {
                        string token = NewKey();
                        tokens.Add(token);
                        answer = new JsonObject { ["access_token"] = token, ["token_type"] = "bearer", ["refresh_token"] = NewKey(), ["expires_in"] = 3600, ["scope"] = "data_station" }.ToJsonString();
                    }
                }
                else if (path.StartsWith("/api/"))
                {
                    string auth = c.Request.Headers.Authorization.ToString();
                    if (!auth.StartsWith("Bearer ") || !tokens.Contains(auth.Substring(7))) { status = 401; answer = "{\"error\":\"unauthorized\"}"; }
                    else answer = Merchant(c.Request.Method, path, body, ref status);
                }
                else { status = 404; answer = "{\"error\":\"no such call\"}"; }
            }
            c.Response.StatusCode = status;
            c.Response.ContentType = type;
            await c.Response.WriteAsync(answer);
        }

        /// <summary>The ITC merchant API: a merchant's account id is "ACC" and its TIN.</summary>
        static string Merchant(string method, string path, string body, ref int status)
        {
            if (path == "/api/merchant/v2/graphql" && HttpMethods.IsPost(method))
            {
                Match branch = Regex.Match(body, "branchNo:\\s*\\\\?\"([^\"\\\\]*)");
                if (!branch.Success) { status = 400; return "{\"errors\":[{\"message\":\"branchNo is required\"}]}"; }
                var list = new JsonArray();
                if (posMerchants.TryGetValue(branch.Groups[1].Value, out var tins))
                    list.Add(new JsonObject { ["posNo"] = branch.Groups[1].Value, ["details"] = new JsonArray(tins.Select(t => (JsonNode)new JsonObject { ["mrchTin"] = t }).ToArray()) });
                return new JsonObject { ["data"] = list }.ToJsonString();
            }
            if (path.StartsWith("/api/mdtax/v2/inquiry/byRegno/") && HttpMethods.IsGet(method))
            {
                string tin = path.Substring("/api/mdtax/v2/inquiry/byRegno/".Length);
                if (tin.Length < 7 || !tin.All(char.IsDigit)) return new JsonObject { ["status"] = 404, ["msg"] = "TIN " + tin + " is not registered" }.ToJsonString();
                return new JsonObject { ["status"] = 200, ["msg"] = "", ["data"] = new JsonObject { ["accSid"] = "ACC" + tin } }.ToJsonString();
            }
            if (path == "/api/merchant/api/update-merchant-batch" && HttpMethods.IsPost(method))
            {
                JsonObject r;
                try { r = JsonNode.Parse(body).AsObject(); }
                catch (Exception e) { status = 400; return "{\"error\":\"" + e.Message.Replace("\"", "'") + "\"}"; }
                string pos = r["branchNo"]?.ToString() ?? "";
                var accounts = (r["accSids"] as JsonArray)?.Select(a => a.ToString()).ToList() ?? new List<string>();
                if (pos == "" || accounts.Count == 0 || accounts.Any(a => !a.StartsWith("ACC"))) { status = 400; return "{\"error\":\"branchNo and accSids of registered merchants are required\"}"; }
                if (!posMerchants.ContainsKey(pos)) posMerchants[pos] = new List<string>();
                foreach (string a in accounts) if (!posMerchants[pos].Contains(a.Substring(3))) posMerchants[pos].Add(a.Substring(3));
                return "{\"status\":200}";
            }
            status = 404;
            return "{\"error\":\"no such call\"}";
        }
    }
}
