/*
 * Shows one buyer's orders with one seller in a read-only grid where several rows can be picked,
 * and hands the choice back through public fields. The caller sets regno_buyer and
 * partner_id_seller before showing the dialog. Shown runs a parameterized query through the
 * plugin's web API into ds and binds the grid to the resulting table. OK collects the ids and
 * prices of the selected rows and closes with DialogResult.OK; the cancel button closes through
 * its own DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace tL77
{
    /// <summary>
    /// Lists the buyer's orders (tL70) to the seller and returns the selected ones: their ids in order_ids
    /// and the sum of their deliver_purchase_total_price in total_price.
    /// </summary>
    public class FChooseOrders : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Query filters. If the caller sets nothing, the defaults (an empty number and -1) are
        /// sent as they are.
        /// </summary>
        public string regno_buyer = string.Empty;
        public int partner_id_seller = -1;
        public List<int> order_ids = new List<int>();
        public decimal total_price = 0;

        private DataSet ds = new DataSet();
        string table_name_for_T70 = "table_for_T70";

        private DevExpress.XtraGrid.GridControl dgOrders;
        private DevExpress.XtraGrid.Views.Grid.GridView viewOrders;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderDate;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalPrice;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private DevExpress.XtraEditors.SimpleButton btCancel;

        public FChooseOrders()
        {
            InitializeComponent();
        }

        private void FChooseOrders_Shown(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin b2s = new PluginInterface.FormPlugin();
            b2s.webapi_add_sql_param( "@regno_buyer" , PluginInterface.FormPlugin.True_false.True_alias_underbar , 50 , regno_buyer );
            b2s.webapi_add_sql_param( "@partner_id_seller" , PluginInterface.FormPlugin.True_false.Int32_underbar , 0 , partner_id_seller );
            // Both values go in as SQL parameters, not as part of the query text. The rows come
            // back ordered by id and are stored in ds under table_name_for_T70.
            PluginInterface.FormPlugin.Common_Output @out1 = b2s.webapi_dbres_fill_full ( ds , "SELECT id, order_date, deliver_purchase_total_price FROM tL70 WHERE regno_buyer = @regno_buyer AND fk_partner = @partner_id_seller ORDER BY id" , false , PluginInterface.FormPlugin.True_false.True_underbar_alias , table_name_for_T70 , "tL70" );
            b2s.Dispose();
            // On failure the grid stays unbound, so pressing OK returns an empty list and a total
            // of 0.
            if( ! @out1.is_succeeded ) {
                PluginInterface.FormPlugin.SetOrShowErrMsg( @out1.msg );
                return;
            }
            dgOrders.DataSource = ds.Tables[table_name_for_T70];
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // Reset first, so the outputs hold only the current selection. With no row selected
            // the dialog still closes with OK.
            order_ids.Clear();
            total_price = 0;
            foreach( int handle in viewOrders.GetSelectedRows() ) {
                DataRow datarow = viewOrders.GetDataRow(handle);
                order_ids.Add(Convert.ToInt32(datarow["id"]));
                total_price += Convert.ToDecimal(datarow["deliver_purchase_total_price"]);
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.dgOrders = new DevExpress.XtraGrid.GridControl();
            this.viewOrders = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgOrders
            // 
            this.dgOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgOrders.MainView = this.viewOrders;
            this.dgOrders.Name = "dgOrders";
            this.dgOrders.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewOrders});
            // 
            // viewOrders
            // 
            this.viewOrders.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colOrderDate,
            this.colTotalPrice});
            this.viewOrders.GridControl = this.dgOrders;
            this.viewOrders.Name = "viewOrders";
            this.viewOrders.OptionsBehavior.Editable = false;
            this.viewOrders.OptionsSelection.MultiSelect = true;
            this.viewOrders.OptionsView.ShowGroupPanel = false;
            // 
            // colId
            // 
            this.colId.Caption = "주문번호";
            this.colId.FieldName = "id";
            this.colId.Name = "colId";
            this.colId.Visible = true;
            this.colId.VisibleIndex = 0;
            // 
            // colOrderDate
            // 
            this.colOrderDate.Caption = "주문일";
            this.colOrderDate.FieldName = "order_date";
            this.colOrderDate.Name = "colOrderDate";
            this.colOrderDate.Visible = true;
            this.colOrderDate.VisibleIndex = 1;
            // 
            // colTotalPrice
            // 
            this.colTotalPrice.Caption = "주문금액";
            this.colTotalPrice.DisplayFormat.FormatString = "n0";
            this.colTotalPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalPrice.FieldName = "deliver_purchase_total_price";
            this.colTotalPrice.Name = "colTotalPrice";
            this.colTotalPrice.Visible = true;
            this.colTotalPrice.VisibleIndex = 2;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btOk);
            this.panelControl1.Controls.Add(this.btCancel);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(452, 41);
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(253, 10);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(106, 23);
            this.btOk.Text = "선      택";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(365, 10);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.Text = "닫      기";
            // 
            // FChooseOrders
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(452, 300);
            this.Controls.Add(this.dgOrders);
            this.Controls.Add(this.panelControl1);
            this.Name = "FChooseOrders";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "대부 대상 주문 선택";
            this.Shown += new System.EventHandler(this.FChooseOrders_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
