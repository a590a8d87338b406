/*
 * A pick-list dialog that fills dataSet through DBRes.Fill and binds the resulting table to a
 * read-only grid in which single cells can be multi-selected. The caller may set bar_code before
 * showing the form. Load then turns it into the grid's filter, and Shown confirms at once if any
 * rows pass that filter. Manual confirmation goes through xtraOK2_Click, whether it comes from the
 * OK button, Enter (the AcceptButton) or a double-click, and it requires a focused data row. Esc
 * or the cancel button closes with Cancel, and Ctrl+C or Ctrl+Insert copies the selected cells as
 * delimited text.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using PluginInterface;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace PluginForms
{
    public class FGS1CodeList : FormPlugin
    {
        private IContainer components = null;
        private Panel panel1;
        private SimpleButton xtraOK2;
        private SimpleButton xtraCancel2;
        private GridControl gridControl1;
        private GridColumn col_name3;
        private GridColumn col_name5;
        private GridColumn col_unit_type2;

        /// <summary>
        /// Holds the DataTable filled in Load under tableName; the grid binds directly to that
        /// table.
        /// </summary>
        private DataSet dataSet = new DataSet();
        private string tableName = j.bg(-587299620);

        public DevExpress.XtraGrid.Views.Grid.GridView gvGrid;
        public FGS1CodeList()
        {
            InitializeComponent();

            gvGrid.RowCellStyle += gvGrid_RowCellStyle;
            gvGrid.KeyDown += gvGrid_KeyDown;
        }

        /// <summary>
        /// Public input read in Load and Shown, so it must be set before the form loads; empty
        /// means no filter and no auto-confirm.
        /// </summary>
        public string bar_code = string.Empty;

        /// <summary>
        /// Runs for each painted cell and draws selected cells white on blue.
        /// </summary>
        private void gvGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if ((sender as DevExpress.XtraGrid.Views.Grid.GridView).IsCellSelected(e.RowHandle, e.Column))
            {
                e.Appearance.BackColor = System.Drawing.Color.Blue;
                e.Appearance.ForeColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Walks the selected rows in order, joining each row's selected cells with columnDelimiter
        /// and the rows with rowDelimiter. For rows with cells A,B and C,D the result is A, column
        /// delimiter, B, row delimiter, C, column delimiter, D. It uses display text, not the
        /// underlying values, and returns an empty string when nothing is selected.
        /// </summary>
        private string GetSelectedCellsText(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            string result;
            int i;
            string rowVal;
            Int32 rowHandle;

            string columnDelimiter = j.bg(-587286410);
            string rowDelimiter = j.bg(-587286402);

            result = string.Empty;

            for (i = 0; i < view.SelectedRowsCount; i++)
            {
                rowHandle = view.GetSelectedRows()[i];
                rowVal = string.Empty;

                foreach (GridColumn column in view.GetSelectedCells(rowHandle))
                {
                    // The column delimiter goes before every cell except the first selected cell
                    // of the row.
                    rowVal += (column != view.GetSelectedCells(rowHandle)[0] ? columnDelimiter : string.Empty) + view.GetRowCellDisplayText(rowHandle, column);
                }

                // The row delimiter is added only once result already holds text.
                result += (result != string.Empty ? rowDelimiter : string.Empty) + rowVal;
            }

            return result;
        }

        private void gvGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // On ESC we want to close the window
            if (e.KeyCode == Keys.Escape)
            {
                // Setting DialogResult on a modal form closes it, and the copy check below is
                // skipped.
                DialogResult = DialogResult.Cancel;
                return;
            }

            // Cast to a GridView
            DevExpress.XtraGrid.Views.Grid.GridView view = (sender as DevExpress.XtraGrid.Views.Grid.GridView);

            if (e.Control)
            {
                // If Control and C or Control and Insert is pressed, user wants to copy the values
                if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert)
                {
                    if (view.IsEditing == false)
                    {
                        // Handled keeps the grid from processing the same keystroke itself.
                        Clipboard.SetDataObject(GetSelectedCellsText(view));
                        e.Handled = true;
                    }
                }
            }
        }

        private void FGS1CodeList_Load(object sender, EventArgs e)
        {
            // tableName both names the filled DataTable and selects it for binding.
            DBRes.Fill(dataSet, j.bg(-587299633), tableName);
            gridControl1.DataSource = dataSet.Tables[tableName];

            if (bar_code != string.Empty)
            {
                // The filter string is built by concatenating bar_code between two fixed parts.
                gvGrid.ActiveFilterString = j.bg(-587298970) + bar_code + j.bg(-587288610);
            }

            // Focuses the first row so that Enter, routed to xtraOK2 as the AcceptButton, has a
            // row to confirm.
            if (gvGrid.RowCount > 0)
                gvGrid.FocusedRowHandle = 0;
        }

        private void xtraOK2_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example when the filter left no
            // rows.
            if (gvGrid.FocusedRowHandle < 0)
            {
                SetOrShowErrMsg(j.bg(-587298989));
                return;
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void gridControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click counts as OK only when _static._MouseCheck returns true for this
            // event and view.
            if (!_static._MouseCheck(e, gvGrid))
                return;

            xtraOK2_Click(null, null);
        }

        private void FGS1CodeList_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load, so RowCount already reflects the bar_code filter; even
            // several matches auto-confirm, with row 0 focused.
            if (bar_code != string.Empty && gvGrid.RowCount > 0)
                xtraOK2_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.xtraOK2 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraCancel2 = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gvGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_name3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_name5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_unit_type2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.xtraOK2);
            this.panel1.Controls.Add(this.xtraCancel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 385);
            this.panel1.Name = j.bg(-587287262);
            this.panel1.Size = new System.Drawing.Size(550, 44);
            this.panel1.TabIndex = 0;
            // 
            // xtraOK2
            // 
            this.xtraOK2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.xtraOK2.Location = new System.Drawing.Point(354, 11);
            this.xtraOK2.Name = j.bg(-587298932);
            this.xtraOK2.Size = new System.Drawing.Size(105, 23);
            this.xtraOK2.TabIndex = 1;
            this.xtraOK2.Text = j.bg(-587298819);
            this.xtraOK2.Click += new System.EventHandler(this.xtraOK2_Click);
            // 
            // xtraCancel2
            // 
            this.xtraCancel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.xtraCancel2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.xtraCancel2.Location = new System.Drawing.Point(465, 11);
            this.xtraCancel2.Name = j.bg(-587284903);
            this.xtraCancel2.Size = new System.Drawing.Size(75, 23);
            this.xtraCancel2.TabIndex = 0;
            this.xtraCancel2.Text = j.bg(-587293182);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gvGrid;
            this.gridControl1.Name = (j.bg(-587286431));
            this.gridControl1.Size = new System.Drawing.Size(550, 385);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGrid});
            this.gridControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseDoubleClick);
            // 
            // gvGrid
            // 
            this.gvGrid.ColumnPanelRowHeight = 35;
            this.gvGrid.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_name3,
            this.col_name5,
            this.col_unit_type2});
            this.gvGrid.GridControl = this.gridControl1;
            this.gvGrid.Name = j.bg(-587286444);
            this.gvGrid.OptionsBehavior.Editable = false;
            this.gvGrid.OptionsPrint.AutoWidth = false;
            this.gvGrid.OptionsSelection.MultiSelect = true;
            this.gvGrid.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvGrid.OptionsView.ColumnAutoWidth = false;
            this.gvGrid.OptionsView.ShowAutoFilterRow = true;
            this.gvGrid.OptionsView.ShowFooter = true;
            this.gvGrid.OptionsView.ShowGroupPanel = false;
            // 
            // col_name3
            // 
            this.col_name3.AppearanceHeader.Options.UseTextOptions = true;
            this.col_name3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_name3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.col_name3.Caption = j.bg(-587298834);
            this.col_name3.FieldName = j.bg(-587298853);
            this.col_name3.Name = (j.bg(-587286363));
            this.col_name3.Visible = true;
            this.col_name3.VisibleIndex = 0;
            this.col_name3.Width = 100;
            // 
            // col_name5
            // 
            this.col_name5.AppearanceHeader.Options.UseTextOptions = true;
            this.col_name5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_name5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.col_name5.Caption = j.bg(-587298872);
            this.col_name5.FieldName = j.bg(-587286184);
            this.col_name5.Name = (j.bg(-587285671));
            this.col_name5.Visible = true;
            this.col_name5.VisibleIndex = 1;
            this.col_name5.Width = 300;
            // 
            // col_unit_type2
            // 
            this.col_unit_type2.AppearanceHeader.Options.UseTextOptions = true;
            this.col_unit_type2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_unit_type2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.col_unit_type2.Caption = j.bg(-587299281);
            this.col_unit_type2.FieldName = j.bg(-587299298);
            this.col_unit_type2.Name = (j.bg(-587285516));
            this.col_unit_type2.Visible = true;
            this.col_unit_type2.VisibleIndex = 2;
            this.col_unit_type2.Width = 100;
            // 
            // FGS1CodeList
            // 
            this.AcceptButton = this.xtraOK2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.xtraCancel2;
            this.ClientSize = new System.Drawing.Size(550, 429);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = j.bg(-587299319);
            this.ShowIcon = false;
            this.Text = j.bg(-587299206);
            this.Load += new System.EventHandler(this.FGS1CodeList_Load);
            this.Shown += new System.EventHandler(this.FGS1CodeList_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
