/*
 * Drives the product bundle form through its own buttons, editors and grid, and checks the results
 * in the tables behind it. Open makes warehouse 1 the active warehouse and shows the form for an
 * id; AddLine adds a line for product P001 and ends the edit so the line is saved. The tests cover
 * the proposed bundle number, a duplicate number, the warehouse product list, saving, totalling
 * and deleting lines, and the link between the bundle price and its percent of the line sum.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using Minovio_Product_Bagts;
using PluginInterface;
using Xunit;

namespace Tests
{
    [Collection("host")]
    public class ProductBagtsTests
    {
        static Manage Open(int id)
        {
            // Set before the form is created, so the warehouse it starts on, and with it the
            // product list in dettable, is warehouse 1.
            FormPlugin.DefaultSettings.active_warehouse_id = 1;
            var form = Ui.Create<Manage>("013_MinovioProductBagts", "i_ID=" + id);
            Ui.Show(form);
            return form;
        }

        /// <summary>
        /// A random six-digit number from 100000 to 999998, as Next excludes its upper bound.
        /// </summary>
        static string Number() => new Random().Next(100000, 999999).ToString();

        /// <summary>Adds a line and picks the product P001 (price 1200) with the given quantity, then ends the row edit.</summary>
        static BandedGridView AddLine(Manage form, double quantity)
        {
            var view = Dialogs.Get<BandedGridView>(form, "gridView1");
            Dialogs.Get<SimpleButton>(form, "btnAdd").PerformClick();
            // Looks the product up by its code so the test doesn't depend on its id.
            int product = Convert.ToInt32(Dialogs.Scalar("SELECT id FROM Minovio_Product WHERE Code = 'P001'"));
            view.SetRowCellValue(view.FocusedRowHandle, "PrdID", product);
            view.SetRowCellValue(view.FocusedRowHandle, "Quantity", quantity);
            // Ends the row edit, which commits both cell values; the tests then find the line
            // filled in and saved to Minovio_Product_stock.
            view.UpdateCurrentRow();
            return view;
        }

        [Fact]
        public void New_bundle_is_saved_with_the_proposed_number_and_a_cancelled_one_is_not()
        {
            var form = Open(-1);
            string proposed = Dialogs.Get<TextEdit>(form, "textEdit_BagtNumber").Text;
            // The proposed number is the largest existing number, compared as an unsigned integer,
            // plus one, or 1 on an empty table; with 7 and 12 saved, a string maximum would be 7,
            // while the numeric one gives 13.
            Assert.Equal(Convert.ToInt64(Dialogs.Scalar("SELECT IFNULL(MAX(CAST(PrdbagtNumber AS UNSIGNED)), 0) + 1 FROM Minovio_Product_Bagts")).ToString(), proposed);
            Dialogs.Get<TextEdit>(form, "txteditDesc").Text = "Ханиадны багц";
            Dialogs.Get<SimpleButton>(form, "btnOk").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("Ханиадны багц", Dialogs.Scalar("SELECT cmntDsd FROM Minovio_Product_Bagts WHERE PrdbagtNumber = @p0", proposed));
            form.Close();

            var cancelled = Open(-1);
            string number = Number();
            Dialogs.Get<TextEdit>(cancelled, "textEdit_BagtNumber").Text = number;
            // Cancel is set before Close, so closing leaves no row with this number.
            cancelled.DialogResult = DialogResult.Cancel;
            cancelled.Close();
            Assert.Equal(0L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM Minovio_Product_Bagts WHERE PrdbagtNumber = @p0", number)));
        }

        [Fact]
        public void A_bundle_number_is_taken_once()
        {
            string number = Number();
            // The number is written straight into the table first, so the form must refuse it on
            // OK and report the duplicate through LastErrorMessage.
            Dialogs.Scalar("INSERT INTO Minovio_Product_Bagts (PrdbagtNumber, cmntDsd) VALUES (@p0, 'a')", number);
            var form = Open(-1);
            Dialogs.Get<TextEdit>(form, "textEdit_BagtNumber").Text = number;
            Dialogs.Get<TextEdit>(form, "txteditDesc").Text = "b";
            Dialogs.Get<SimpleButton>(form, "btnOk").PerformClick();
            Assert.Equal("این باگت قبلا درج شده است", FormPlugin.LastErrorMessage);
            form.Close();
        }

        [Fact]
        public void Warehouse_choice_loads_its_products()
        {
            var form = Open(-1);
            var warehouse = Dialogs.Get<_btnEdit>(form, "bteFromWH");
            Assert.Equal("Төв агуулах", warehouse.Text);
            DataTable products = form.ds.Tables["dettable"];
            Assert.Equal(Convert.ToInt32(Dialogs.Scalar("SELECT COUNT(*) FROM Minovio_Product WHERE Minovio_WH_ID = 1")), products.Rows.Count);
            Assert.Equal(40d, Convert.ToDouble(products.Select("Code = 'P001'")[0]["quantity_remain"]));
            form.Close();
        }

        [Fact]
        public void Lines_are_filled_saved_totalled_and_deleted()
        {
            var form = Open(-1);
            var view = AddLine(form, 3);
            DataRow line = view.GetFocusedDataRow();
            Assert.Equal("P001", line["Product_Code"]);
            // 3 × 1200 = 3600 for the line, and with a single line the column summary is the same
            // 3600.
            Assert.Equal(3600d, Convert.ToDouble(line["total_price"]));
            Assert.Equal(3600m, Convert.ToDecimal(view.Columns["total_price"].SummaryItem.SummaryValue));
            // The line's id is also the id of its row in Minovio_Product_stock.
            int id = Convert.ToInt32(line["id"]);
            Assert.Equal("Парацетамол 500мг", Dialogs.Scalar("SELECT Product_Name FROM Minovio_Product_stock WHERE id = @p0 AND quantity = 3", id));

            // Reloading the header table shows the bundle total taken from its lines.
            form.LoadTable();
            Assert.Equal(3600d, Convert.ToDouble(form.ds.Tables["Minovio_Product_Bagts"].Rows[0]["total_price"]));

            Dialogs.Get<SimpleButton>(form, "btnDel").PerformClick();
            Assert.Equal(0L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM Minovio_Product_stock WHERE id = @p0", id)));
            Assert.Equal(0, view.RowCount);

            // Add with the auto-filter row focused saves nothing first and still adds the line.
            AddLine(form, 1);
            // With the auto-filter row focused, no data row is focused when Add is pressed.
            view.FocusedRowHandle = DevExpress.XtraGrid.GridControl.AutoFilterRowHandle;
            AddLine(form, 2);
            Assert.Equal(2, view.RowCount);
            form.Close();
        }

        [Fact]
        public void Bundle_price_and_its_percent_of_the_line_sum_follow_each_other()
        {
            var form = Open(-1);
            AddLine(form, 5);
            var cost = Dialogs.Get<CalcEdit>(form, "calcEdit_LowestCost");
            var percent = Dialogs.Get<CalcEdit>(form, "calcEdit_PercentOfSalePrice");
            cost.Value = 1500;
            // Five of P001 sum to 6000; a price of 1500 is 25% of that, and 50% of it is 3000.
            Assert.Equal(25m, percent.Value);
            percent.Value = 50;
            Assert.Equal(3000m, cost.Value);
            form.Close();
        }
    }
}
