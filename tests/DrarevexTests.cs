/*
 * Drives the FManage sheet of 007_MinovioDrarevex through its buttons and grid, then checks the
 * grid rows, form captions and the rows in Inventory and Inventory_Locked. Opening with id -1
 * gives a new sheet, and a saved id reopens it. Each added row is written to Inventory_Locked at
 * once, before any save, so Stored can read it; saving gives the sheet its id and deletes the rows
 * queued for removal, and closing without saving removes unsaved rows. The tests expect fixed
 * stock at the locators they use: A-01 holds 200 of BRG-001, and B-01 holds 400 of it.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Minovio_Drarevex;
using PluginInterface;
using Xunit;

namespace Tests
{
    [Collection("host")]
    public class DrarevexTests
    {
        static FManage Open(int id)
        {
            var form = Ui.Create<FManage>("007_MinovioDrarevex", "i_ID=" + id);
            Ui.Show(form);
            return form;
        }

        /// <summary>
        /// Locators are picked by their code and passed to the grid as their id.
        /// </summary>
        static int Locator(string code) => Convert.ToInt32(Dialogs.Scalar("SELECT id FROM Locator WHERE locator_code = @p0", code));

        static GridView Rows(FManage form) => Dialogs.Get<GridView>(form, "gvMain");

        /// <summary>Adds a row with the + button, picks the locator and, when given, types the percent.</summary>
        static DataRow AddRow(FManage form, string locator, double? percent)
        {
            var view = Rows(form);
            Dialogs.Get<SimpleButton>(form, "btnAdd").PerformClick();
            // Setting the locator fills the row's item and stock quantity.
            view.SetRowCellValue(view.FocusedRowHandle, "locator_id", Locator(locator));
            if (percent.HasValue) view.SetRowCellValue(view.FocusedRowHandle, "percent", percent.Value);
            // Returns the grid's data row, whose id column is the Inventory_Locked_ID used by
            // Stored.
            return view.GetFocusedDataRow();
        }

        /// <summary>
        /// Tests treat null as no such row and DBNull as a row whose column is empty.
        /// </summary>
        static object Stored(object id, string column) =>
            Dialogs.Scalar("SELECT " + column + " FROM Inventory_Locked WHERE Inventory_Locked_ID = @p0", id);

        static void Save(FManage form, string note)
        {
            Dialogs.Get<TextEdit>(form, "txtnote").Text = note;
            Dialogs.Get<SimpleButton>(form, "btnSave").PerformClick();
        }

        [Fact]
        public void A_saved_sheet_opens_with_its_header_warehouses_and_rows()
        {
            // A new sheet has the caption Drarevex_Baru, and a saved one has Update_Drarevex.
            var form = Open(-1);
            Assert.Equal("Drarevex_Baru", form.Text);
            AddRow(form, "A-01", 10);
            Save(form, "Stok Opname Januari");
            int id = form.i_ID;
            form.Close();

            var opened = Open(id);
            Assert.Equal("Update_Drarevex", opened.Text);
            Assert.Equal("Stok Opname Januari", Dialogs.Get<TextEdit>(opened, "txtnote").Text);
            DataTable warehouses = Dialogs.Get<DataSet>(opened, "ds").Tables["Inventory_Locked"];
            // The warehouse of A-01, id 1, is marked locked in the sheet's warehouse table, which
            // is named Inventory_Locked.
            Assert.True(Convert.ToBoolean(warehouses.Select("id = 1")[0]["islocked"]));
            DataRow row = Rows(opened).GetDataRow(0);
            Assert.Equal("BRG-001", row["inventory_id"]);
            // Percent is the share left out of the lock: 10 percent of 200 leaves 180 locked.
            Assert.Equal(180m, Convert.ToDecimal(row["qty_locked"]));
            Assert.Equal(1, Rows(opened).RowCount);
            opened.Close();
        }

        [Fact]
        public void A_row_takes_the_locator_stock_and_percent_and_locked_qty_follow_each_other()
        {
            var form = Open(-1);
            DataRow row = AddRow(form, "A-01", null);
            Assert.Equal("BRG-001", row["inventory_id"]);
            Assert.Equal(200m, Convert.ToDecimal(row["qty"]));
            // With no percent typed, the whole stock of 200 is locked.
            Assert.Equal(200m, Convert.ToDecimal(row["qty_locked"]));
            Assert.Equal(200m, Convert.ToDecimal(Stored(row["id"], "qty_locked")));

            var view = Rows(form);
            view.SetRowCellValue(view.FocusedRowHandle, "percent", 25d);
            // 25 percent of 200 is 50, so 150 stay locked, and the value is stored at once.
            Assert.Equal(150m, Convert.ToDecimal(Stored(row["id"], "qty_locked")));
            view.SetRowCellValue(view.FocusedRowHandle, "qty_locked", 50d);
            // Locking 50 of 200 leaves 150 out of the lock, which is 75 percent, written back to
            // the row.
            Assert.Equal(75m, Convert.ToDecimal(row["percent"]));
            // The column name percent is quoted with MySQL backticks.
            Assert.Equal(75m, Convert.ToDecimal(Stored(row["id"], "`percent`")));
            form.Close();
        }

        [Fact]
        public void Save_keeps_the_rows_and_applies_queued_deletes_and_cancel_drops_unsaved_rows()
        {
            var form = Open(-1);
            object kept = AddRow(form, "A-01", 20)["id"];
            object removed = AddRow(form, "A-02", 20)["id"];
            // Deletes the focused row, which is the A-02 row just added.
            Dialogs.Get<SimpleButton>(form, "btnDelete").PerformClick();
            Assert.Equal(1, Rows(form).RowCount);
            // The deleted row stays in the database until the sheet is saved.
            Assert.NotNull(Stored(removed, "Inventory_Locked_ID"));
            Save(form, "Gudang Utama");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("Gudang Utama", Dialogs.Scalar("SELECT warehouse FROM Inventory WHERE id = @p0", form.i_ID));
            Assert.Equal(form.i_ID, Convert.ToInt32(Stored(kept, "Inventory_ID")));
            // After saving, the queued delete is applied.
            Assert.Null(Stored(removed, "Inventory_Locked_ID"));
            form.Close();

            var cancelled = Open(-1);
            object temporary = AddRow(cancelled, "A-01", 20)["id"];
            cancelled.Close();
            // Closing a new sheet without saving removes the rows it added.
            Assert.Null(Stored(temporary, "Inventory_Locked_ID"));
        }

        [Fact]
        public void Save_without_warehouse_name_is_refused_and_stays_new()
        {
            var form = Open(-1);
            object id = AddRow(form, "A-01", 20)["id"];
            // A note of a single space counts as an empty warehouse name.
            Save(form, " ");
            Assert.Equal("Nama Gudang Kosong.\n", FormPlugin.LastErrorMessage);
            Assert.Equal(-1, form.i_ID);
            // The refused save leaves the row's Inventory_ID empty.
            Assert.True(Stored(id, "Inventory_ID") is DBNull);
            form.Close();
        }

        [Fact]
        public void Confirm_sets_the_flag_and_drops_rows_that_lock_nothing_and_unconfirm_clears_it()
        {
            var form = Open(-1);
            object locks = AddRow(form, "A-01", 25)["id"];
            // 100 percent leaves nothing locked.
            object nothing = AddRow(form, "A-02", 100)["id"];
            Dialogs.Get<TextEdit>(form, "txtnote").Text = "Konfirmasi";
            Dialogs.Get<SimpleButton>(form, "btnConfirm").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            int id = form.i_ID;
            Assert.Equal(1, Convert.ToInt32(Dialogs.Scalar("SELECT is_confirmed FROM Inventory WHERE id = @p0", id)));
            Assert.NotNull(Stored(locks, "Inventory_Locked_ID"));
            // Confirming removes the row that locks nothing and keeps the 25 percent row.
            Assert.Null(Stored(nothing, "Inventory_Locked_ID"));
            form.Close();

            var opened = Open(id);
            Assert.Equal("Sudah Dikonfirmasi", Dialogs.Get<LabelControl>(opened, "lblConfirm").Text);
            // A confirmed sheet reopens read-only: adding is disabled.
            Assert.False(Dialogs.Get<SimpleButton>(opened, "btnAdd").Enabled);
            // Clicking confirm on a confirmed sheet clears the flag and re-enables editing.
            Dialogs.Get<SimpleButton>(opened, "btnConfirm").PerformClick();
            Assert.Equal(0, Convert.ToInt32(Dialogs.Scalar("SELECT is_confirmed FROM Inventory WHERE id = @p0", id)));
            Assert.Equal("Belum Dikonfirmasi", Dialogs.Get<LabelControl>(opened, "lblConfirm").Text);
            Assert.True(Dialogs.Get<SimpleButton>(opened, "btnAdd").Enabled);
            opened.Close();
        }

        [Fact]
        public void Rows_are_copied_from_another_warehouse_onto_its_own_stock()
        {
            var form = Open(-1);
            AddRow(form, "A-01", 25);
            AddRow(form, "A-03", 25);
            var warehouses = Dialogs.Get<GridView>(form, "gvMaster");
            int target = Convert.ToInt32(Dialogs.Scalar("SELECT warehouse_id FROM Locator WHERE locator_code = 'B-01'"));
            for (int i = 0; i < warehouses.RowCount; i++)
                if (Convert.ToInt32(warehouses.GetDataRow(i)["id"]) == target) warehouses.FocusedRowHandle = i;
            // Focusing B-01's warehouse in the master grid shows its details, and it has no rows
            // yet.
            Assert.Equal(0, Rows(form).RowCount);

            Dialogs.OnShown<FCopyFrom>(f =>
            {
                // The copy dialog lists other warehouses but not the target itself, and warehouse
                // 1 is among them.
                Assert.Empty(f.bteFromWH.ds.Tables["rows"].Select("id = " + target));
                Assert.Single(f.bteFromWH.ds.Tables["rows"].Select("id = 1"));
                // The source is chosen by setting the picker's chosen id directly.
                f.bteFromWH._choosed_id = 1;
                Dialogs.Get<SimpleButton>(f, "btnOK").PerformClick();
            });
            Dialogs.Get<SimpleButton>(form, "btnCopyFrom").PerformClick();

            Assert.Equal(1, Rows(form).RowCount);
            DataRow row = Rows(form).GetDataRow(0);
            Assert.Equal("BRG-001", row["inventory_id"]);
            Assert.Equal(Locator("B-01"), Convert.ToInt32(row["locator_id"]));
            // Only the BRG-001 row is copied, onto B-01's locator; 25 percent of B-01's stock of
            // 400 stays out, so 300 are locked.
            Assert.Equal(300m, Convert.ToDecimal(row["qty_locked"]));
            form.Close();
        }

        [Fact]
        public void Products_ticked_in_the_batch_dialog_are_added_with_one_percent()
        {
            var form = Open(-1);
            Dialogs.OnShown<FProductBatchInsert>(f =>
            {
                Dialogs.Get<SimpleButton>(f, "btnOK").PerformClick();
                // Clicking OK with nothing ticked is refused with this message, and the dialog
                // stays open for the next steps.
                Assert.Equal("Produk belum dipilih.", FormPlugin.LastErrorMessage);
                DataTable stock = Dialogs.Get<DataSet>(f, "ds").Tables["Stock"];
                Assert.Equal(3, stock.Rows.Count);
                foreach (DataRow r in stock.Select("inventory_id IN ('BRG-002', 'BRG-003')")) r["choose"] = true;
                // One percent is applied to every ticked product.
                Dialogs.Get<CalcEdit>(f, "calPercent").Value = 50;
                Dialogs.Get<SimpleButton>(f, "btnOK").PerformClick();
            });
            Dialogs.Get<SimpleButton>(form, "btnBatchInsert").PerformClick();

            var view = Rows(form);
            Assert.Equal(2, view.RowCount);
            DataRow oil = Dialogs.Get<DataSet>(form, "ds").Tables["Details"].Select("inventory_id = 'BRG-002'")[0];
            // 50 percent out of BRG-002's stock of 80 leaves 40 locked.
            Assert.Equal(40m, Convert.ToDecimal(oil["qty_locked"]));
            // For BRG-003 the stored lock is 25, half of its stock of 50.
            Assert.Equal(25m, Convert.ToDecimal(Stored(Dialogs.Get<DataSet>(form, "ds").Tables["Details"].Select("inventory_id = 'BRG-003'")[0]["id"], "qty_locked")));
            form.Close();
        }

        [Fact]
        public void The_sheet_prints_on_A4_landscape()
        {
            var form = Open(-1);
            AddRow(form, "A-02", 10);
            Dialogs.Get<SimpleButton>(form, "btnPrint").PerformClick();
            // The print uses the report file DrarevexWithLocator.rep on A4 landscape, and its
            // first page lists the row's item.
            Assert.Equal("DrarevexWithLocator.rep", FormPlugin.LastPrint.Title);
            Assert.Equal(PaperKind.A4Rotated, FormPlugin.LastPrint.PaperKind);
            Assert.Contains("BRG-002", FormPlugin.LastPrint.Pages[0]);
            form.Close();
        }
    }
}
