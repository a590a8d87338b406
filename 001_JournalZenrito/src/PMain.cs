/*
 * Loads a warehouse list and a fixed status list into the filter lookups, then on Shown fetches
 * journal rows for the chosen date range, warehouse and status into DataSet_Main and binds them to
 * the banded grid. Create and edit go through the FManage dialog and delete through a stored
 * procedure; after each, the form calls DetailRefresh, then SetStatusBtns, then sets IsDBChanged.
 * Several grid rows can share one "id", and the merge and footer-summary handlers group on it.
 * isLoading is raised while data reloads so that focus changes during binding do not recompute the
 * buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;

using DevExpress.XtraReports.UI;

using PluginInterface;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;

namespace Journal_Zenrito
{
    public partial class PMain : FormPlugin
    {
        /// <summary>
        /// One DataSet holds both tables under the names in T_SOURCE and T_WAREHOUSE, and each
        /// refresh fills the same table name again.
        /// </summary>
        DataSet DataSet_Main = new DataSet();
        string T_SOURCE = "T_W_J_ARRIVE";
        string T_WAREHOUSE = "T_L_W_WAREHOUSE";
        /// <summary>
        /// Running counter for the custom footer summary; it is reset on each summary Start and
        /// read on Finalize.
        /// </summary>
        int i_numRow = 0;

        public PMain()
        {
            // Images are assigned after InitializeComponent because the buttons and menu items
            // exist only from then on.
            InitializeComponent();

            sb_Ins.Image = (Image)_static.rm.GetObject("add_16");
            sb_Edit.Image = (Image)_static.rm.GetObject("edit_16");
            sb_Del.Image = (Image)_static.rm.GetObject("delete_16");

            miIns.Image = (Image)_static.rm.GetObject("edit_16");
            miDel.Image = (Image)_static.rm.GetObject("delete_16");

            sb_Refreh.Image = (Image)_static.rm.GetObject("transactions_small_refresh_or_reload");
            sb_Excel.Image = (Image)_static.rm.GetObject("export_to_excel_16");
            sb_Report.Image = (Image)_static.rm.GetObject("export_16");
        }

        /// <summary>
        /// Builds clipboard text from the selected cells' display text, with tabs between cells of
        /// a row and CRLF between rows; e.g. row one with cells A and B and row two with cell C
        /// give "A\tB\r\nC".
        /// </summary>
        string _SelectedCellsToString(DevExpress.XtraGrid.Views.Grid.GridView _gv)
        {
            string _return, _value;
            const string _delim = "\t"; //chr9
            const string _line = "\r\n"; //Chr13+Chr 10
            _return = string.Empty;
            for (int _selectedRows = 0; _selectedRows < _gv.SelectedRowsCount; _selectedRows++)
            {
                int _rowHandel = _gv.GetSelectedRows()[_selectedRows];

                _value = string.Empty;
                foreach (DevExpress.XtraGrid.Columns.GridColumn _gc in _gv.GetSelectedCells(_rowHandel))
                    _value += (_gc != _gv.GetSelectedCells(_rowHandel)[0] ? _delim : String.Empty) + _gv.GetRowCellDisplayText(_rowHandel, _gc);

                // The first row gets no leading line break; later rows are joined with CRLF.
                _return += (_return != string.Empty ? _line : string.Empty) + _value;
            }
            return _return;
        }

        /// <summary>
        /// Selected cells are painted blue on white, which makes multi-cell selection visible for
        /// the copy shortcut.
        /// </summary>
        void _gv_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView _gv = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            bool _bool = _gv.IsCellSelected(e.RowHandle, e.Column);
            if (_bool)
            {
                e.Appearance.BackColor = Color.Blue;
                e.Appearance.ForeColor = Color.White;
            }
        }

        void _gv_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape sets DialogResult to Cancel, which closes the form when it is shown modally.
            if (e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Cancel;
            else
            {
                DevExpress.XtraGrid.Views.Grid.GridView _gv = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                // Ctrl+C and Ctrl+Insert copy the selection only while no cell editor is open;
                // Handled keeps the grid from running its own copy.
                if ((e.Control && (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert)) && !_gv.IsEditing)
                {
                    string _selectedCopyibleRowsAsString = _SelectedCellsToString(_gv);

                    Clipboard.SetDataObject(_selectedCopyibleRowsAsString);
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Fills the filter controls before Shown triggers the first data fetch, so the query
        /// receives their values.
        /// </summary>
        private void PMain_Load(object sender, EventArgs e)
        {
            SetPermissionVars();

            // Заполняем таблицу
            FormPlugin.DBRes.Fill(DataSet_Main, "T_L_WAREHOUSE_SELECT", T_WAREHOUSE);

            (rle_Warehouse.Properties as RepositoryItemLookUpEdit).DataSource = DataSet_Main.Tables[T_WAREHOUSE];
            // The default warehouse is chosen only if its id is in the loaded list; otherwise -1
            // is set.
            if (DataSet_Main.Tables[T_WAREHOUSE].Select("id=" + DefaultSettings.active_warehouse_id.ToString()).Length != 0)
                this.rle_Warehouse.EditValue = DefaultSettings.active_warehouse_id;
            else
                this.rle_Warehouse.EditValue = -1;

            // The default range runs from one month ago up to now.
            this.dT_End.EditValue = DateTime.Now;
            this.dT_Start.EditValue = DateTime.Now.AddMonths(-1);

            // Status values are strings, so the status EditValue passed to the select procedure is
            // a string such as "-1".
            DataTable _dt = new DataTable();
            _dt.Columns.Add("value", typeof(string));
            _dt.Columns.Add("content", typeof(string));
            _dt.Rows.Add(new object[] { "-1", "All" });
            _dt.Rows.Add(new object[] { "0", "Not shipped" });
            _dt.Rows.Add(new object[] { "1", "Shipped" });
            _dt.Rows.Add(new object[] { "-2", "Expired" });

            rle_Status.Properties.DataSource = _dt;
            rle_Status.EditValue = "-1";

            // Read-only users lose create and delete here; SetStatusBtns later applies the same
            // isEditable rule.
            if (!isEditable)
            {
                sb_Ins.Enabled = false;
                sb_Del.Enabled = false;
                miDel.Enabled = false;
            }
        }

        /// <summary>
        /// Shown runs after Load, so the first fetch sees the filter values Load has set.
        /// </summary>
        void Журнал_Load(object sender, System.EventArgs e)
        {
            DetailRefresh();
            SetStatusBtns();
            isLoading = false;

        }

        /// <summary>
        /// The fill runs in the first ShowLoading delegate with the parameters start date, end
        /// date, warehouse and status in that order. The second delegate rebinds the grid and
        /// restores focus by "id".
        /// </summary>
        void DetailRefresh()
        {

            isLoading = true;
            // The focused handle is captured before reloading so that SetFocusNewRow_OnGrid can
            // try to return to it.
            int _iRowHandle = gv_Main.FocusedRowHandle;

            ShowLoading(
                delegate
                {
                    //Заполняем таблицу
                    FormPlugin.DBRes.Fill(DataSet_Main, "T_W_J_ARRIVE_SELECT", T_SOURCE,
                        new object[] { dT_Start.DateTime, dT_End.DateTime, rle_Warehouse.EditValue, rle_Status.EditValue });
                },
                delegate
                {
                    gc_Main.DataSource = DataSet_Main.Tables[T_SOURCE];
                    base.SetFocusNewRow_OnGrid(gv_Main, DataSet_Main.Tables[T_SOURCE], _iRowHandle, "id", false);
                });

            isLoading = false;
        }

        void SetStatusBtns()
        {
            // With no focused row (handle below zero), only Create stays possible, and only for
            // editable users.
            if (gv_Main.FocusedRowHandle < 0)
            {
                sb_Ins.Enabled = isEditable;
                sb_Edit.Enabled = false;
                sb_Del.Enabled = false;

                miIns.Enabled = false;
                miDel.Enabled = false;
            }
            else
            {
                bool _bIs_Ship = false;
                // A null is_ship counts as false. For example, an editable user on a row with
                // is_ship null gets Edit enabled but Delete disabled.
                if (!NULL.Contains(gv_Main.GetFocusedDataRow()["is_ship"]))
                    _bIs_Ship = System.Convert.ToBoolean(gv_Main.GetFocusedDataRow()["is_ship"]);

                sb_Ins.Enabled = isEditable;
                sb_Edit.Enabled = true;
                sb_Del.Enabled = isEditable & _bIs_Ship;

                miIns.Enabled = true;
                miDel.Enabled = isEditable & _bIs_Ship;

            }
        }

        private void gv_Main_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicks that _static._MouseCheck rejects are ignored, and edit opens only for
            // editable users.
            if (!_static._MouseCheck(e, gv_Main))
                return;

            if (isEditable)
                miEdit_Click(null, null);
        }

        /// <summary>
        /// Opens FManage without an id. After OK, it reloads and focuses the new row by the full_id
        /// the dialog reports; the dialog is disposed in both outcomes.
        /// </summary>
        private void sb_Ins_Click(object sender, EventArgs e)
        {
            FManage _FPkg = new FManage();
            _FPkg.Conn = this.Conn;
            _FPkg.isEditable = this.isEditable;
            if (_FPkg.ShowDialog() == DialogResult.OK)
            {
                DetailRefresh();
                SetFocusNewRow_OnGrid(gv_Main, DataSet_Main.Tables[T_SOURCE], _FPkg.full_id, "full_id", true);
                SetStatusBtns();
                IsDBChanged = true;
            }
            _FPkg.Dispose();
        }

        private void miEdit_Click(object sender, EventArgs e)
        {
            int _id = -1;
            try
            {
                // With no focused row or an id that cannot be converted, the exception is
                // swallowed and nothing opens.
                _id = System.Convert.ToInt32(gv_Main.GetFocusedDataRow()["id"]);
            }
            catch
            {
                return;
            }

            FManage _FPkg = new FManage();
            _FPkg.Conn = this.Conn;
            _FPkg.i_ID = _id;
            // Both the numeric id and full_id of the focused row are handed to the dialog.
            _FPkg.full_id = gv_Main.GetFocusedDataRow()["full_id"].ToString();
            _FPkg.isEditable = this.isEditable;

            if (_FPkg.ShowDialog() == DialogResult.OK)
            {
                DetailRefresh();
                SetStatusBtns();
                IsDBChanged = true;
            }
            _FPkg.Dispose();
        }

        void Del_Click(object sender, EventArgs e)
        {
            int _id = -1;
            try
            {
                // Same guard as edit: no usable id means the handler returns silently.
                _id = System.Convert.ToInt32(gv_Main.GetFocusedDataRow()["id"]);
            }
            catch
            {
                return;
            }

            // Спрашиваем, удалять ли
            if (DialogResult.Yes != MessageBox.Show("Are you sure you want to delete the active document?", "Deletion",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            // Удаляем
            SqlCommand cmd = new SqlCommand("T_W_J_ARRIVE_DELETE", this.Conn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("id", SqlDbType.Int).Value = _id;
            try
            {
                // On SqlException the message is shown and the method returns before the refresh,
                // so the grid keeps its old rows.
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                FormPlugin.SetOrShowErrMsg("Data deletion error " + ex.Message);

                return;
            }
            cmd.Dispose();
            DetailRefresh();
            SetStatusBtns();
            IsDBChanged = true;
        }

        void mi_Click(object sender, EventArgs e)
        {
            // The context-menu items forward to the button handlers, which ignore their arguments.
            miEdit_Click(null, null);
        }

        void mi2_Click(object sender, EventArgs e)
        {
            Del_Click(null, null);
        }

        private void gv_Main_CellMerge(object sender, CellMergeEventArgs e)
        {
            // Only these document-level columns merge. The detail and quantity columns are missing
            // from the list and also have AllowMerge off.
            if (e.Column.FieldName == "rn"
            || e.Column.FieldName == "doc_id"
            || e.Column.FieldName == "doc_num"
            || e.Column.FieldName == "doc_date"
            || e.Column.FieldName == "warehouse"
            || e.Column.FieldName == "type_shp"
            || e.Column.FieldName == "nom_vhd"
            || e.Column.FieldName == "doc_sum"
            || e.Column.FieldName == "which_operator"
            || e.Column.FieldName == "executor"
            || e.Column.FieldName == "customer"
            || e.Column.FieldName == "comment"
            || e.Column.FieldName == "date_ship"
            || e.Column.FieldName == "operator_ship"
            || e.Column.FieldName == "department"
            || e.Column.FieldName == "department_full"
            || e.Column.FieldName == "status"
            || e.Column.FieldName == "accounting_date"
            )
            {
                // Rows merge when their "id" values are equal as strings, regardless of the cell
                // text. Ids 5, 5, 7 merge the first two cells and leave the third apart. Handled
                // replaces the grid's default equal-value merge.
                if (gv_Main.GetRowCellValue(e.RowHandle1, "id").ToString() == gv_Main.GetRowCellValue(e.RowHandle2, "id").ToString())
                {
                    e.Merge = true;
                }
                else
                {
                    e.Merge = false;
                }
                e.Handled = true;
            }
        }

        void gv_Main_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            // The summary item's Tag selects the calculation; the designer gives the type_shp
            // summary tag "0".
            int _tag = System.Convert.ToInt32((e.Item as GridSummaryItem).Tag);
            DevExpress.XtraGrid.Views.Grid.GridView _gv = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Start)
            {
                // Resetting at Start keeps repeated recalculations from adding to an old total.
                i_numRow = 0;
            }

            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Calculate)
            {
                switch (_tag)
                {
                    case 0:
                        {
                            string _curValue = string.Empty;
                            // Each row is compared with the row whose handle is one lower. The
                            // first row has none, so it counts whenever its id is non-null; ids 5,
                            // 5, 7, 7, 7 give a count of 2.
                            if (e.RowHandle - 1 >= 0 && !NULL.Contains(_gv.GetRowCellValue(e.RowHandle - 1, "id")))
                                _curValue = _gv.GetRowCellValue(e.RowHandle - 1, "id").ToString();

                            string _fieldValue = string.Empty;
                            if (e.RowHandle >= 0 && !NULL.Contains(_gv.GetRowCellValue(e.RowHandle, "id")))
                                _fieldValue = _gv.GetRowCellValue(e.RowHandle, "id").ToString();

                            if (_curValue != _fieldValue)
                                i_numRow += 1;

                            break;
                        }
                }
            }

            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
            {
                switch (_tag)
                {
                    case 0:
                        // The counter becomes the footer value, formatted by the designer as "{0}
                        // items".
                        e.TotalValue = i_numRow;
                        break;
                }
            }
        }

        private void gv_Main_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Focus events raised while rows are being rebound are skipped; the caller runs
            // SetStatusBtns itself afterwards.
            if (isLoading)
                return;
            SetStatusBtns();
        }

        void Refresh_Click(object sender, EventArgs e)
        {
            DetailRefresh();
        }

        void Excel_Click(object sender, EventArgs e)
        {
            // Exports the grid as shown, under the given name.
            FormPlugin.ToExcel("Shipment_of_returnable_containers_Packages.", gc_Main);
        }

        void _print_zenrito_Click(object sender, EventArgs e)
        {
            // The report receives the current date range and warehouse id.
            repList report = new repList();
            report.date_start = dT_Start.DateTime;
            report.date_end = dT_End.DateTime;
            // The warehouse id can be -1 when Load found no matching default warehouse.
            report.warehouse_id = Convert.ToInt32(rle_Warehouse.EditValue);
            FormPlugin.ShowPrint(report);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, which owns the context menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
