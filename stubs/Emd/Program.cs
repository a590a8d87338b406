// Stand-in for the EMD health-insurance e-prescription service and its token services: v2 tokens (POST /api/check/getToken), v3
// tokens (POST /auth/token, POST /api/login), v2 calls /api/rms/getReceipt, putReceipt, returnBill, lists, checkPOSRno,
// check100PercentPerson, and v3 calls /api/v3/getReceipt, check100PercentPerson, checkPosRno.
// It holds the prescriptions, the subsidised drug list and the persons with a 100 % discount of its data file; a receipt put for a
// prescription is kept and marks the prescription dispensed (status 3), returning it marks the prescription open again (status 2).
// Usage: Emd <settings.ini> <data.json>. Port: Emd.Port; token lifetime: Emd.TokenLifetime (seconds, 3600 unless set).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Logging;

namespace Emd
{
    public static class Program
    {
        /// <summary>A sold bill put for a prescription, kept by its POS receipt number.</summary>
        class Receipt
        {
            public JsonObject Bill, Prescription;
            public bool Returned;
        }

        static Dictionary<string, string> settings;
        static readonly object gate = new object();
        static readonly Dictionary<string, DateTime> tokens = new Dictionary<string, DateTime>();
        static readonly Dictionary<string, Receipt> receipts = new Dictionary<string, Receipt>();
        static List<JsonObject> prescriptions, drugs;
        static List<string> fullDiscount;
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;
        static readonly JsonObject noSuchCall = new JsonObject();

        public static void Main(string[] args)
        {
            settings = SettingsFile.Read(args.Length > 0 ? args[0] : "settings.ini");
            var data = JsonNode.Parse(File.ReadAllText(args.Length > 1 ? args[1] : "data.json"));
            prescriptions = data["prescriptions"].AsArray().Select(p => p.AsObject()).ToList();
            drugs = data["drugs"].AsArray().Select(p => p.AsObject()).ToList();
            fullDiscount = data["fullDiscountPersons"].AsArray().Select(p => p.ToString().ToUpperInvariant()).ToList();
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls("http://127.0.0.1:" + Setting("Emd.Port"));
            var app = builder.Build();
            app.Run(Handle);
            Console.WriteLine("EMD on 127.0.0.1:" + Setting("Emd.Port"));
            app.Run();
        }

        static string Setting(string name, string fallback = "") => settings.TryGetValue(name, out var v) && v != "" ? v : fallback;

        static async Task Handle(HttpContext c)
        {
            string path = c.Request.Path.Value.TrimEnd('/').ToLowerInvariant();
            var q = c.Request.Query;
            string body = await new StreamReader(c.Request.Body, Encoding.UTF8).ReadToEndAsync();
            int status = 200;
            JsonNode answer;
            lock (gate)
            {
                if (path == "/api/check/gettoken" || path == "/auth/token" || path == "/api/login")
                {
                    var form = QueryHelpers.ParseQuery(body);
                    string user = form.TryGetValue("username", out var u) ? u.ToString() : q["username"].ToString();
                    string grant = form.TryGetValue("grant_type", out var g) ? g.ToString() : "";
                    answer = NewToken(user, path == "/api/check/gettoken" ? grant == "password" : true, ref status);
                }
                else if (!Valid(q["token"]))
                {
                    status = 401;
                    answer = new JsonObject { ["code"] = 401, ["msg"] = "invalid or expired token", ["description"] = "invalid or expired token" };
                }
                else answer = path switch
                {
                    "/api/rms/getreceipt" => V2Receipt(Find(q["receiptNumber"], q["custRegno"])),
                    "/api/rms/putreceipt" => Put(JsonNode.Parse(body).AsObject()),
                    "/api/rms/returnbill" => Return(q["internal_rcpt_no"]),
                    "/api/rms/lists" => List(int.Parse(q["page"].ToString() is "" ? "1" : q["page"], inv), int.Parse(q["size"].ToString() is "" ? "1000" : q["size"], inv)),
                    "/api/rms/checkposrno" => V2Code(receipts.TryGetValue(q["internal_rcpt_no"], out var k) ? (k.Returned ? "1005" : "1000") : "1004", "posRno"),
                    "/api/rms/check100percentperson" => V2Code(fullDiscount.Contains(q["custRegno"].ToString().ToUpperInvariant()) ? "1000" : "1004", "person"),
                    "/api/v3/getreceipt" => V3Receipt(JsonNode.Parse(body)),
                    "/api/v3/check100percentperson" => V3(fullDiscount.Contains(q["custRegno"].ToString().ToUpperInvariant()) ? 200 : 404, "person", null),
                    "/api/v3/checkposrno" => V3CheckPosRno(Str(JsonNode.Parse(body)["posRno"])),
                    _ => noSuchCall,
                };
                if (answer == noSuchCall) { status = 404; answer = new JsonObject { ["code"] = 404, ["description"] = "No such call: " + c.Request.Path }; }
            }
            c.Response.StatusCode = status;
            c.Response.ContentType = "application/json; charset=utf-8";
            await c.Response.WriteAsync(answer == null ? "" : answer.ToJsonString());
        }

        static string Str(JsonNode n) => n == null || n.GetValueKind() == JsonValueKind.Null ? "" : n.ToString();

        static decimal Dec(JsonNode n) => n == null || n.GetValueKind() == JsonValueKind.Null ? 0 : decimal.Parse(n.ToString(), NumberStyles.Float, inv);

        /// <summary>Hands out a token to any user name; 400 without one (v2 also needs grant_type=password).</summary>
        static JsonObject NewToken(string user, bool grantOk, ref int status)
        {
            if (string.IsNullOrEmpty(user) || !grantOk) { status = 400; return new JsonObject { ["error"] = "invalid_grant", ["error_description"] = "user name and grant_type are required" }; }
            string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
            int lifetime = int.Parse(Setting("Emd.TokenLifetime", "3600"), inv);
            tokens[token] = DateTime.Now.AddSeconds(lifetime);
            return new JsonObject { ["access_token"] = token, ["token_type"] = "bearer", ["refresh_token"] = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant(), ["expires_in"] = lifetime, ["scope"] = "read write" };
        }

        static bool Valid(string token) => token != null && tokens.TryGetValue(token, out var until) && DateTime.Now < until;

        /// <summary>The prescription with this number written for this patient (register number in any case).</summary>
        static JsonObject Find(string number, string regno) =>
            prescriptions.FirstOrDefault(p => Str(p["receiptNumber"]) == (number ?? "").Trim() && Str(p["patientRegNo"]).Equals((regno ?? "").Trim(), StringComparison.OrdinalIgnoreCase));

        /// <summary>v2 shape: the prescription with its type as receiptType/receiptTypeName; empty when there is none.</summary>
        static JsonNode V2Receipt(JsonObject p)
        {
            if (p == null) return null;
            var r = p.DeepClone().AsObject();
            r["receiptType"] = p["prescriptionType"]?.DeepClone();
            r["receiptTypeName"] = p["prescriptionTypeName"]?.DeepClone();
            r["receiptPrintedDate"] = p["receiptDate"]?.DeepClone();
            return r;
        }

        static JsonObject V2Code(string code, string what) => new JsonObject
        {
            ["code"] = code,
            ["msg"] = code switch { "1000" => "OK", "1005" => what + " returned", _ => what + " not found" },
        };

        static JsonObject V3(int code, string what, JsonNode result) => new JsonObject
        {
            ["code"] = code,
            ["description"] = code == 200 ? "OK" : what + " not found",
            ["result"] = result,
        };

        static JsonObject V3Receipt(JsonNode r)
        {
            var p = Find(Str(r["receiptNumber"]), Str(r["custRegno"]));
            return V3(p == null ? 404 : 200, "Prescription", p?.DeepClone());
        }

        static JsonObject V3CheckPosRno(string posRno)
        {
            if (!receipts.TryGetValue(posRno, out var k)) return V3(404, "posRno " + posRno, null);
            var b = k.Bill;
            var row = new JsonObject
            {
                ["receiptNumber"] = Str(b["receiptNumber"]), ["salesDate"] = Str(b["salesDate"]), ["hospitalName"] = Str(k.Prescription["hosName"]),
                ["posRno"] = posRno, ["merchantTin"] = null, ["branchNo"] = null, ["checkStatus"] = k.Returned ? "RETURNED" : "SENT",
                ["insAmt"] = Dec(b["insAmt"]), ["details"] = b["ebarimtDetails"]?.DeepClone(),
            };
            return V3(200, "posRno", new JsonArray(row));
        }

        /// <summary>Keeps a sold bill: its prescription must be open, its lines drugs of that prescription, its totals their sums.</summary>
        static JsonObject Put(JsonObject b)
        {
            string posRno = Str(b["posRno"]);
            var lines = b["ebarimtDetails"] as JsonArray ?? new JsonArray();
            var p = prescriptions.FirstOrDefault(x => Str(x["receiptNumber"]) == Str(b["receiptNumber"]));
            string error =
                posRno == "" ? "posRno is required"
                : receipts.TryGetValue(posRno, out var kept) && !kept.Returned ? "posRno " + posRno + " was already sent"
                : p == null ? "Prescription " + Str(b["receiptNumber"]) + " not found"
                : Str(p["status"]) is "3" or "4" ? "Prescription " + Str(b["receiptNumber"]) + " was already dispensed"
                : lines.Count == 0 || lines.Count != (int)Dec(b["detCnt"]) ? "detCnt differs from the lines"
                : Math.Abs(lines.Sum(l => Dec(l["totalAmt"])) - Dec(b["totalAmt"])) > 0.01m * lines.Count ? "totalAmt differs from the sum of the lines"
                : Math.Abs(lines.Sum(l => Dec(l["insAmt"])) - Dec(b["insAmt"])) > 0.01m * lines.Count ? "insAmt differs from the sum of the lines"
                : lines.FirstOrDefault(l => !(p["receiptDetails"] as JsonArray ?? new JsonArray()).Any(d => Str(d["tbltId"]) == Str(l["tbltId"]))) is JsonNode l
                    ? "Drug " + Str(l["tbltId"]) + " is not in prescription " + Str(b["receiptNumber"]) : null;
            if (error != null) return new JsonObject { ["code"] = "1001", ["msg"] = error };
            receipts[posRno] = new Receipt { Bill = b, Prescription = p };
            p["status"] = 3;
            return new JsonObject { ["code"] = "1000", ["msg"] = "OK", ["description"] = "Receipt " + posRno + " received" };
        }

        /// <summary>Returns a kept bill: the prescription is open again.</summary>
        static JsonObject Return(string posRno)
        {
            if (!receipts.TryGetValue(posRno ?? "", out var k) || k.Returned) return new JsonObject { ["code"] = "1004", ["msg"] = "posRno " + posRno + " not found" };
            k.Returned = true;
            k.Prescription["status"] = 2;
            return new JsonObject { ["code"] = "1000", ["msg"] = "OK" };
        }

        /// <summary>One page (from 1) of the subsidised drug list.</summary>
        static JsonObject List(int page, int size) => new JsonObject
        {
            ["total"] = drugs.Count,
            ["data"] = new JsonArray(drugs.Skip((Math.Max(page, 1) - 1) * size).Take(size).Select(d => (JsonNode)d.DeepClone()).ToArray()),
        };
    }
}
