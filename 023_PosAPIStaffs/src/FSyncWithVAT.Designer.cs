namespace PosAPI_Staffs
{
    partial class FSyncWithVAT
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
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.controlCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(54, 89);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.marqueeProgressBarControl1.Properties.EndColor = System.Drawing.Color.FromArgb(244, 116, 87);
            this.marqueeProgressBarControl1.Properties.LookAndFeel.SkinName = "Skin";
            this.marqueeProgressBarControl1.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.marqueeProgressBarControl1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.marqueeProgressBarControl1.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.Cycle;
            this.marqueeProgressBarControl1.Properties.ReadOnly = true;
            this.marqueeProgressBarControl1.Properties.StartColor = System.Drawing.Color.FromArgb(244, 116, 87);
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(228, 21);
            this.marqueeProgressBarControl1.TabIndex = 5;
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblStatus.Location = new System.Drawing.Point(36, 41);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(265, 13);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "Processing...";
            // 
            // bw
            // 
            this.bw.WorkerSupportsCancellation = true;
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // controlCancel
            // 
            this.controlCancel.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.controlCancel.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 192, 192);
            this.controlCancel.Appearance.BorderColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.controlCancel.Appearance.Options.UseBackColor = true;
            this.controlCancel.Appearance.Options.UseBorderColor = true;
            this.controlCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.controlCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.controlCancel.Location = new System.Drawing.Point(308, 1);
            this.controlCancel.Name = "controlCancel";
            this.controlCancel.Size = new System.Drawing.Size(25, 23);
            this.controlCancel.TabIndex = 10;
            this.controlCancel.Text = "X";
            this.controlCancel.Click += new System.EventHandler(this.controlCancel_Click);
            // 
            // FSyncWithVAT
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 149);
            this.Controls.Add(this.controlCancel);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FSyncWithVAT";
            this.ShowIcon = false;
            this.Text = "FSyncWithVAT";
            this.Load += new System.EventHandler(this.FSyncWithVAT_Load);
            this.Shown += new System.EventHandler(this.FSyncWithVAT_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private System.ComponentModel.BackgroundWorker bw;
        private DevExpress.XtraEditors.SimpleButton controlCancel;
    }
}
