/*
 * Checks the DevExpress grid behaviour the plug-ins rely on. Each test builds its own banded grid
 * over a fresh three-row table through MakeGrid, so no state passes between tests. The edit test
 * drives the in-place editor and traces the order in which CellValueChanged handlers fire. The
 * summary test hooks CustomSummaryCalculate and watches its text follow changes to the table. The
 * export test filters the view, then hands the grid to FormPlugin's Excel export and print.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using PluginInterface;
using Xunit;

namespace Tests
{
    /// <summary>Grid rules the plug-in jobs rest on: user edits raise CellValueChanged, footer summaries follow the rows, export and print take the shown rows.</summary>
    [Collection("host")]
    public class GridTests
    {
        private static (Form form, GridControl grid, BandedGridView view, DataTable table) MakeGrid()
        {
            var grid = new GridControl { Dock = DockStyle.Fill };
            var view = new BandedGridView();
            grid.MainView = view;
            var band = new GridBand { Caption = "Lines" };
            view.Bands.AddRange(new[] { band });
            var name = new BandedGridColumn { FieldName = "name", Caption = "Name", Visible = true };
            var qty = new BandedGridColumn { FieldName = "qty", Caption = "Qty", Visible = true };
            var total = new BandedGridColumn { FieldName = "total", Caption = "Total", Visible = true };
            view.Columns.AddRange(new[] { name, qty, total });
            band.Columns.Add(name); band.Columns.Add(qty); band.Columns.Add(total);
            // The footer sums total over the shown rows with two decimals; for the three rows
            // below that is 3.5 + 1.0 + 7.25 = 11.75.
            total.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "total", "{0:n2}") });
            view.OptionsView.ShowFooter = true;
            var table = new DataTable();
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("name", typeof(string));
            table.Columns.Add("qty", typeof(double));
            table.Columns.Add("total", typeof(decimal));
            // Rows 0 and 1 share id 1, so a count of documents by id sees two documents in three
            // rows.
            table.Rows.Add(1, "Apple", 2.0, 3.5m);
            table.Rows.Add(1, "Apple", 1.0, 1.0m);
            table.Rows.Add(2, "Pear", 5.0, 7.25m);
            grid.DataSource = table;
            var form = new Form();
            form.Controls.Add(grid);
            return (form, grid, view, table);
        }

        [Fact]
        public void UserEditRaisesCellValueChangedAndUpdatesFooterSum()
        {
            var (form, grid, view, table) = MakeGrid();
            using (form)
            {
                Ui.Show(form);
                // Handlers run in subscription order. This one's SetRowCellValue raises a nested
                // CellValueChanged for total before the outer qty event reaches the recording
                // handler, so total is expected first.
                view.CellValueChanged += (s, e) =>
                {
                    if (e.Column.FieldName == "qty") view.SetRowCellValue(e.RowHandle, "total", Convert.ToDecimal(e.Value) * 2);
                };
                var seen = new System.Collections.Generic.List<string>();
                view.CellValueChanged += (s, e) => seen.Add(e.RowHandle + ":" + e.Column.FieldName);

                // With no sort or filter, handle 2 is the Pear row. The editor is opened, typed
                // into and closed as a user would, so the value is posted through the view.
                view.FocusedRowHandle = 2;
                view.FocusedColumn = view.Columns["qty"];
                view.ShowEditor();
                Assert.True(view.IsEditing);
                view.ActiveEditor.Text = "4";
                view.CloseEditor();

                Assert.False(view.IsEditing);
                Assert.Equal(new[] { "2:total", "2:qty" }, seen.ToArray());
                Assert.Equal(4.0, table.Rows[2]["qty"]);
                // Pear's total becomes 4 × 2 = 8, so the footer reads 3.5 + 1.0 + 8 = 12.5.
                Assert.Equal(12.5m, Convert.ToDecimal(view.Columns["total"].SummaryItem.SummaryValue));
            }
        }

        [Fact]
        public void CustomSummaryRunsStartCalculateFinalizeOverShownRows()
        {
            var (form, grid, view, table) = MakeGrid();
            using (form)
            {
                var item = new GridColumnSummaryItem(SummaryItemType.Custom, "name", "{0} items", 0);
                view.Columns["name"].Summary.AddRange(new GridSummaryItem[] { item });
                int docs = 0;
                view.CustomSummaryCalculate += (s, e) =>
                {
                    // Start resets the counter because the summary is calculated again after data
                    // changes; without the reset the second assertion would see 2 + 3.
                    if (e.SummaryProcess == CustomSummaryProcess.Start) docs = 0;
                    // A document is counted whenever the id differs from the previous shown row,
                    // so ids 1, 1, 2 give 2. This counts runs of equal ids, so rows of one id must
                    // be adjacent.
                    if (e.SummaryProcess == CustomSummaryProcess.Calculate && (e.RowHandle == 0 || !Equals(view.GetRowCellValue(e.RowHandle - 1, "id"), view.GetRowCellValue(e.RowHandle, "id")))) docs++;
                    if (e.SummaryProcess == CustomSummaryProcess.Finalize) e.TotalValue = docs;
                };
                Assert.Equal("2 items", item.SummaryText);
                // Adding a row to the bound table recalculates the summary: ids 1, 1, 2, 3 give 3.
                table.Rows.Add(3, "Plum", 1.0, 1m);
                Assert.Equal("3 items", item.SummaryText);
            }
        }

        [Fact]
        public void ToExcelAndShowPrintTakeTheShownRows()
        {
            var (form, grid, view, table) = MakeGrid();
            using (form)
            {
                view.ActiveFilterString = "name = 'Apple'";
                Assert.Equal(2, view.RowCount);

                FormPlugin.ToExcel("Lines.", grid);
                // Sheet row 1 holds the captions and rows 2 and 3 the two Apple rows, so row 3 is
                // the second Apple, with total 1.0 in column 3.
                using (var wb = new XLWorkbook(FormPlugin.LastExcelFile))
                {
                    var ws = wb.Worksheets.First();
                    Assert.Equal("Name", ws.Cell(1, 1).GetString());
                    Assert.Equal("Apple", ws.Cell(3, 1).GetString());
                    Assert.Equal(1.0, ws.Cell(3, 3).GetDouble());
                    Assert.True(ws.Cell(4, 1).IsEmpty() || ws.Cell(4, 1).GetString() != "Pear");
                }

                FormPlugin.ShowPrint(grid, "Lines report");
                Assert.Equal(1, FormPlugin.LastPrint.PageCount);
                Assert.Contains("Lines report", FormPlugin.LastPrint.Pages[0]);
                // The printed footer sums only the shown rows: 3.5 + 1.0 = 4.50 with the n2
                // format.
                Assert.Contains("4.50", FormPlugin.LastPrint.Pages[0]);
                Assert.DoesNotContain("Pear", FormPlugin.LastPrint.Pages[0]);
            }
        }
    }
}
