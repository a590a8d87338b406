using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Minovio_Refresh_Cost;
using PluginInterface;
using Xunit;

namespace Tests
{
    [Collection("host")]
    public class RefreshCostTests
    {
        /// <summary>A warehouse of the test's own, so that a run sees only the test's stock moves.</summary>
        static int Warehouse() => Convert.ToInt32(Dialogs.Scalar(
            "INSERT INTO Warehouse (warehouse_id, name) SELECT MAX(warehouse_id) + 1, 'Склад' FROM Warehouse; SELECT MAX(warehouse_id) FROM Warehouse"));

        /// <summary>A stock move document of one line of item T: received (qty > 0) at its price, or issued at the cost written on it.</summary>
        static void Move(string doc, int daysAgo, int wh, decimal qty, decimal cost) => Dialogs.Scalar(
            "INSERT INTO doc_pc (doc_id, line_id, int_doc_date, wh_id, item_id, qty, cost) VALUES " +
            "(@p0, 0, CURDATE() - INTERVAL @p1 DAY, @p2, NULL, NULL, NULL), (@p0, 1, CURDATE() - INTERVAL @p1 DAY, @p2, 'T', @p3, @p4)",
            doc, daysAgo, wh, qty, cost);

        /// <summary>Receipt R1 (10 at 100, posted at 80 and changed later), issue I1 (4, still at 80), receipt R2 (6 at 120), issue I2 (2, at the average 100 of its time).
        /// Recalculated: I1 100, I2 110, 10 left at 110.</summary>
        static int Stock()
        {
            // The average traced: R1 gives 10 at 100; I1 takes 4 at 100, leaving 6 at 100; R2 adds
            // 6 at 120, making 12 at (600 + 720) / 12 = 110; I2 takes 2 at 110, leaving 10 at 110.
            int wh = Warehouse();
            Move("R1-" + wh, 20, wh, 10, 100);
            // Written at 80 and 100, I1 and I2 both differ from the recalculated 100 and 110, so
            // both need correcting.
            Move("I1-" + wh, 15, wh, -4, 80);
            Move("R2-" + wh, 10, wh, 6, 120);
            Move("I2-" + wh, 5, wh, -2, 100);
            return wh;
        }

        /// <summary>A change made now to the line of a posted receipt of item T.</summary>
        static void Changed(string doc, int daysAgo, int wh, decimal qtyOld, decimal qtyNew, decimal costOld, decimal costNew) => Dialogs.Scalar(
            "INSERT INTO costinfo_history (doc_id, line_id, wh_id, item_id, doc_date, qty_old, qty_new, cost_old, cost_new, changed_at) " +
            "VALUES (@p0, 1, @p1, 'T', CURDATE() - INTERVAL @p2 DAY, @p3, @p4, @p5, @p6, NOW())", doc, wh, daysAgo, qtyOld, qtyNew, costOld, costNew);

        static decimal Cost(string doc) => Convert.ToDecimal(Dialogs.Scalar("SELECT cost FROM doc_pc WHERE doc_id = @p0 AND line_id = 1", doc));

        /// <summary>
        /// Null when no correction was pushed for the document, which the tests assert.
        /// </summary>
        static object InDM(string doc) => Dialogs.Scalar("SELECT cost_new FROM DM.cost_correction WHERE doc_pc_id = @p0", doc);

        static PMain Open(int wh)
        {
            var form = Ui.Create<PMain>("022_MinovioRefreshCost");
            Ui.Show(form);
            Dialogs.Get<LookUpEdit>(form, "warehouse_id").EditValue = wh;
            Dialogs.Get<DateEdit>(form, "end_date").EditValue = DateTime.Now.AddMonths(-1);
            return form;
        }

        /// <summary>Answers the next message box, passing its text on.</summary>
        static void Answer(DialogResult answer, Action<string> text = null) =>
            Dialogs.OnShown<Form>(box =>
            {
                // Reads the message text from the box's private msgbox_text field; setting
                // DialogResult then closes the box with the given answer.
                text?.Invoke((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.DialogResult = answer;
            }, box => box.GetType().Name == "MessageBoxForm");

        /// <summary>
        /// The same button starts a run and, while one is going, stops it under a changed caption.
        /// </summary>
        static SimpleButton Button(PMain form) => Dialogs.Get<SimpleButton>(form, "simpleButton1");

        static void WaitUntil(Func<bool> done)
        {
            // Allows up to a minute; the final assert fails the test if the condition still
            // doesn't hold.
            var until = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < until) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(done());
        }

        static void Run(PMain form)
        {
            // Confirms the start prompt.
            Answer(DialogResult.Yes);
            Button(form).PerformClick();
            // The progress poller reads the counts once more after the run: wait for it too.
            WaitUntil(() => !Dialogs.Get<BackgroundWorker>(form, "bgw_ActiveCart").IsBusy && !Dialogs.Get<BackgroundWorker>(form, "bgw_Download_dm").IsBusy);
        }

        static string Log(PMain form) => Dialogs.Get<MemoEdit>(form, "memoEdit_Log").Text;

        [Fact]
        public void Refresh_writes_the_average_cost_corrects_the_issues_and_pushes_the_corrections_to_DM()
        {
            int wh = Stock();
            var form = Open(wh);
            Run(form);
            Assert.Contains("Записи остатков в ДМ откорректированы.", Log(form));
            Assert.Equal(100m, Cost("I1-" + wh));
            Assert.Equal(110m, Cost("I2-" + wh));
            Assert.Equal(110m, Convert.ToDecimal(Dialogs.Scalar("SELECT av_cost FROM av_cost WHERE wh_id = @p0 AND item_id = 'T'", wh)));
            Assert.Equal(10m, Convert.ToDecimal(Dialogs.Scalar("SELECT qty FROM av_cost WHERE wh_id = @p0 AND item_id = 'T'", wh)));
            // DM gets each issue's old and new cost, here I1 from 80 to 100.
            Assert.Equal(100m, Convert.ToDecimal(InDM("I1-" + wh)));
            Assert.Equal(110m, Convert.ToDecimal(InDM("I2-" + wh)));
            Assert.Equal(80m, Convert.ToDecimal(Dialogs.Scalar("SELECT cost_old FROM DM.cost_correction WHERE doc_pc_id = @p0", "I1-" + wh)));
            // A finished run records its date for the warehouse.
            Assert.NotNull(Dialogs.Scalar("SELECT date_update FROM RefreshAvCost_last WHERE wh_id = @p0", wh));
            Assert.Equal("1/1", Dialogs.Get<LabelControl>(form, "lb_Progress_Operation").Text);

            Run(form);
            // A second run adds no second correction for I2.
            Assert.Equal(1, Convert.ToInt32(Dialogs.Scalar("SELECT COUNT(*) FROM DM.cost_correction WHERE doc_pc_id = @p0", "I2-" + wh)));
            form.Close();
        }

        [Fact]
        public void A_stop_ends_the_run_before_the_next_document_and_nothing_is_pushed()
        {
            int wh = Stock();
            var form = Open(wh);
            using (var other = new SqlConnection(HostSettings.ConnectionString))
            {
                other.Open();
                // The open transaction's update on I1's rows holds them until the rollback, while
                // the stop is asked for.
                var hold = other.BeginTransaction();
                new SqlCommand("UPDATE doc_pc SET cost = cost WHERE doc_id = @p0", other, hold) { Parameters = { new SqlParameter("@p0", "I1-" + wh) } }.ExecuteNonQuery();
                Answer(DialogResult.Yes);
                Button(form).PerformClick();
                // The caption change shows that the run has started.
                WaitUntil(() => Button(form).Text == "Остоновить загрузку");
                // Confirms the stop prompt.
                Answer(DialogResult.Yes);
                Button(form).PerformClick();
                hold.Rollback();
            }
            WaitUntil(() => !Dialogs.Get<BackgroundWorker>(form, "bgw_ActiveCart").IsBusy);
            Assert.Contains("Остановлено по требованию пользователя", Log(form));
            // I2 keeps its 100, DM gets nothing and no run date is recorded.
            Assert.Equal(100m, Cost("I2-" + wh));
            Assert.Null(InDM("I1-" + wh));
            Assert.Null(Dialogs.Scalar("SELECT date_update FROM RefreshAvCost_last WHERE wh_id = @p0", wh));
            form.Close();
        }

        [Fact]
        public void Receipts_whose_quantity_changed_without_container_or_consumption_correction_block_the_run()
        {
            int wh = Stock();
            // R2's quantity changed from 8 to 6 at the same cost of 120. Without a container code
            // the run is refused with the containers message; with one it is still refused with a
            // second message, the worker never starts and I1 keeps its 80.
            Changed("R2-" + wh, 10, wh, 8, 6, 120, 120);
            var form = Open(wh);
            string message = null;
            Answer(DialogResult.OK, t => message = t);
            Button(form).PerformClick();
            Assert.Contains("Проблема контейнеров", message);

            Dialogs.Scalar("UPDATE doc_pc SET container_code = 'K-1' WHERE doc_id = @p0 AND line_id = 1", "R2-" + wh);
            Answer(DialogResult.OK, t => message = t);
            Button(form).PerformClick();
            Assert.Contains("Алгоритм невозможно корректно запустить", message);
            Assert.False(Dialogs.Get<BackgroundWorker>(form, "bgw_ActiveCart").IsBusy);
            Assert.Equal(80m, Cost("I1-" + wh));
            form.Close();
        }

        [Fact]
        public void Another_module_has_one_cost_correction_corrected_from_the_date_of_the_receipt_it_corrects()
        {
            int wh = Warehouse();
            Move("R1-" + wh, 20, wh, 10, 100);
            Move("I1-" + wh, 15, wh, -4, 90);
            Move("R2-" + wh, 10, wh, 6, 120);
            Move("I2-" + wh, 5, wh, -2, 105);
            // The other module's correction moves R2 from 110 to 120, and the run starts from R2's
            // date. I1, issued before it, keeps its 90, while I2 is recalculated: 6 left at 100
            // plus 6 at 120 gives 110, and only I2's change goes to DM.
            Dialogs.Scalar("INSERT INTO minovio_cost_corr (doc_id, line_id, doc_date, wh_id, doc_pc_id, item_id, qty, cost_old, cost_new) VALUES " +
                           "(@p0, 0, CURDATE(), @p1, @p2, NULL, NULL, NULL, NULL), (@p0, 1, CURDATE(), @p1, @p2, 'T', 6, 110, 120)", "KC-" + wh, wh, "R2-" + wh);

            // Opens the form as a module with the correction document and false, with no button
            // press; its first result is OK.
            FormPlugin module = FormPlugin.ShowModule("Minovio_Refresh_Cost.PMain", new object[] { "KC-" + wh, false });

            Assert.Equal(DialogResult.OK, module.resultList[0]);
            Assert.Equal(90m, Cost("I1-" + wh));
            Assert.Equal(110m, Cost("I2-" + wh));
            Assert.Equal(110m, Convert.ToDecimal(InDM("I2-" + wh)));
            Assert.Null(InDM("I1-" + wh));
        }

        [Fact]
        public void A_receipt_passed_with_its_warehouse_is_corrected_from_its_date()
        {
            int wh = Stock();
            // The parameter list gives the receipt, true and the warehouse; the run starts on show
            // and the form closes itself with OK. Only moves from R2's date on are corrected, so
            // I1 keeps 80 and I2 becomes 110.
            var form = Ui.Create<PMain>("022_MinovioRefreshCost", "paramList=R2-" + wh + ",true," + wh);
            Ui.Show(form);
            WaitUntil(() => !Dialogs.Get<BackgroundWorker>(form, "bgw_ActiveCart").IsBusy);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(80m, Cost("I1-" + wh));
            Assert.Equal(110m, Cost("I2-" + wh));
            form.Close();
            Assert.Equal(DialogResult.OK, form.resultList[0]);
        }

        [Fact]
        public void Wrong_costs_are_loaded_first_and_only_their_positions_are_corrected()
        {
            int wh = Stock();
            Move("R3-" + wh, 3, wh, 5, 50);
            // R3 is moved to item U, which then has a receipt and no issue.
            Dialogs.Scalar("UPDATE doc_pc SET item_id = 'U' WHERE doc_id = @p0", "R3-" + wh);
            var form = Open(wh);
            Dialogs.Get<CheckEdit>(form, "download_av_cost_edit").Checked = true;
            Run(form);
            // The wrong-cost load leaves one current row (status 0) for the warehouse, with two
            // wrong lines for T, I1 and I2, and U gets no position to correct.
            Assert.Equal(1, Convert.ToInt32(Dialogs.Scalar("SELECT COUNT(*) FROM stowrongcosts WHERE wh_id = @p0 AND status = 0", wh)));
            Assert.Equal(2, Convert.ToInt32(Dialogs.Scalar("SELECT wrong_lines FROM stowrongcosts WHERE wh_id = @p0 AND item_id = 'T'", wh)));
            Assert.Equal(110m, Cost("I2-" + wh));
            Assert.Equal(110m, Convert.ToDecimal(InDM("I2-" + wh)));
            Assert.Null(Dialogs.Scalar("SELECT item_id FROM RefreshAvCost_Pos WHERE wh_id = @p0 AND item_id = 'U'", wh));
            form.Close();
        }

        [Fact]
        public void A_changed_receipt_moves_the_search_back_and_a_new_search_disposes_of_the_last()
        {
            int wh = Stock();
            // R1's cost changed from 80 to 100, stamped now.
            Changed("R1-" + wh, 20, wh, 10, 10, 80, 100);
            DialogResult Search(DateTime at) => new FGetMinovioWrongCosts
            {
                Conn = FormPlugin.DBRes.conn, warehouse_id = wh, systemdate = at, date_start = DateTime.Now.AddDays(-2), date_end = DateTime.Now,
            }.ShowDialog();

            // A system date a minute back makes the change later than it. Though the window covers
            // only the last two days, the search start moves back to 15 days ago, which is I1's
            // date.
            Assert.Equal(DialogResult.OK, Search(DateTime.Now.AddMinutes(-1)));
            Assert.Equal(DateTime.Today.AddDays(-15), Convert.ToDateTime(Dialogs.Scalar("SELECT one_dnd FROM stowrongcosts WHERE wh_id = @p0", wh)));
            Assert.Equal(DialogResult.OK, Search(DateTime.Now));
            // The second search sets the earlier row's status to 1, and its own row stays at 0.
            Assert.Equal("1,0", Dialogs.Scalar("SELECT GROUP_CONCAT(status ORDER BY id) FROM stowrongcosts WHERE wh_id = @p0", wh));
        }
    }
}
