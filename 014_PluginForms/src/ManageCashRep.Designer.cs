namespace PluginForms
{
    partial class ManageCashRep
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pcDialogButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.tb_value = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDialogButtons)).BeginInit();
            this.pcDialogButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pcDialogButtons
            // 
            this.pcDialogButtons.Controls.Add(this.btnClose);
            this.pcDialogButtons.Controls.Add(this.btnSave);
            this.pcDialogButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pcDialogButtons.Location = new System.Drawing.Point(0, 86);
            this.pcDialogButtons.Name = "pcDialogButtons";
            this.pcDialogButtons.Size = new System.Drawing.Size(379, 47);
            this.pcDialogButtons.TabIndex = 7;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(294, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Хаах";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(173, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(115, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Сараар авах";
            // 
            // tb_value
            // 
            this.tb_value.Location = new System.Drawing.Point(27, 26);
            this.tb_value.Name = "tb_value";
            this.tb_value.Size = new System.Drawing.Size(339, 20);
            this.tb_value.TabIndex = 0;
            // 
            // ManageCashRep
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(379, 133);
            this.Controls.Add(this.tb_value);
            this.Controls.Add(this.pcDialogButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageCashRep";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Касс тайлангийн дугаар оруулах цонх";
            ((System.ComponentModel.ISupportInitialize)(this.pcDialogButtons)).EndInit();
            this.pcDialogButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb_value.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.PanelControl pcDialogButtons;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        public DevExpress.XtraEditors.TextEdit tb_value;
    }
}
