/*
 * Tests the cash form: each test seeds its own cash account and cash file, then lines, and checks
 * grids, dialogs, prints and stored rows. CashFile and Line write rows straight to the database,
 * Open selects a file on a freshly shown form, and Focus, Column and Item read the grids and bar
 * items by field name. Dialog helpers arm Dialogs.OnShown before the click that opens the modal
 * line dialog or message box, because that click blocks until the dialog closes. Line ids double
 * as the account_id column of the grids, which is how rows are found and compared.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using PluginInterface;
using tKass;
using Xunit;

namespace Tests
{
    [Collection("host")]
    public class TKassTests
    {
        /// <summary>A cash account of its own with a cash file of warehouse 1 over the period: (file id, cash account id).</summary>
        static (int File, int Cash) CashFile(DateTime begin, DateTime end, string casheId = "0")
        {
            // Starts above 1000 so new accounts do not meet low existing ids: an empty table gives
            // 1001, a highest id of 1500 gives 1501.
            int cash = Convert.ToInt32(Dialogs.Scalar("SELECT GREATEST(IFNULL(MAX(account_id), 0), 1000) + 1 FROM acc_account"));
            // The id is used as both account id and code.
            Dialogs.Scalar("INSERT INTO acc_account (account_id, account_code, account_name, currency_id) VALUES (@p0, @p0, @p1, 1)", cash, "Касс " + cash);
            int file = Convert.ToInt32(Dialogs.Scalar("SELECT MAX(account_id) + 1 FROM tKass.t_account"));
            // Every file uses warehouse 1, the warehouse Open makes active; casheId "0" is the
            // default and "1" gives a file that is only viewed.
            Dialogs.Scalar("INSERT INTO tKass.t_account (account_id, no_name, name, cashe_id, account_id_cash, warehouse_id, date_begin, date_end) " +
                "VALUES (@p0, @p1, @p1, @p2, @p3, 1, @p4, @p5)", file, "К-" + file, casheId, cash, begin, end);
            return (file, cash);
        }

        /// <summary>
        /// Ends at 23:59:59 on 31 December so lines dated today always fall in the period.
        /// </summary>
        static (int File, int Cash) ThisYear() => CashFile(new DateTime(DateTime.Today.Year, 1, 1), new DateTime(DateTime.Today.Year, 12, 31, 23, 59, 59));

        /// <summary>A cash line (income or expense, against the sales account) with its number; returns its id.</summary>
        static int Line(int cash, DateTime date, decimal amount, bool income, string note, int currency = 1, int? copyOf = null, DateTime? approved = null)
        {
            // Each line uses allocation 301, currency 1 unless given, and user 1; copyOf and
            // approved go in as DBNull when absent.
            int id = Convert.ToInt32(Dialogs.Scalar("INSERT INTO tKass.t_line (cash_account_id, allocation_id, currency_id, line_date, line_note, line_amount, " +
                "line_credit, user_id, instance_of, batlah_ognoo) VALUES (@p0, 301, @p1, @p2, @p3, @p4, @p5, 1, @p6, @p7); SELECT LAST_INSERT_ID()",
                cash, currency, date, note, amount, income, (object)copyOf ?? DBNull.Value, (object)approved ?? DBNull.Value));
            // The number is set after the insert because it is built from the new line_id, e.g. id
            // 57 gives "Т-57".
            Dialogs.Scalar("UPDATE tKass.t_line SET no_dugaar = CONCAT('Т-', line_id) WHERE line_id = @p0", id);
            return id;
        }

        static PMain Open(int file)
        {
            // Set before the form is created.
            FormPlugin.DefaultSettings.active_warehouse_id = 1;
            var form = Ui.Create<PMain>("026_tKass");
            Ui.Show(form);
            // Choosing the file after showing runs the form's own reaction to a file change.
            Item<BarEditItem>(form, "beAccount").EditValue = file;
            return form;
        }

        static T Item<T>(PMain form, string name) => Dialogs.Get<T>(form, name);
        static BandedGridView Cash(PMain form) => Item<BandedGridView>(form, "viewCash");

        static void List(PMain form, DateTime from, DateTime to)
        {
            Item<BarEditItem>(form, "beDateFrom").EditValue = from;
            Item<BarEditItem>(form, "beDateTo").EditValue = to;
            Item<BarButtonItem>(form, "btnList").PerformClick();
        }

        /// <summary>
        /// Takes the first row whose account_id is the line id; a line that is not listed makes
        /// First throw.
        /// </summary>
        static void Focus(PMain form, int line) =>
            Cash(form).FocusedRowHandle = Enumerable.Range(0, Cash(form).RowCount).First(h => Convert.ToInt32(Cash(form).GetRowCellValue(h, "account_id")) == line);

        static object[] Column(BandedGridView view, string field) => Enumerable.Range(0, view.RowCount).Select(h => view.GetRowCellValue(h, field)).ToArray();

        /// <summary>Answers the next message box, keeping its text.</summary>
        static Func<string> Answer(DialogResult answer)
        {
            string text = null;
            // Matches any visible form whose type is named MessageBoxForm, since the box type is
            // only known by name here.
            Dialogs.OnShown<Form>(box =>
            {
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                // Setting DialogResult on a modal form closes it and returns that answer to the
                // code that showed it.
                box.DialogResult = answer;
            }, box => box.GetType().Name == "MessageBoxForm");
            // Returns a getter because the text is only filled once the box has appeared.
            return () => text;
        }

        /// <summary>Runs the action on the line dialog the next click opens.</summary>
        static void OnLine(Action<FManageLine> action) => Dialogs.OnShown<FManageLine>(action);

        static void Fill(FManageLine dlg, string note, decimal amount, int account, int? currency, bool income)
        {
            Dialogs.Get<MemoEdit>(dlg, "txtNote").Text = note;
            Dialogs.Get<CalcEdit>(dlg, "calcEditAmount").EditValue = amount;
            // Sets the chosen account id on the editor directly rather than through its chooser.
            dlg.bteAccount._choosed_id = account;
            Dialogs.Get<LookUpEdit>(dlg, "lookAccountL").EditValue = currency;
            Dialogs.Get<RadioButton>(dlg, income ? "IncomRadListItem" : "ExpRadioListItem").Checked = true;
        }

        /// <summary>Opens the focused line with Edit: whether its dialog can save.</summary>
        static bool EditCanSave(PMain form)
        {
            // Stays true if no dialog opens.
            bool canSave = true;
            // Reads whether OK is enabled and closes the dialog without saving.
            OnLine(dlg => { canSave = Dialogs.Get<SimpleButton>(dlg, "btnOk").Enabled; dlg.Close(); });
            Item<BarButtonItem>(form, "btnEdit").PerformClick();
            return canSave;
        }

        static void Ok(FManageLine dlg) => Dialogs.Get<SimpleButton>(dlg, "btnOk").PerformClick();

        [Fact]
        public void Cash_file_lists_cash_in_out_and_running_balance_between_dates()
        {
            // Three lines over February and March of one file.
            var (file, cash) = CashFile(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31, 23, 59, 59));
            Line(cash, new DateTime(2024, 2, 1), 1000, true, "Эхний");
            int outLine = Line(cash, new DateTime(2024, 3, 5), 300, false, "Зардал");
            Line(cash, new DateTime(2024, 3, 9), 200, true, "Орлого");
            var form = Open(file);
            List(form, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));

            var view = Cash(form);
            // Only the two March lines are listed; the expense row has no orlogo value and the
            // income row no zarlaga value.
            Assert.Equal(new object[] { DBNull.Value, 200m }, Column(view, "orlogo"));
            Assert.Equal(new object[] { 300m, DBNull.Value }, Column(view, "zarlaga"));
            // The balance carries the February line from before the period: 1000 − 300 = 700, then
            // 700 + 200 = 900.
            Assert.Equal(new object[] { 700m, 900m }, Column(view, "balance"));

            Focus(form, outLine);
            view.SelectRow(view.FocusedRowHandle);
            // Calls the key handler directly with Ctrl+C on the selected row.
            Dialogs.Call(form, "View_KeyDownCopy", view, new KeyEventArgs(Keys.Control | Keys.C));
            // The copied row text has the note followed by a tab and "admin".
            Assert.Contains("Зардал\tadmin", Clipboard.GetText());
            form.Close();
        }

        [Fact]
        public void Choosing_a_file_keeps_the_dates_in_its_period_and_past_the_14th_starts_at_the_month()
        {
            // The file's period runs from 1 January 2023 to 20 January 2024.
            var (file, _) = CashFile(new DateTime(2023, 1, 1), new DateTime(2024, 1, 20, 23, 59, 59));
            var form = Open(1);
            Item<BarEditItem>(form, "beDateFrom").EditValue = new DateTime(2023, 12, 1);
            Item<BarEditItem>(form, "beDateTo").EditValue = new DateTime(2024, 3, 10);
            Item<BarEditItem>(form, "beAccount").EditValue = file;
            // The end date is pulled back from 10 March to the period end.
            Assert.Equal(new DateTime(2024, 1, 20, 23, 59, 59), Item<BarEditItem>(form, "beDateTo").EditValue);
            // The start moves from 1 December 2023 to 1 January 2024, the first of the end's
            // month, as the end day 20 is past the 14th.
            Assert.Equal(new DateTime(2024, 1, 1), Item<BarEditItem>(form, "beDateFrom").EditValue);
            form.Close();
        }

        [Fact]
        public void After_a_failed_list_another_file_is_still_listed()
        {
            var (first, _) = CashFile(new DateTime(2022, 1, 1), new DateTime(2022, 12, 31));
            var (second, cash) = CashFile(new DateTime(2022, 1, 1), new DateTime(2022, 12, 31));
            int line = Line(cash, new DateTime(2022, 6, 1), 50, true, "Хоёр дахь");
            var form = Open(first);
            // A start in 1700 makes the listing fail with an error message.
            List(form, new DateTime(1700, 1, 1), new DateTime(2022, 6, 10));
            Assert.Contains("database-с уншихад алдаа", FormPlugin.LastErrorMessage);

            Item<BarEditItem>(form, "beAccount").EditValue = second;
            // The second file is listed on selection alone, with only its own line.
            Assert.Equal(new object[] { line }, Column(Cash(form), "account_id"));
            form.Close();
        }

        [Fact]
        public void New_line_is_saved_through_the_dialog_and_focused()
        {
            var (file, cash) = ThisYear();
            var form = Open(file);
            string note = "Шинэ " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Armed before the Insert click, which blocks while the line dialog is open.
            OnLine(dlg =>
            {
                Assert.Equal(M.FrmPettyCash.DialogText_S, dlg.Text);
                Assert.Equal("К-" + file, dlg.tbCashName.Text);
                // Allocation 401, currency 2, amount 2500 as an expense.
                Fill(dlg, note, 2500, 401, 2, false);
                Ok(dlg);
            });
            Item<BarButtonItem>(form, "btnInsert").PerformClick();

            // Joins the stored fields in one string; line_date = CURDATE() gives 1 for a line
            // dated today.
            var row = Dialogs.Scalar("SELECT CONCAT(allocation_id, ' ', currency_id, ' ', line_amount, ' ', line_credit, ' ', line_date = CURDATE(), ' ', no_dugaar) " +
                "FROM tKass.t_line WHERE cash_account_id = @p0 AND line_note = @p1", cash, note);
            int id = Convert.ToInt32(Dialogs.Scalar("SELECT line_id FROM tKass.t_line WHERE line_note = @p0", note));
            // A dialog-saved expense is numbered with "КЗ-" and a six-digit id, e.g. id 42 gives
            // "КЗ-000042", not the "Т-" form Line writes.
            Assert.Equal($"401 2 2500.00 0 1 КЗ-{id:000000}", row);
            // After saving, the new line is focused in the cash grid.
            Assert.Equal(id, Convert.ToInt32(Cash(form).GetFocusedDataRow()["account_id"]));
            Assert.Equal(2500m, Cash(form).GetFocusedDataRow()["zarlaga"]);
            form.Close();
        }

        [Fact]
        public void Line_is_edited_with_its_postings_and_an_approved_line_only_viewed()
        {
            var (file, cash) = ThisYear();
            // A line in currency 2, an approved line, and a line whose note and amount the edit
            // will first copy.
            int line = Line(cash, DateTime.Today, 100, true, "Доллар", currency: 2);
            int approved = Line(cash, DateTime.Today, 70, false, "Баталсан", approved: DateTime.Today);
            Line(cash, DateTime.Today, 40, true, "Давхар");
            var form = Open(file);
            Focus(form, line);
            OnLine(dlg =>
            {
                Assert.Equal(M.FrmPettyCash.DialogText_S_U, dlg.Text);
                Assert.Equal("Т-" + line, Dialogs.Get<TextEdit>(dlg, "tbValue").Text);
                Assert.Equal(2, Dialogs.Get<LookUpEdit>(dlg, "lookAccountL").EditValue);
                Assert.Equal(301, dlg.bteAccount._choosed_id);
                var postings = (DataTable)Dialogs.Get<DevExpress.XtraGrid.GridControl>(dlg, "gridControl1").DataSource;
                // The postings grid has the cash account debited and the named account credited
                // with the same 345000 for the 100 in currency 2.
                Assert.Equal(new object[] { "Касс " + cash, 345000m, DBNull.Value, "Борлуулалтын орлого", DBNull.Value, 345000m },
                    new[] { postings.Rows[0]["account_name"], Convert.ToDecimal(postings.Rows[0]["line_debit"]), postings.Rows[0]["line_credit"],
                            postings.Rows[1]["account_name"], postings.Rows[1]["line_debit"], Convert.ToDecimal(postings.Rows[1]["line_credit"]) });
                // An edit refused as the same as another line is saved to this line once corrected.
                Dialogs.Get<MemoEdit>(dlg, "txtNote").Text = "Давхар";
                Dialogs.Get<CalcEdit>(dlg, "calcEditAmount").EditValue = 40m;
                // Refused because note and amount match the "Давхар" line; the dialog stays open
                // for the second try.
                Ok(dlg);
                Dialogs.Get<MemoEdit>(dlg, "txtNote").Text = "Доллар";
                Dialogs.Get<CalcEdit>(dlg, "calcEditAmount").EditValue = 120m;
                Ok(dlg);
            });
            Item<BarButtonItem>(form, "btnEdit").PerformClick();
            // Still three lines: the edit updated the existing line and added none.
            Assert.Equal(3L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM tKass.t_line WHERE cash_account_id = @p0", cash)));
            Assert.Equal(120m, Convert.ToDecimal(Dialogs.Scalar("SELECT line_amount FROM tKass.t_line WHERE line_id = @p0", line)));
            // The grid row is refreshed and stays focused.
            Assert.Equal(120m, Cash(form).GetFocusedDataRow()["orlogo"]);

            Focus(form, approved);
            // An approved line opens with OK disabled.
            Assert.False(EditCanSave(form));
            form.Close();
        }

        [Fact]
        public void Dialog_refuses_missing_values_a_line_entered_twice_and_has_no_currency_module()
        {
            var (file, cash) = ThisYear();
            Line(cash, DateTime.Today, 40, true, "Давхар");
            var form = Open(file);
            Func<string> missing = null, module = null;
            string twice = null;
            OnLine(dlg =>
            {
                // Armed inside the dialog so it answers the box that the first OK on the empty
                // dialog shows.
                missing = Answer(DialogResult.OK);
                Ok(dlg);
                // Same note, amount, account and currency as the seeded line, so OK is refused.
                Fill(dlg, "Давхар", 40, 301, 1, true);
                Ok(dlg);
                // This refusal is read from LastErrorMessage, not from a message box.
                twice = FormPlugin.LastErrorMessage;
                module = Answer(DialogResult.OK);
                var currency = Dialogs.Get<LookUpEdit>(dlg, "lookAccountL");
                // The currency editor's second button shows a message box with M.module.ErrorText.
                currency.PerformClick(currency.Properties.Buttons[1]);
                dlg.Close();
            });
            Item<BarButtonItem>(form, "btnInsert").PerformClick();
            // The three missing-value messages, each followed by NewLine; the trailing empty item
            // gives the last separator.
            Assert.Equal(string.Join(FormPlugin.NewLine, M.purchase.DialogText_Enter_CashAccount_Select, M.report.EnterPostivAmount,
                M.FrmPettyCash.EnterAccount_Select, ""), missing());
            Assert.Equal(M.equ.SameNameExists, twice);
            Assert.Equal(M.module.ErrorText, module());
            Item<BarEditItem>(form, "beAccount").EditValue = null;                // with no file chosen Insert does nothing
            Item<BarButtonItem>(form, "btnInsert").PerformClick();
            // Only the seeded line is stored; none of the refused attempts added one.
            Assert.Equal(1L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM tKass.t_line WHERE cash_account_id = @p0", cash)));
            form.Close();
        }

        [Fact]
        public void A_file_that_is_no_cash_file_is_only_viewed()
        {
            // casheId "1" makes the file view-only.
            var (file, cash) = CashFile(new DateTime(2021, 1, 1), new DateTime(2021, 12, 31), "1");
            Line(cash, new DateTime(2021, 3, 1), 10, true, "Банк");
            var form = Open(file);
            List(form, new DateTime(2021, 1, 1), new DateTime(2021, 12, 31));
            // Insert and Copy are disabled, and Edit opens a dialog that cannot save.
            Assert.False(Item<BarButtonItem>(form, "btnInsert").Enabled);
            Assert.False(Item<BarButtonItem>(form, "btnCopy").Enabled);
            Assert.False(EditCanSave(form));
            form.Close();
        }

        [Fact]
        public void Line_is_copied_to_today_once()
        {
            var (file, cash) = ThisYear();
            int line = Line(cash, DateTime.Today, 60, false, "Хуулах");
            var form = Open(file);
            Focus(form, line);
            // Armed before the Copy click to say Yes to its confirmation.
            Answer(DialogResult.Yes);
            Item<BarButtonItem>(form, "btnCopy").PerformClick();
            // Split on spaces: id, number, today flag, amount, credit.
            var copy = Dialogs.Scalar("SELECT CONCAT(line_id, ' ', no_dugaar, ' ', line_date = CURDATE(), ' ', line_amount, ' ', line_credit) FROM tKass.t_line WHERE instance_of = @p0", line).ToString().Split(' ');
            // The copy is dated today, keeps amount 60.00 and credit 0, and is numbered from its
            // own id, e.g. id 88 gives "КЗ-000088".
            Assert.Equal(new[] { "КЗ-" + int.Parse(copy[0]).ToString("000000"), "1", "60.00", "0" }, copy.Skip(1));
            // The copy is listed in the cash grid.
            Assert.Contains(int.Parse(copy[0]), Column(Cash(form), "account_id").Select(Convert.ToInt32));

            Focus(form, line);
            // A second copy from the context menu is refused, and the message names the earlier
            // copy's number.
            Item<ContextMenuStrip>(form, "popupCash").Items.Cast<ToolStripItem>().First(i => i.Text == "Хуулах").PerformClick();
            Assert.Contains(copy[1], FormPlugin.LastErrorMessage);
            Assert.Equal(1L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM tKass.t_line WHERE instance_of = @p0", line)));
            form.Close();
        }

        [Fact]
        public void Cash_slip_of_a_line_is_printed_for_the_paper_width()
        {
            var (file, cash) = ThisYear();
            // Seeds an s_config2 row keyed by the cash account id before printing.
            Dialogs.Scalar("INSERT INTO s_config2 (id, value, account_number) VALUES (@p0, '030002187', @p1)", cash, "1010-" + cash);
            int income = Line(cash, DateTime.Today, 1500, true, "Орлогын мөнгө");
            int expense = Line(cash, DateTime.Today, 300, false, "Зарлагын мөнгө");
            var form = Open(file);
            var print = Item<ContextMenuStrip>(form, "popupCash").Items.Cast<ToolStripItem>().First(i => i.Text == "Хэвлэх");
            try
            {
                Focus(form, income);
                print.PerformClick();
                // At paper width 76 an income line prints as repCashOrlogo76 with its line, cash
                // account and amount.
                var slip = Assert.IsType<PluginForms.repCashOrlogo76>(FormPlugin.LastReport);
                Assert.Equal((income, cash, 1500m), (slip.line_id, slip.account_id_cash, slip.PrintAmount));
                Assert.Contains("Т-" + income, slip.PrintedTexts);

                // Width 56 selects the narrow expense slip.
                FormPlugin.DefaultSettings.PrinterPaperWidth = 56;
                Focus(form, expense);
                print.PerformClick();
                Assert.IsType<PluginForms.repCashZarlaga56>(FormPlugin.LastReport);

                // Width 5 selects repCashZarlaga, printed here from the line dialog's Print
                // button.
                FormPlugin.DefaultSettings.PrinterPaperWidth = 5;
                OnLine(dlg => { Dialogs.Get<SimpleButton>(dlg, "btnPrint").PerformClick(); dlg.Close(); });
                Item<BarButtonItem>(form, "btnEdit").PerformClick();
                var a5 = Assert.IsType<PluginForms.repCashZarlaga>(FormPlugin.LastReport);
                Assert.Equal((expense, "Т-" + expense, 300m), (a5.line_id, a5.Dugaar, a5.PrintAmount));
            }
            finally { FormPlugin.DefaultSettings.PrinterPaperWidth = 76; }
            form.Close();
        }

        [Fact]
        public void Register_lists_the_lines_of_the_dates_or_only_the_copies_and_prints()
        {
            // The register is not tied to a file, so Open uses file 1 and only the dates pick the
            // lines.
            var (_, cash) = CashFile(new DateTime(2019, 1, 1), new DateTime(2019, 12, 31, 23, 59, 59));
            int source = Line(cash, new DateTime(2019, 6, 3), 80, true, "Эх");
            // A copy of the source dated the next day.
            int copy = Line(cash, new DateTime(2019, 6, 4), 80, true, "Эх", copyOf: source);
            var form = Open(1);
            Item<BarEditItem>(form, "registerDateBegin").EditValue = new DateTime(2019, 6, 1);
            Item<BarEditItem>(form, "registerDateEnd").EditValue = new DateTime(2019, 6, 30);
            Item<BarButtonItem>(form, "btnRegisterList").PerformClick();
            var view = Item<BandedGridView>(form, "viewRegister");
            Assert.Equal(new object[] { source, copy }, Column(view, "account_id"));

            // Leaves only lines that are copies of another line.
            Item<BarCheckItem>(form, "chkOnlyInstance").PerformClick();
            Assert.Equal(new object[] { copy }, Column(view, "account_id"));
            // A copy's beleg_dugaar shows its source's number.
            Assert.Equal(new object[] { "Т-" + source }, Column(view, "beleg_dugaar"));

            Item<BarButtonItem>(form, "btnRegisterPrint").PerformClick();
            // The print is captured as a preview with this title instead of going to a printer.
            Assert.Equal("РЕГИСТР3 [Validate preview]", FormPlugin.LastPrint.Title);
            Assert.Contains("Т-" + copy, FormPlugin.LastPrint.Pages[0]);
            form.Close();
        }

        [Fact]
        public void Cash_grid_is_exported_to_excel()
        {
            var (file, cash) = CashFile(new DateTime(2018, 1, 1), new DateTime(2018, 12, 31));
            Line(cash, new DateTime(2018, 4, 1), 90, true, "Excel мөр");
            var form = Open(file);
            List(form, new DateTime(2018, 1, 1), new DateTime(2018, 12, 31));
            Item<BarButtonItem>(form, "btnExcel").PerformClick();
            // The exported file name contains "РЕГИСТР".
            Assert.Contains("РЕГИСТР", FormPlugin.LastExcelFile);
            using (var wb = new XLWorkbook(FormPlugin.LastExcelFile))
                Assert.Contains(wb.Worksheets.First().CellsUsed(), c => c.GetString() == "Excel мөр");
            form.Close();
        }
    }
}
