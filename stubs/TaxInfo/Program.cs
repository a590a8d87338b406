// Stand-in for the tax authority's public look-ups by registration number: GET /rest/merchant/info?regno= (the merchant's
// registered name) and GET /api/info/check/getTinInfo?regNo= (its TIN).
// Usage: TaxInfo <settings.ini>. Port: TaxInfo.Port; the register: TaxInfo.Companies, "regno:tin:name;..." (a company may
// be registered without a name or without a TIN).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace TaxInfo
{
    public static class Program
    {
        class Company { public string Tin, Name; }

        static readonly Dictionary<string, Company> register = new Dictionary<string, Company>(StringComparer.OrdinalIgnoreCase);

        public static void Main(string[] args)
        {
            var settings = SettingsFile.Read(args.Length > 0 ? args[0] : "settings.ini");
            string port = settings.TryGetValue("TaxInfo.Port", out var p) ? p : "";
            if (settings.TryGetValue("TaxInfo.Companies", out var companies))
                foreach (string entry in companies.Split(';', StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] f = entry.Split(':');
                    register[f[0].Trim()] = new Company { Tin = f.Length > 1 ? f[1].Trim() : "", Name = f.Length > 2 ? string.Join(":", f.Skip(2)).Trim() : "" };
                }
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls("http://127.0.0.1:" + port);
            var app = builder.Build();
            app.MapGet("/rest/merchant/info", (HttpContext c) =>
            {
                // A number that is not registered is "not found"; a registered one gives its name, which may be empty.
                register.TryGetValue(c.Request.Query["regno"].ToString().Trim(), out var co);
                return Results.Json(new { name = co?.Name, found = co != null });
            });
            app.MapGet("/api/info/check/getTinInfo", (HttpContext c) =>
            {
                string regno = c.Request.Query["regNo"].ToString().Trim();
                if (!register.TryGetValue(regno, out var co) || co.Tin.Length == 0)
                    return Results.Json(new { status = 400, msg = regno + " регистрийн дугаартай ТТД олдсонгүй", data = (string)null });
                return Results.Json(new { status = 200, msg = "", data = co.Tin });
            });
            Console.WriteLine("tax authority look-ups on 127.0.0.1:" + port);
            app.Run();
        }
    }
}
