/*
 * Tests the opening-balance report of module "011_MinovioEhniiUldegdel": the PMain form with its
 * banded grid of lines, its confirmation and its lookups, and FReadExcel, which loads an .xls
 * sheet and records it with a background worker. xUnit creates a new class instance for each test,
 * so each test draws its own warehouse id; the constructor makes it the active warehouse and
 * Dispose restores 1. The report, drugs and lines a test creates are therefore tied to that
 * warehouse only, and Report() finds the newest report of it. Drug seeds one drug, Line adds and
 * commits a grid row as a user would, and Workbook, Reader and Save drive the import from a
 * temporary file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;
using Minovio_EhniiUldegdel;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using PluginForms;
using PluginInterface;
using Xunit;

namespace Tests
{
    /// <summary>011: the opening-balance report of a warehouse, its lines, confirmation and the Excel import. Each test works in a warehouse of its own.</summary>
    [Collection("host")]
    public class EhniiUldegdelTests : IDisposable
    {
        /// <summary>
        /// Covers private fields such as file_name and protected methods such as Control.OnKeyDown,
        /// which the tests reach through reflection.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// A six-digit id from 100000 to 999998, drawn again for each test instance.
        /// </summary>
        readonly int warehouse = new Random().Next(100000, 999999);

        public EhniiUldegdelTests() => FormPlugin.DefaultSettings.active_warehouse_id = warehouse;

        public void Dispose() => FormPlugin.DefaultSettings.active_warehouse_id = 1;

        PMain Open()
        {
            var form = Ui.Create<PMain>("011_MinovioEhniiUldegdel");
            Ui.Show(form);
            return form;
        }

        /// <summary>
        /// The newest report of this test's warehouse; opening PMain creates it.
        /// </summary>
        int Report() => Convert.ToInt32(Dialogs.Scalar("SELECT MAX(ID) FROM MEmchilgeeReport WHERE warehouse_id = @p0", warehouse));

        /// <summary>
        /// The column text goes into the SQL as written, so callers can pass expressions such as
        /// CONCAT(...).
        /// </summary>
        object Report(string column) => Dialogs.Scalar("SELECT " + column + " FROM MEmchilgeeReport WHERE ID = @p0", Report());

        /// <summary>A drug of this test's warehouse with its barcode and price: 20 on hand at 120.</summary>
        string Drug()
        {
            // Codes and barcodes carry the warehouse id, so they stay unique across tests; each
            // test calls Drug at most once, so its inserts never repeat.
            string code = "D" + warehouse;
            Dialogs.Scalar("INSERT INTO DrugSegment (Code, SegmentID) VALUES (@p0, @p1)", code, "865" + warehouse);
            // The price row starts with UnitID 20 and Price 120; saving a line overwrites both, as
            // the line test checks.
            Dialogs.Scalar("INSERT INTO DrugPrice (Code, UnitID, Price, warehouse_id) VALUES (@p0, 20, 120, @p1)", code, warehouse);
            Dialogs.Scalar("INSERT INTO DrugInfo (DrugFormType, Name, Company, Code, unit_id, suljee_negj_hemjee, category_id, warehouse_id) VALUES (2, 'Ибупрофен 200мг', 'Монос фарм', @p0, 2, 10, 1, @p1)", code, warehouse);
            return code;
        }

        static BandedGridView Grid(PMain form) => Dialogs.Get<BandedGridView>(form, "gridView1");

        static void Click(Form form, string button) => Dialogs.Get<SimpleButton>(form, button).PerformClick();

        /// <summary>A new line (the "+" button) with the given cells, saved as the grid saves a row it leaves.</summary>
        static DataRow Line(PMain form, params (string field, object value)[] cells)
        {
            // btnCreate adds an empty row and focuses it; the cells are then set through the view
            // so the grid's cell-change handling runs.
            Click(form, "btnCreate");
            var view = Grid(form);
            int h = view.FocusedRowHandle;
            foreach (var (field, value) in cells) view.SetRowCellValue(h, field, value);
            // The DataRow is taken before UpdateCurrentRow while h still points at the new row.
            // The caller then reads from it what the save wrote back, such as ID, medstatusid and
            // Error_msg.
            DataRow row = view.GetDataRow(h);
            view.UpdateCurrentRow();
            return row;
        }

        [Fact]
        public void Opening_creates_the_warehouse_report_once_and_loads_the_lookups()
        {
            string code = Drug();
            var form = Open();
            // Opening writes one report with type 1000, operator 1 and isConfirmed 0.
            Assert.Equal("1000|1|0", Dialogs.Scalar("SELECT CONCAT(type, '|', OperatorID, '|', isConfirmed) FROM MEmchilgeeReport WHERE warehouse_id = @p0", warehouse));
            Assert.Equal(1001, Dialogs.Get<LookUpEdit>(form, "lookUpEdit1").EditValue);
            Assert.True(Dialogs.Get<CheckEdit>(form, "checkEdit1").Checked);
            Assert.Contains("ширхэг", Dialogs.Get<RepositoryItemComboBox>(form, "RepositoryItemComboBox_unit").Items.Cast<object>());
            Assert.Contains(code, Dialogs.Get<RepositoryItemComboBox>(form, "RepositoryItemComboBox_code").Items.Cast<object>());
            Assert.Contains("шахмал", Dialogs.Get<RepositoryItemComboBox>(form, "RepositoryItemComboBox1").Items.Cast<object>());
            Assert.False(Grid(form).Columns["Energiin_negj_une_buh"].Visible);
            form.Close();

            // A second open reuses the warehouse's report; the count stays 1.
            Open().Close();
            Assert.Equal(1L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM MEmchilgeeReport WHERE warehouse_id = @p0", warehouse)));
        }

        [Fact]
        public void A_line_is_filled_from_its_code_totalled_saved_and_deleted()
        {
            string code = Drug();
            var form = Open();
            var view = Grid(form);
            // Price 2, Quantity 10 and Dun 8 are enough to derive the other columns checked below.
            DataRow row = Line(form, ("Code", code), ("Price", 2m), ("Quantity", 10m), ("Dun", 8m), ("last_year_price", 3m));
            // Name, form type, unit and barcode are filled from the seeded drug: unit id 2 and
            // form type 2 come back as names, and DrugName holds the barcode.
            Assert.Equal("Ибупрофен 200мг|шахмал|ширхэг|865" + warehouse, row["Name"] + "|" + row["DrugFormType"] + "|" + row["Unit"] + "|" + row["DrugName"]);
            // The expected numbers match 2 × 10 = 20, 8 × 2 = 16, 20 − 16 = 4 and 3 × 2 = 6.
            Assert.Equal(new[] { 20.0, 16.0, 4.0, 6.0 }, new[] { "Info_dun", "FactPrice", "tolbor_butsaaj_usgwal_buusan_uldegdel", "Info2_dun" }.Select(c => Convert.ToDouble(row[c])));
            Assert.True(FormPlugin.NULL.Contains(row["Error_msg"]), row["Error_msg"].ToString());

            Assert.Equal(code + "|10.0000|2.00|8.00|865" + warehouse, Dialogs.Scalar(
                "SELECT CONCAT(DrugCode, '|', Quantity, '|', Price, '|', Dun, '|', SegmentID) FROM MEmchilgeeReportDet WHERE ID = @p0 AND MEmchilgeeReportID = @p1", row["ID"], Report()));
            // Saving also writes a StockMove row whose ehniiUldegdel is the line's quantity 10,
            // with normativ 0 and last_year_price 3.
            Assert.Equal("0.0000|10.0000|3.0000", Dialogs.Scalar("SELECT CONCAT(normativ, '|', ehniiUldegdel, '|', last_year_price) FROM StockMove WHERE drug_code = @p0 AND warehouse_id = @p1", code, warehouse));
            // The price row seeded with UnitID 20 and Price 120 now holds the line's quantity 10
            // and Dun 8.
            Assert.Equal("10.0000|8.00", Dialogs.Scalar("SELECT CONCAT(UnitID, '|', Price) FROM DrugPrice WHERE Code = @p0", code));

            view.FocusedRowHandle = 0;
            Click(form, "btnDelete");
            Assert.Equal(0, view.RowCount);
            // Deleting removes the row from the grid and from MEmchilgeeReportDet.
            Assert.Equal(0L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM MEmchilgeeReportDet WHERE MEmchilgeeReportID = @p0", Report())));
            form.Close();
        }

        [Fact]
        public void A_new_drug_adds_its_unit_category_form_type_and_barcodes()
        {
            var form = Open();
            string code = "N" + warehouse;
            // An unknown code makes the save create the catalogue entry; the barcode cell holds
            // two barcodes separated by a comma and a space.
            DataRow row = Line(form, ("Code", code), ("DrugName", "111" + warehouse + ", 222" + warehouse), ("Name", "Шинэ эм"), ("Unit", "ампул"),
                ("potoloh_ner", "Витамин " + warehouse), ("DrugFormType", "сироп " + warehouse), ("Quantity", 5m));
            Assert.True(FormPlugin.NULL.Contains(row["Error_msg"]), row["Error_msg"].ToString());
            // medstatusid holds the new DrugInfo id, and the unit, category and form type names
            // are joined from their own tables.
            Assert.Equal("Шинэ эм|ампул|Витамин " + warehouse + "|сироп " + warehouse, Dialogs.Scalar(
                "SELECT CONCAT(i.Name, '|', u.Name, '|', c.Name, '|', f.Name) FROM DrugInfo i JOIN DrugUnit u ON u.ID = i.unit_id JOIN DrugCategory c ON c.ID = i.category_id JOIN DrugFormType f ON f.ID = i.DrugFormType WHERE i.ID = @p0 AND i.Code = @p1", row["medstatusid"], code));
            // The two barcodes become two DrugSegment rows, stored without the space.
            Assert.Equal("111" + warehouse + ",222" + warehouse, Dialogs.Scalar("SELECT GROUP_CONCAT(SegmentID ORDER BY SegmentID) FROM DrugSegment WHERE Code = @p0", code));
            // The report line keeps only the first barcode.
            Assert.Equal("111" + warehouse, Dialogs.Scalar("SELECT SegmentID FROM MEmchilgeeReportDet WHERE ID = @p0", row["ID"]));
            // The new unit is added to the unit drop-down without reopening the form.
            Assert.Contains("ампул", Dialogs.Get<RepositoryItemComboBox>(form, "RepositoryItemComboBox_unit").Items.Cast<object>());
            form.Close();
        }

        [Fact]
        public void A_line_with_errors_is_marked_and_not_saved()
        {
            var form = Open();
            // Only a date and a price are set, so the required fields are missing.
            DataRow row = Line(form, ("OnFrom", "2026-01-01"), ("last_year_price", 3m));
            // Each message ends with a newline, and all five failures are reported together.
            Assert.Equal("Барааны нэр хоосон байна\nБарааны код хоосон байна\nТоо хэмжээний санлал буруу байна\nАнгилал хоосон байна\n" +
                "Хүчинтэй хугацааны дуусах огноо хоосон байна\n", row["Error_msg"]);
            // A row with errors gets no ID and nothing is saved for it.
            Assert.True(FormPlugin.NULL.Contains(row["ID"]));
            Assert.Equal(0L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM MEmchilgeeReportDet WHERE MEmchilgeeReportID = @p0", Report())));
            form.Close();
        }

        [Fact]
        public void A_line_is_added_from_the_drug_registry_and_saved()
        {
            var form = Open();
            // The condition waits until the picker's list has rows before the handler picks
            // "XY-0002" and clicks select.
            Dialogs.OnShown<FXYP_Druginfo_Suggest>(picker =>
            {
                var list = Dialogs.Get<GridView>(picker, "gvSuggest");
                list.FocusedRowHandle = Enumerable.Range(0, list.RowCount).First(h => (string)list.GetRowCellValue(h, "Code") == "XY-0002");
                Dialogs.Get<SimpleButton>(picker, "btnSelect").PerformClick();
            }, picker => Dialogs.Get<GridView>(picker, "gvSuggest").RowCount > 0);
            Click(form, "btnAdd");
            var view = Grid(form);
            DataRow row = view.GetDataRow(view.FocusedRowHandle);
            // medstatusid −1 means the picked drug is not yet in the catalogue; the other cells
            // come from the picker's row.
            Assert.Equal("XY-0002|Ibuprofen 200мг|200мг|8650000001021|Эм Импекс|ширхэг|10 шахмал/хайрцаг|< ТАНИХГҮЙ >|L2402|2|-1", string.Join("|",
                new[] { "Code", "Name", "Number", "DrugName", "Company", "Unit", "potoloh_ner", "DrugFormType", "DateLotNo", "temp_druginfo_patienttype", "medstatusid" }.Select(c => row[c])));
            // dt_xyr_druginfo is expected to hold two rows after the pick.
            Assert.Equal(2, form.dt_xyr_druginfo.Rows.Count);

            view.SetRowCellValue(view.FocusedRowHandle, "Quantity", 6m);
            view.UpdateCurrentRow();
            Assert.True(FormPlugin.NULL.Contains(row["Error_msg"]), row["Error_msg"].ToString());
            // The expiry date is saved with the line although only the quantity was typed, so it
            // comes with the picked drug.
            Assert.Equal("6.0000|8650000001021|2026-11-30", Dialogs.Scalar(
                "SELECT CONCAT(Quantity, '|', SegmentID, '|', DATE(ExDate)) FROM MEmchilgeeReportDet WHERE MEmchilgeeReportID = @p0 AND DrugCode = 'XY-0002'", Report()));
            // The new code's drug is in the catalogue, and the line is its line.
            Assert.Equal("Ibuprofen 200мг|Эм Импекс|" + row["medstatusid"], Dialogs.Scalar(
                "SELECT CONCAT(i.Name, '|', i.Company, '|', d.medstatusid) FROM MEmchilgeeReportDet d JOIN DrugInfo i ON i.ID = d.medstatusid WHERE d.MEmchilgeeReportID = @p0 AND d.DrugCode = 'XY-0002'", Report()));
            form.Close();
        }

        [Fact]
        public void Adding_from_the_registry_is_refused_by_the_warehouse_lock()
        {
            // A lock row with status 1 for this warehouse blocks adding from the registry.
            Dialogs.Scalar("INSERT INTO user_other_privileges (warehouse_id, status) VALUES (@p0, 1)", warehouse);
            var form = Open();
            Click(form, "btnAdd");
            Assert.Equal("Энэ үйлдлийг хийх эрх байхгүй байна.", FormPlugin.LastErrorMessage);
            Assert.Equal(0, Grid(form).RowCount);
            form.Close();
        }

        [Fact]
        public void Confirming_locks_the_report_and_unconfirming_returns_it()
        {
            var form = Open();
            Click(form, "btnConfirm");
            // Confirming sets isConfirmed 1 and records operator 1 as the editor.
            Assert.Equal("1000|1|1", Report("CONCAT(type, '|', isConfirmed, '|', EditOperatorID)"));
            Assert.Equal("&Цуцлах", Dialogs.Get<SimpleButton>(form, "btnConfirm").Text);
            // A confirmed report is read-only in the grid and cannot take new lines from the
            // registry.
            Assert.False(Grid(form).OptionsBehavior.Editable);
            Assert.False(Dialogs.Get<SimpleButton>(form, "btnAdd").Enabled);
            form.Close();

            var again = Open();
            // The confirmed state is read again from the stored report on the next open.
            Assert.True(again.is_confirmed);
            Click(again, "btnConfirm");
            // Unconfirming stores 2, not 0, and makes the grid editable again.
            Assert.Equal(2, Convert.ToInt32(Report("isConfirmed")));
            Assert.True(Grid(again).OptionsBehavior.Editable);
            Assert.Equal("&Төсөл үүсгэх", Dialogs.Get<SimpleButton>(again, "btnConfirm").Text);
            again.Close();
        }

        [Fact]
        public void The_balance_date_is_stored_and_a_date_before_2000_is_not()
        {
            var form = Open();
            var date = Dialogs.Get<DateEdit>(form, "dateEdit1");
            // The date is written to the report as soon as it changes, without a save click.
            date.EditValue = new DateTime(2026, 1, 31);
            Assert.Equal(new DateTime(2026, 1, 31), Report("ExReceiptDate"));
            // A date before 2000 is not stored; the earlier value stays.
            date.EditValue = new DateTime(1999, 12, 31);
            Assert.Equal(new DateTime(2026, 1, 31), Report("ExReceiptDate"));
            form.Close();
            var again = Open();
            Assert.Equal(new DateTime(2026, 1, 31), Dialogs.Get<DateEdit>(again, "dateEdit1").EditValue);
            again.Close();
        }

        [Fact]
        public void The_patient_type_is_stored_and_sets_the_normative_mode()
        {
            var form = Open();
            var type = Dialogs.Get<LookUpEdit>(form, "lookUpEdit1");
            var check = Dialogs.Get<CheckEdit>(form, "checkEdit1");
            // The patient type is stored at once, and with a type chosen the check box is
            // read-only and normativ can be edited.
            type.EditValue = 1002;
            Assert.Equal(1002, Convert.ToInt32(Report("tailbar_emch_gkh_tulburId_eesee_awah")));
            Assert.True(check.Properties.ReadOnly);
            Assert.True(Grid(form).Columns["normativ"].OptionsColumn.AllowEdit);

            // Clearing the type stores null, frees the check box and locks last_year_price.
            type.EditValue = null;
            Assert.True(FormPlugin.NULL.Contains(Report("tailbar_emch_gkh_tulburId_eesee_awah")));
            Assert.False(check.Properties.ReadOnly);
            Assert.False(Grid(form).Columns["last_year_price"].OptionsColumn.AllowEdit);
            // Unchecking the box hides the type lookup.
            check.Checked = false;
            Assert.False(type.Visible);
            form.Close();
        }

        [Fact]
        public void The_balance_grid_is_printed()
        {
            string code = Drug();
            var form = Open();
            // The print is taken from the grid, so the line's drug name appears on the first page.
            Line(form, ("Code", code), ("Quantity", 4m));
            Click(form, "btnPrint");
            Assert.Equal("Үлдэгдэл", FormPlugin.LastPrint.Title);
            Assert.Contains("Ибупрофен 200мг", FormPlugin.LastPrint.Pages[0]);
            form.Close();
        }

        [Fact]
        public void Filter_row_digit_keys_and_the_user_manual()
        {
            string code = Drug();
            var form = Open();
            var view = Grid(form);
            Line(form, ("Code", code), ("Quantity", 1m));
            Line(form, ("Code", code), ("Quantity", 2m));
            // checkEdit2 turns on the grid's filter row.
            Dialogs.Get<CheckEdit>(form, "checkEdit2").Checked = true;
            Assert.True(view.OptionsView.ShowAutoFilterRow);
            // The filter row keeps the rows whose value starts with what is typed in a column's box.
            var filter = Dialogs.Get<Panel>(view.GridControl, "Filter");
            Assert.True(filter.Visible);
            filter.Controls.Cast<TextBox>().First(b => ((DevExpress.XtraGrid.Columns.GridColumn)b.Tag).FieldName == "Quantity").Text = "2";
            // Typing "2" keeps only the line whose quantity starts with 2, out of the lines with 1
            // and 2.
            Assert.Equal(1, view.RowCount);
            Assert.Equal(2m, Convert.ToDecimal(view.GetRowCellValue(0, "Quantity")));

            Click(form, "btnCreate");
            view.FocusedColumn = view.Columns["DrugName"];
            view.ShowEditor();
            // OnKeyDown and OnKeyPress are protected, so they are called through reflection on the
            // cell editor.
            typeof(Control).GetMethod("OnKeyDown", All).Invoke(view.ActiveEditor, new object[] { new KeyEventArgs(Keys.D5) });
            var press = new KeyPressEventArgs('ө');
            typeof(Control).GetMethod("OnKeyPress", All).Invoke(view.ActiveEditor, new object[] { press });
            // The typed character is replaced by the digit of the key pressed before it, so D5
            // followed by 'ө' gives '5'.
            Assert.Equal('5', press.KeyChar);
            view.HideEditor();

            Click(form, "btnHelp");
            Assert.StartsWith("Гарын авлага олдсонгүй", FormPlugin.LastErrorMessage);
            // The message ends with the manual's file name, which is built from the form's full
            // type name.
            Assert.EndsWith("Minovio_EhniiUldegdel.PMain.pdf", FormPlugin.LastErrorMessage);
            form.Close();
        }

        /// <summary>An .xls workbook with the sheet "noyat2": a header row naming the first row's columns (tailbar among them) and the given rows.</summary>
        static string Workbook(params object[][] rows)
        {
            // The workbook is in the older .xls format that HSSF writes.
            string path = Path.Combine(Path.GetTempPath(), "balance-" + Guid.NewGuid().ToString("N") + ".xls");
            var book = new HSSFWorkbook();
            // A sheet before "noyat2" makes the reader pick the sheet by name.
            book.CreateSheet("Other").CreateRow(0).CreateCell(0).SetCellValue("x");
            var sheet = book.CreateSheet("noyat2");
            string[] header = { "MhC", "tailbar", "def_tailbar", "sh_tailbar", "dundaj", "uldegdel", "uldegdel2", "code", "dun_co", "ognoo", "sh_value", "MhN", "Tcount", "amjilttai", "sh_tailbarC" };
            var head = sheet.CreateRow(0);
            // Only as many header cells are written as the first row has columns, so a
            // twelve-column row leaves out Tcount, amjilttai and sh_tailbarC.
            for (int c = 0; c < rows[0].Length; c++) head.CreateCell(c).SetCellValue(header[c]);
            for (int r = 0; r < rows.Length; r++)
            {
                var line = sheet.CreateRow(r + 1);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    // Doubles become numeric cells and non-empty strings text cells; an empty
                    // string leaves no cell, so the reader meets a blank.
                    if (rows[r][c] is double d) line.CreateCell(c).SetCellValue(d);
                    else if (rows[r][c] is string s && s.Length > 0) line.CreateCell(c).SetCellValue(s);
                }
            }
            using (var f = File.Create(path)) book.Write(f);
            return path;
        }

        /// <summary>
        /// The values follow the header order: tailbar is second, the description (sh_tailbar)
        /// fourth and the code eighth.
        /// </summary>
        static object[] Row(string tailbar, string description, string code) =>
            new object[] { "MX1", tailbar, "F-100", description, 12.5, 40.0, "", code, "", "2026-01-01", 0.5, "Эмийн сан", 3.0, "тийм", "C" };

        static FReadExcel Reader(string full_id, string path)
        {
            // full_id names the report that the rows are recorded under, the orghn_ner checked in
            // the tests.
            var form = Ui.Create<FReadExcel>("011_MinovioEhniiUldegdel", "full_id=" + full_id);
            Ui.Show(form);
            // file_name is set through reflection in place of a file dialog. The read then uses
            // the form's default sheet name, which the successful reads show to find "noyat2".
            typeof(FReadExcel).GetField("file_name", All).SetValue(form, path);
            Click(form, "btnRead");
            return form;
        }

        static DataTable Sheet(FReadExcel form) => Dialogs.Get<DataSet>(form, "myDataSet").Tables["Ex"];

        /// <summary>Saves the sheet (its background worker) and waits for the worker's completion.</summary>
        static void Save(FReadExcel form)
        {
            var worker = Dialogs.Get<System.ComponentModel.BackgroundWorker>(form, "bkWorker");
            var ok = Dialogs.Get<SimpleButton>(form, "btnOK");
            ok.PerformClick();
            // Pumps messages so that the worker's completion can run on the UI thread, and waits
            // until the worker is idle and OK is enabled again; it gives up after 1000 rounds of
            // 10 ms.
            for (int i = 0; i < 1000 && (worker.IsBusy || !ok.Enabled); i++) { Application.DoEvents(); Thread.Sleep(10); }
        }

        [Fact]
        public void Balance_rows_are_read_from_the_xls_and_recorded_against_the_report()
        {
            string report = "R" + warehouse;
            // Four rows: a complete one, one without tailbar, one without description, and one
            // that repeats code B1.
            string path = Workbook(Row("PAR500", "Эхний үлдэгдэл", "B1"), Row("", "мөр", "B2"), Row("AMX250", "", "B3"), Row("AMX250", "Давхар", "B1"));
            var form = Reader(report, path);
            DataTable table = Sheet(form);
            Assert.True(table != null, FormPlugin.LastErrorMessage);
            // The read keeps three of the four rows.
            Assert.Equal(3, table.Rows.Count);
            Save(form);
            Assert.Equal("Өгөгдлийг хувиарлах явцад алдаа гарлаа! Дэлгэрэнгүйг хүснэгтнээс үзнэ үү!", FormPlugin.LastErrorMessage);
            // Only the first kept row passes; the other two get a message each in checkResult.
            Assert.Equal(new object[] { DBNull.Value, "Тайлбар бөглөнө!", "Давхар мэдээлэл өмнө нь оруулсан байна." }, table.Rows.Cast<DataRow>().Select(r => r["checkResult"]));
            // The empty uldegdel2 cell is stored as 0, and dundaj 12.5, uldegdel 40 and Tcount 3
            // go into their own columns.
            Assert.Equal("PAR500|F-100|B1|12.5000000000|40.0000000000|0.0000000000|3.0000|1.0000|2026-01-01 00:00:00", Dialogs.Scalar(
                "SELECT CONCAT(tailbar, '|', def_tailbar, '|', BCode, '|', dundaj_uldegdel, '|', uldegdel, '|', uldegdel2, '|', Tcount, '|', sh_value, '|', Eh_dun_month) FROM Eh_uldegdel_olghd WHERE orghn_ner = @p0", report));
            form.Close();

            // A second import of the report replaces the rows it recorded, so the same code is taken again.
            var again = Reader(report, path);
            Save(again);
            // The row recorded first now has BCode −1, and B1 is recorded again as the newer row.
            Assert.Equal("-1,B1", Dialogs.Scalar("SELECT GROUP_CONCAT(BCode ORDER BY ID) FROM Eh_uldegdel_olghd WHERE orghn_ner = @p0", report));
            again.Close();
            File.Delete(path);

            // A sheet of the first twelve columns (no Tcount, amjilttai or sh_tailbarC) is recorded too.
            path = Workbook(Row("PAR500", "Богино", "B9").Take(12).ToArray());
            var brief = Reader(report + "S", path);
            Save(brief);
            // With no Tcount cell, Tcount is stored as null, which IFNULL shows as an empty
            // string.
            Assert.Equal("B9|", Dialogs.Scalar("SELECT CONCAT(BCode, '|', IFNULL(Tcount, '')) FROM Eh_uldegdel_olghd WHERE orghn_ner = @p0", report + "S"));
            brief.Close();
            File.Delete(path);
        }

        [Fact]
        public void Reading_needs_a_file_and_the_named_sheet_and_the_template_is_looked_for()
        {
            var form = Ui.Create<FReadExcel>("011_MinovioEhniiUldegdel", "full_id=R" + warehouse);
            Ui.Show(form);
            Click(form, "btnRead");
            // Reading without a file is refused before any sheet is looked for.
            Assert.Equal("Та эхлээд файлаа сонгоно уу!", FormPlugin.LastErrorMessage);
            Click(form, "btnExam");
            // The message gives the template path that the form looked for, marked not found.
            Assert.Equal("\\Templete\\Ehnii_uldegdel_templet.xls [not found]", FormPlugin.LastErrorMessage);
            form.Close();

            string path = Workbook(Row("PAR500", "мөр", "B1"));
            var other = Ui.Create<FReadExcel>("011_MinovioEhniiUldegdel", "full_id=R" + warehouse);
            Ui.Show(other);
            other.tbSheetName.Text = "Байхгүй";
            typeof(FReadExcel).GetField("file_name", All).SetValue(other, path);
            Click(other, "btnRead");
            Assert.Equal("The sheet 'Байхгүй' was not found in the file.", FormPlugin.LastErrorMessage);
            // The failed read leaves no table at all.
            Assert.Null(Sheet(other));
            other.Close();
            File.Delete(path);
        }

        [Fact]
        public void The_sheet_read_from_excel_is_printed()
        {
            string path = Workbook(Row("PAR500", "Хэвлэх мөр", "B1"));
            var form = Reader("R" + warehouse, path);
            // The print is taken from the sheet read into the form, so the description of the row
            // appears on the first page.
            Click(form, "btnPrint");
            Assert.Equal("Эхний үлдэгдэл", FormPlugin.LastPrint.Title);
            Assert.Contains("Хэвлэх мөр", FormPlugin.LastPrint.Pages[0]);
            form.Close();
            File.Delete(path);
        }
    }
}
