/*
 * Drives the report form. MainForm_Load fills lookup tables into HelpData and picks the warehouse
 * and date range. The refresh button runs a stored procedure whose first two result tables feed
 * the gcWH and gcRFile grids. gbFind walks the summary rows to write a date or a message into each
 * matching document row, then hands the marked rows to FSaveNewDate. All three grid views share
 * the same copy, cell-colouring and focus-loss handlers, and a successful save in FSaveNewDate or
 * OpenExtForm reloads everything through RefillComponents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

namespace Minovio_Product_RepMinus
{
    public partial class PMain : FormPlugin
    {
        /// <summary>
        /// Holds the stored procedure's results; RefillComponents clears it and renames its first
        /// two tables to RepWH and RepWHDocs, and simpleButton3_Click edits the RepWHDocs rows in
        /// place.
        /// </summary>
        DataSet TablesDataSet = new DataSet();
        /// <summary>
        /// Lookup tables filled in MainForm_Load: the warehouse list under WH, a second table read
        /// for the start date, and the Stack table that simpleButton3_Click searches.
        /// </summary>
        DataSet HelpData = new DataSet();
        string RepWH = C.N(468890176);
        string RepWHDocs = C.N(468890161);
        string WH = C.N(468890145);
        string Stack = C.N(468890129);
        /// <summary>
        /// Wires the same KeyDown, CustomDrawCell and LostFocus handlers onto all three views, so
        /// copying and selection colouring behave alike in the summary, detail and document grids.
        /// </summary>
        public PMain()
        {
            InitializeComponent();
            this.sbRefresh.Image = (Image)_static.rm.GetObject(C.N(468890126));
            gvWH.KeyDown += gvWH_KeyDown;
            gvWH.CustomDrawCell += gvWH_CustomDrawCell;
            gvWH.LostFocus += gvWH_LostFocus;
            bgvWHDetail.KeyDown += gvWH_KeyDown;
            bgvWHDetail.CustomDrawCell += gvWH_CustomDrawCell;
            bgvWHDetail.LostFocus += gvWH_LostFocus;
            gvRFile.KeyDown += gvWH_KeyDown;
            gvRFile.CustomDrawCell += gvWH_CustomDrawCell;
            gvRFile.LostFocus += gvWH_LostFocus;
        }

        #region Copy Grid
        #region RealiseOfCopyGrid
        /// <summary>
        /// Builds clipboard text from the selected cells using their display text, so formats match
        /// the grid. Cells of one row are joined with S and rows with L; two selected rows with
        /// cells A,B and C,D give A S B L C S D. L is added only once X has text, so leading rows
        /// that produce nothing add no separator.
        /// </summary>
        private string _getSelectToCopy(GridView TheGrid)
        {
            string X = string.Empty, Str;
            int I;
            string S = C.N(468890855), L = C.N(468890863);

            X = string.Empty;
            for (I = 0; I < TheGrid.SelectedRowsCount; I++)
            {
                    int RowHandle = TheGrid.GetSelectedRows()[I];
                    Str = string.Empty;

                    foreach (GridColumn gridColumn in TheGrid.GetSelectedCells(RowHandle))
                    {
                            // The separator is skipped for the row's first selected cell by
                            // comparing against element zero of GetSelectedCells.
                            Str = Str + (gridColumn != TheGrid.GetSelectedCells(RowHandle)[0] ? S : string.Empty) + TheGrid.GetRowCellDisplayText(RowHandle, gridColumn);
                    }
                    X = X + (X != string.Empty ? L : string.Empty) + Str;
            }
            return X;
        }

        private void gvWH_KeyDown(object sender, KeyEventArgs e)
        {
            GridView TheGrid = sender as GridView;

            if (e.Control)
            {
                // Ctrl+C and Ctrl+Insert both copy, but while a cell editor is open the keys are
                // left to the editor. Setting Handled stops the grid's own copy from replacing
                // this text.
                if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert)
                {
                    if (TheGrid.IsEditing == false)
                    {
                        Clipboard.SetDataObject(_getSelectToCopy(TheGrid));
                        e.Handled = true;
                    }
                }
            }
        }

        private void gvWH_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView TheGrid = sender as GridView;
            // Selected cells in the focused view are painted white on blue; because of the else,
            // value colouring applies only to unselected cells or unfocused views.
            if (TheGrid.IsFocusedView && TheGrid.IsCellSelected(e.RowHandle, e.Column))
            {
                e.Appearance.BackColor = Color.Blue;
                e.Appearance.ForeColor = Color.White;
            }
            else
            {
                // NULL.Contains guards each Convert.ToDecimal call. Zero gets no colour in any
                // branch, and the three field lists do not overlap, so at most one branch changes
                // a cell.
                if (e.Column.FieldName == C.N(468890611) && !NULL.Contains(e.CellValue) && Convert.ToDecimal(e.CellValue) > 0)
                {
                    e.Appearance.BackColor = Color.FromArgb(255, 192, 192);
                }
                // Four fields: positive values turn pale green, negative values light red.
                if (e.Column.FieldName == C.N(468890601) ||
                    e.Column.FieldName == C.N(468890585) ||
                    e.Column.FieldName == C.N(468891278) ||
                    e.Column.FieldName == C.N(468890550))
                    if (!NULL.Contains(e.CellValue) && Convert.ToDecimal(e.CellValue) > 0)
                    {
                        e.Appearance.BackColor = Color.PaleGreen;
                    }
                    else if (!NULL.Contains(e.CellValue) && Convert.ToDecimal(e.CellValue) < 0)
                    {
                        e.Appearance.BackColor = Color.FromArgb(255, 192, 192);
                    }
                // Six fields: positive values turn light yellow, negative values light red.
                if (e.Column.FieldName == C.N(468890533) ||
                    e.Column.FieldName == C.N(468890515) ||
                    e.Column.FieldName == C.N(468890507) ||
                    e.Column.FieldName == C.N(468890470) ||
                    e.Column.FieldName == C.N(468890460) ||
                    e.Column.FieldName == C.N(468890445))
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
            }
        }

        private void gvWH_LostFocus(object sender, EventArgs e)
        {
            GridView TheGrid = sender as GridView;
            // Clearing the selection on focus loss stops the blue highlight and the Ctrl+C scope
            // from lingering on a grid the user has left.
            TheGrid.ClearSelection();
        }
        #endregion RealiseOfCopyGrid
        #endregion Copy Grid

        /// <summary>
        /// Runs the report stored procedure with the warehouse and date range and appends its
        /// result tables to TablesDataSet; CommandTimeout is in seconds, so 1200 allows twenty
        /// minutes. On failure it shows the message and returns, leaving whatever was filled.
        /// </summary>
        private void FillDataSet()
        {
            SqlCommand SC = new SqlCommand(string.Empty, Conn);
            SC.CommandTimeout = 1200;
            // A negative warehouse value is sent as DBNull rather than as an id.
            if (Convert.ToInt32(lkeWH.EditValue) > -1)
                SC.Parameters.Add(C.N(468890404), SqlDbType.Int).Value = lkeWH.EditValue;
            else
                SC.Parameters.Add(C.N(468890404), SqlDbType.Int).Value = DBNull.Value;

            SC.Parameters.Add(C.N(468890384), SqlDbType.DateTime).Value = deBegin.EditValue;
            SC.Parameters.Add(C.N(468890382), SqlDbType.DateTime).Value = deEnd.EditValue;

            SC.CommandText = C.N(468892926);
            SC.CommandType = CommandType.StoredProcedure;

            SqlDataAdapter SDA1 = new SqlDataAdapter(SC);
            try { SDA1.Fill(TablesDataSet); }
            catch (Exception ex)
            {
                SC.Parameters.Clear();
                SC.Dispose();
                SetOrShowErrMsg(C.N(468892894) + ex.Message);
                return; }
            SC.Dispose();
            SDA1.Dispose();
            SDA1 = null;
        }
        private void RefillComponents()
        {
            // Data sources are detached and the level tree cleared before the tables are removed,
            // so no grid stays bound to a dropped table.
            gcWH.DataSource = null;
            gcWH.LevelTree.Nodes.Clear();
            gcRFile.DataSource = null;
            TablesDataSet.Tables.Clear();
            ShowLoading(FillDataSet);
            // With fewer than two tables, for example after a failed fill, both grids stay
            // unbound.
            if (TablesDataSet.Tables.Count < 2)
                return;
            TablesDataSet.Tables[0].TableName = RepWH;
            TablesDataSet.Tables[1].TableName = RepWHDocs;
            // Adds the boolean column that simpleButton3_Click sets on the last row of each group
            // before the rows go to FSaveNewDate.
            TablesDataSet.Tables[RepWHDocs].Columns.Add(C.N(468892827), typeof(bool));
            gcWH.DataSource = TablesDataSet.Tables[RepWH];
            gcRFile.DataSource = TablesDataSet.Tables[RepWHDocs];
        }
        /// <summary>
        /// Order matters. The dates get their defaults first, so a stored start date from the
        /// second lookup can override the six-month default. Setting lkeWH.EditValue raises
        /// lkeWH_EditValueChanged, which sets gbFind.Enabled. With no warehouses EditValue is never
        /// set, so gbFind is disabled here instead.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            SetPermissionVars();
            deBegin.DateTime = DateTime.Now.AddMonths(-6);
            deEnd.DateTime = DateTime.Now;
            DBRes.AddParam(new SqlParameter(C.N(468891005), SqlDbType.Int)).Value = UserID;
            DBRes.Fill(HelpData, C.N(468892811), WH);
            lkeWH.Properties.DataSource = HelpData.Tables[WH];
            if (HelpData.Tables[WH].Rows.Count > 0)
            {
                // Prefers the active warehouse from DefaultSettings when the lookup contains it,
                // otherwise the first row's value.
                if (HelpData.Tables[WH].Select(C.N(468893267) + DefaultSettings.active_warehouse_id.ToString()).Length > 0)
                    lkeWH.EditValue = DefaultSettings.active_warehouse_id;
                else
                    lkeWH.EditValue = HelpData.Tables[WH].Rows[0][C.N(468893255)];
            }
            else gbFind.Enabled = false;

            DBRes.Fill(HelpData, C.N(468893260), C.N(468893528));
            if (HelpData.Tables[C.N(468893528)].Rows.Count > 0 && !NULL.Contains(HelpData.Tables[C.N(468893528)].Rows[0][C.N(468893516)]))
                deBegin.EditValue = HelpData.Tables[C.N(468893528)].Rows[0][C.N(468893516)];

            // The Stack table comes from one of two sources depending on DefaultSettings.is_OF_DB;
            // simpleButton3_Click reads it under the same name either way.
            if (DefaultSettings.is_OF_DB)
                DBRes.Fill(HelpData, C.N(468893498), Stack);
            else
                DBRes.Fill(HelpData, C.N(468892341), Stack);
        }
        private void bbiRefresh_ItemClick(object sender, EventArgs e)
        {
            RefillComponents();
        }
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            ShowPrint(gcWH, C.N(468886742));
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            ShowPrint(gcRFile, C.N(468886665));
        }

        /// <summary>
        /// For each summary row, finds its document rows and writes either a computed date into the
        /// field colR19 shows or a text into the field colR20 shows, then marks rows and opens
        /// FSaveNewDate. Returns at once until RefillComponents has produced both tables.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            if (TablesDataSet.Tables[RepWH] == null || TablesDataSet.Tables[RepWHDocs] == null)
                return;
            // The bar steps once per summary row, including skipped rows.
            pbFind.Maximum = TablesDataSet.Tables[RepWH].Rows.Count;

            foreach (DataRow DR in TablesDataSet.Tables[RepWH].Rows)
            {
                pbFind.PerformStep();
                int ParID = Convert.ToInt32(DR[C.N(468886568)]);
                // Document rows for this summary row, matched on ParID and on the value in the
                // field colR3 shows, sorted on the field reCode comes from. The first row in that
                // order drives the rest of the iteration.
                DataView FactsDV = new DataView(TablesDataSet.Tables[RepWHDocs], C.N(468886535) + ParID.ToString() + C.N(468887027) + DR[C.N(468887018)].ToString() + C.N(468887002), C.N(468886961), DataViewRowState.CurrentRows);
                if (FactsDV.Count == 0)
                {
                    FactsDV.Dispose();
                    FactsDV = null;
                    continue;
                }
                string reCode = FactsDV[0][C.N(468886961)].ToString();
                int reStack = -1;
                // A null value leaves reStack at -1, which later takes reDate without consulting
                // the Stack table.
                if (!NULL.Contains(FactsDV[0][C.N(468886950)]))
                    reStack = Convert.ToInt32(FactsDV[0][C.N(468886950)]);
                string reOwner = FactsDV[0][C.N(468886942)].ToString();
                string reDocNew = FactsDV[0][C.N(468886900)].ToString();


                DateTime reDateNew = Convert.ToDateTime(FactsDV[0][C.N(468891518)]);
                // Narrows the same match further by reCode; if no row remains, nothing is written
                // for this summary row.
                DataView MutualDV = new DataView(TablesDataSet.Tables[RepWHDocs], C.N(468886535) + ParID.ToString() + C.N(468887027) + DR[C.N(468887018)].ToString() + C.N(468886888) + reCode, C.N(468886961), DataViewRowState.CurrentRows);
                if (MutualDV.Count == 0)
                {
                    FactsDV.Dispose();
                    FactsDV = null;
                    MutualDV.Dispose();
                    MutualDV = null;
                    continue;//other facts are not found - go to next
                }
                // reDate is one minute before the first MutualDV row's date, so 10:30 gives 10:29.
                DateTime reDate = Convert.ToDateTime(MutualDV[0][C.N(468891518)]).AddMinutes(-1);
                // reOwner is compared with the first MutualDV row's value in the column reDocNew
                // was read from. On a mismatch a fixed text goes into the colR20 field and no date
                // is set.
                if (reOwner != MutualDV[0][C.N(468886900)].ToString())//owner has changed - go to next
                {
                    FactsDV[0][C.N(468890300)] = C.N(468886831);
                    FactsDV.Dispose();
                    FactsDV = null;
                    MutualDV.Dispose();
                    MutualDV = null;
                    continue;
                }
                if (reStack == -1)
                {
                    FactsDV[0][C.N(468891049)] = reDate;
                    FactsDV.Dispose();
                    FactsDV = null;
                    MutualDV.Dispose();
                    MutualDV = null;
                    continue;
                }

                DataRow FinalDR = null;
                //если не циклический способ учета и дата необходимая дата

                DataRow[] DRa = HelpData.Tables[Stack].Select(C.N(468887510) + reStack.ToString());
                // Takes the first Stack row, in the order Select returns, that qualifies. A
                // non-circular row qualifies when its date is at or after reDate; a circular row
                // qualifies when its calendar day is on or after reDate's day. For a reDate of
                // 10:29, a circular row at 08:00 the same day qualifies because span.Days is 0,
                // while a non-circular row at that time does not.
                for (int J = 0; J < DRa.Length; J++)
                {
                    bool blCirc = false;

                    if (!NULL.Contains(DRa[J][C.N(468887488)]))
                        blCirc = Convert.ToBoolean(DRa[J][C.N(468887488)]);

                    if (!blCirc && Convert.ToDateTime(DRa[J][C.N(468891518)]) >= reDate)
                    {
                        FinalDR = DRa[J];
                        break;
                    }

                    if (blCirc)
                    {
                        DateTime EndD = Convert.ToDateTime(DRa[J][C.N(468891518)]);
                        DateTime EndD1 = new DateTime(EndD.Year, EndD.Month, EndD.Day);
                        DateTime EndD2 = new DateTime(reDate.Year, reDate.Month, reDate.Day);
                        TimeSpan span = EndD1 - EndD2;
                        if (span.Days >= 0)
                        {
                            FinalDR = DRa[J];
                            break;
                        }
                    }
                }

                // Because && binds tighter than ||, the date is accepted in three cases: no Stack
                // row matched and reDocNew is empty; the chosen row's number equals reDocNew; or
                // reDateNew and reDate fall on the same day and the chosen row is circular.
                if (FinalDR == null && reDocNew == string.Empty || (FinalDR != null && FinalDR[C.N(468891019)].ToString() == reDocNew || (new DateTime(reDateNew.Year, reDateNew.Month, reDateNew.Day) - new DateTime(reDate.Year, reDate.Month, reDate.Day)).Days == 0 && FinalDR != null && !NULL.Contains(FinalDR[C.N(468887488)]) && Convert.ToBoolean(FinalDR[C.N(468887488)])))
                {
                    FactsDV[0][C.N(468891049)] = reDate;
                    FactsDV.Dispose();
                    FactsDV = null;
                    MutualDV.Dispose();
                    MutualDV = null;
                    continue;
                }

                else
                {
                    // Otherwise the colR20 field gets a prefix plus the chosen row's number, or a
                    // fixed default when no Stack row matched.
                    string NomN = C.N(468887486);
                    if (FinalDR != null)
                        NomN = FinalDR[C.N(468891019)].ToString();
                    FactsDV[0][C.N(468890300)] = C.N(468887463) + NomN;
                    FactsDV.Dispose();
                    FactsDV = null;
                    MutualDV.Dispose();
                    MutualDV = null;
                    continue;
                }
            }
            // RefreshData makes the grid show the values written through the DataViews.
            gvRFile.RefreshData();
            pbFind.Value = 0;
            
            // The rows this filter selects, sorted by a second key, are the candidates for saving;
            // if there are none, the action ends with a message.
            DataView DVH = new DataView(TablesDataSet.Tables[RepWHDocs], C.N(468885573), C.N(468885560), DataViewRowState.CurrentRows);
            if (DVH.Count == 0)
            {
                MessageBox.Show(C.N(468885509));
                DVH.Dispose();
                DVH = null;
                return;

            }
            else
            {
                #region MarkEachNCode
                // Walks the sorted rows and, each time the number changes, marks the last row of
                // the run that just ended. The final run's last row is marked only when no change
                // occurred: numbers A,A,B,B mark row 1, while A,A,A marks row 2. A single row is
                // marked directly.
                if (DVH.Count > 1)
                {
                    string  FieldVal = string.Empty;
                    bool blIsRowDone = false;
                    for (int I = 0; I < DVH.Count; I++)
                    {
                        if (FieldVal == string.Empty)
                            FieldVal = DVH[I][C.N(468891019)].ToString();
                        if (FieldVal != DVH[I][C.N(468891019)].ToString())
                        {
                            DVH[I - 1][C.N(468892827)] = true;
                            FieldVal = DVH[I][C.N(468891019)].ToString();
                            blIsRowDone = true;
                        }
                    }
                    if (!blIsRowDone)
                        DVH[DVH.Count - 1][C.N(468892827)] = true;
                }
                else
                    DVH[0][C.N(468892827)] = true;
                #endregion MarkEachNCode
                DVH.Dispose();
                DVH = null;

                // The dialog gets its own filtered view of RepWHDocs. If IsDBChanged is true after
                // it closes, a full refill rebuilds TablesDataSet and discards the values written
                // above.
                FSaveNewDate FSaveNewDate = new FSaveNewDate() { Conn = Conn, gcGrid = { DataSource = new DataView(TablesDataSet.Tables[RepWHDocs], C.N(468885936), C.N(468885560), DataViewRowState.CurrentRows) } };
                FSaveNewDate.ShowDialog();
                if (FSaveNewDate.IsDBChanged)
                    RefillComponents();

                // The data source is detached first, so the dialog's grid no longer refers to the
                // view when it is disposed.
                FSaveNewDate.gcGrid.DataSource = null;
                FSaveNewDate.Dispose();
                FSaveNewDate = null;
            }
        }

        /// <summary>
        /// gbFind is enabled only when isEditable is true and the selected warehouse row's flag
        /// column is true; a null selection or a null flag leaves it disabled.
        /// </summary>
        private void lkeWH_EditValueChanged(object sender, EventArgs e)
        {
            bool blChangeDate = false;
            if (!NULL.Contains(lkeWH.EditValue) && !NULL.Contains(lkeWH.GetColumnValue(C.N(468885893))))
                blChangeDate = Convert.ToBoolean(lkeWH.GetColumnValue(C.N(468885893)));

            gbFind.Enabled = isEditable && blChangeDate;
        }

        /// <summary>
        /// Attached to gcRFile's MouseDoubleClick and does nothing unless _static._MouseCheck
        /// returns true. Any exception while reading the focused row's number simply returns. When
        /// OpenExtForm returns true, the report reloads through the refresh handler, which ignores
        /// its arguments.
        /// </summary>
        private void gvWH_DoubleClick(object sender, MouseEventArgs e)
        {
            if (_static._MouseCheck(e, gvRFile) == false)
                return;

            string S = string.Empty;
            try
            {
                S = ((GridView)gvRFile).GetFocusedDataRow()[C.N(468891019)].ToString();
            }
            catch { return; }
            if (S == string.Empty)
                return;

            DataRow DR = (gvRFile).GetFocusedDataRow();

            if (OpenExtForm(S, DR[C.N(468885875)].ToString()))
                    bbiRefresh_ItemClick((object)null, (EventArgs)null);
        }
    }
}
