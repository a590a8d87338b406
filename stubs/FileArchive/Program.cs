// Stand-in for the company file server of the online file archive: the StaffUpload_*Handler.ashx posts (Basic auth "user:password:remote path") and plain GET downloads, storing the files in a folder of its own.
// Usage: FileArchive <settings.ini> [storage folder]. Port: FileArchive.Port; user and password: DefaultSettings.Http_Upload_Username/Password.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace FileArchive
{
    public static class Program
    {
        static Dictionary<string, string> settings;
        static string storage, user, password;

        public static void Main(string[] args)
        {
            settings = SettingsFile.Read(args.Length > 0 ? args[0] : "settings.ini");
            storage = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "erp-filearchive"));
            Directory.CreateDirectory(storage);
            user = Setting("DefaultSettings.Http_Upload_Username");
            password = Setting("DefaultSettings.Http_Upload_Password");

            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls("http://127.0.0.1:" + Setting("FileArchive.Port"));
            // Lifts Kestrel's default request body limit of 30,000,000 bytes so large uploads are
            // accepted.
            builder.WebHost.ConfigureKestrel(k => k.Limits.MaxRequestBodySize = null);
            var app = builder.Build();
            app.Run(Handle);
            Console.WriteLine("file archive on 127.0.0.1:" + Setting("FileArchive.Port") + ", files in " + storage);
            app.Run();
        }

        static string Setting(string name) => settings.TryGetValue(name, out var v) ? v : string.Empty;


        static async Task Handle(HttpContext c)
        {
            string handler = c.Request.Path.Value.Split('/').Last().ToLowerInvariant();
            if (HttpMethods.IsPost(c.Request.Method) && handler.StartsWith("staffupload_") && handler.EndsWith("handler.ashx"))
                await Post(c, handler.Substring(12, handler.Length - 24));
            else if (HttpMethods.IsGet(c.Request.Method))
                await Download(c);
            else
                c.Response.StatusCode = 405;
        }

        /// <summary>A plain download: the URL path below the server root names the stored file.</summary>
        static async Task Download(HttpContext c)
        {
            string file = Resolve(Uri.UnescapeDataString(c.Request.Path.Value));
            if (file == null || !File.Exists(file))
            {
                c.Response.StatusCode = 404;
                return;
            }
            byte[] data = await File.ReadAllBytesAsync(file);
            c.Response.ContentType = "application/octet-stream";
            c.Response.ContentLength = data.Length;
            await c.Response.Body.WriteAsync(data);
        }

        /// <summary>One handler post. The Basic value is "user:password:path", for a rename "user:password:old path:new name".</summary>
        static async Task Post(HttpContext c, string action)
        {
            string auth = c.Request.Headers.Authorization.ToString();
            string[] parts = null;
            if (auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                try { parts = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6).Trim())).Split(':', 3); }
                catch (FormatException) { }
            }
            if (parts == null || parts.Length < 3 || parts[0] != user || parts[1] != password)
            {
                c.Response.StatusCode = 401;
                await c.Response.WriteAsync("user or password is wrong");
                return;
            }
            string remote = parts[2];
            string newName = null;
            if (action == "renamefile")
            {
                int colon = remote.LastIndexOf(':');
                if (colon < 0) { await Reply(c, false, "no new name"); return; }
                newName = remote.Substring(colon + 1);
                remote = remote.Substring(0, colon);
            }
            string path = Resolve(remote);
            if (path == null) { await Reply(c, false, "path is outside the archive: " + remote); return; }

            switch (action)
            {
                case "receive":
                    IFormFile file = (await c.Request.ReadFormAsync()).Files["uploadedfile"];
                    if (file == null || Path.GetFileName(file.FileName) != file.FileName || file.FileName.Length == 0) { await Reply(c, false, "no file named uploadedfile"); return; }
                    Directory.CreateDirectory(path);
                    using (var target = File.Create(Path.Combine(path, file.FileName)))
                        await file.CopyToAsync(target);
                    await Reply(c, true, file.FileName + " (" + file.Length + " bytes)");
                    return;
                case "removefile":
                    if (!File.Exists(path)) { await Reply(c, false, "file not found: " + remote); return; }
                    File.Delete(path);
                    await Reply(c, true, "removed");
                    return;
                case "renamefile":
                    if (newName.Length == 0 || Path.GetFileName(newName) != newName || newName == "..") { await Reply(c, false, "bad new name"); return; }
                    if (!File.Exists(path)) { await Reply(c, false, "file not found: " + remote); return; }
                    string renamed = Path.Combine(Path.GetDirectoryName(path), newName);
                    if (File.Exists(renamed) || Directory.Exists(renamed)) { await Reply(c, false, "already exists: " + newName); return; }
                    File.Move(path, renamed);
                    await Reply(c, true, "renamed");
                    return;
                case "fileexists":
                    await Reply(c, true, string.Empty, File.Exists(path));
                    return;
                case "directoryexists":
                    await Reply(c, true, string.Empty, Directory.Exists(path));
                    return;
                case "createdirectory":
                    if (File.Exists(path)) { await Reply(c, false, "a file has that name"); return; }
                    bool existed = Directory.Exists(path);
                    Directory.CreateDirectory(path);
                    await Reply(c, true, existed ? "already exists" : "created");
                    return;
                default:
                    c.Response.StatusCode = 404;
                    return;
            }
        }

        /// <summary>The stored place of a remote path (backslashes or slashes, below the storage folder); null when it leaves the storage folder.</summary>
        static string Resolve(string remote)
        {
            string[] segments = remote.Replace('\\', '/').Split('/', StringSplitOptions.RemoveEmptyEntries);
            if (segments.Any(s => s == ".." || s.Contains(':'))) return null;
            string full = Path.GetFullPath(Path.Combine(new[] { storage }.Concat(segments).ToArray()));
            return full == storage || full.StartsWith(storage + Path.DirectorySeparatorChar) ? full : null;
        }

        static Task Reply(HttpContext c, bool ok, string msg, bool? exists = null)
        {
            c.Response.ContentType = "application/json; charset=utf-8";
            string json = "{\"is_succeeded\":" + (ok ? "true" : "false") + (exists.HasValue ? ",\"is_exists\":" + (exists.Value ? "true" : "false") : "")
                + ",\"msg\":" + System.Text.Json.JsonSerializer.Serialize(msg) + "}";
            return c.Response.WriteAsync(json);
        }
    }
}
