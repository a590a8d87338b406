/*
 * Shows a product-movement report for one product group in a banded grid, filtered by warehouse
 * and date range. On load, the form fills a shared DataSet with the warehouse list, a suggested
 * start date and the product name. A search then fills the report table, and the grid binds to it.
 * The view combo hides or shows the movement columns. Cell drawing colours cells by the sign of
 * their value, a Ctrl+C handler copies the selected cells as tab-separated text, and the send
 * button previews the same table in a printable report.
 */
using PluginInterface;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraReports.UI;

namespace PluginForms
{
    public partial class FProductMovesByAvg : PluginInterface.FormPlugin
    {
        public FProductMovesByAvg()
        {
            InitializeComponent();

            // The button images come from the resource manager by file name, so renaming a
            // resource leaves its button without an image.
            btnSearch.Image = (System.Drawing.Image)_static.rm.GetObject("refresh-icon.png");
            btnToExcel.Image = (System.Drawing.Image)_static.rm.GetObject("excel_ico2.png");
            btnExcel.Image = (System.Drawing.Image)_static.rm.GetObject("excel-icon.png");

            // These two handlers are attached here rather than in the designer file. Removing
            // either line silently drops selection colouring or clipboard copying.
            this.gvReport.CustomDrawCell += new RowCellCustomDrawEventHandler(gvReport_CustomDrawCell);

            this.gvReport.KeyDown += new KeyEventHandler(gvReport_KeyDown);
        }

        /// <summary>
        /// Builds text from the display text of the selected cells, so the cell formats apply.
        /// Within a row, cells are joined by tabs; rows are joined by "\n\r". For example, two
        /// selected rows with cells A,B and C,D give "A\tB\n\rC\tD". With no selection, the result
        /// is the empty string.
        /// </summary>
        string gvReport_ValuesToClipboard(GridView gv)
        {
            string strValuesToClipboard = string.Empty;

            string strCellsValuesInARow;

            string strSeperatorBetweenCellsInARow = "\t";
            string strSeperatorBetweenRows = ("\n\r");

            for (int i = 0; i < gv.SelectedRowsCount; i++)
            {
                int intCurrentSelectedRowHandle = gv.GetSelectedRows()[i];
                strCellsValuesInARow = string.Empty;

                foreach (GridColumn c in gv.GetSelectedCells(intCurrentSelectedRowHandle))
                {
                    // A cell gets no leading tab only when it is the first selected cell of its
                    // row.
                    strCellsValuesInARow = strCellsValuesInARow + (c == gv.GetSelectedCells(intCurrentSelectedRowHandle)[0] ? string.Empty : strSeperatorBetweenCellsInARow) + gv.GetRowCellDisplayText(intCurrentSelectedRowHandle, c);
                }

                // The row separator is skipped until text exists, so the output never starts with
                // a separator.
                strValuesToClipboard = strValuesToClipboard + (strValuesToClipboard == string.Empty ? string.Empty : strSeperatorBetweenRows) + strCellsValuesInARow;
            }

            return strValuesToClipboard;
        }

        void gvReport_KeyDown(object sender, KeyEventArgs e)
        {
            GridView view = sender as GridView;

            if (e.Control)
            {
                // Ctrl+C and Ctrl+Insert are both treated as copy.
                if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert)
                {
                    if (!view.IsEditing)
                    {
                        Clipboard.SetDataObject(gvReport_ValuesToClipboard(view));
                        // Marking the key handled keeps the grid's own copy from running after
                        // this one.
                        e.Handled = true;
                    }
                }
            }
        }

        void gvReport_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;

            // A selected cell in the focused view is painted blue on white and returns at once, so
            // its value colouring below never shows while it is selected.
            if (view.IsFocusedView && view.IsCellSelected(e.RowHandle, e.Column))
            {
                e.Appearance.BackColor = Color.Blue;
                e.Appearance.ForeColor = Color.White;
                return;
            }

            // Starting-balance columns of each band are green when positive and pink when
            // negative. Zero and values that NULL.Contains matches keep the default colour.
            if (e.Column.FieldName == "StartQty" || e.Column.FieldName == "Gwork1" || e.Column.FieldName == "Gwork8" || 
                e.Column.FieldName == "Gwork17")
            {
                if (!NULL.Contains(e.CellValue) && Convert.ToDecimal(e.CellValue) > 0)
                {
                    e.Appearance.BackColor = Color.PaleGreen;
                }
                else if (!NULL.Contains(e.CellValue) && Convert.ToDecimal(e.CellValue) < 0)
                {
                    e.Appearance.BackColor = Color.FromArgb(255, 192, 192);
                }
            }

            // Movement columns share the pink for negatives but use light yellow for positives,
            // which sets them apart from the starting-balance columns.
            if (e.Column.FieldName == "ProductQty" || e.Column.FieldName == "MoveQty" || e.Column.FieldName == "OutQty" ||
                e.Column.FieldName == "BifCount" || e.Column.FieldName == "Time" || e.Column.FieldName == "AVGOut" ||
                e.Column.FieldName == "Gwork2" || e.Column.FieldName == "Gwork3" || e.Column.FieldName == "Gwork4" ||
                e.Column.FieldName == "Gwork5" || e.Column.FieldName == "Gwork6" || e.Column.FieldName == "Gwork7" ||
                e.Column.FieldName == "Gwork9" || e.Column.FieldName == "Gwork10" || e.Column.FieldName == "Gwork11" ||
                e.Column.FieldName == "Gwork12" || e.Column.FieldName == "Gwork13" || e.Column.FieldName == "Gwork14" ||
                e.Column.FieldName == "Gwork15" || e.Column.FieldName == "Gwork16" || e.Column.FieldName == "Gwork18" ||
                e.Column.FieldName == "Gwork19" || e.Column.FieldName == "Gwork20" || e.Column.FieldName == "Gwork21" ||
                e.Column.FieldName == "Gwork22" || e.Column.FieldName == "Gwork23")
            {
                if (!NULL.Contains(e.CellValue) && Convert.ToDecimal(e.CellValue) > 0)
                {
                    e.Appearance.BackColor = Color.FromArgb(255, 255, 192);
                }
                else if (!NULL.Contains(e.CellValue) && Convert.ToDecimal(e.CellValue) < 0)
                {
                    e.Appearance.BackColor = Color.FromArgb(255, 192, 192);
                }
            }

            // Balance columns are light yellow for any value NULL.Contains does not match,
            // whatever its sign.
            if (e.Column.FieldName == "BifBalance" || e.Column.FieldName == "BifBalance2" || e.Column.FieldName == "BifBalance3")
            {
                if (!NULL.Contains(e.CellValue))
                {
                    e.Appearance.BackColor = Color.FromArgb(255, 255, 192);
                }
            }
        }

        /// <summary>
        /// One DataSet holds every table the form fills: the warehouse list, the "params" lookups
        /// and the report table. All of them are read back by name.
        /// </summary>
        DataSet ds = new DataSet();
        string _table_name = "table";
        string _warehouse_name = "warehouse";

        private void this_Load(object sender, EventArgs e)
        {
            // Each DBRes parameter is added right before the Fill call that uses it.
            DBRes.AddParam(new SqlParameter("@visiter_id", SqlDbType.Int)).Value = UserID;
            DBRes.Fill(ds, "report.pr_get_warehouse", _warehouse_name);
            lueWarehouse.Properties.DataSource = ds.Tables[_warehouse_name];

            // A warehouse is picked only when none is set yet. A default id of -1 means the first
            // row of the warehouse list is taken, which needs that list to have at least one row.
            if (NULL.Contains(lueWarehouse.EditValue))
            {
                if (DefaultSettings.active_warehouse_id == -1)
                    lueWarehouse.EditValue = ds.Tables[_warehouse_name].Rows[0]["Num"];

                else lueWarehouse.EditValue = DefaultSettings.active_warehouse_id;
            }

            if (!NULL.Contains(lueWarehouse.EditValue))
            {
                DBRes.AddParam(new SqlParameter("@warehouse_id", SqlDbType.Int)).Value = lueWarehouse.EditValue;
                DBRes.Fill(ds, "report.pr_get_params_report_product_moves", "params");
                if (ds.Tables["params"].Rows.Count > 0)
                {
                    // The start date is the day after the date_max returned for this warehouse.
                    // With no row, it falls back to seven days before now; the end date is always
                    // now.
                    dte1.EditValue = Convert.ToDateTime(ds.Tables["params"].Rows[0]["date_max"]).AddDays(1);
                }
                else dte1.EditValue = DateTime.Now.AddDays(-7);

                dte2.EditValue = DateTime.Now;
            }

            DBRes.AddParam(new SqlParameter("@group_num", SqlDbType.NVarChar, 200)).Value = group_num;
            // This fill writes into the same "params" table name as the date lookup, and its first
            // column of the first row becomes the product label, followed by group_num.
            DBRes.Fill(ds, "report.pr_get_products_report_product_moves", "params");
            if(ds.Tables["params"].Rows.Count > 0)
            {
                lbProductName.Text = ds.Tables["params"].Rows[0][0].ToString() + "  - " + group_num;
            }

            // Setting index 0 runs cmbView_SelectedIndexChanged, so the grid opens in the default
            // view with the movement columns hidden.
            cmbView.SelectedIndex = 0;
             // Without is_can_see_cost the combo is read-only, which keeps the user on the default
             // view.
             if(!is_can_see_cost)
                cmbView.Properties.ReadOnly = true;
        }

        /// <summary>
        /// search runs through ShowLoading, then the grid is bound to whatever table search left
        /// under _table_name.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ShowLoading(search);
            gridControl1.DataSource = ds.Tables[_table_name];
        }

        public string group_num = string.Empty;

        void search()
        {
            DBRes.AddParam(new SqlParameter("@group_num", SqlDbType.NVarChar, 200)).Value = group_num;
            DBRes.AddParam(new SqlParameter("@date1", SqlDbType.DateTime)).Value = dte1.EditValue;
            DBRes.AddParam(new SqlParameter("@date2", SqlDbType.DateTime)).Value = dte2.EditValue;
            DBRes.AddParam(new SqlParameter("@warehouse_id", SqlDbType.Int)).Value = lueWarehouse.EditValue;
            // The procedure name is looked up in the resources under this key with the en-US
            // culture, rather than being written inline like the other procedure names.
            DBRes.Fill(ds, Properties.Resources.ResourceManager.GetString("report.pr_get_report_productMovesByAvg", System.Globalization.CultureInfo.GetCultureInfo("en-US")), _table_name);
        }

        private void btnToExcel_Click(object sender, EventArgs e)
        {
            ToExcel("Product_History", gridControl1);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Stops with a message when no search has filled the report table yet.
            if (ds.Tables.IndexOf(_table_name) < 0)
            {
                SetOrShowErrMsg("Тайлан үүсгээгүй байна.");
                return;
            }

            //Print report
            repProductMoves r = new repProductMoves();
            r.lbDate.Text = string.Format("Тайлан үүсгэсэн хугацаа: {0} - {1}", dte1.EditValue, dte2.EditValue);
            r.lbWarehouse.Text = lueWarehouse.Text;
            r.lbProduct.Text = lbProductName.Text;
            // The report gets its own copy of the table. ShowPreviewDialog is modal, so the report
            // is disposed only after the preview closes.
            r.dt = ds.Tables[_table_name].Copy();
            r.ShowPreviewDialog();
            r.Dispose();
        }

        private void cmbView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every column is made visible first, so each switch starts from a full grid. Any
            // index other than 0, such as "Growth range", leaves all columns shown.
            for (int i = 0; i < gvReport.Columns.Count; i++)
            {
                gvReport.Columns[i].Visible = true;
            }

            //default
            if (cmbView.SelectedIndex == 0)
            {
                // The default view hides the movement and average columns and keeps the date,
                // starting-balance and detail columns. Lookups by field name return the columns
                // set up in the designer.
                gvReport.Columns["ProductQty"].Visible = false;
                gvReport.Columns["MoveQty"].Visible = false;
                gvReport.Columns["OutQty"].Visible = false;
                gvReport.Columns["BifCount"].Visible = false;
                gvReport.Columns["Time"].Visible = false;
                gvReport.Columns["AVGOut"].Visible = false;
                gvReport.Columns["Gwork2"].Visible = false;
                gvReport.Columns["Gwork3"].Visible = false;
                gvReport.Columns["Gwork4"].Visible = false;
                gvReport.Columns["Gwork5"].Visible = false;
                gvReport.Columns["BifBalance"].Visible = false;
                gvReport.Columns["Gwork6"].Visible = false;
                gvReport.Columns["Gwork7"].Visible = false;
                gvReport.Columns["Gwork9"].Visible = false;
                gvReport.Columns["Gwork10"].Visible = false;
                gvReport.Columns["Gwork11"].Visible = false;
                gvReport.Columns["Gwork12"].Visible = false;
                gvReport.Columns["Gwork13"].Visible = false;
                gvReport.Columns["Gwork14"].Visible = false;
                gvReport.Columns["BifBalance2"].Visible = false;
                gvReport.Columns["Gwork15"].Visible = false;
                gvReport.Columns["Gwork16"].Visible = false;
                gvReport.Columns["Gwork18"].Visible = false;
                gvReport.Columns["Gwork19"].Visible = false;
                gvReport.Columns["Gwork20"].Visible = false;
                gvReport.Columns["Gwork21"].Visible = false;
                gvReport.Columns["BifBalance3"].Visible = false;
                gvReport.Columns["Gwork22"].Visible = false;
                gvReport.Columns["Gwork23"].Visible = false;
            }
        }
    }
}
