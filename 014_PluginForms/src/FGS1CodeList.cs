/*
 * Shows rows of barcode, name and type from the table named by d_name in a grid and lets the user
 * confirm the focused row. The Load handler fills DS and binds the grid to that table. It filters
 * to bar_code when one is set and focuses the first row, so the Shown handler can confirm at once
 * through Ok_Click. Selected cells are painted blue on white. Ctrl+C or Ctrl+Insert copies them as
 * tab-separated text, and Escape closes the dialog as Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.ComponentModel;    
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;


namespace PluginForms
{   
    public class FGS1CodeList : FormPlugin
    {
        /// <summary>
        /// Holds the loaded table under the key d_name; the grid binds straight to
        /// DS.Tables[d_name], so the table name in the query and the lookup key must match.
        /// </summary>
        private DataSet DS = new DataSet();
        private string d_name = "_tatvar_tbl";
        /// <summary>
        /// When set before the form is shown, the grid is filtered to this exact barcode, and the
        /// Shown handler confirms automatically if any row is left.
        /// </summary>
        public string bar_code = String.Empty;

        #region Form Designer auto generated codes
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel P;
        private SimpleButton Ok;
        private SimpleButton Cancel;
        private DevExpress.XtraGrid.GridControl grid;
        private DevExpress.XtraGrid.Columns.GridColumn col1;
        private DevExpress.XtraGrid.Columns.GridColumn col2;
        private DevExpress.XtraGrid.Columns.GridColumn col3;
        public DevExpress.XtraGrid.Views.Grid.GridView gvGrid; 


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.P = new System.Windows.Forms.Panel();
            this.Ok = new DevExpress.XtraEditors.SimpleButton();
            this.Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.gvGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.P.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // P
            // 
            this.P.Controls.Add(this.Ok);
            this.P.Controls.Add(this.Cancel);
            this.P.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P.Location = new System.Drawing.Point(0, 385);
            this.P.Name = "P";
            this.P.Size = new System.Drawing.Size(550, 44);
            this.P.TabIndex = 0;
            // 
            // Ok
            // 
            this.Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Ok.Location = new System.Drawing.Point(354, 11);
            this.Ok.Name = "Ok";
            this.Ok.Size = new System.Drawing.Size(105, 23);
            this.Ok.TabIndex = 1;
            this.Ok.Text = "Сонгох";
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // Cancel
            // 
            this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(465, 11);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 0;
            this.Cancel.Text = "Болих";
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.MainView = this.gvGrid;
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(550, 385);
            this.grid.TabIndex = 1;
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGrid});
            this.grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDoubleClick);
            // 
            // gvGrid
            // 
            this.gvGrid.ColumnPanelRowHeight = 35;
            this.gvGrid.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col1,
            this.col2,
            this.col3});
            this.gvGrid.GridControl = this.grid;
            this.gvGrid.Name = "gvGrid";
            this.gvGrid.OptionsBehavior.Editable = false;
            this.gvGrid.OptionsPrint.AutoWidth = false;
            this.gvGrid.OptionsSelection.MultiSelect = true;
            this.gvGrid.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvGrid.OptionsView.ColumnAutoWidth = false;
            this.gvGrid.OptionsView.ShowAutoFilterRow = true;
            this.gvGrid.OptionsView.ShowFooter = true;
            this.gvGrid.OptionsView.ShowGroupPanel = false;
            // 
            // col1
            // 
            this.col1.AppearanceHeader.Options.UseTextOptions = true;
            this.col1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.col1.Caption = "Ш.К";
            this.col1.FieldName = "barcode";
            this.col1.Name = "col1";
            this.col1.Visible = true;
            this.col1.VisibleIndex = 0;
            this.col1.Width = 100;
            // 
            // col2
            // 
            this.col2.AppearanceHeader.Options.UseTextOptions = true;
            this.col2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.col2.Caption = "Нэр";
            this.col2.FieldName = "tatvar_ner";
            this.col2.Name = "col2";
            this.col2.Visible = true;
            this.col2.VisibleIndex = 1;
            this.col2.Width = 300;
            // 
            // col3
            // 
            this.col3.AppearanceHeader.Options.UseTextOptions = true;
            this.col3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.col3.Caption = "Төрөл";
            this.col3.FieldName = "torol";
            this.col3.Name = "col3";
            this.col3.Visible = true;
            this.col3.VisibleIndex = 2;
            this.col3.Width = 100;
            // 
            // GS1CodeList
            // 
            this.AcceptButton = this.Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(550, 429);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.P);
            this.MinimizeBox = false;
            this.Name = "GS1CodeList";
            this.ShowIcon = false;
            this.Text = "Баримт хэвлэх";
            this.Load += new System.EventHandler(this.GS1CodeList_Load);
            this.Shown += new System.EventHandler(this.GS1CodeList_Shown);
            this.P.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public FGS1CodeList()
        {
            InitializeComponent();
            
            //Add column handler event
            this.gvGrid.RowCellStyle += this.GridView_RowCellStyle;
            this.gvGrid.KeyDown += this.GridView_KeyDown;  // бичвэр copy хийхэд хэрэг болох
        }

        #region Event handler and for others
        /// <summary>
        /// The style is applied per cell, so every cell in a multi-cell selection is highlighted,
        /// not just the focused one.
        /// </summary>
        private void GridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            GridView view = sender as GridView;
            if(view.IsCellSelected(e.RowHandle, e.Column))
            {
                e.Appearance.BackColor = Color.Blue;
                e.Appearance.ForeColor = Color.White;
            }
        }
        
        /// <summary>
        /// Walks each selected row, joins its selected cells' display text with tabs, and joins the
        /// rows with CRLF. For example, with cells A and B selected in one row and C in a later
        /// row, the result is "A\tB\r\nC". Display text is used, so values appear as formatted in
        /// the grid.
        /// </summary>
        private string CellsToString(GridView target_view)
        {
            string whole_text = String.Empty;
            int row_len = target_view.SelectedRowsCount;

            for (int x = 0; x < row_len; x++)
            {
                //Get row number
                int row_num = target_view.GetSelectedRows()[x];
                string line_txt = String.Empty;

                foreach (GridColumn col in target_view.GetSelectedCells(row_num))
                {
                    string cell_str = target_view.GetRowCellDisplayText(row_num, col);
                    line_txt += (col == target_view.GetSelectedCells(row_num)[0] ? String.Empty : "\t") + cell_str;
                }

                whole_text += (whole_text == String.Empty ? String.Empty : "\r\n") + line_txt;
            }

            return whole_text;
        }
        /// <summary>
        /// Escape sets DialogResult directly, which closes the modal dialog even while the grid has
        /// focus.
        /// </summary>
        private void GridView_KeyDown(object sender, KeyEventArgs e)
        {
            // grid-с өгөгдөл copy хийнэ
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                return;     // гарна
            }

            // грид дээр байх үед c, ins дарсан бол
            GridView target_view = sender as GridView;
            
            if (e.Control)      // Control + 
            {
                if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert)
                {
                    // edit хийж байгаа үед clipboard ашиглаж болохгүй
                    if (target_view.IsEditing == false )
                    {
                        // Handled stops the grid's own key processing from also acting on this key
                        // press.
                        Clipboard.SetDataObject(CellsToString(target_view));
                        e.Handled = true;
                    }
                    
                }
            }
        }
        #endregion

        private void GS1CodeList_Load(object sender, EventArgs e)
        {   
            // An empty or NULL torol is replaced with a fixed text, so the type column never shows
            // blank. Rows come back sorted by barcode.
            string rsql = "SELECT barcode, tatvar_ner, coalesce(NULLIF(torol,''), 'үнэ бүртгэгдээгүй') as torol FROM " + this.d_name + " ORDER BY barcode ";
            DBRes.Fill(this.DS, rsql, this.d_name);

            grid.DataSource = DS.Tables[this.d_name];
            if (this.bar_code != String.Empty)
            {
                // Single quotes are doubled to keep the filter expression valid. For example, a
                // code of 12'3 gives the filter barcode = '12''3'.
                gvGrid.ActiveFilterString = "barcode = '" + (this.bar_code ?? String.Empty).Replace("'", "''") + "'";
            }
            // row-г сонгоод өгнө
            if(gvGrid.RowCount > 0)
            {
                // Focusing row 0 gives Ok_Click a non-negative handle, which the Shown
                // auto-confirm relies on.
                gvGrid.FocusedRowHandle = 0;
            }
        }

        private void Ok_Click(object sender, System.EventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty
            // or the auto-filter row has focus.
            if (gvGrid.FocusedRowHandle < 0)
            {
                SetOrShowErrMsg("Ямар нэг мөр сонгоно уу?");
                return;
            }
            
            this.DialogResult = DialogResult.OK;
        }

        private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if(_static._MouseCheck(e, this.gvGrid) == false){
                return;
            }
            // Double-click goes through the same check as the OK button, so it never confirms with
            // no row focused.
            Ok_Click(null, null);
        }

        private void GS1CodeList_Shown(object sender, EventArgs e)
        {
            // Runs after Load, so the filter and the focus on row 0 are already in place when
            // Ok_Click checks them.
            if (this.bar_code != String.Empty && gvGrid.RowCount > 0)
            {
                Ok_Click(null, null);
            }
        }
    }
}
