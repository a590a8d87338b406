/*
 * Runs the 021_DradeTro card-terminal dialog for each EPOS_ACTION and checks its error text,
 * dialog result, info label, and the rows it leaves in epos_gallator_transaction_logs,
 * epos_gallator_settlement_logs and web_input_value. Run shows the dialog and waits until its
 * cancel button reads "Дуусгах", for at most 30 seconds. Several tests change static state (the
 * receipt result, reader id, port, VAT switch and the service address) and put it back in finally
 * blocks, because the next tests in the collection read the same statics. Each sale uses a new
 * document id, so log queries by ddoc_id see only that test's rows.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DradeTro;
using PluginInterface;
using Xunit;
using Settings = PluginInterface.FormPlugin.DefaultSettings;

namespace Tests
{
    /// <summary>The card-terminal dialog (021) as 005 and 024 open it, against the database and the ePOS stand-in.</summary>
    [Collection("host")]
    public class DradeTroTests
    {
        /// <summary>
        /// "D" plus twelve hex digits of a new Guid, thirteen characters in all.
        /// </summary>
        static string NewDoc() => "D" + Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>Creates the dialog as the Host does, shows it and lets it run until its worker has finished.</summary>
        static FLoading Run(FLoading.EPOS_ACTION action, params string[] fields)
        {
            var f = Ui.Create<FLoading>("021_DradeTro", fields);
            // The action is set before the dialog is shown, so it is in place when the dialog
            // starts.
            f.which_action = action;
            Ui.Show(f);
            var sw = Stopwatch.StartNew();
            // Application.DoEvents lets the dialog's messages be handled on this thread while the
            // test waits; after 30 seconds the loop stops and the form is returned in whatever
            // state it has reached.
            while (Dialogs.Get<SimpleButton>(f, "btnCancel").Text != "Дуусгах" && sw.Elapsed < TimeSpan.FromSeconds(30)) { Application.DoEvents(); Thread.Sleep(20); }
            return f;
        }

        static string Info(FLoading f) => Dialogs.Get<LabelControl>(f, "labelInfoFirst").Text;

        static FLoading Sale(string doc, decimal amount) => Run(FLoading.EPOS_ACTION.TRANSACTION, "full_id=" + doc, "amount=" + amount, "warehouse_id=1");

        /// <summary>Runs the action with the terminal service address pointed at a closed port.</summary>
        static T TerminalDown<T>(Func<T> action)
        {
            FieldInfo url = typeof(Actions).GetField("BaseURL", BindingFlags.NonPublic | BindingFlags.Static);
            object old = url.GetValue(null);
            url.SetValue(null, "http://127.0.0.1:1");
            // The finally block restores the address even when the action throws, so later tests
            // reach the service again.
            try { return action(); } finally { url.SetValue(null, old); }
        }

        [Fact]
        public void Card_sale_is_taken_logged_and_confirmed_with_the_receipt()
        {
            // A preset receipt result with a bill id, so the sale can be confirmed with that
            // receipt; it is reset to null in finally.
            EBarimt_Staffs.Actions.vatDataResult = new EBarimt_Staffs.VatDataResult { billId = "030000000001" };
            try
            {
                string doc = NewDoc();
                FLoading f = Sale(doc, 1500);
                Assert.Equal(string.Empty, f.errmsg);
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.True(f.resp_is_transaction_succeeded && f.resp_is_confirm_succeeded);
                // The log row must carry the dialog's epos_row_id both as its id and as db_ref_no,
                // with operation sale and status code 1.
                Assert.Equal(1500m, Convert.ToDecimal(Dialogs.Scalar("SELECT amount FROM epos_gallator_transaction_logs WHERE id = @p0 AND ddoc_id = @p1 AND operation = 'sale' AND status_code = 1 AND db_ref_no = @p0", f.epos_row_id, doc)));
                // A later GET_LAST_TRANSACTION for the same document reports the confirmation
                // together with the preset bill id.
                Assert.Contains("CONFIRMED 030000000001", Info(Run(FLoading.EPOS_ACTION.GET_LAST_TRANSACTION, "full_id=" + doc)));
            }
            finally { EBarimt_Staffs.Actions.vatDataResult = null; }
        }

        [Fact]
        public void Card_payment_is_voided_and_its_log_row_becomes_a_void()
        {
            string doc = NewDoc();
            Assert.Equal(DialogResult.OK, Sale(doc, 700).DialogResult);
            FLoading f = Run(FLoading.EPOS_ACTION.VOID, "full_id=" + doc);
            Assert.Equal(string.Empty, f.errmsg);
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal("void", Dialogs.Scalar("SELECT operation FROM epos_gallator_transaction_logs WHERE ddoc_id = @p0", doc));
            // The same document again: its log holds no sale any more, so nothing is sent.
            Assert.StartsWith("Шалгана:", Run(FLoading.EPOS_ACTION.VOID, "full_id=" + doc).errmsg);
        }

        [Fact]
        public void Void_of_an_unknown_transaction_is_refused()
        {
            // A direct void of numbers the terminal does not know is refused with response code
            // 025.
            Common_Output r = Actions.VoidTransactionNoDBAction("999999", "999999", string.Empty);
            Assert.False(r.is_succeeded);
            Assert.Contains("Response Code: 025", r.msg);
            // Through the dialog, a document with no logged sale fails earlier, with a cache
            // look-up error.
            Assert.Contains("Кэшийн базаас утга авахад алдаа", Run(FLoading.EPOS_ACTION.VOID, "full_id=" + NewDoc()).errmsg);
        }

        [Fact]
        public void Settlement_totals_the_sales_and_voids_of_the_batch()
        {
            // A settlement first closes any open batch, so the totals below count only this test's
            // sale and void.
            Actions.DoSettlement(FormPlugin.DBRes.conn, string.Empty);
            Sale(NewDoc(), 1000);
            string voided = NewDoc();
            Sale(voided, 2500);
            Run(FLoading.EPOS_ACTION.VOID, "full_id=" + voided);
            FLoading f = Run(FLoading.EPOS_ACTION.SETTLEMENT);
            Assert.Equal(string.Empty, f.errmsg);
            Assert.EndsWith("Дууссан байна.", Info(f));
            var row = Dialogs.Scalar("SELECT CONCAT(sale_count, '/', sale_total, '/', void_count, '/', void_total) FROM epos_gallator_settlement_logs ORDER BY id DESC LIMIT 1");
            // The 1000 sale is kept; the 2500 sale was voided, so it counts once as a void and not
            // as a sale.
            Assert.Equal("1/1000.00/1/2500.00", row);
        }

        [Fact]
        public void Status_check_finds_the_port_and_reader_id_and_ping_answers_on_that_port()
        {
            // The reader id is cleared so the status check must find it again.
            Settings.epos_reader_id = string.Empty;
            FLoading f = Run(FLoading.EPOS_ACTION.CHECK_STATUS);
            Assert.Equal(string.Empty, f.errmsg);
            Assert.Equal(HostSettings.Get("EPos.ReaderId"), Settings.epos_reader_id);
            Assert.Equal(HostSettings.Get("EPos.Port"), Actions.EPos_Gallator_Port);
            Assert.Contains("Порт: " + Actions.EPos_Gallator_Port, Info(f));
            var label = Dialogs.Get<LabelControl>(f, "labelInfoFirst");
            Assert.True(label.Height > 2 * label.Font.Height);                    // the details wrap and all their lines show
            Assert.Contains("Уншигч: " + Settings.epos_reader_id, Info(Run(FLoading.EPOS_ACTION.PING)));
        }

        [Fact]
        public void Ping_needs_a_known_port_and_the_terminal_answers_on_its_own_port_only()
        {
            string port = Actions.EPos_Gallator_Port;
            try
            {
                // An empty port is refused before any request, with an error naming the port
                // setting.
                Actions.EPos_Gallator_Port = string.Empty;
                Assert.Contains("портын тохиргоог", Run(FLoading.EPOS_ACTION.PING).errmsg);
                // On another port the call gets a 404 answer, which shows up in the error text.
                Actions.EPos_Gallator_Port = "7";
                Assert.Contains("404", Run(FLoading.EPOS_ACTION.PING).errmsg);
            }
            finally { Actions.EPos_Gallator_Port = port; }
        }

        [Fact]
        public void Terminal_service_runs_while_its_port_answers()
        {
            Assert.True(Actions.CheckLocalServiceStatus().bool_result);
            // With the address pointed away, the same check reports the service as not running.
            Assert.False(TerminalDown(() => Actions.CheckLocalServiceStatus()).bool_result);
        }

        [Fact]
        public void Sale_with_the_terminal_down_fails_and_the_error_is_logged()
        {
            string doc = NewDoc();
            FLoading f = TerminalDown(() => Sale(doc, 500));
            Assert.Contains("Local сервер руу холбогдоход алдаа гарлаа", f.errmsg);
            Assert.NotEqual(DialogResult.OK, f.DialogResult);
            // A failed sale leaves exactly one web_input_value row whose value starts with "epos:"
            // and the document id.
            Assert.Equal(1L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM web_input_value WHERE input_value LIKE @p0", "epos:" + doc + "%")));
        }

        [Fact]
        public void Zero_amount_is_refused_before_anything_is_logged_or_sent()
        {
            string doc = NewDoc();
            Assert.Contains("0-с их байх ёстой", Sale(doc, 0).errmsg);
            // No log row for the document, so a zero amount is refused before logging.
            Assert.Equal(0L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM epos_gallator_transaction_logs WHERE ddoc_id = @p0", doc)));
        }

        [Fact]
        public void With_VAT_off_the_terminal_is_not_used()
        {
            string doc = NewDoc();
            Settings.is_enable_VAT = false;
            try
            {
                // Shown directly instead of through Run, and its label is read at once after
                // showing.
                var f = Ui.Create<FLoading>("021_DradeTro", "full_id=" + doc, "amount=300");
                Ui.Show(f);
                Assert.Equal("Функц дуусав. Гарна уу...!", Info(f));
                Assert.Equal(0L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM epos_gallator_transaction_logs WHERE ddoc_id = @p0", doc)));
            }
            finally { Settings.is_enable_VAT = true; }
        }
    }
}
