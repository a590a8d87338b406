/*
 * Shows a grid of drug records for the user to pick one, and returns the picked row through
 * chosen_row. The caller may fill dt_xyr_druginfo before showing the form. If it doesn't, the
 * first timer tick after the form is shown loads the data through LoadData and binds it in
 * LoadDataSuccessfully. The search box filters five columns together. The same column list,
 * labelColNames, drives the yellow highlight of the matched text in each cell.
 */
using PluginInterface;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace PluginForms
{
    public partial class FXYP_Druginfo_Suggest : PluginInterface.FormPlugin
    {
        /// <summary>
        /// Set only by btnSelect_Click, just before the dialog closes with OK; it stays null on
        /// Cancel.
        /// </summary>
        public DataRow chosen_row = null;
        /// <summary>
        /// A non-empty table set by the caller is bound as is and skips the load entirely.
        /// </summary>
        public DataTable dt_xyr_druginfo = null;
        /// <summary>
        /// When true, the stored procedure is skipped and the web call is used directly.
        /// </summary>
        public bool is_for_ehnii_uld = false;

        /// <summary>
        /// Filled in Load; shared by the filter expression and the cell highlight, so both cover
        /// the same fields.
        /// </summary>
        List<string> labelColNames = new List<string>();

        public FXYP_Druginfo_Suggest()
        {
            InitializeComponent();
        }

        private void gvSuggest_RowCellStyle(object e, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs arg)
        {
            // Cell-select multi-selection is on, so each selected cell is painted blue on white.
            if ((e as DevExpress.XtraGrid.Views.Grid.GridView).IsCellSelected(arg.RowHandle, arg.Column))
            {
                arg.Appearance.BackColor = Color.Blue;
                arg.Appearance.ForeColor = Color.White;
            }
        }

        private void gvChargeInfo_CustomDrawCell(object e, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs arg)
        {
            GridView gv = (GridView)e;

            if (gv.IsDataRow(arg.RowHandle))
            {
                foreach (string labelColName in labelColNames)
                {
                    if (arg.Column.FieldName != labelColName)
                    {
                        continue;
                    }

                    string filterText = tbFilter.Text;

                    if (string.IsNullOrEmpty(filterText))
                    {
                        continue;
                    }

                    string currentText = arg.DisplayText;

                    // Only the first case-insensitive match is highlighted; e.g. "ab" in "xAbyab"
                    // gives index 1.
                    int index = currentText.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase);

                    if (index == -1)
                    {
                        continue;
                    }

                    // The background is filled first because Handled suppresses the default
                    // drawing, which would otherwise have painted it.
                    arg.Appearance.FillRectangle(arg.Cache, arg.Bounds);
                    arg.Cache.Paint.DrawMultiColorString(arg.Cache, arg.Bounds, arg.DisplayText, filterText, arg.Appearance, Color.Black, Color.Yellow, false, index);
                    arg.Handled = true;
                }
            }
        }

        private void FXYP_Druginfo_Suggest_Load(object sender, EventArgs e)
        {
            labelColNames.Add("name");
            labelColNames.Add("medecine_form_name");
            labelColNames.Add("take_amount_type_name");
            labelColNames.Add("htmleh_code");
            labelColNames.Add("standard_take_amount_name");
        }
        private void FXYP_Druginfo_Suggest_Shown(object sender, EventArgs e)
        {
            timer1.Start();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Waits until the window handle exists; Stop comes after this check, so the load runs
            // at most once.
            if (!this.IsHandleCreated) return;
            timer1.Stop();

            if (dt_xyr_druginfo == null || dt_xyr_druginfo.Rows.Count == 0)
            {
                FormPlugin.ShowLoading(LoadData, LoadDataSuccessfully, "Савлжин мэдээлэл ачаалж байна.");
                return;
            }

            gcSuggest.DataSource = dt_xyr_druginfo;
        }

        private void gcCommandLog_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Ignores double clicks that the shared mouse check rejects.
            if (!_static._MouseCheck(e, gvSuggest))
            {
                return;
            }

            btnSelect_Click(null, null);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row has focus, for example when the grid is empty.
            if (gvSuggest.FocusedRowHandle < 0)
            {
                SetOrShowErrMsg("Эм сонгоогүй байна !");
                return;
            }

            chosen_row = gvSuggest.GetFocusedDataRow();

            this.DialogResult = DialogResult.OK;
        }

        private void tbFilter_EditValueChanged(object sender, EventArgs e)
        {
            string columnFilter = string.Empty;

            foreach (string labelColName in labelColNames)
            {
                if (columnFilter != string.Empty)
                {
                    columnFilter += " OR ";
                }

                // With text "ab", the expression becomes "[name] like '%ab%' OR
                // [medecine_form_name] like '%ab%' OR ..." across all five fields. It is placed on
                // the name column's filter so that it covers the whole row.
                columnFilter += "[" + labelColName + "] like '%" + EscapeLikeValue(tbFilter.Text) + "%'";
            }

            gvSuggest.Columns["name"].FilterInfo = new ColumnFilterInfo(columnFilter);
        }

        #region DB функциуд
        private void LoadData()
        {
            DataSet ds_load_info = new DataSet();

            if (!is_for_ehnii_uld)
            {
                // If the fill fails, the dialog is cancelled and dt_xyr_druginfo stays unset.
                if (!DBRes.Fill(ds_load_info, "xyr_load", _static.sc_name + ".xyr_load", CommandType.StoredProcedure))
                {
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
            }

            if (is_for_ehnii_uld ||
                (!is_for_ehnii_uld && ds_load_info.Tables[_static.sc_name + ".xyr_load"].Rows.Count == 0))
            {
                FormPlugin formEh = new FormPlugin();

                // The empty table from the stored procedure is dropped so that the web call can
                // fill a table under the same name.
                if (ds_load_info.Tables.IndexOf(_static.sc_name + ".xyr_load") >= 0)
                {
                    ds_load_info.Tables.Remove(_static.sc_name + ".xyr_load");
                }

                Common_Output comOut = formEh.webapi_dbres_fill(
                    ds_load_info,
                    "mainm",
                    _static.address_xyp_public_main,
                    _static.sc_name + ".xyr_load",
                    "GET_XYR_DRUGINFO");

                if (!comOut.is_succeeded)
                {
                    if (comOut.msg != string.Empty)
                    {
                        SetOrShowErrMsg(comOut.msg);
                    }

                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
            }

            // Both paths leave the rows in the table named after sc_name plus ".xyr_load".
            dt_xyr_druginfo = ds_load_info.Tables[_static.sc_name + ".xyr_load"].Copy();
        }

        private void LoadDataSuccessfully()
        {
            gcSuggest.DataSource = dt_xyr_druginfo;
        }
        #endregion
    }
}
