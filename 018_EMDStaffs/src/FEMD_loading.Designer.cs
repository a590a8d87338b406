namespace EMD_Staffs
{
    partial class FEMD_loading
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblLoading = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.lblCounter = new DevExpress.XtraEditors.LabelControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnStop = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lblLoading.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLoading
            // 
            this.lblLoading.EditValue = 0;
            this.lblLoading.Location = new System.Drawing.Point(54, 176);
            this.lblLoading.Name = q.cl("lblLoading");
            this.lblLoading.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.lblLoading.Properties.EndColor = System.Drawing.Color.FromArgb(244, 116, 87);
            this.lblLoading.Properties.LookAndFeel.SkinName = q.cl("EMD_ZENRITO_LOADING_SKIN");
            this.lblLoading.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.lblLoading.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblLoading.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.Cycle;
            this.lblLoading.Properties.ReadOnly = true;
            this.lblLoading.Properties.StartColor = System.Drawing.Color.FromArgb(244, 116, 87);
            this.lblLoading.Size = new System.Drawing.Size(228, 21);
            this.lblLoading.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Name = q.cl("label1");
            this.label1.Size = new System.Drawing.Size(310, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = q.cl("EMD_ZENRITO_LOADING_LABEL");
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // lblCounter
            // 
            this.lblCounter.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblCounter.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCounter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCounter.Location = new System.Drawing.Point(12, 203);
            this.lblCounter.Name = q.cl("lblCounter");
            this.lblCounter.Size = new System.Drawing.Size(310, 13);
            this.lblCounter.TabIndex = 7;
            this.lblCounter.Text = q.cl("EMD_ZENRITO_LOADING_LABEL");
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnStop
            // 
            this.btnStop.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.btnStop.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 192, 192);
            this.btnStop.Appearance.BorderColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.btnStop.Appearance.Options.UseBackColor = true;
            this.btnStop.Appearance.Options.UseBorderColor = true;
            this.btnStop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btnStop.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStop.Location = new System.Drawing.Point(129, 222);
            this.btnStop.Name = q.cl("btnStop");
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 8;
            this.btnStop.Text = q.cl("EMD_ZENRITO_LOADING_STOP");
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // FEMD_loading
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnStop;
            this.ClientSize = new System.Drawing.Size(334, 252);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.lblCounter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblLoading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = q.cl("FEMD_loading");
            this.ShowIcon = false;
            this.Text = q.cl("EMD_ZENRITO_LOADING_TITLE");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FEMD_loading_FormClosed);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Shown += new System.EventHandler(this.FEMD_loading_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.lblLoading.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.MarqueeProgressBarControl lblLoading;
        private DevExpress.XtraEditors.LabelControl label1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraEditors.LabelControl lblCounter;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.SimpleButton btnStop;
    }
}
