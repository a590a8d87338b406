/*
 * A single stored procedure does the copy, and this form only gathers its parameters. The caller
 * fills drarevex_id, systemdate and warehouse_id. btnOK checks that a source warehouse was chosen
 * and runs the procedure on the shared connection Conn with the current UserID. The form closes
 * with OK only when the procedure returns without a SqlException.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace Minovio_Drarevex
{
    /// <summary>
    /// Copies the locked rows of another warehouse (chosen in bteFromWH, whose list the caller sets) into
    /// warehouse_id of the same sheet: drarevex_id, or the unsaved rows of this systemdate and user when it is -1.
    /// Closes with OK once the rows are copied.
    /// </summary>
    public class FCopyFrom : PluginInterface.FormPlugin
    {
        public int drarevex_id = -1;
        public DateTime systemdate;
        public int warehouse_id = -1;
        public PluginInterface._btnEdit bteFromWH;
        private DevExpress.XtraEditors.LabelControl lblFromWH;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public FCopyFrom()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // -1 means no source warehouse has been chosen in the lookup.
            if (bteFromWH._choosed_id == -1)
            {
                SetOrShowErrMsg("Gudang asal kosong.");
                return;
            }
            SqlCommand cm = new SqlCommand("EXEC sp_CopyInventory_LockedFromWarehouse @i_inventory_id,@v_systemdate,@iFromWarehouse_ID,@iWarehouse_ID,@i_user_id", Conn);
            cm.Parameters.Add("@i_inventory_id", SqlDbType.Int).Value = drarevex_id;
            cm.Parameters.Add("@v_systemdate", SqlDbType.DateTime).Value = systemdate;
            cm.Parameters.Add("@iFromWarehouse_ID", SqlDbType.Int).Value = bteFromWH._choosed_id;
            cm.Parameters.Add("@iWarehouse_ID", SqlDbType.Int).Value = warehouse_id;
            cm.Parameters.Add("@i_user_id", SqlDbType.Int).Value = UserID;
            try
            {
                cm.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                SetOrShowErrMsg("Gagal menyalin. " + ex.Message);
                return;
            }
            finally
            {
                cm.Dispose();
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblFromWH = new DevExpress.XtraEditors.LabelControl();
            this.bteFromWH = new PluginInterface._btnEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblFromWH
            // 
            this.lblFromWH.Location = new System.Drawing.Point(12, 15);
            this.lblFromWH.Name = "lblFromWH";
            this.lblFromWH.Size = new System.Drawing.Size(84, 13);
            this.lblFromWH.Text = "Dari Gudang";
            // 
            // bteFromWH
            // 
            this.bteFromWH.Location = new System.Drawing.Point(102, 12);
            this.bteFromWH.Name = "bteFromWH";
            this.bteFromWH.Size = new System.Drawing.Size(220, 20);
            this.bteFromWH.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(150, 48);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(83, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&Salin";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(239, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Batal";
            // 
            // FCopyFrom
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 83);
            this.Controls.Add(this.lblFromWH);
            this.Controls.Add(this.bteFromWH);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FCopyFrom";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Salin Dari Gudang Lain";
            this.ResumeLayout(false);
        }
    }
}
