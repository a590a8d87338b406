/*
 * Drives the partner card (FManage), its discount-history editor (FDisPercent) and the Excel
 * partner import (FReadExcel) of module "008_AccPartner" through the host helpers Ui and Dialogs.
 * Each test checks the result twice: on the form's controls and in the rows that Dialogs.Scalar
 * reads back from the database. Partner and Discount insert the data a test needs before a form
 * opens, Workbook writes the sheet that Reader loads, and Unique supplies partner codes that are
 * unlikely to meet rows left by earlier runs. Open always selects warehouse 1, the warehouse the
 * seeded rows and the expected values refer to.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Acc_Partner;
using ClosedXML.Excel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in the "host" collection run one after another, not in parallel, which matters because
    /// they set the static FormPlugin.DefaultSettings and read FormPlugin.LastErrorMessage and
    /// FormPlugin.LastPrint.
    /// </summary>
    [Collection("host")]
    public class AccPartnerTests
    {
        /// <summary>
        /// The upper bound of Random.Next is exclusive, so every code has nine digits, from
        /// 100000000 to 999999998.
        /// </summary>
        static string Unique() => new Random().Next(100000000, 999999999).ToString();

        /// <summary>
        /// Turns a discount card code into its Discard_id, so the tests can select a card by code
        /// without knowing its id.
        /// </summary>
        static int Card(string code) => Convert.ToInt32(Dialogs.Scalar("SELECT Discard_id FROM ACC_DISCARD WHERE Discode = @p0", code));

        /// <summary>
        /// The id −1 opens an empty card for a new partner; any other id loads that partner. The
        /// caller values go into paramList before Ui.Show, so they are already in place when the
        /// form loads, and the prefill test can read the filled controls straight after Open.
        /// </summary>
        static FManage Open(int id, object[] paramList = null)
        {
            FormPlugin.DefaultSettings.active_warehouse_id = 1;
            var form = Ui.Create<FManage>("008_AccPartner", "iPartner_ID=" + id);
            form.paramList = paramList;
            Ui.Show(form);
            return form;
        }

        /// <summary>
        /// Inserts a partner straight into the table, bypassing the form, with warehouse 1 and the
        /// "Standart" card, and then reads the new id back by code, so the code must be unique.
        /// </summary>
        static int Partner(string code)
        {
            Dialogs.Scalar("INSERT INTO ACC_PARTNERS (Code, Title, Warehouse_ID, Discard_ID, IsActive) VALUES (@p0, 'Eski Partner', 1, @p1, 1)", code, Card("Standart"));
            return Convert.ToInt32(Dialogs.Scalar("SELECT Partner_ID FROM ACC_PARTNERS WHERE Code = @p0", code));
        }

        /// <summary>
        /// The days are counted from today, so −10 dates the row ten days ago and 5 dates it five
        /// days ahead; disabled fills DISABLE_AUTOMATIC_DISCOUNT.
        /// </summary>
        static void Discount(int partner, decimal percent, int days, bool disabled = false) =>
            Dialogs.Scalar("INSERT INTO PARTNERS_DISCOUNT_PERCENT (PARTNERS_ID, PARTNERS_WAREHOUSE_ID, DISCOUNT_PERCENT, `DAY`, DISABLE_AUTOMATIC_DISCOUNT) VALUES (@p0, 1, @p1, @p2, @p3)",
                partner, percent, DateTime.Today.AddDays(days), disabled);

        /// <summary>
        /// Saves the way a user does, by clicking OK, so the form's own checks run first.
        /// </summary>
        static void Save(FManage form) => Dialogs.Get<SimpleButton>(form, "btnOK").PerformClick();

        [Fact]
        public void New_partner_is_saved_and_then_edited()
        {
            var form = Open(-1);
            string code = Unique();
            Dialogs.Get<TextEdit>(form, "txtPartnerTitle").Text = "Yeni Eczane";
            Dialogs.Get<TextEdit>(form, "txtPartnerCode").Text = code;
            Dialogs.Get<_btnEdit>(form, "bpDisCard")._choosed_id = Card("Standart");
            Dialogs.Get<_btnEdit>(form, "btePriceTable")._choosed_id = 1;
            // The asserted row below expects the digits 850730 in this id number to become the
            // birth date 1985-07-30 and the firm type to become "E".
            Dialogs.Get<TextEdit>(form, "beePostalCode").Text = "AB85073012";
            var store = Dialogs.Get<LookUpEdit>(form, "beWarehouse");
            Assert.Equal("Төв агуулах", store.Text);
            // Clearing EditValue while keeping the text leaves a typed name with nothing chosen;
            // the check below still expects Warehouse_ID 1 to be stored.
            store.EditValue = null;
            store.Text = "Төв агуулах";
            Save(form);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            int id = form.iPartner_ID;
            // Checks several columns at once in one string; ptbl_id 1 comes from the price table
            // chosen above.
            Assert.Equal("Yeni Eczane|1|E|1985-07-30|1", Dialogs.Scalar(
                "SELECT CONCAT(Title, '|', Warehouse_ID, '|', Firm_Type, '|', DATE(BDay), '|', ptbl_id) FROM ACC_PARTNERS WHERE Partner_ID = @p0 AND Code = @p1", id, code));
            form.Close();

            // Reopening by the new id tests the load path, where the title and the card's name are
            // shown again from the stored row.
            var edit = Open(id);
            Assert.Equal("Yeni Eczane", Dialogs.Get<TextEdit>(edit, "txtPartnerTitle").Text);
            Assert.Equal("Standart", Dialogs.Get<_btnEdit>(edit, "bpDisCard").Text);
            Dialogs.Get<TextEdit>(edit, "txtPartnerTitle").Text = "Merkez Eczane";
            Save(edit);
            Assert.Equal("Merkez Eczane", Dialogs.Scalar("SELECT Title FROM ACC_PARTNERS WHERE Partner_ID = @p0", id));
            edit.Close();
        }

        [Fact]
        public void Missing_fields_are_reported_together_and_nothing_is_saved()
        {
            var form = Open(-1);
            // Title and card are never filled, so three checks fail on the same click.
            Dialogs.Get<TextEdit>(form, "txtPartnerCode").Text = "";
            Save(form);
            // All three messages are reported together, each after a newline, in the order title,
            // card, code; iPartner_ID staying −1 shows no row was inserted.
            Assert.Equal("\nPartnerin Ünvanını belirtmelisiniz\nİskonto Belgesini belirtmelisiniz\nPartnerin Kodunu belirtmelisiniz", FormPlugin.LastErrorMessage);
            Assert.Equal(-1, form.iPartner_ID);
            form.Close();
        }

        [Fact]
        public void Caller_values_prefill_the_card_with_a_dealer_discount_and_get_the_new_id_back()
        {
            // The first value is taken as the id number (it gives the birth date and the firm type
            // asserted below) and the second as the title, which is the Title read back after the
            // save.
            var form = Open(-1, new object[] { "XY05231423", "Bayi Partner", "99112233", "bayi@example.com" });
            Assert.Equal(Card("Bayi İskonto"), Dialogs.Get<_btnEdit>(form, "bpDisCard")._choosed_id);
            Assert.Equal(new DateTime(2005, 3, 14), Dialogs.Get<DateEdit>(form, "deBDay").EditValue);
            Assert.Equal("K", Dialogs.Get<ComboBoxEdit>(form, "cboFirmType").Text);
            Dialogs.Get<TextEdit>(form, "txtPartnerCode").Text = Unique();
            Save(form);
            form.Close();
            // resultList is read after Close: element 0 reports success and element 1 holds the
            // new Partner_ID.
            Assert.Equal(true, form.resultList[0]);
            Assert.Equal("Bayi Partner", Dialogs.Scalar("SELECT Title FROM ACC_PARTNERS WHERE Partner_ID = @p0", form.resultList[1]));
        }

        [Fact]
        public void An_impossible_date_in_the_id_number_leaves_the_birth_date()
        {
            var form = Open(-1);
            Dialogs.Get<TextEdit>(form, "beePostalCode").Text = "AB85133012";
            Assert.Null(Dialogs.Get<DateEdit>(form, "deBDay").EditValue);
            Assert.Equal("", Dialogs.Get<ComboBoxEdit>(form, "cboFirmType").Text);
            form.Close();
        }

        [Fact]
        public void Card_shows_the_discount_in_force_and_a_changed_percent_is_recorded()
        {
            int id = Partner(Unique());
            // Three rows: ten days ago at 5, yesterday at 7.5 and five days ahead at 20.
            Discount(id, 5m, -10);
            Discount(id, 7.5m, -1);
            Discount(id, 20m, 5);
            var form = Open(id);
            var percent = Dialogs.Get<CalcEdit>(form, "bteDisPercent");
            // The card shows 7.5, the latest row dated on or before today; the future row at 20 is
            // not yet in force.
            Assert.Equal(7.5m, percent.Value);
            percent.EditValue = 9m;
            Save(form);
            // The row with the highest DISCOUNT_PERCENT_ID must hold the changed 9 after the save.
            Assert.Equal(9m, Convert.ToDecimal(Dialogs.Scalar("SELECT DISCOUNT_PERCENT FROM PARTNERS_DISCOUNT_PERCENT WHERE PARTNERS_ID = @p0 ORDER BY DISCOUNT_PERCENT_ID DESC LIMIT 1", id)));
            form.Close();
        }

        [Fact]
        public void Discounts_made_for_a_new_partner_are_taken_over_when_it_is_saved()
        {
            var form = Open(-1);
            // The handler must be registered before the ellipsis click that opens the editor. It
            // clicks simpleButton4, which gives a focused row, sets 12.5 in that row, commits it
            // and confirms with OK.
            Dialogs.OnShown<FDisPercent>(editor =>
            {
                Dialogs.Get<SimpleButton>(editor, "simpleButton4").PerformClick();
                var view = Dialogs.Get<GridView>(editor, "dgvDiscountPercent");
                view.SetRowCellValue(view.FocusedRowHandle, "DISCOUNT_PERCENT", 12.5m);
                view.UpdateCurrentRow();
                Dialogs.Get<SimpleButton>(editor, "btnOK2").PerformClick();
            });
            var percent = Dialogs.Get<CalcEdit>(form, "bteDisPercent");
            percent.PerformClick(new EditorButton(ButtonPredefines.Ellipsis));
            Assert.Equal(12.5m, percent.Value);

            Dialogs.Get<TextEdit>(form, "txtPartnerTitle").Text = "İndirimli Partner";
            Dialogs.Get<TextEdit>(form, "txtPartnerCode").Text = Unique();
            Dialogs.Get<_btnEdit>(form, "bpDisCard")._choosed_id = Card("Standart");
            Save(form);
            // The partner had no id while the discount was entered, so this checks that the save
            // attached exactly one undeleted row, with 12.50 and warehouse 1, to the new partner.
            Assert.Equal("12.50|1|1", Dialogs.Scalar("SELECT CONCAT(MAX(DISCOUNT_PERCENT), '|', COUNT(*), '|', MAX(PARTNERS_WAREHOUSE_ID)) FROM PARTNERS_DISCOUNT_PERCENT WHERE PARTNERS_ID = @p0 AND DELETED_DATE IS NULL", form.iPartner_ID));
            form.Close();
        }

        [Fact]
        public void Discount_history_rows_are_deleted_except_fixed_ones()
        {
            int id = Partner(Unique());
            // The 3% row is fixed (automatic discount disabled); the 4% row is an ordinary history
            // row.
            Discount(id, 3m, -3, disabled: true);
            Discount(id, 4m, -2);
            var editor = Ui.Create<FDisPercent>("008_AccPartner", "partner_id=" + id, "warehouse_id=1");
            Ui.Show(editor);
            var view = Dialogs.Get<GridView>(editor, "dgvDiscountPercent");
            Assert.Equal(2, view.RowCount);
            view.FocusedRowHandle = 0;
            Dialogs.Get<SimpleButton>(editor, "simpleButton3").PerformClick();
            // Deleting the focused row 0 leaves both rows, so row 0 is the fixed 3% row. No answer
            // for a message box is registered for this click.
            Assert.Equal(2, view.RowCount);
            view.FocusedRowHandle = 1;
            // Answers Yes to the confirmation box that the next delete shows; the filter matches
            // only forms of the type named MessageBoxForm.
            Dialogs.OnShown<Form>(box => box.DialogResult = DialogResult.Yes, box => box.GetType().Name == "MessageBoxForm");
            Dialogs.Get<SimpleButton>(editor, "simpleButton3").PerformClick();
            Dialogs.Get<SimpleButton>(editor, "btnOK2").PerformClick();
            Assert.True(editor.IsDBChanged);
            // The query has no DELETED_DATE filter, so only "3.00" remaining shows the 4% row was
            // removed from the table, not just marked.
            Assert.Equal("3.00", Dialogs.Scalar("SELECT GROUP_CONCAT(DISCOUNT_PERCENT) FROM PARTNERS_DISCOUNT_PERCENT WHERE PARTNERS_ID = @p0", id));
            editor.Close();
        }

        static string Workbook(params object[][] rows)
        {
            // A GUID in the name keeps parallel runs and leftover files apart.
            string path = Path.Combine(Path.GetTempPath(), "partners-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var book = new XLWorkbook())
            {
                // A sheet placed before "Partners" makes the reader pick the sheet by name rather
                // than by position.
                book.AddWorksheet("Other").Cell(1, 1).Value = "x";
                var sheet = book.AddWorksheet("Partners");
                // Rows are written from cell A1 with no header, and the reader is expected to turn
                // each sheet row into one grid row.
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++) sheet.Cell(r + 1, c + 1).Value = rows[r][c];
                book.SaveAs(path);
            }
            return path;
        }

        static FReadExcel Reader(string path)
        {
            var form = Ui.Create<FReadExcel>("008_AccPartner");
            Ui.Show(form);
            // Sets the private strPath field through reflection in place of choosing a file in a
            // dialog, then reads the "Partners" sheet.
            typeof(FReadExcel).GetField("strPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, path);
            form.tbSheetName.Text = "Partners";
            Dialogs.Get<SimpleButton>(form, "btnRead").PerformClick();
            return form;
        }

        [Fact]
        public void Partners_are_read_from_the_sheet_imported_and_printed()
        {
            string code = Unique();
            // Three rows: a valid one, one without a code, and one whose group "Bayi" is not
            // allowed.
            string path = Workbook(
                new object[] { "Firma", code, "Kuzey Ltd", "Ali", "5551234", "", "k@example.com", "123", "Ankara", "Customer", "TR01", "Peşin" },
                new object[] { "Firma", "", "Kodsuz", "", "", "", "", "", "", "", "" },
                new object[] { "Firma", code + "X", "Grup Hatalı", "", "", "", "", "", "", "Bayi", "" });
            var form = Reader(path);
            DataTable table = Dialogs.Get<DataSet>(form, "ds").Tables["dt"];
            Assert.True(table != null, FormPlugin.LastErrorMessage);
            Assert.Equal(3, table.Rows.Count);
            // Reading adds an ErrorMsg column as the last column of the grid table.
            Assert.Equal("ErrorMsg", table.Columns[table.Columns.Count - 1].ColumnName);

            Dialogs.Get<SimpleButton>(form, "btnImport").PerformClick();
            Assert.Equal("You can't Insert list partner !", FormPlugin.LastErrorMessage);
            Assert.Equal("Partner Code must not be empty !", table.Rows[1]["ErrorMsg"]);
            Assert.Equal("Partner Group must be 'Customer' or 'Supplier' or empty !", table.Rows[2]["ErrorMsg"]);
            // One faulty row blocks the whole insert: the valid row is not saved either.
            Assert.Equal(0L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM TbPartner_ByExcelFile WHERE PartnerCode = @p0", code)));

            // With the faulty rows taken out of the grid, a second Insert saves the valid row once.
            table.Rows.RemoveAt(2);
            // The higher index is removed first, so index 1 still points at the row without a
            // code.
            table.Rows.RemoveAt(1);
            Dialogs.Get<SimpleButton>(form, "btnImport").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(1L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM TbPartner_ByExcelFile WHERE PartnerCode = @p0", code)));
            // Traces the column mapping: the third sheet column is the name, the fifth the phone,
            // the ninth the address, the tenth the group, the eleventh the bank account and the
            // twelfth the note.
            Assert.Equal("Kuzey Ltd|Ankara|5551234|Customer|TR01|Peşin|1", Dialogs.Scalar(
                "SELECT CONCAT(PartnerName, '|', Address, '|', Phone, '|', PartnerGroup, '|', BankAccount, '|', Note, '|', LastUpdatedBy) FROM TbPartner_ByExcelFile WHERE PartnerCode = @p0", code));
            // The row removed from the grid is never inserted, even though it was read from the
            // file.
            Assert.Equal(0L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM TbPartner_ByExcelFile WHERE PartnerCode = @p0", code + "X")));

            Dialogs.Get<SimpleButton>(form, "btnPrint").PerformClick();
            Assert.Equal("List of Partner from Excel File", FormPlugin.LastPrint.Title);
            Assert.Contains("Kuzey Ltd", FormPlugin.LastPrint.Pages[0]);
            form.Close();
            File.Delete(path);
        }

        [Fact]
        public void Reading_needs_a_file_and_an_existing_sheet_and_import_needs_a_read()
        {
            var form = Ui.Create<FReadExcel>("008_AccPartner");
            Ui.Show(form);
            Dialogs.Get<SimpleButton>(form, "btnRead").PerformClick();
            // Reading without a file is refused before any sheet is opened.
            Assert.Equal("You have select the excel file !", FormPlugin.LastErrorMessage);
            Dialogs.Get<SimpleButton>(form, "btnImport").PerformClick();
            Assert.Equal("You have to read the excel file first !", FormPlugin.LastErrorMessage);
            form.Close();

            string path = Workbook(new object[] { "Firma" });
            var other = Reader(path);
            // Reader has already read "Partners" once, so the null table below shows that a failed
            // read drops the earlier result.
            other.tbSheetName.Text = "Yok";
            Dialogs.Get<SimpleButton>(other, "btnRead").PerformClick();
            Assert.Equal("The sheet 'Yok' was not found in the file.", FormPlugin.LastErrorMessage);
            Assert.Null(Dialogs.Get<DataSet>(other, "ds").Tables["dt"]);
            other.Close();
            File.Delete(path);
        }

        [Fact]
        public void Sample_file_missing_from_the_program_folder_is_reported()
        {
            // Checks the message shown when the sample workbook cannot be found.
            var form = Ui.Create<FReadExcel>("008_AccPartner");
            Ui.Show(form);
            Dialogs.Get<SimpleButton>(form, "btnSampleFile").PerformClick();
            Assert.Equal("File Excel does not exists...", FormPlugin.LastErrorMessage);
            form.Close();
        }
    }
}
