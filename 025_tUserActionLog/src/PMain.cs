/*
 * Shows a filtered log of user actions in four tabbed banded grids and lets the user add, edit and
 * delete entries through the first one. PMain_Load sets a default seven-day range and configures
 * the bteWarehouse picker. It then fills the first grid with SetDataGrid through DBRes, and the
 * other three with SetDataGridUserOperationsObjectFields from one stored procedure; both loads
 * filter on the same start date, end date and picker id. Each change made through FManage or the
 * delete command is followed by SetDataGrid, SetControlsEnabled and then the second load, so all
 * four tabs stay in step. All four views share one cell-styling handler and one copy-to-clipboard
 * key handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using PluginInterface;

namespace tUserActionLog
{
    public class PMain : FormPlugin
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Key of the first tab's table inside ds; SetDataGrid binds it and the add handler
        /// searches it when focusing the new row.
        /// </summary>
        private string tableUser = q.bt(1846829566);
        /// <summary>
        /// This and the next two fields name, in order, the three result tables of the stored
        /// procedure once they are loaded into ds2.
        /// </summary>
        private string tableUserOperations = q.bt(1846829549);
        private string tableUserOperationsObjects = q.bt(1846829076);
        private string tableUserOperationsObjectsFields = q.bt(1846829119);

        private SimpleButton simpleButton3;
        private Panel panel2;
        private LabelControl label8;
        private DevExpress.XtraGrid.GridControl gridUsersActions;
        public BandedGridView gvGrid1;
        private SimpleButton btnEdit;
        public _btnEdit bteWarehouse;
        private BandedGridColumn colWHID;
        private BandedGridColumn gridWHCode;
        private BandedGridColumn gridUserOperationName;
        private BandedGridColumn gridUserOperationID;
        private BandedGridColumn gridUserOperationCode;
        public DateEdit deDateEnd;
        private LabelControl label2;
        private LabelControl label1;
        public DateEdit deDateStart;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPageMain;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private XtraTabPage xtraTabPage3;
        private BandedGridColumn gridUserID;
        private BandedGridColumn gridUserName;
        private Panel panel5;
        private DevExpress.XtraGrid.GridControl gridOpsUsers;
        public BandedGridView gvGrid2;
        private BandedGridColumn gierGridOpUserID;
        private BandedGridColumn gridOpUserCode;
        private BandedGridColumn gridOpUserName;
        private BandedGridColumn gridOpUserOperationsCount;
        private BandedGridColumn bandedGridColumn3;
        private Panel panel1;
        private SimpleButton simpleButton2;
        private GridBand bandView;
        private GridBand bandDate;
        private GridBand bandTime;
        private BandedGridColumn gridUserOperationCreated;
        private SimpleButton btnOpsUsersIDelete;
        private SimpleButton btnOpsUserIAdd;
        private SimpleButton btnOpsUserIEdit;
        private BandedGridColumn bandedGridColumn1;
        private BandedGridColumn gridOpUserOperationObjectID;
        private BandedGridColumn gridOpUserObject;
        private GridBand gvGridOpsUsersBandOpUser;
        private GridBand gvGridOpsUsersBandUserOpData;
        private GridBand gvGridOpsUsersBandObjectData;
        private BandedGridColumn gridFieldObjectCode;
        private DevExpress.XtraGrid.GridControl gridOpsUserObjects;
        public BandedGridView gvGrid3;
        private GridBand bandObjectUserData;
        private BandedGridColumn gridObjectUserID;
        private BandedGridColumn gridObjectUserCode;
        private BandedGridColumn gridObjectUserName;
        private BandedGridColumn gridObjectOperation;
        private GridBand bandObjectData;
        private BandedGridColumn gridObjectOperationObjectID;
        private BandedGridColumn gridObjectCode;
        private Panel panel3;
        private SimpleButton simpleButton1;
        private DevExpress.XtraGrid.GridControl gridOpsUserFields;
        public BandedGridView gvGrid4;
        private GridBand bandFieldUserData;
        private BandedGridColumn gridOpsUserFieldID;
        private BandedGridColumn gridOpsUserFieldCode;
        private BandedGridColumn gridOpsUserFiledName;
        private BandedGridColumn gridOpsUserFieldValue;
        private GridBand bandFieldUserOperationObject;
        private BandedGridColumn gridOpsUserFieldOperationObjectID;
        private BandedGridColumn bandedGridColumn2;
        private Panel panel6;
        private SimpleButton simpleButton4;
        private LabelControl label3;
        private LabelControl label6;
        /// <summary>
        /// Holds only the first tab's table, which is refreshed in place on every SetDataGrid call.
        /// </summary>
        private DataSet ds = new DataSet();
        /// <summary>
        /// Holds the three result sets of the stored procedure; it is emptied before each fill so
        /// that Tables[0..2] always refer to the latest run.
        /// </summary>
        private DataSet ds2 = new DataSet();

        /// <summary>
        /// Loads the button images from the shared resource manager, with the four export buttons
        /// using the same image. It then attaches the same RowCellStyle and KeyDown handlers to
        /// every view, so styling and copying behave the same on all tabs.
        /// </summary>
        public PMain()
        {
            InitializeComponent();

            btnEdit.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject(q.bt(1846829094));
            btnOpsUserIAdd.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject(q.bt(1846829141));
            btnOpsUserIEdit.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject(q.bt(1846829135));
            btnOpsUsersIDelete.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject(q.bt(1846829176));
            simpleButton3.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject(q.bt(1846829175));
            simpleButton2.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject(q.bt(1846829175));
            simpleButton1.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject(q.bt(1846829175));
            simpleButton4.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject(q.bt(1846829175));

            gvGrid1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(gvGrid_RowCellStyle);
            gvGrid1.KeyDown += new KeyEventHandler(gvGrid_KeyDown);
            gvGrid2.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(gvGrid_RowCellStyle);
            gvGrid2.KeyDown += new KeyEventHandler(gvGrid_KeyDown);
            gvGrid3.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(gvGrid_RowCellStyle);
            gvGrid3.KeyDown += new KeyEventHandler(gvGrid_KeyDown);
            gvGrid4.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(gvGrid_RowCellStyle);
            gvGrid4.KeyDown += new KeyEventHandler(gvGrid_KeyDown);
        }

        /// <summary>
        /// Subscribed to bteWarehouse._topmost in PMain_Load; each time the picker raises it, the
        /// form's TopMost is turned off.
        /// </summary>
        private void SetTopMost()
        {
            TopMost = false;
        }

        /// <summary>
        /// Builds clipboard text from the view's cell selection. Each selected row contributes the
        /// display text of its selected cells joined by the column separator, and rows are joined
        /// by the line separator with none before the first. For example, row 1 with cells A and B
        /// and row 2 with cell C give A, col-sep, B, line-sep, C. An empty selection returns an
        /// empty string.
        /// </summary>
        private string CopyData(DevExpress.XtraGrid.Views.Grid.GridView pView)
        {
            string s;
            int i;
            string si1;
            int i2;

            string sColumnSeparator = q.bt(1846829155);
            string sLineSeparator = q.bt(1846829211);

            s = string.Empty;

            for (i = 0; i <= pView.SelectedRowsCount - 1; i++)
            {
                i2 = pView.GetSelectedRows()[i];

                si1 = string.Empty;

                foreach (DevExpress.XtraGrid.Columns.GridColumn column in pView.GetSelectedCells(i2))
                {
                    // The separator is skipped only for the row's first selected cell, so no line
                    // starts with a column separator.
                    si1 = si1 + (column != pView.GetSelectedCells(i2)[0] ? sColumnSeparator : string.Empty) + pView.GetRowCellDisplayText(i2, column);
                }

                s = s + (s != string.Empty ? sLineSeparator : string.Empty) + si1;

            }

            return s;
        }


        /// <summary>
        /// Selected cells are painted blue on white in every view, which overrides the red marking
        /// below.
        /// </summary>
        private void gvGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            GridView view = sender as GridView;

            if (view.IsCellSelected(e.RowHandle, e.Column))
            {
                e.Appearance.BackColor = System.Drawing.Color.Blue;
                e.Appearance.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                // The red marking applies only to gvGrid2 and only to data rows; negative handles,
                // such as group or filter rows, are skipped.
                if (view == gvGrid2)
                {
                    if (e.RowHandle >= 0)
                    {
                        // When NULL contains the value of either of the two fields, both of those
                        // columns are painted red in that row, not just the one holding the value.
                        if ((NULL).Contains(view.GetRowCellValue(e.RowHandle, q.bt(1846829202))) || (NULL).Contains(view.GetRowCellValue(e.RowHandle, q.bt(1846829188))))
                        {
                            if (e.Column.FieldName == q.bt(1846829202) || e.Column.FieldName == q.bt(1846829188))
                            {
                                e.Appearance.BackColor = System.Drawing.Color.Red;
                                e.Appearance.ForeColor = System.Drawing.Color.White;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ctrl+C and Ctrl+Insert copy the CopyData text. This is skipped while a cell editor is
        /// open, so that key stays with the editor. Setting Handled stops the grid from running its
        /// own copy as well.
        /// </summary>
        private void gvGrid_KeyDown(object sender, KeyEventArgs e)
        {
            GridView view = sender as GridView;

            if (e.Control)
            {
                if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert)
                {
                    if (!view.IsEditing)
                    {
                        Clipboard.SetDataObject(CopyData(view));
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// SetPermissionVars runs first, so isEditable is set before SetControlsEnabled reads it.
        /// The picker id is reset to 0 here, overriding the designer's -1, so the first loads send
        /// DBNull for the filter.
        /// </summary>
        private void PMain_Load(object sender, EventArgs e)
        {
            SetPermissionVars();

            deDateStart.EditValue = DateTime.Now.AddDays(-7);
            deDateEnd.EditValue = DateTime.Now;

            bteWarehouse._moduleName = q.bt(1846831877);
            // The picker's query is built by inserting the current UserID between two fixed string
            // pieces.
            bteWarehouse._sSQL = q.bt(1846829238) + UserID.ToString() + q.bt(1846830603);
            bteWarehouse._sViewValue = q.bt(1846831680);
            bteWarehouse._topmost += new _btnEdit.topmost(SetTopMost);
            bteWarehouse._choosed_id = 0;

            SetDataGrid();
            SetControlsEnabled();
            SetDataGridUserOperationsObjectFields();

            // Cleared only after the initial loads, so FocusedRowChanged events raised while
            // binding do not run SetControlsEnabled early.
            isLoading = false;
        }

        /// <summary>
        /// With no focused row, only Add is offered, and only if editable. With a focused row, Edit
        /// is always enabled, and Delete also needs isEditable and a flag column value that is not
        /// true; a value that NULL contains counts as false.
        /// </summary>
        private void SetControlsEnabled()
        {
            if (gvGrid1.FocusedRowHandle < 0)
            {
                btnOpsUserIAdd.Enabled = isEditable;
                btnOpsUserIEdit.Enabled = false;
                btnOpsUsersIDelete.Enabled = false;
            }
            else
            {
                bool ilisDeleted = false;

                if ((NULL).Contains(gvGrid1.GetFocusedDataRow()[q.bt(1846833104)]))
                {
                    ilisDeleted = false;
                }
                else
                {
                    ilisDeleted = Convert.ToBoolean(gvGrid1.GetFocusedDataRow()[q.bt(1846833104)]);
                }

                btnOpsUserIAdd.Enabled = isEditable;
                btnOpsUserIEdit.Enabled = true;
                btnOpsUsersIDelete.Enabled = isEditable & !ilisDeleted;
            }
        }

        /// <summary>
        /// Adds the date range, the picker id (DBNull when it is 0) and UserID as parameters before
        /// the Fill call into ds, then rebinds the grid. The previously focused row handle is then
        /// restored and clamped to the new row count: for example, handle 10 with 5 rows left
        /// becomes handle 4. A negative handle is left unchanged.
        /// </summary>
        private void SetDataGrid()
        {
            int iRow = gvGrid1.FocusedRowHandle;

            DBRes.AddParam(new SqlParameter(q.bt(1846830761), SqlDbType.DateTime)).Value = deDateStart.EditValue;
            DBRes.AddParam(new SqlParameter(q.bt(1846830811), SqlDbType.DateTime)).Value = deDateEnd.EditValue;

            if (bteWarehouse._choosed_id == 0)
            {
                DBRes.AddParam(new SqlParameter(q.bt(1846829832), SqlDbType.Int)).Value = DBNull.Value;
            }
            else
            {
                DBRes.AddParam(new SqlParameter(q.bt(1846829832), SqlDbType.Int)).Value = bteWarehouse._choosed_id;
            }

            DBRes.AddParam(new SqlParameter(q.bt(1846830795), SqlDbType.Int)).Value = UserID;

            DBRes.Fill(ds, q.bt(1846830840), tableUser);

            gridUsersActions.DataSource = ds.Tables[tableUser];

            if (iRow >= 0)
            {
                if (iRow < gvGrid1.RowCount)
                {
                    gvGrid1.FocusedRowHandle = iRow;
                }
                else
                {
                    gvGrid1.FocusedRowHandle = gvGrid1.RowCount - 1;
                }
            }
        }

        /// <summary>
        /// Runs a stored procedure with the same date and picker filters as SetDataGrid and expects
        /// three result sets, which are renamed by position and bound to the second, third and
        /// fourth grids. On a SqlException the error is shown and the method returns before
        /// renaming or rebinding.
        /// </summary>
        private void SetDataGridUserOperationsObjectFields()
        {
            SqlDataAdapter fDA = new SqlDataAdapter(q.bt(1846835733), Conn);
            fDA.SelectCommand.CommandType = CommandType.StoredProcedure;

            fDA.SelectCommand.Parameters.Add(q.bt(1846830761), System.Data.SqlDbType.DateTime).Value = deDateStart.EditValue;
            fDA.SelectCommand.Parameters.Add(q.bt(1846830811), System.Data.SqlDbType.DateTime).Value = deDateEnd.EditValue;

            if (bteWarehouse._choosed_id == 0)
            {
                fDA.SelectCommand.Parameters.Add(q.bt(1846829832), System.Data.SqlDbType.Int).Value = DBNull.Value;
            }
            else
            {
                fDA.SelectCommand.Parameters.Add(q.bt(1846829832), System.Data.SqlDbType.Int).Value = bteWarehouse._choosed_id;
            }

            ds2.Tables.Clear();

            try
            {
                fDA.Fill(ds2);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                FormPlugin.SetOrShowErrMsg(q.bt(1846835767) + ex.Message);
                return;
            }

            fDA.SelectCommand.Parameters.Clear();

            fDA.Dispose();

            ds2.Tables[0].TableName = tableUserOperations;
            ds2.Tables[1].TableName = tableUserOperationsObjects;
            ds2.Tables[2].TableName = tableUserOperationsObjectsFields;

            gridOpsUsers.DataSource = ds2.Tables[tableUserOperations];
            gridOpsUserObjects.DataSource = ds2.Tables[tableUserOperationsObjects];
            gridOpsUserFields.DataSource = ds2.Tables[tableUserOperationsObjectsFields];
        }

        /// <summary>
        /// Attached to btnEdit in InitializeComponent. It reloads both data sets with the current
        /// dates and picker choice, keeping the same order as after an edit.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            SetDataGrid();
            SetControlsEnabled();

            SetDataGridUserOperationsObjectFields();
        }

        /// <summary>
        /// Attached to the Add button. FManage opens without an i_ID, and on OK its i_ID is used to
        /// focus the matching key in the refreshed table. The dialog is disposed whatever the
        /// result.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            FManage f = new FManage();
            f.Conn = Conn;
            f.isEditable = isEditable;

            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                IsDBChanged = true;

                SetDataGrid();

                SetFocusNewRow_OnGrid(gvGrid1, ds.Tables[tableUser], f.i_ID, q.bt(1846832914));

                SetControlsEnabled();

                SetDataGridUserOperationsObjectFields();
            }

            f.Dispose();
        }

        /// <summary>
        /// Attached to the Edit button and, through the double-click handler, to the first grid.
        /// Any failure while reading the focused row's key, including having no focused row, ends
        /// the method silently.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            int id = -1;

            try
            {
                id = Convert.ToInt32(gvGrid1.GetFocusedDataRow()[q.bt(1846832914)]);
            }
            catch
            {
                return;
            }

            FManage f = new FManage();
            f.Conn = Conn;
            f.i_ID = id;
            f.isEditable = isEditable;

            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                IsDBChanged = true;

                SetDataGrid();

                SetControlsEnabled();

                SetDataGridUserOperationsObjectFields();
            }

            f.Dispose();
        }

        /// <summary>
        /// Acts only after a Yes answer. It runs a command built from a fixed text followed by the
        /// numeric id. On a SqlException it shows the error and stops, so nothing is reloaded and
        /// IsDBChanged stays as it was.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int id = -1;

            try
            {
                id = Convert.ToInt32(gvGrid1.GetFocusedDataRow()[q.bt(1846832914)]);
            }
            catch
            {
                return;
            }

            if (MessageBox.Show(q.bt(1846835810), q.bt(1846835929), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            SqlCommand DelCmd = new SqlCommand(q.bt(1846835918) + id.ToString(), Conn);

            try
            {
                DelCmd.ExecuteNonQuery();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                FormPlugin.SetOrShowErrMsg(q.bt(1846835485) + ex.Message);
                return;
            }

            IsDBChanged = true;

            SetDataGrid();

            SetControlsEnabled();

            SetDataGridUserOperationsObjectFields();
        }

        private void gridDataPocket_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Returns during the initial load; see PMain_Load.
            if (isLoading) return;

            SetControlsEnabled();
        }

        private void gridDataPocket_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the edit dialog only when _static._MouseCheck accepts this mouse event for
            // gvGrid1.
            if (!_static._MouseCheck(e, gvGrid1)) return;

            simpleButton2_Click(null, null);
        }

        /// <summary>
        /// Attached to simpleButton3 on the first tab. Handlers 5 to 8 each export one grid through
        /// FormPlugin.ToExcel with its own title.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            FormPlugin.ToExcel(q.bt(1846835488), gridUsersActions);
        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {
            FormPlugin.ToExcel(q.bt(1846835531), gridOpsUsers);
        }

        private void simpleButton7_Click(object sender, EventArgs e)
        {
            FormPlugin.ToExcel(q.bt(1846835565), gridOpsUserObjects);
        }

        private void simpleButton8_Click(object sender, EventArgs e)
        {
            FormPlugin.ToExcel(q.bt(1846835599), gridOpsUserFields);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. btnEdit runs the reload, the
        /// Add, Edit and Delete buttons run btnEdit_Click, simpleButton2_Click and btnDelete_Click,
        /// and simpleButton3, 2, 1 and 4 run export handlers 5 to 8. It also wires the grid
        /// double-click, gvGrid1's FocusedRowChanged and the form's Load event.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.deDateEnd = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.deDateStart = new DevExpress.XtraEditors.DateEdit();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.bteWarehouse = new PluginInterface._btnEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.gridUsersActions = new DevExpress.XtraGrid.GridControl();
            this.gvGrid1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandView = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridUserID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridUserName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandDate = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colWHID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridWHCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridUserOperationName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandTime = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridUserOperationID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridUserOperationCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridUserOperationCreated = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageMain = new DevExpress.XtraTab.XtraTabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnOpsUserIEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpsUsersIDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpsUserIAdd = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridOpsUsers = new DevExpress.XtraGrid.GridControl();
            this.gvGrid2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gvGridOpsUsersBandOpUser = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gierGridOpUserID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridOpUserCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridOpUserName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gvGridOpsUsersBandUserOpData = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridOpUserOperationsCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gvGridOpsUsersBandObjectData = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridOpUserOperationObjectID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridOpUserObject = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridFieldObjectCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridOpsUserObjects = new DevExpress.XtraGrid.GridControl();
            this.gvGrid3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandObjectUserData = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridObjectUserID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridObjectUserCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridObjectUserName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridObjectOperation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandObjectData = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridObjectOperationObjectID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridObjectCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.gridOpsUserFields = new DevExpress.XtraGrid.GridControl();
            this.gvGrid4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandFieldUserData = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridOpsUserFieldID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridOpsUserFieldCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridOpsUserFiledName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridOpsUserFieldValue = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandFieldUserOperationObject = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridOpsUserFieldOperationObjectID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deDateEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateStart.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUsersActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageMain.SuspendLayout();
            this.panel5.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOpsUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrid2)).BeginInit();
            this.panel1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOpsUserObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrid3)).BeginInit();
            this.panel3.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOpsUserFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrid4)).BeginInit();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton3
            // 
            this.simpleButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton3.Location = new System.Drawing.Point(738, 6);
            this.simpleButton3.Name = q.bt(1846835617);
            this.simpleButton3.Size = new System.Drawing.Size(128, 23);
            this.simpleButton3.TabIndex = 1;
            this.simpleButton3.Text = q.bt(1846835664);
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.deDateEnd);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.deDateStart);
            this.panel2.Controls.Add(this.btnEdit);
            this.panel2.Controls.Add(this.bteWarehouse);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = q.bt(1846835691);
            this.panel2.Size = new System.Drawing.Size(878, 42);
            this.panel2.TabIndex = 4;
            // 
            // deDateEnd
            // 
            this.deDateEnd.EditValue = null;
            this.deDateEnd.Location = new System.Drawing.Point(218, 12);
            this.deDateEnd.Name = q.bt(1846835686);
            this.deDateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDateEnd.Properties.DisplayFormat.FormatString = q.bt(1846835222);
            this.deDateEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateEnd.Properties.EditFormat.FormatString = q.bt(1846835222);
            this.deDateEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateEnd.Properties.Mask.EditMask = q.bt(1846835257);
            this.deDateEnd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.deDateEnd.Size = new System.Drawing.Size(95, 20);
            this.deDateEnd.TabIndex = 60;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(208, 15);
            this.label2.Name = q.bt(1846829823);
            this.label2.Size = new System.Drawing.Size(4, 13);
            this.label2.TabIndex = 59;
            this.label2.Text = q.bt(1846835278);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = q.bt(1846829624);
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 58;
            this.label1.Text = q.bt(1846835270);
            // 
            // deDateStart
            // 
            this.deDateStart.EditValue = null;
            this.deDateStart.Location = new System.Drawing.Point(107, 12);
            this.deDateStart.Name = q.bt(1846835359);
            this.deDateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDateStart.Properties.DisplayFormat.FormatString = q.bt(1846835222);
            this.deDateStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateStart.Properties.EditFormat.FormatString = q.bt(1846835222);
            this.deDateStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateStart.Properties.Mask.EditMask = q.bt(1846835257);
            this.deDateStart.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.deDateStart.Size = new System.Drawing.Size(95, 20);
            this.deDateStart.TabIndex = 57;
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(621, 10);
            this.btnEdit.Name = q.bt(1846835329);
            this.btnEdit.Size = new System.Drawing.Size(79, 23);
            this.btnEdit.TabIndex = 6;
            this.btnEdit.Text = q.bt(1846835388);
            this.btnEdit.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // bteWarehouse
            // 
            this.bteWarehouse._choosed_id = -1;
            this.bteWarehouse._moduleName = string.Empty;
            this.bteWarehouse._sSQL = string.Empty;
            this.bteWarehouse._sViewValue = string.Empty;
            this.bteWarehouse._user_id = -1;
            this.bteWarehouse.IsForBarcode = false;
            this.bteWarehouse.Location = new System.Drawing.Point(429, 12);
            this.bteWarehouse.Name = q.bt(1846829535);
            this.bteWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.bteWarehouse.Properties.NullText = "";
            this.bteWarehouse.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.bteWarehouse.Properties.ShowHeader = false;
            this.bteWarehouse.Size = new System.Drawing.Size(186, 20);
            this.bteWarehouse.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(324, 15);
            this.label8.Name = q.bt(1846830049);
            this.label8.Size = new System.Drawing.Size(99, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = q.bt(1846835361);
            // 
            // gridUsersActions
            // 
            this.gridUsersActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUsersActions.Location = new System.Drawing.Point(0, 35);
            this.gridUsersActions.MainView = this.gvGrid1;
            this.gridUsersActions.Name = q.bt(1846835452);
            this.gridUsersActions.Size = new System.Drawing.Size(872, 334);
            this.gridUsersActions.TabIndex = 22;
            this.gridUsersActions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGrid1});
            this.gridUsersActions.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridDataPocket_MouseDoubleClick);
            // 
            // gvGrid1
            // 
            this.gvGrid1.Appearance.OddRow.BackColor = System.Drawing.Color.AliceBlue;
            this.gvGrid1.Appearance.OddRow.Options.UseBackColor = true;
            this.gvGrid1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandView,
            this.bandDate,
            this.bandTime});
            this.gvGrid1.ColumnPanelRowHeight = 35;
            this.gvGrid1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gridUserID,
            this.gridUserName,
            this.colWHID,
            this.gridWHCode,
            this.gridUserOperationName,
            this.gridUserOperationID,
            this.gridUserOperationCode,
            this.gridUserOperationCreated});
            this.gvGrid1.GridControl = this.gridUsersActions;
            this.gvGrid1.Name = q.bt(1846835434);
            this.gvGrid1.OptionsBehavior.Editable = false;
            this.gvGrid1.OptionsLayout.Columns.StoreAllOptions = true;
            this.gvGrid1.OptionsLayout.Columns.StoreAppearance = true;
            this.gvGrid1.OptionsLayout.StoreAllOptions = true;
            this.gvGrid1.OptionsLayout.StoreAppearance = true;
            this.gvGrid1.OptionsMenu.EnableFooterMenu = false;
            this.gvGrid1.OptionsPrint.AutoWidth = false;
            this.gvGrid1.OptionsSelection.MultiSelect = true;
            this.gvGrid1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvGrid1.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateFocusedItem;
            this.gvGrid1.OptionsView.ColumnAutoWidth = false;
            this.gvGrid1.OptionsView.EnableAppearanceOddRow = true;
            this.gvGrid1.OptionsView.ShowAutoFilterRow = true;
            this.gvGrid1.OptionsView.ShowFooter = true;
            this.gvGrid1.OptionsView.ShowGroupPanel = false;
            this.gvGrid1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridDataPocket_FocusedRowChanged);
            // 
            // bandView
            // 
            this.bandView.Caption = q.bt(1846837016);
            this.bandView.Columns.Add(this.gridUserID);
            this.bandView.Columns.Add(this.gridUserName);
            this.bandView.Name = q.bt(1846837008);
            this.bandView.VisibleIndex = 0;
            this.bandView.Width = 200;
            // 
            // gridUserID
            // 
            this.gridUserID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridUserID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridUserID.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridUserID.Caption = q.bt(1846836992);
            this.gridUserID.FieldName = q.bt(1846837081);
            this.gridUserID.Name = q.bt(1846837065);
            this.gridUserID.Visible = true;
            this.gridUserID.Width = 100;
            // 
            // gridUserName
            // 
            this.gridUserName.AppearanceHeader.Options.UseTextOptions = true;
            this.gridUserName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridUserName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridUserName.Caption = q.bt(1846837105);
            this.gridUserName.FieldName = q.bt(1846837148);
            this.gridUserName.Name = q.bt(1846837121);
            this.gridUserName.Visible = true;
            this.gridUserName.Width = 100;
            // 
            // bandDate
            // 
            this.bandDate.AppearanceHeader.Options.UseTextOptions = true;
            this.bandDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandDate.Caption = q.bt(1846837161);
            this.bandDate.Columns.Add(this.colWHID);
            this.bandDate.Columns.Add(this.gridWHCode);
            this.bandDate.Columns.Add(this.gridUserOperationName);
            this.bandDate.Name = q.bt(1846837192);
            this.bandDate.VisibleIndex = 1;
            this.bandDate.Width = 330;
            // 
            // colWHID
            // 
            this.colWHID.AppearanceHeader.Options.UseTextOptions = true;
            this.colWHID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWHID.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colWHID.Caption = q.bt(1846837240);
            this.colWHID.FieldName = q.bt(1846831238);
            this.colWHID.Name = q.bt(1846837219);
            this.colWHID.Visible = true;
            this.colWHID.Width = 120;
            // 
            // gridWHCode
            // 
            this.gridWHCode.AppearanceHeader.Options.UseTextOptions = true;
            this.gridWHCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridWHCode.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridWHCode.Caption = q.bt(1846836747);
            this.gridWHCode.FieldName = q.bt(1846836796);
            this.gridWHCode.Name = q.bt(1846836782);
            this.gridWHCode.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, q.bt(1846836796), q.bt(1846836822))});
            this.gridWHCode.Visible = true;
            this.gridWHCode.Width = 100;
            // 
            // gridUserOperationName
            // 
            this.gridUserOperationName.AppearanceHeader.Options.UseTextOptions = true;
            this.gridUserOperationName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridUserOperationName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridUserOperationName.Caption = q.bt(1846836863);
            this.gridUserOperationName.DisplayFormat.FormatString = q.bt(1846829684);
            this.gridUserOperationName.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridUserOperationName.FieldName = q.bt(1846833077);
            this.gridUserOperationName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gridUserOperationName.Name = q.bt(1846836880);
            this.gridUserOperationName.Visible = true;
            this.gridUserOperationName.Width = 110;
            // 
            // bandTime
            // 
            this.bandTime.AppearanceHeader.Options.UseTextOptions = true;
            this.bandTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandTime.Caption = q.bt(1846836920);
            this.bandTime.Columns.Add(this.gridUserOperationID);
            this.bandTime.Columns.Add(this.gridUserOperationCode);
            this.bandTime.Columns.Add(this.gridUserOperationCreated);
            this.bandTime.Name = q.bt(1846836907);
            this.bandTime.VisibleIndex = 2;
            this.bandTime.Width = 275;
            // 
            // gridUserOperationID
            // 
            this.gridUserOperationID.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.gridUserOperationID.AppearanceCell.Options.UseBackColor = true;
            this.gridUserOperationID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridUserOperationID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridUserOperationID.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridUserOperationID.Caption = q.bt(1846836955);
            this.gridUserOperationID.DisplayFormat.FormatString = q.bt(1846829684);
            this.gridUserOperationID.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridUserOperationID.FieldName = q.bt(1846836990);
            this.gridUserOperationID.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gridUserOperationID.Name = q.bt(1846836974);
            this.gridUserOperationID.Visible = true;
            this.gridUserOperationID.Width = 100;
            // 
            // gridUserOperationCode
            // 
            this.gridUserOperationCode.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.gridUserOperationCode.AppearanceCell.Options.UseBackColor = true;
            this.gridUserOperationCode.AppearanceHeader.Options.UseTextOptions = true;
            this.gridUserOperationCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridUserOperationCode.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridUserOperationCode.Caption = q.bt(1846836502);
            this.gridUserOperationCode.DisplayFormat.FormatString = q.bt(1846829684);
            this.gridUserOperationCode.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridUserOperationCode.FieldName = q.bt(1846836527);
            this.gridUserOperationCode.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gridUserOperationCode.Name = q.bt(1846836560);
            this.gridUserOperationCode.Visible = true;
            this.gridUserOperationCode.Width = 100;
            // 
            // gridUserOperationCreated
            // 
            this.gridUserOperationCreated.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.gridUserOperationCreated.AppearanceCell.Options.UseBackColor = true;
            this.gridUserOperationCreated.AppearanceHeader.Options.UseTextOptions = true;
            this.gridUserOperationCreated.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridUserOperationCreated.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridUserOperationCreated.Caption = q.bt(1846836600);
            this.gridUserOperationCreated.FieldName = q.bt(1846836579);
            this.gridUserOperationCreated.Name = q.bt(1846836636);
            this.gridUserOperationCreated.Visible = true;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 42);
            this.xtraTabControl1.Name = q.bt(1846836615);
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageMain;
            this.xtraTabControl1.Size = new System.Drawing.Size(878, 397);
            this.xtraTabControl1.TabIndex = 23;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageMain,
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            // 
            // xtraTabPageMain
            // 
            this.xtraTabPageMain.Controls.Add(this.gridUsersActions);
            this.xtraTabPageMain.Controls.Add(this.panel5);
            this.xtraTabPageMain.Name = q.bt(1846836653);
            this.xtraTabPageMain.Size = new System.Drawing.Size(872, 369);
            this.xtraTabPageMain.Text = q.bt(1846836702);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnOpsUserIEdit);
            this.panel5.Controls.Add(this.btnOpsUsersIDelete);
            this.panel5.Controls.Add(this.btnOpsUserIAdd);
            this.panel5.Controls.Add(this.simpleButton3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = q.bt(1846836735);
            this.panel5.Size = new System.Drawing.Size(872, 35);
            this.panel5.TabIndex = 23;
            // 
            // btnOpsUserIEdit
            // 
            this.btnOpsUserIEdit.Location = new System.Drawing.Point(77, 6);
            this.btnOpsUserIEdit.Name = q.bt(1846836714);
            this.btnOpsUserIEdit.Size = new System.Drawing.Size(65, 23);
            this.btnOpsUserIEdit.TabIndex = 4;
            this.btnOpsUserIEdit.Text = q.bt(1846836250);
            this.btnOpsUserIEdit.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // btnOpsUsersIDelete
            // 
            this.btnOpsUsersIDelete.Location = new System.Drawing.Point(147, 6);
            this.btnOpsUsersIDelete.Name = q.bt(1846836237);
            this.btnOpsUsersIDelete.Size = new System.Drawing.Size(65, 23);
            this.btnOpsUsersIDelete.TabIndex = 3;
            this.btnOpsUsersIDelete.Text = q.bt(1846836287);
            this.btnOpsUsersIDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnOpsUserIAdd
            // 
            this.btnOpsUserIAdd.Location = new System.Drawing.Point(7, 6);
            this.btnOpsUserIAdd.Name = q.bt(1846836256);
            this.btnOpsUserIAdd.Size = new System.Drawing.Size(65, 23);
            this.btnOpsUserIAdd.TabIndex = 2;
            this.btnOpsUserIAdd.Text = q.bt(1846836305);
            this.btnOpsUserIAdd.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridOpsUsers);
            this.xtraTabPage1.Controls.Add(this.panel1);
            this.xtraTabPage1.Name = q.bt(1846836302);
            this.xtraTabPage1.Size = new System.Drawing.Size(872, 369);
            this.xtraTabPage1.Text = q.bt(1846836339);
            // 
            // gridOpsUsers
            // 
            this.gridOpsUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridOpsUsers.Location = new System.Drawing.Point(0, 35);
            this.gridOpsUsers.MainView = this.gvGrid2;
            this.gridOpsUsers.Name = q.bt(1846836356);
            this.gridOpsUsers.Size = new System.Drawing.Size(872, 334);
            this.gridOpsUsers.TabIndex = 24;
            this.gridOpsUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGrid2});
            // 
            // gvGrid2
            // 
            this.gvGrid2.Appearance.OddRow.BackColor = System.Drawing.Color.AliceBlue;
            this.gvGrid2.Appearance.OddRow.Options.UseBackColor = true;
            this.gvGrid2.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gvGridOpsUsersBandOpUser,
            this.gvGridOpsUsersBandUserOpData,
            this.gvGridOpsUsersBandObjectData});
            this.gvGrid2.ColumnPanelRowHeight = 35;
            this.gvGrid2.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gierGridOpUserID,
            this.gridOpUserCode,
            this.gridOpUserName,
            this.bandedGridColumn1,
            this.gridOpUserOperationsCount,
            this.bandedGridColumn3,
            this.gridOpUserOperationObjectID,
            this.gridOpUserObject,
            this.gridFieldObjectCode});
            this.gvGrid2.GridControl = this.gridOpsUsers;
            this.gvGrid2.Name = q.bt(1846836402);
            this.gvGrid2.OptionsBehavior.Editable = false;
            this.gvGrid2.OptionsLayout.Columns.StoreAllOptions = true;
            this.gvGrid2.OptionsLayout.Columns.StoreAppearance = true;
            this.gvGrid2.OptionsLayout.StoreAllOptions = true;
            this.gvGrid2.OptionsLayout.StoreAppearance = true;
            this.gvGrid2.OptionsMenu.EnableFooterMenu = false;
            this.gvGrid2.OptionsPrint.AutoWidth = false;
            this.gvGrid2.OptionsSelection.MultiSelect = true;
            this.gvGrid2.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvGrid2.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateFocusedItem;
            this.gvGrid2.OptionsView.ColumnAutoWidth = false;
            this.gvGrid2.OptionsView.EnableAppearanceOddRow = true;
            this.gvGrid2.OptionsView.ShowAutoFilterRow = true;
            this.gvGrid2.OptionsView.ShowFooter = true;
            this.gvGrid2.OptionsView.ShowGroupPanel = false;
            // 
            // gvGridOpsUsersBandOpUser
            // 
            this.gvGridOpsUsersBandOpUser.Caption = q.bt(1846837016);
            this.gvGridOpsUsersBandOpUser.Columns.Add(this.gierGridOpUserID);
            this.gvGridOpsUsersBandOpUser.Columns.Add(this.gridOpUserCode);
            this.gvGridOpsUsersBandOpUser.Columns.Add(this.gridOpUserName);
            this.gvGridOpsUsersBandOpUser.Name = q.bt(1846836384);
            this.gvGridOpsUsersBandOpUser.VisibleIndex = 0;
            this.gvGridOpsUsersBandOpUser.Width = 320;
            // 
            // gierGridOpUserID
            // 
            this.gierGridOpUserID.AppearanceHeader.Options.UseTextOptions = true;
            this.gierGridOpUserID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gierGridOpUserID.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gierGridOpUserID.Caption = q.bt(1846836992);
            this.gierGridOpUserID.FieldName = q.bt(1846837081);
            this.gierGridOpUserID.Name = q.bt(1846836432);
            this.gierGridOpUserID.Visible = true;
            this.gierGridOpUserID.Width = 100;
            // 
            // gridOpUserCode
            // 
            this.gridOpUserCode.AppearanceHeader.Options.UseTextOptions = true;
            this.gridOpUserCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridOpUserCode.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridOpUserCode.Caption = q.bt(1846837105);
            this.gridOpUserCode.FieldName = q.bt(1846837148);
            this.gridOpUserCode.Name = q.bt(1846836472);
            this.gridOpUserCode.Visible = true;
            this.gridOpUserCode.Width = 100;
            // 
            // gridOpUserName
            // 
            this.gridOpUserName.AppearanceHeader.Options.UseTextOptions = true;
            this.gridOpUserName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridOpUserName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridOpUserName.Caption = q.bt(1846837240);
            this.gridOpUserName.FieldName = q.bt(1846831238);
            this.gridOpUserName.Name = q.bt(1846836448);
            this.gridOpUserName.Visible = true;
            this.gridOpUserName.Width = 120;
            // 
            // gvGridOpsUsersBandUserOpData
            // 
            this.gvGridOpsUsersBandUserOpData.AppearanceHeader.Options.UseTextOptions = true;
            this.gvGridOpsUsersBandUserOpData.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvGridOpsUsersBandUserOpData.Caption = q.bt(1846833931);
            this.gvGridOpsUsersBandUserOpData.Columns.Add(this.bandedGridColumn1);
            this.gvGridOpsUsersBandUserOpData.Columns.Add(this.gridOpUserOperationsCount);
            this.gvGridOpsUsersBandUserOpData.Columns.Add(this.bandedGridColumn3);
            this.gvGridOpsUsersBandUserOpData.Name = q.bt(1846833964);
            this.gvGridOpsUsersBandUserOpData.VisibleIndex = 1;
            this.gvGridOpsUsersBandUserOpData.Width = 215;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.bandedGridColumn1.Caption = q.bt(1846834012);
            this.bandedGridColumn1.DisplayFormat.FormatString = q.bt(1846835222);
            this.bandedGridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bandedGridColumn1.FieldName = q.bt(1846833077);
            this.bandedGridColumn1.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.bandedGridColumn1.Name = q.bt(1846833997);
            this.bandedGridColumn1.Visible = true;
            // 
            // gridOpUserOperationsCount
            // 
            this.gridOpUserOperationsCount.AppearanceHeader.Options.UseTextOptions = true;
            this.gridOpUserOperationsCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridOpUserOperationsCount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridOpUserOperationsCount.Caption = q.bt(1846834036);
            this.gridOpUserOperationsCount.DisplayFormat.FormatString = q.bt(1846834049);
            this.gridOpUserOperationsCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridOpUserOperationsCount.FieldName = q.bt(1846829202);
            this.gridOpUserOperationsCount.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gridOpUserOperationsCount.Name = q.bt(1846834109);
            this.gridOpUserOperationsCount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, q.bt(1846829202), q.bt(1846836822))});
            this.gridOpUserOperationsCount.Visible = true;
            this.gridOpUserOperationsCount.Width = 70;
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.bandedGridColumn3.Caption = q.bt(1846834084);
            this.bandedGridColumn3.DisplayFormat.FormatString = q.bt(1846834049);
            this.bandedGridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bandedGridColumn3.FieldName = q.bt(1846829188);
            this.bandedGridColumn3.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.bandedGridColumn3.Name = q.bt(1846834161);
            this.bandedGridColumn3.Visible = true;
            this.bandedGridColumn3.Width = 70;
            // 
            // gvGridOpsUsersBandObjectData
            // 
            this.gvGridOpsUsersBandObjectData.AppearanceHeader.Options.UseTextOptions = true;
            this.gvGridOpsUsersBandObjectData.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvGridOpsUsersBandObjectData.Caption = q.bt(1846833688);
            this.gvGridOpsUsersBandObjectData.Columns.Add(this.gridOpUserOperationObjectID);
            this.gvGridOpsUsersBandObjectData.Columns.Add(this.gridOpUserObject);
            this.gvGridOpsUsersBandObjectData.Columns.Add(this.gridFieldObjectCode);
            this.gvGridOpsUsersBandObjectData.Name = q.bt(1846833705);
            this.gvGridOpsUsersBandObjectData.VisibleIndex = 2;
            this.gvGridOpsUsersBandObjectData.Width = 195;
            // 
            // gridOpUserOperationObjectID
            // 
            this.gridOpUserOperationObjectID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridOpUserOperationObjectID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridOpUserOperationObjectID.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridOpUserOperationObjectID.Caption = q.bt(1846833753);
            this.gridOpUserOperationObjectID.DisplayFormat.FormatString = q.bt(1846833742);
            this.gridOpUserOperationObjectID.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridOpUserOperationObjectID.FieldName = q.bt(1846833785);
            this.gridOpUserOperationObjectID.Name = q.bt(1846833773);
            this.gridOpUserOperationObjectID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, q.bt(1846833785), q.bt(1846833812))});
            this.gridOpUserOperationObjectID.Visible = true;
            this.gridOpUserOperationObjectID.Width = 60;
            // 
            // gridOpUserObject
            // 
            this.gridOpUserObject.AppearanceHeader.Options.UseTextOptions = true;
            this.gridOpUserObject.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridOpUserObject.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridOpUserObject.Caption = q.bt(1846833795);
            this.gridOpUserObject.FieldName = q.bt(1846833828);
            this.gridOpUserObject.Name = q.bt(1846833871);
            this.gridOpUserObject.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, q.bt(1846833828), string.Empty, q.bt(1846833910))});
            this.gridOpUserObject.Visible = true;
            // 
            // gridFieldObjectCode
            // 
            this.gridFieldObjectCode.AppearanceHeader.Options.UseTextOptions = true;
            this.gridFieldObjectCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridFieldObjectCode.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridFieldObjectCode.Caption = q.bt(1846833902);
            this.gridFieldObjectCode.DisplayFormat.FormatString = q.bt(1846833427);
            this.gridFieldObjectCode.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridFieldObjectCode.FieldName = q.bt(1846833418);
            this.gridFieldObjectCode.Name = q.bt(1846833468);
            this.gridFieldObjectCode.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, q.bt(1846833418), q.bt(1846833447))});
            this.gridFieldObjectCode.Visible = true;
            this.gridFieldObjectCode.Width = 60;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.simpleButton2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = q.bt(1846833490);
            this.panel1.Size = new System.Drawing.Size(872, 35);
            this.panel1.TabIndex = 25;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton2.Location = new System.Drawing.Point(738, 6);
            this.simpleButton2.Name = q.bt(1846833473);
            this.simpleButton2.Size = new System.Drawing.Size(128, 23);
            this.simpleButton2.TabIndex = 1;
            this.simpleButton2.Text = q.bt(1846835664);
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton6_Click);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridOpsUserObjects);
            this.xtraTabPage2.Controls.Add(this.panel3);
            this.xtraTabPage2.Name = q.bt(1846833520);
            this.xtraTabPage2.Size = new System.Drawing.Size(872, 369);
            this.xtraTabPage2.Text = q.bt(1846833509);
            // 
            // gridOpsUserObjects
            // 
            this.gridOpsUserObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridOpsUserObjects.Location = new System.Drawing.Point(0, 35);
            this.gridOpsUserObjects.MainView = this.gvGrid3;
            this.gridOpsUserObjects.Name = q.bt(1846833578);
            this.gridOpsUserObjects.Size = new System.Drawing.Size(872, 334);
            this.gridOpsUserObjects.TabIndex = 26;
            this.gridOpsUserObjects.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGrid3});
            // 
            // gvGrid3
            // 
            this.gvGrid3.Appearance.OddRow.BackColor = System.Drawing.Color.AliceBlue;
            this.gvGrid3.Appearance.OddRow.Options.UseBackColor = true;
            this.gvGrid3.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandObjectUserData,
            this.bandObjectData});
            this.gvGrid3.ColumnPanelRowHeight = 35;
            this.gvGrid3.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gridObjectUserID,
            this.gridObjectUserCode,
            this.gridObjectUserName,
            this.gridObjectOperation,
            this.gridObjectOperationObjectID,
            this.gridObjectCode});
            this.gvGrid3.GridControl = this.gridOpsUserObjects;
            this.gvGrid3.Name = q.bt(1846833624);
            this.gvGrid3.OptionsBehavior.Editable = false;
            this.gvGrid3.OptionsLayout.Columns.StoreAllOptions = true;
            this.gvGrid3.OptionsLayout.Columns.StoreAppearance = true;
            this.gvGrid3.OptionsLayout.StoreAllOptions = true;
            this.gvGrid3.OptionsLayout.StoreAppearance = true;
            this.gvGrid3.OptionsMenu.EnableFooterMenu = false;
            this.gvGrid3.OptionsPrint.AutoWidth = false;
            this.gvGrid3.OptionsSelection.MultiSelect = true;
            this.gvGrid3.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvGrid3.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateFocusedItem;
            this.gvGrid3.OptionsView.ColumnAutoWidth = false;
            this.gvGrid3.OptionsView.EnableAppearanceOddRow = true;
            this.gvGrid3.OptionsView.ShowAutoFilterRow = true;
            this.gvGrid3.OptionsView.ShowFooter = true;
            this.gvGrid3.OptionsView.ShowGroupPanel = false;
            // 
            // bandObjectUserData
            // 
            this.bandObjectUserData.Caption = q.bt(1846837016);
            this.bandObjectUserData.Columns.Add(this.gridObjectUserID);
            this.bandObjectUserData.Columns.Add(this.gridObjectUserCode);
            this.bandObjectUserData.Columns.Add(this.gridObjectUserName);
            this.bandObjectUserData.Columns.Add(this.gridObjectOperation);
            this.bandObjectUserData.Name = q.bt(1846833622);
            this.bandObjectUserData.VisibleIndex = 0;
            this.bandObjectUserData.Width = 395;
            // 
            // gridObjectUserID
            // 
            this.gridObjectUserID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridObjectUserID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridObjectUserID.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridObjectUserID.Caption = q.bt(1846836992);
            this.gridObjectUserID.FieldName = q.bt(1846837081);
            this.gridObjectUserID.Name = q.bt(1846833606);
            this.gridObjectUserID.Visible = true;
            this.gridObjectUserID.Width = 100;
            // 
            // gridObjectUserCode
            // 
            this.gridObjectUserCode.AppearanceHeader.Options.UseTextOptions = true;
            this.gridObjectUserCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridObjectUserCode.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridObjectUserCode.Caption = q.bt(1846837105);
            this.gridObjectUserCode.FieldName = q.bt(1846837148);
            this.gridObjectUserCode.Name = q.bt(1846833633);
            this.gridObjectUserCode.Visible = true;
            this.gridObjectUserCode.Width = 100;
            // 
            // gridObjectUserName
            // 
            this.gridObjectUserName.AppearanceHeader.Options.UseTextOptions = true;
            this.gridObjectUserName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridObjectUserName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridObjectUserName.Caption = q.bt(1846837240);
            this.gridObjectUserName.FieldName = q.bt(1846831238);
            this.gridObjectUserName.Name = q.bt(1846833160);
            this.gridObjectUserName.Visible = true;
            this.gridObjectUserName.Width = 120;
            // 
            // gridObjectOperation
            // 
            this.gridObjectOperation.AppearanceHeader.Options.UseTextOptions = true;
            this.gridObjectOperation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridObjectOperation.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridObjectOperation.Caption = q.bt(1846834012);
            this.gridObjectOperation.FieldName = q.bt(1846833203);
            this.gridObjectOperation.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gridObjectOperation.Name = q.bt(1846833184);
            this.gridObjectOperation.Visible = true;
            // 
            // bandObjectData
            // 
            this.bandObjectData.AppearanceHeader.Options.UseTextOptions = true;
            this.bandObjectData.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandObjectData.Caption = q.bt(1846833227);
            this.bandObjectData.Columns.Add(this.gridObjectOperationObjectID);
            this.bandObjectData.Columns.Add(this.gridObjectCode);
            this.bandObjectData.Name = q.bt(1846833258);
            this.bandObjectData.VisibleIndex = 1;
            this.bandObjectData.Width = 120;
            // 
            // gridObjectOperationObjectID
            // 
            this.gridObjectOperationObjectID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridObjectOperationObjectID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridObjectOperationObjectID.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridObjectOperationObjectID.Caption = q.bt(1846833753);
            this.gridObjectOperationObjectID.DisplayFormat.FormatString = q.bt(1846833742);
            this.gridObjectOperationObjectID.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridObjectOperationObjectID.FieldName = q.bt(1846833785);
            this.gridObjectOperationObjectID.Name = q.bt(1846833306);
            this.gridObjectOperationObjectID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, q.bt(1846833785), q.bt(1846833812))});
            this.gridObjectOperationObjectID.Visible = true;
            this.gridObjectOperationObjectID.Width = 60;
            // 
            // gridObjectCode
            // 
            this.gridObjectCode.AppearanceHeader.Options.UseTextOptions = true;
            this.gridObjectCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridObjectCode.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridObjectCode.Caption = q.bt(1846833902);
            this.gridObjectCode.DisplayFormat.FormatString = q.bt(1846833427);
            this.gridObjectCode.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridObjectCode.FieldName = q.bt(1846833418);
            this.gridObjectCode.Name = q.bt(1846833285);
            this.gridObjectCode.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, q.bt(1846833418), q.bt(1846833447))});
            this.gridObjectCode.Visible = true;
            this.gridObjectCode.Width = 60;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.simpleButton1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = q.bt(1846833324);
            this.panel3.Size = new System.Drawing.Size(872, 35);
            this.panel3.TabIndex = 27;
            // 
            // label3
            // 
            this.label3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label3.Location = new System.Drawing.Point(11, 11);
            this.label3.Name = q.bt(1846829397);
            this.label3.Size = new System.Drawing.Size(546, 13);
            this.label3.TabIndex = 59;
            this.label3.Text = q.bt(1846833371);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Location = new System.Drawing.Point(738, 6);
            this.simpleButton1.Name = q.bt(1846835086);
            this.simpleButton1.Size = new System.Drawing.Size(128, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = q.bt(1846835664);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton7_Click);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.gridOpsUserFields);
            this.xtraTabPage3.Controls.Add(this.panel6);
            this.xtraTabPage3.Name = q.bt(1846835121);
            this.xtraTabPage3.Size = new System.Drawing.Size(872, 369);
            this.xtraTabPage3.Text = q.bt(1846835106);
            // 
            // gridOpsUserFields
            // 
            this.gridOpsUserFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridOpsUserFields.Location = new System.Drawing.Point(0, 35);
            this.gridOpsUserFields.MainView = this.gvGrid4;
            this.gridOpsUserFields.Name = q.bt(1846835191);
            this.gridOpsUserFields.Size = new System.Drawing.Size(872, 334);
            this.gridOpsUserFields.TabIndex = 28;
            this.gridOpsUserFields.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGrid4});
            // 
            // gvGrid4
            // 
            this.gvGrid4.Appearance.OddRow.BackColor = System.Drawing.Color.AliceBlue;
            this.gvGrid4.Appearance.OddRow.Options.UseBackColor = true;
            this.gvGrid4.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandFieldUserData,
            this.bandFieldUserOperationObject});
            this.gvGrid4.ColumnPanelRowHeight = 35;
            this.gvGrid4.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gridOpsUserFieldID,
            this.gridOpsUserFieldCode,
            this.gridOpsUserFiledName,
            this.gridOpsUserFieldValue,
            this.gridOpsUserFieldOperationObjectID,
            this.bandedGridColumn2});
            this.gvGrid4.GridControl = this.gridOpsUserFields;
            this.gvGrid4.Name = q.bt(1846835173);
            this.gvGrid4.OptionsBehavior.Editable = false;
            this.gvGrid4.OptionsLayout.Columns.StoreAllOptions = true;
            this.gvGrid4.OptionsLayout.Columns.StoreAppearance = true;
            this.gvGrid4.OptionsLayout.StoreAllOptions = true;
            this.gvGrid4.OptionsLayout.StoreAppearance = true;
            this.gvGrid4.OptionsMenu.EnableFooterMenu = false;
            this.gvGrid4.OptionsPrint.AutoWidth = false;
            this.gvGrid4.OptionsSelection.MultiSelect = true;
            this.gvGrid4.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvGrid4.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateFocusedItem;
            this.gvGrid4.OptionsView.ColumnAutoWidth = false;
            this.gvGrid4.OptionsView.EnableAppearanceOddRow = true;
            this.gvGrid4.OptionsView.ShowAutoFilterRow = true;
            this.gvGrid4.OptionsView.ShowFooter = true;
            this.gvGrid4.OptionsView.ShowGroupPanel = false;
            // 
            // bandFieldUserData
            // 
            this.bandFieldUserData.Caption = q.bt(1846837016);
            this.bandFieldUserData.Columns.Add(this.gridOpsUserFieldID);
            this.bandFieldUserData.Columns.Add(this.gridOpsUserFieldCode);
            this.bandFieldUserData.Columns.Add(this.gridOpsUserFiledName);
            this.bandFieldUserData.Columns.Add(this.gridOpsUserFieldValue);
            this.bandFieldUserData.Name = q.bt(1846834707);
            this.bandFieldUserData.VisibleIndex = 0;
            this.bandFieldUserData.Width = 395;
            // 
            // gridOpsUserFieldID
            // 
            this.gridOpsUserFieldID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridOpsUserFieldID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridOpsUserFieldID.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridOpsUserFieldID.Caption = q.bt(1846836992);
            this.gridOpsUserFieldID.FieldName = q.bt(1846837081);
            this.gridOpsUserFieldID.Name = q.bt(1846834691);
            this.gridOpsUserFieldID.Visible = true;
            this.gridOpsUserFieldID.Width = 100;
            // 
            // gridOpsUserFieldCode
            // 
            this.gridOpsUserFieldCode.AppearanceHeader.Options.UseTextOptions = true;
            this.gridOpsUserFieldCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridOpsUserFieldCode.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridOpsUserFieldCode.Caption = q.bt(1846837105);
            this.gridOpsUserFieldCode.FieldName = q.bt(1846837148);
            this.gridOpsUserFieldCode.Name = q.bt(1846834730);
            this.gridOpsUserFieldCode.Visible = true;
            this.gridOpsUserFieldCode.Width = 100;
            // 
            // gridOpsUserFiledName
            // 
            this.gridOpsUserFiledName.AppearanceHeader.Options.UseTextOptions = true;
            this.gridOpsUserFiledName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridOpsUserFiledName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridOpsUserFiledName.Caption = q.bt(1846837240);
            this.gridOpsUserFiledName.FieldName = q.bt(1846831238);
            this.gridOpsUserFiledName.Name = q.bt(1846834773);
            this.gridOpsUserFiledName.Visible = true;
            this.gridOpsUserFiledName.Width = 120;
            // 
            // gridOpsUserFieldValue
            // 
            this.gridOpsUserFieldValue.AppearanceHeader.Options.UseTextOptions = true;
            this.gridOpsUserFieldValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridOpsUserFieldValue.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridOpsUserFieldValue.Caption = q.bt(1846834812);
            this.gridOpsUserFieldValue.FieldName = q.bt(1846834795);
            this.gridOpsUserFieldValue.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gridOpsUserFieldValue.Name = q.bt(1846834847);
            this.gridOpsUserFieldValue.Visible = true;
            // 
            // bandFieldUserOperationObject
            // 
            this.bandFieldUserOperationObject.AppearanceHeader.Options.UseTextOptions = true;
            this.bandFieldUserOperationObject.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandFieldUserOperationObject.Caption = q.bt(1846833227);
            this.bandFieldUserOperationObject.Columns.Add(this.gridOpsUserFieldOperationObjectID);
            this.bandFieldUserOperationObject.Columns.Add(this.bandedGridColumn2);
            this.bandFieldUserOperationObject.Name = q.bt(1846834822);
            this.bandFieldUserOperationObject.VisibleIndex = 1;
            this.bandFieldUserOperationObject.Width = 120;
            // 
            // gridOpsUserFieldOperationObjectID
            // 
            this.gridOpsUserFieldOperationObjectID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridOpsUserFieldOperationObjectID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridOpsUserFieldOperationObjectID.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridOpsUserFieldOperationObjectID.Caption = q.bt(1846833753);
            this.gridOpsUserFieldOperationObjectID.DisplayFormat.FormatString = q.bt(1846833742);
            this.gridOpsUserFieldOperationObjectID.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridOpsUserFieldOperationObjectID.FieldName = q.bt(1846833785);
            this.gridOpsUserFieldOperationObjectID.Name = q.bt(1846834857);
            this.gridOpsUserFieldOperationObjectID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, q.bt(1846833785), q.bt(1846833812))});
            this.gridOpsUserFieldOperationObjectID.Visible = true;
            this.gridOpsUserFieldOperationObjectID.Width = 60;
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.bandedGridColumn2.Caption = q.bt(1846833902);
            this.bandedGridColumn2.DisplayFormat.FormatString = q.bt(1846833427);
            this.bandedGridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn2.FieldName = q.bt(1846833418);
            this.bandedGridColumn2.Name = q.bt(1846834896);
            this.bandedGridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, q.bt(1846833418), q.bt(1846833447))});
            this.bandedGridColumn2.Visible = true;
            this.bandedGridColumn2.Width = 60;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.simpleButton4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = q.bt(1846834939);
            this.panel6.Size = new System.Drawing.Size(872, 35);
            this.panel6.TabIndex = 29;
            // 
            // label6
            // 
            this.label6.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label6.Location = new System.Drawing.Point(11, 11);
            this.label6.Name = q.bt(1846829418);
            this.label6.Size = new System.Drawing.Size(546, 13);
            this.label6.TabIndex = 60;
            this.label6.Text = q.bt(1846833371);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton4.Location = new System.Drawing.Point(738, 6);
            this.simpleButton4.Name = q.bt(1846834934);
            this.simpleButton4.Size = new System.Drawing.Size(128, 23);
            this.simpleButton4.TabIndex = 1;
            this.simpleButton4.Text = q.bt(1846835664);
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton8_Click);
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(878, 439);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panel2);
            this.Name = q.bt(1846834457);
            this.ShowIcon = false;
            this.Text = q.bt(1846834453);
            this.Load += new System.EventHandler(this.PMain_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deDateEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateStart.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUsersActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageMain.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridOpsUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrid2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridOpsUserObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrid3)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridOpsUserFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrid4)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
