/*
 * The caller sets warehouse_id before showing the form. On load the stock lookup is cut down to
 * that warehouse and shown with an editable tick column. OK gathers the ticked rows. The rows in
 * selectedRows stay attached to this form's table.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Minovio_Drarevex
{
    /// <summary>
    /// Lists the stock of warehouse_id per locator and lets the user tick the products to add to the sheet at once,
    /// with one percent for all of them. On OK, selectedRows holds the ticked stock rows (locator_id, inventory_id,
    /// qty, warehouse) and percent the percent given.
    /// </summary>
    public class FProductBatchInsert : PluginInterface.FormPlugin
    {
        public int warehouse_id = -1;
        public DataRow[] selectedRows = new DataRow[0];
        public decimal percent;
        private DataSet ds = new DataSet();
        private string stockTable = "Stock";
        private DevExpress.XtraGrid.GridControl gcProduct;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProduct;
        private DevExpress.XtraGrid.Columns.GridColumn colChoose;
        private DevExpress.XtraGrid.Columns.GridColumn colInventory;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraEditors.LabelControl lblPercent;
        private DevExpress.XtraEditors.CalcEdit calPercent;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public FProductBatchInsert()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the stock lookup and keeps the rows of warehouse_id, with a "choose" column nobody has ticked yet.
        /// </summary>
        private void FProductBatchInsert_Load(object sender, EventArgs e)
        {
            DBRes.Fill(ds, "sp_SelectInventoryForLookup", stockTable);
            DataTable table = ds.Tables[stockTable];
            // The lookup has no tick column, so one is added here. A new column starts out empty,
            // so the loop below sets every row to false and each check box starts unticked.
            table.Columns.Add("choose", typeof(bool));
            // Rows of other warehouses and rows with no warehouse are dropped. For example, with
            // warehouse_id 3, rows of warehouse 5 or NULL go and rows of 3 stay. Select returns an
            // array, so removing rows while looping over it is fine.
            foreach (DataRow drw in table.Select("warehouse_id<>" + warehouse_id.ToString() + " OR warehouse_id IS NULL"))
            {
                table.Rows.Remove(drw);
            }
            foreach (DataRow drw in table.Rows)
            {
                drw["choose"] = false;
            }
            table.AcceptChanges();
            gcProduct.DataSource = table;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This commits a tick that is still being edited in a grid cell. Without it, the row
            // clicked last would be missing from the choose=true search.
            gvProduct.CloseEditor();
            gvProduct.UpdateCurrentRow();
            DataRow[] drws = ds.Tables[stockTable].Select("choose=true");
            if (drws.Length == 0)
            {
                SetOrShowErrMsg("Produk belum dipilih.");
                return;
            }
            // The percent is checked only after the ticks. Both 0 and 100 are allowed.
            if (calPercent.Value < 0m || calPercent.Value > 100m)
            {
                SetOrShowErrMsg("Persen harus 0 - 100.");
                return;
            }
            selectedRows = drws;
            percent = calPercent.Value;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.gcProduct = new DevExpress.XtraGrid.GridControl();
            this.gvProduct = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colChoose = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInventory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblPercent = new DevExpress.XtraEditors.LabelControl();
            this.calPercent = new DevExpress.XtraEditors.CalcEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // gcProduct
            // 
            this.gcProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcProduct.Location = new System.Drawing.Point(12, 12);
            this.gcProduct.MainView = this.gvProduct;
            this.gcProduct.Name = "gcProduct";
            this.gcProduct.Size = new System.Drawing.Size(460, 260);
            this.gcProduct.TabIndex = 0;
            this.gcProduct.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProduct});
            // 
            // gvProduct
            // 
            this.gvProduct.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colChoose,
            this.colInventory,
            this.colName,
            this.colQty});
            this.gvProduct.GridControl = this.gcProduct;
            this.gvProduct.Name = "gvProduct";
            this.gvProduct.OptionsView.ShowGroupPanel = false;
            // 
            // colChoose
            // 
            this.colChoose.Caption = "Pilih";
            this.colChoose.FieldName = "choose";
            this.colChoose.Name = "colChoose";
            this.colChoose.Visible = true;
            this.colChoose.VisibleIndex = 0;
            this.colChoose.Width = 40;
            // 
            // colInventory
            // 
            this.colInventory.Caption = "Kode";
            this.colInventory.FieldName = "inventory_id";
            this.colInventory.Name = "colInventory";
            this.colInventory.OptionsColumn.AllowEdit = false;
            this.colInventory.Visible = true;
            this.colInventory.VisibleIndex = 1;
            this.colInventory.Width = 100;
            // 
            // colName
            // 
            this.colName.Caption = "Nama";
            this.colName.FieldName = "warehouse";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 2;
            this.colName.Width = 200;
            // 
            // colQty
            // 
            this.colQty.Caption = "Qty";
            this.colQty.DisplayFormat.FormatString = "n0";
            this.colQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQty.FieldName = "qty";
            this.colQty.Name = "colQty";
            this.colQty.OptionsColumn.AllowEdit = false;
            this.colQty.Visible = true;
            this.colQty.VisibleIndex = 3;
            this.colQty.Width = 80;
            // 
            // lblPercent
            // 
            this.lblPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPercent.Location = new System.Drawing.Point(12, 285);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(40, 13);
            this.lblPercent.Text = "Persen";
            // 
            // calPercent
            // 
            this.calPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.calPercent.EditValue = 0m;
            this.calPercent.Location = new System.Drawing.Point(58, 282);
            this.calPercent.Name = "calPercent";
            this.calPercent.Size = new System.Drawing.Size(80, 20);
            this.calPercent.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(300, 280);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(83, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&Tambah";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(389, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Batal";
            // 
            // FProductBatchInsert
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 315);
            this.Controls.Add(this.gcProduct);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.calPercent);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FProductBatchInsert";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tambah Produk Sekaligus";
            this.Load += new System.EventHandler(this.FProductBatchInsert_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProduct)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
