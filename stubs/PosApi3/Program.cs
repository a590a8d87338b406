// Stand-in for the local PosAPI 3.0 e-receipt service: GET /info, POST /put (a receipt gets a bill id, receipt ids and a lottery number and is kept), DELETE /put (cancels a kept receipt), GET / (sends the kept receipts to the tax office),
// GET /statusinfo, the data-station exchange URLs (GET, POST /exchanger, DELETE /exchanger/{order}), the pharmacy flag (POST /info true|false) and the operator's set-up with an ITC token (POST /infos).
// Usage: PosApi3 <settings.ini>. Port and the registered operator, POS and merchants: the PosApi3.* settings.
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
using Microsoft.Extensions.Logging;

namespace PosApi3
{
    public static class Program
    {
        /// <summary>A receipt kept by the service.</summary>
        class Bill
        {
            public string Id, Type, Date, Lottery;
            public List<string> ReceiptIds = new List<string>();
            public decimal TotalAmount;
            public bool Deleted, Sent;
            public string ReplacedBy;
        }

        static Dictionary<string, string> settings;
        static readonly object gate = new object();
        static readonly List<Bill> bills = new List<Bill>();
        static DateTime lastSentDate = DateTime.Now;
        static int leftLotteries, sequence;
        static bool? isMedicine;
        static string operatorToken;
        static readonly List<JsonObject> exchangers = new List<JsonObject>();
        static readonly string[] types = { "B2C_RECEIPT", "B2B_RECEIPT", "B2C_INVOICE", "B2B_INVOICE" };
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        public static void Main(string[] args)
        {
            settings = SettingsFile.Read(args.Length > 0 ? args[0] : "settings.ini");
            leftLotteries = int.Parse(Setting("PosApi3.Lotteries", "1000"), inv);
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls("http://127.0.0.1:" + Setting("PosApi3.Port", "14392"));
            var app = builder.Build();
            app.Run(Handle);
            Console.WriteLine("PosAPI 3.0 on 127.0.0.1:" + Setting("PosApi3.Port", "14392"));
            app.Run();
        }

        static string Setting(string name, string fallback = "") => settings.TryGetValue(name, out var v) && v != "" ? v : fallback;


        /// <summary>Merchants the POS is registered for: PosApi3.Merchants as "tin:name;tin:name".</summary>
        static List<(string tin, string name)> Merchants =>
            Setting("PosApi3.Merchants").Split(';', StringSplitOptions.RemoveEmptyEntries)
                .Select(m => m.Split(':', 2)).Select(p => (p[0].Trim(), p.Length > 1 ? p[1].Trim() : "")).ToList();

        static async Task Handle(HttpContext c)
        {
            string path = c.Request.Path.Value.TrimEnd('/').ToLowerInvariant();
            string body = await new StreamReader(c.Request.Body, Encoding.UTF8).ReadToEndAsync();
            JsonNode answer;
            int status = 200;
            lock (gate)
            {
                if (path == "" && HttpMethods.IsGet(c.Request.Method)) answer = Send();
                else if (path == "/info" && HttpMethods.IsGet(c.Request.Method)) answer = Info();
                else if (path == "/put" && HttpMethods.IsPost(c.Request.Method)) answer = Put(body, ref status);
                else if (path == "/put" && HttpMethods.IsDelete(c.Request.Method)) answer = Delete(body, ref status);
                else if (path == "/statusinfo" && HttpMethods.IsGet(c.Request.Method)) answer = StatusInfo();
                else if (path == "/exchanger" && HttpMethods.IsGet(c.Request.Method)) answer = new JsonArray(exchangers.Select(x => x.DeepClone()).ToArray());
                else if (path == "/exchanger" && HttpMethods.IsPost(c.Request.Method)) answer = AddExchanger(body, ref status);
                else if (path.StartsWith("/exchanger/") && HttpMethods.IsDelete(c.Request.Method)) answer = DeleteExchanger(path.Substring(11), ref status);
                else if (path == "/info" && HttpMethods.IsPost(c.Request.Method)) answer = SetMedicine(body, ref status);
                else if (path == "/infos" && HttpMethods.IsPost(c.Request.Method)) answer = SetUp(c.Request.Headers.Authorization.ToString(), body, ref status);
                else { status = 404; answer = Error("No such call: " + c.Request.Method + " " + c.Request.Path); }
            }
            c.Response.StatusCode = status;
            c.Response.ContentType = "application/json; charset=utf-8";
            await c.Response.WriteAsync(answer.ToJsonString());
        }

        /// <summary>The service's state: whether it is set up, the receipts not yet sent and the last send.</summary>
        static JsonObject StatusInfo() => new JsonObject
        {
            ["status"] = "SUCCESS",
            ["configured"] = operatorToken != null,
            ["unsentCount"] = bills.Count(b => !b.Sent),
            ["lastSentDate"] = lastSentDate.ToString("yyyy-MM-dd HH:mm:ss", inv),
        };

        /// <summary>Registers a data-station exchange URL; its order is its key.</summary>
        static JsonObject AddExchanger(string body, ref int status)
        {
            status = 400;
            JsonObject r;
            try { r = JsonNode.Parse(body).AsObject(); }
            catch (Exception e) { return Error("Invalid JSON: " + e.Message); }
            if (Str(r["exchangeUrl"]) == "") return Error("exchangeUrl is required");
            if (exchangers.Any(x => Str(x["order"]) == Str(r["order"]))) return Error("An exchange URL with order " + Str(r["order"]) + " exists");
            exchangers.Add(r);
            status = 200;
            return new JsonObject { ["status"] = "SUCCESS" };
        }

        static JsonObject DeleteExchanger(string order, ref int status)
        {
            if (exchangers.RemoveAll(x => Str(x["order"]) == order) == 0) { status = 404; return Error("No exchange URL with order " + order); }
            return new JsonObject { ["status"] = "SUCCESS" };
        }

        /// <summary>Sets the pharmacy (medicine) flag from a bare true or false.</summary>
        static JsonObject SetMedicine(string body, ref int status)
        {
            if (!bool.TryParse(body.Trim(), out bool flag)) { status = 400; return Error("true or false expected"); }
            isMedicine = flag;
            return new JsonObject { ["status"] = "SUCCESS", ["isMedicine"] = flag };
        }

        /// <summary>Sets the service up for the operator whose ITC token comes in the Authorization header.</summary>
        static JsonObject SetUp(string token, string body, ref int status)
        {
            if (token.Trim() == "") { status = 401; return Error("An ITC token is required"); }
            try { JsonNode.Parse(body).AsObject(); }
            catch (Exception e) { status = 400; return Error("Invalid JSON: " + e.Message); }
            operatorToken = token;
            return new JsonObject { ["status"] = "SUCCESS" };
        }

        static JsonObject Error(string message) => new JsonObject { ["status"] = "ERROR", ["message"] = message };

        /// <summary>Sends the receipts kept since the last send: they are marked sent and the send time is kept.</summary>
        static JsonObject Send()
        {
            // Send only flags the kept bills as sent and stamps the time, and nothing is
            // transmitted anywhere, whereas the real service sends them to the tax office.
            int n = 0;
            foreach (Bill b in bills.Where(b => !b.Sent)) { b.Sent = true; n++; }
            lastSentDate = DateTime.Now;
            return new JsonObject { ["status"] = "SUCCESS", ["sentCount"] = n, ["lastSentDate"] = lastSentDate.ToString("yyyy-MM-dd HH:mm:ss", inv) };
        }

        static JsonObject Info()
        {
            var merchants = new JsonArray();
            foreach (var m in Merchants) merchants.Add(new JsonObject { ["tin"] = m.tin, ["name"] = m.name, ["customers"] = new JsonArray() });
            return new JsonObject
            {
                ["operatorName"] = Setting("PosApi3.OperatorName"),
                ["operatorTIN"] = Setting("PosApi3.OperatorTIN"),
                ["posId"] = Setting("PosApi3.PosId"),
                ["posNo"] = Setting("PosApi3.PosNo"),
                ["version"] = "3.0",
                ["lastSentDate"] = lastSentDate.ToString("yyyy-MM-dd HH:mm:ss", inv),
                ["leftLotteries"] = leftLotteries,
                ["appInfo"] = new JsonObject { ["applicationDir"] = AppContext.BaseDirectory, ["currentDir"] = Environment.CurrentDirectory, ["database"] = "memory", ["workDir"] = AppContext.BaseDirectory },
                ["paymentTypes"] = new JsonArray(new JsonObject { ["code"] = "CASH", ["name"] = "Бэлэн" }, new JsonObject { ["code"] = "PAYMENT_CARD", ["name"] = "Карт" }),
                ["merchants"] = merchants,
                ["condition"] = new JsonObject { ["isMedicine"] = isMedicine ?? Setting("PosApi3.IsMedicine", "false") == "true" },
            };
        }

        static decimal Dec(JsonNode n) => n == null ? 0 : n.GetValueKind() == JsonValueKind.String ? decimal.Parse(n.GetValue<string>(), inv) : n.GetValue<decimal>();

        static string Str(JsonNode n) => n == null || n.GetValueKind() == JsonValueKind.Null ? "" : n.ToString();

        /// <summary>Checks a receipt request and keeps it: the bill gets an id, each receipt an id, a B2C receipt a lottery number.</summary>
        static JsonObject Put(string body, ref int status)
        {
            status = 400;
            JsonObject r;
            try { r = JsonNode.Parse(body).AsObject(); }
            catch (Exception e) { return Error("Invalid JSON: " + e.Message); }

            string type = Str(r["type"]), merchantTin = Str(r["merchantTin"]);
            var merchants = Merchants.Select(m => m.tin).ToList();
            if (!types.Contains(type)) return Error("Unknown receipt type: " + type);
            if (!merchants.Contains(merchantTin)) return Error("Merchant " + merchantTin + " is not registered on this POS");
            if (type.StartsWith("B2B") && Str(r["customerTin"]) == "") return Error("customerTin is required for " + type);
            if (Str(r["districtCode"]) == "") return Error("districtCode is required");
            var receipts = r["receipts"] as JsonArray;
            if (receipts == null || receipts.Count == 0) return Error("receipts are required");

            decimal total = Dec(r["totalAmount"]), vat = Dec(r["totalVAT"]), sumAmount = 0, sumVat = 0;
            foreach (JsonNode rc in receipts)
            {
                if (!merchants.Contains(Str(rc["merchantTin"]))) return Error("Merchant " + Str(rc["merchantTin"]) + " is not registered on this POS");
                var items = rc["items"] as JsonArray;
                if (items == null || items.Count == 0) return Error("A receipt has no items");
                decimal itemsAmount = 0;
                foreach (JsonNode it in items)
                {
                    if (Str(it["name"]) == "") return Error("An item has no name");
                    if (Math.Abs(Dec(it["qty"]) * Dec(it["unitPrice"]) - Dec(it["totalAmount"])) > 1) return Error("Item " + Str(it["name"]) + ": qty x unitPrice differs from totalAmount");
                    itemsAmount += Dec(it["totalAmount"]);
                }
                if (Math.Abs(itemsAmount - Dec(rc["totalAmount"])) > 1) return Error("Receipt totalAmount differs from the sum of its items");
                sumAmount += Dec(rc["totalAmount"]);
                sumVat += Dec(rc["totalVAT"]);
            }
            if (Math.Abs(sumAmount - total) > 1) return Error("totalAmount differs from the sum of the receipts");
            if (Math.Abs(sumVat - vat) > 1) return Error("totalVAT differs from the sum of the receipts");
            if (r["payments"] is JsonArray payments && payments.Count > 0 && Math.Abs(payments.Sum(p => Dec(p["paidAmount"])) - total) > 1)
                return Error("The payments do not add up to totalAmount");

            Bill replaced = null;
            string inactiveId = Str(r["inactiveId"]);
            if (inactiveId != "")
            {
                replaced = Find(inactiveId);
                if (replaced == null) return Error("inactiveId " + inactiveId + " is not a receipt of this POS");
                if (replaced.Deleted || replaced.ReplacedBy != null) return Error("inactiveId " + inactiveId + " is no longer active");
            }

            var bill = new Bill { Type = type, TotalAmount = total, Date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", inv) };
            bill.Id = NewId(merchantTin);
            var answerReceipts = new JsonArray();
            foreach (JsonNode rc in receipts)
            {
                string id = receipts.Count == 1 ? bill.Id : NewId(Str(rc["merchantTin"]));
                bill.ReceiptIds.Add(id);
                answerReceipts.Add(new JsonObject { ["id"] = id, ["merchantTin"] = Str(rc["merchantTin"]), ["totalAmount"] = Dec(rc["totalAmount"]), ["totalVAT"] = Dec(rc["totalVAT"]), ["taxType"] = Str(rc["taxType"]) });
            }
            bill.Lottery = "";
            string message = "";
            if (type == "B2C_RECEIPT" && total > 0)
            {
                if (leftLotteries > 0)
                {
                    leftLotteries--;
                    bill.Lottery = ((char)('A' + sequence % 26)).ToString() + (char)('A' + sequence / 26 % 26) + (sequence * 7919 % 100000000).ToString("D8", inv);
                }
                else message = "No lottery numbers are left";
            }
            if (replaced != null) replaced.ReplacedBy = bill.Id;
            bills.Add(bill);
            status = 200;
            return new JsonObject
            {
                ["id"] = bill.Id,
                ["posId"] = Setting("PosApi3.PosId"),
                ["status"] = "SUCCESS",
                ["message"] = message,
                ["qrData"] = QrData(bill),
                ["lottery"] = bill.Lottery,
                ["date"] = bill.Date,
                ["receipts"] = answerReceipts,
                ["version"] = "3.0",
            };
        }

        /// <summary>A bill id: the merchant TIN, the POS number, the date and a running number, 33 digits.</summary>
        static string NewId(string tin)
        {
            sequence++;
            string digits = new string(tin.Where(char.IsDigit).ToArray()).PadLeft(11, '0');
            return digits.Substring(digits.Length - 11) + Setting("PosApi3.PosNo", "1").PadLeft(4, '0') + DateTime.Now.ToString("yyyyMMdd", inv) + sequence.ToString("D10", inv);
        }

        /// <summary>The receipt's QR text: a digest of the bill id, amount and date.</summary>
        static string QrData(Bill b)
        {
            byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(b.Id + "|" + b.TotalAmount.ToString(inv) + "|" + b.Date));
            return string.Concat(hash.Select(x => x.ToString("D3", inv)));
        }

        static Bill Find(string id) => bills.FirstOrDefault(b => b.Id == id || b.ReceiptIds.Contains(id));

        /// <summary>Cancels a kept receipt, found by its bill id or one of its receipt ids.</summary>
        static JsonObject Delete(string body, ref int status)
        {
            status = 400;
            JsonObject r;
            try { r = JsonNode.Parse(body).AsObject(); }
            catch (Exception e) { return Error("Invalid JSON: " + e.Message); }
            string id = Str(r["id"]);
            if (!DateTime.TryParseExact(Str(r["date"]), "yyyy-MM-dd HH:mm:ss", inv, DateTimeStyles.None, out _)) return Error("date must be yyyy-MM-dd HH:mm:ss");
            Bill bill = Find(id);
            if (bill == null) { status = 404; return Error("Receipt " + id + " not found"); }
            if (bill.Deleted) return Error("Delete already done: " + id);
            bill.Deleted = true;
            status = 200;
            return new JsonObject { ["status"] = "SUCCESS", ["id"] = bill.Id };
        }
    }
}
