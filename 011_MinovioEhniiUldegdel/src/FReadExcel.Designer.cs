namespace Minovio_EhniiUldegdel
{
    partial class FReadExcel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnRead = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbSheetName = new DevExpress.XtraEditors.TextEdit();
            this.btnSheav = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tbSheetFile = new DevExpress.XtraEditors.TextEdit();
            this.panCancel = new System.Windows.Forms.Panel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.btnExam = new DevExpress.XtraEditors.SimpleButton();
            this.bkWorker = new System.ComponentModel.BackgroundWorker();
            this.lblRows = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSheetName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSheetFile.Properties)).BeginInit();
            this.panCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(309, 398);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(270, 10);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 27;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(12, 392);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(186, 23);
            this.btnOK.TabIndex = 26;
            this.btnOK.Text = "Хадгалах";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(412, 33);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(118, 23);
            this.btnRead.TabIndex = 25;
            this.btnRead.Text = "Файл унших";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.Location = new System.Drawing.Point(12, 92);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(567, 294);
            this.gridControl1.TabIndex = 24;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(38, 37);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(104, 13);
            this.labelControl1.TabIndex = 23;
            this.labelControl1.Text = "Excel-н SheetName:";
            // 
            // tbSheetName
            // 
            this.tbSheetName.EditValue = "noyat2";
            this.tbSheetName.Location = new System.Drawing.Point(148, 34);
            this.tbSheetName.Name = "tbSheetName";
            this.tbSheetName.Size = new System.Drawing.Size(258, 20);
            this.tbSheetName.TabIndex = 22;
            // 
            // btnSheav
            // 
            this.btnSheav.Location = new System.Drawing.Point(412, 6);
            this.btnSheav.Name = "btnSheav";
            this.btnSheav.Size = new System.Drawing.Size(118, 23);
            this.btnSheav.TabIndex = 21;
            this.btnSheav.Text = "Файл сонгох";
            this.btnSheav.Click += new System.EventHandler(this.btnSheav_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(81, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(61, 13);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = "Excel-н зам:";
            // 
            // tbSheetFile
            // 
            this.tbSheetFile.Location = new System.Drawing.Point(148, 8);
            this.tbSheetFile.Name = "tbSheetFile";
            this.tbSheetFile.Properties.ReadOnly = true;
            this.tbSheetFile.Size = new System.Drawing.Size(258, 20);
            this.tbSheetFile.TabIndex = 19;
            // 
            // panCancel
            // 
            this.panCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panCancel.Controls.Add(this.btnCancel);
            this.panCancel.Controls.Add(this.btnPrint);
            this.panCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panCancel.Location = new System.Drawing.Point(0, 421);
            this.panCancel.Name = "panCancel";
            this.panCancel.Size = new System.Drawing.Size(591, 35);
            this.panCancel.TabIndex = 18;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(503, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Цуцлах";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(422, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 28;
            this.btnPrint.Text = "Хэвлэх";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // label1
            // 
            this.label1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.label1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label1.Location = new System.Drawing.Point(12, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(394, 26);
            this.label1.TabIndex = 29;
            this.label1.Text = "Excel-ний формат: [МХ код, Санхүү код, Тайлбар, 2012-01-01, 2012-02-02...(дундаж у" +
    "лдэгдэл), 2012-02-02...(эцсийн үлдэгдэл), Эхний үлдэгдлийн огноо, Огноо, Хуулга" +
    "ны дугаар]";
            // 
            // btnExam
            // 
            this.btnExam.Location = new System.Drawing.Point(412, 62);
            this.btnExam.Name = "btnExam";
            this.btnExam.Size = new System.Drawing.Size(118, 23);
            this.btnExam.TabIndex = 30;
            this.btnExam.Text = "Жишээ татах";
            this.btnExam.Click += new System.EventHandler(this.btnExam_Click);
            // 
            // bkWorker
            // 
            this.bkWorker.WorkerSupportsCancellation = true;
            this.bkWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkWorker_DoWork);
            this.bkWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkWorker_RunWorkerCompleted);
            // 
            // lblRows
            // 
            this.lblRows.Location = new System.Drawing.Point(206, 396);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(36, 13);
            this.lblRows.TabIndex = 31;
            this.lblRows.Text = "болсон";
            // 
            // FReadExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(591, 456);
            this.Controls.Add(this.lblRows);
            this.Controls.Add(this.btnExam);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.tbSheetName);
            this.Controls.Add(this.btnSheav);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tbSheetFile);
            this.Controls.Add(this.panCancel);
            this.Name = "FReadExcel";
            this.Text = "Эхний үлдэгдэл Excel-ээс өгөгдөл унших";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FReadExcel_FormClosed);
            this.Load += new System.EventHandler(this.FReadExcel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSheetName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSheetFile.Properties)).EndInit();
            this.panCancel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnRead;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.TextEdit tbSheetName;
        private DevExpress.XtraEditors.SimpleButton btnSheav;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit tbSheetFile;
        private System.Windows.Forms.Panel panCancel;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.SimpleButton btnExam;
        private System.ComponentModel.BackgroundWorker bkWorker;
        private DevExpress.XtraEditors.LabelControl lblRows;
    }
}
