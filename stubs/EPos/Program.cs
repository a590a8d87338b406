// Stand-in for the card terminal's local ePOS service: GET /api/getstatus, POST /api/checkping and POST / calls told apart by service_name.
// Usage: EPos <settings.ini>. Port: EPos.Port; terminal identity: EPos.TerminalId, EPos.ReaderId, EPos.MerchantId, EPos.MerchantName.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace EPos
{
    public static class Program
    {
        /// <summary>One card transaction the terminal made; it stays in its batch until the settlement.</summary>
        class Sale
        {
            public string DbRefNo, TraceNo, AuthCode, Rrn, Ddtd, VoidTraceNo;
            public decimal Amount;
            public int Batch;
            public bool Confirmed, Voided;
            public DateTime Time;
        }

        static Dictionary<string, string> settings;
        static readonly List<Sale> sales = new List<Sale>();
        static readonly object gate = new object();
        static int trace, batch = 1;
        static DateTime started = DateTime.Now, batchStart = DateTime.Now;
        static string port;

        public static void Main(string[] args)
        {
            settings = SettingsFile.Read(args.Length > 0 ? args[0] : "settings.ini");
            port = Setting("EPos.Port");
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls("http://127.0.0.1:" + port);
            var app = builder.Build();
            app.Run(Handle);
            Console.WriteLine("ePOS terminal service on 127.0.0.1:" + port);
            app.Run();
        }

        static string Setting(string name) => settings.TryGetValue(name, out var v) ? v : string.Empty;


        static async Task Handle(HttpContext c)
        {
            if (string.IsNullOrEmpty(c.Request.Headers["Token"].ToString()))
            {
                c.Response.StatusCode = 401;
                await c.Response.WriteAsync("Token header is missing");
                return;
            }
            string path = c.Request.Path.Value.TrimEnd('/').ToLowerInvariant();
            if (HttpMethods.IsGet(c.Request.Method) && path == "/api/getstatus")
            {
                await Reply(c, new { status_code = "success", ret = Ret(), msg = Msg("000", "terminal is ready") });
                return;
            }
            if (!HttpMethods.IsPost(c.Request.Method) || (path != "" && path != "/api/checkping"))
            {
                c.Response.StatusCode = 404;
                return;
            }
            JsonElement body;
            try { body = (await JsonDocument.ParseAsync(c.Request.Body)).RootElement; }
            catch (JsonException ex)
            {
                c.Response.StatusCode = 400;
                await c.Response.WriteAsync("request is not JSON: " + ex.Message);
                return;
            }
            object answer;
            lock (gate)
                answer = path == "/api/checkping" ? Ping(body) : Service(body);
            await Reply(c, answer);
        }

        static Dictionary<string, object> Ret() => new Dictionary<string, object>
        {
            ["init_mode"] = "active", ["port_num"] = port, ["init_date"] = started.ToString("yyyy-MM-dd HH:mm:ss"),
            ["terminal_id"] = Setting("EPos.TerminalId"), ["terminal_name"] = Environment.MachineName, ["reader_id"] = Setting("EPos.ReaderId"),
            ["goconn_version"] = "1.0", ["term_app_name"] = "EPOS", ["model"] = "STAND-IN",
        };

        static object Msg(string code, string body) => new { code, body };

        /// <summary>The terminal answers a ping on its own bank port only.</summary>
        static object Ping(JsonElement body)
        {
            string bank = body.TryGetProperty("bank_port", out var p) ? p.ToString() : string.Empty;
            if (bank != port)
                return new { status_code = "failed", ret = (object)null, msg = Msg("404", "no terminal on bank port " + bank) };
            return new { status_code = "success", ret = Ret(), msg = Msg("000", "pong") };
        }

        static string Param(JsonElement body, string name) =>
            body.TryGetProperty("service_params", out var p) && p.ValueKind == JsonValueKind.Object && p.TryGetProperty(name, out var v) && v.ValueKind != JsonValueKind.Null ? v.ToString() : string.Empty;

        static object Service(JsonElement body)
        {
            string service = body.TryGetProperty("service_name", out var s) ? s.ToString() : string.Empty;
            switch (service)
            {
                case "sale_transaction": return DoSale(body);
                case "confirm_transaction": return Confirm(body);
                case "void_transaction": return Void(body);
                case "get_last_transaction_info": return LastInfo(body);
                case "do_settlement": return Settle(body);
                default: return new { status = "failed", msg = Msg("E00", "unknown service_name: " + service) };
            }
        }

        static Dictionary<string, object> Response(string code, string text, string prgName)
        {
            DateTime now = DateTime.Now;
            return new Dictionary<string, object>
            {
                ["response_code"] = code, ["response_msg"] = text, ["prg_name"] = prgName == string.Empty ? null : prgName,
                ["terminal_id"] = Setting("EPos.TerminalId"), ["merchant_id"] = Setting("EPos.MerchantId"), ["merchant_name"] = Setting("EPos.MerchantName"),
                ["batch_no"] = batch.ToString("D6"), ["date"] = now.ToString("MM/dd"), ["time"] = now.ToString("HH:mm:ss"),
                ["terminal_date"] = now.ToString("yyyy-MM-dd HH:mm:ss"), ["bank_mb_code"] = Setting("EPos.MerchantId"),
            };
        }

        static object Declined(string code, string text, string prgName) => new { status = true, msg = Msg(code, text), response = Response(code, text, prgName) };

        static string Money(decimal d) => d.ToString("0.00", CultureInfo.InvariantCulture);

        static Dictionary<string, object> Card(Sale sale, Dictionary<string, object> r, string traceNo)
        {
            r["amount"] = Money(sale.Amount); r["trace_no"] = traceNo; r["db_ref_no"] = sale.DbRefNo; r["rrn"] = sale.Rrn;
            // The card data is made up from the sale and not read from a card: the masked number
            // ends in 1000 + trace % 9000, e.g. trace 000001 gives 400000******1001, while the
            // holder name, AID and application name are fixed.
            r["auth_code"] = sale.AuthCode; r["entry_mode"] = "CHIP"; r["pan"] = "400000******" + (1000 + int.Parse(sale.TraceNo) % 9000);
            r["card_holder_name"] = "CARD HOLDER"; r["aid"] = "A0000000031010"; r["app_name"] = "VISA"; r["tc"] = sale.AuthCode + sale.TraceNo;
            r["has_kb_loyalty"] = 0;
            return r;
        }

        /// <summary>A sale: the amount is charged to the card and the transaction kept with a trace number and approval code.</summary>
        static object DoSale(JsonElement body)
        {
            string text = Param(body, "amount"), dbRef = Param(body, "db_ref_no"), prg = Param(body, "prg_name");
            if (!decimal.TryParse(text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal amount) || amount <= 0)
                return new { status = "failed", msg = Msg("E01", "invalid amount: " + text), response = new { Exception = new { ErrorCode = "E01", ErrorMessage = "amount must be a positive number" } } };
            if (dbRef == string.Empty)
                return new { status = "failed", msg = Msg("E02", "db_ref_no is required") };
            // No card is read and no bank is asked here: any positive amount with a db_ref_no is
            // approved at once, trace numbers count up from 1 in each run of the process (a void
            // takes the next one too), and the approval code is worked out from the trace number,
            // e.g. trace 1 gives (7919 + 104729) % 1000000 = 112648, where a real terminal's
            // approval comes from the card issuer.
            trace++;
            var sale = new Sale
            {
                DbRefNo = dbRef, Amount = amount, Batch = batch, Time = DateTime.Now, TraceNo = trace.ToString("D6"),
                AuthCode = ((trace * 7919 + 104729) % 1000000).ToString("D6"), Rrn = DateTime.Now.ToString("yyMMdd") + trace.ToString("D6"),
            };
            sales.Add(sale);
            var r = Card(sale, Response("000", "APPROVED", prg), sale.TraceNo);
            r["is_vatps"] = Param(body, "vatps_bill_type") == "0" ? 0 : 1;
            return new { status = true, msg = Msg("000", "approved"), response = r };
        }

        static Sale Find(string dbRef, string traceNo) => sales.LastOrDefault(x => x.DbRefNo == dbRef && (traceNo == null || x.TraceNo == traceNo));

        /// <summary>Confirms a sale after its receipt was issued; ddtd is the receipt's bill id.</summary>
        static object Confirm(JsonElement body)
        {
            Sale sale = Find(Param(body, "db_ref_no"), Param(body, "trace_no"));
            if (sale == null) return Declined("025", "TRANSACTION NOT FOUND", Param(body, "prg_name"));
            if (sale.Voided) return Declined("012", "TRANSACTION IS VOIDED", Param(body, "prg_name"));
            sale.Confirmed = true;
            sale.Ddtd = Param(body, "ddtd");
            var r = Response("000", "CONFIRMED", Param(body, "prg_name"));
            r["resp_code"] = "000"; r["resp_msg"] = "receipt " + sale.Ddtd + " joined to trace " + sale.TraceNo;
            return new { status = true, msg = Msg("000", "confirmed"), response = r };
        }

        /// <summary>Voids a sale of the open batch; the amount goes back to the card.</summary>
        static object Void(JsonElement body)
        {
            Sale sale = Find(Param(body, "db_ref_no"), Param(body, "trace_no"));
            string prg = Param(body, "prg_name");
            if (sale == null) return Declined("025", "TRANSACTION NOT FOUND", prg);
            if (sale.Voided) return Declined("094", "ALREADY VOIDED", prg);
            if (sale.Batch != batch) return Declined("012", "BATCH IS SETTLED, VOID NOT ALLOWED", prg);
            sale.Voided = true;
            trace++;
            sale.VoidTraceNo = trace.ToString("D6");
            return new { status = true, msg = Msg("000", "voided"), response = Card(sale, Response("000", "VOID APPROVED", prg), sale.VoidTraceNo) };
        }

        /// <summary>The last transaction with this db_ref_no (or the last one at all), told in one line.</summary>
        static object LastInfo(JsonElement body)
        {
            string dbRef = Param(body, "db_ref_no");
            Sale sale = dbRef == string.Empty ? sales.LastOrDefault() : Find(dbRef, null);
            if (sale == null) return Declined("025", "TRANSACTION NOT FOUND", Param(body, "prg_name"));
            string line = (sale.Voided ? "VOID" : "SALE") + " " + Money(sale.Amount) + " TRACE " + (sale.Voided ? sale.VoidTraceNo : sale.TraceNo)
                + " AUTH " + sale.AuthCode + " RRN " + sale.Rrn + " " + sale.Time.ToString("yyyy-MM-dd HH:mm:ss") + (sale.Confirmed ? " CONFIRMED " + sale.Ddtd : string.Empty);
            return new { status = true, msg = Msg("000", "found"), response = Response("000", line, Param(body, "prg_name")) };
        }

        /// <summary>Closes the open batch: totals of its sales and voids, then a new batch starts.</summary>
        static object Settle(JsonElement body)
        {
            var inBatch = sales.Where(x => x.Batch == batch).ToList();
            var r = Response("000", "SETTLEMENT OK", Param(body, "prg_name"));
            r["db_ref_no"] = Param(body, "db_ref_no"); r["operation"] = "settlement"; r["model"] = "STAND-IN"; r["pos_firmware"] = "1.0";
            r["reader_id"] = Setting("EPos.ReaderId"); r["term_app_name"] = "EPOS";
            r["sale_count"] = inBatch.Count(x => !x.Voided).ToString(CultureInfo.InvariantCulture);
            r["sale_total"] = Money(inBatch.Where(x => !x.Voided).Sum(x => x.Amount));
            r["void_count"] = inBatch.Count(x => x.Voided).ToString(CultureInfo.InvariantCulture);
            r["void_total"] = Money(inBatch.Where(x => x.Voided).Sum(x => x.Amount));
            r["settlement_start"] = batchStart.ToString("yyyy-MM-dd HH:mm:ss");
            r["settlement_end"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Settling only totals the sales this process holds in memory and opens the next
            // batch; no bank is contacted, and the sales are gone once the process stops.
            batch++;
            batchStart = DateTime.Now;
            return new { status = true, msg = Msg("000", "settled"), response = r };
        }

        static Task Reply(HttpContext c, object answer)
        {
            c.Response.ContentType = "application/json; charset=utf-8";
            return c.Response.WriteAsync(JsonSerializer.Serialize(answer));
        }
    }
}
