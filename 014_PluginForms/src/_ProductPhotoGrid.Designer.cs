using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PluginForms
{
    partial class _ProductPhotoGrid : System.Windows.Forms.UserControl
    {
        private IContainer components;

        private PanelControl panelControl2;
        private LookUpEdit lookUpClass;
        public DevExpress.XtraEditors.TextEdit tbName;
        private DevExpress.XtraEditors.TextEdit tbCateg;
        public DevExpress.XtraEditors.TextEdit tbBarcode;
        private DevExpress.XtraEditors.SimpleButton btn_Fill;
        private System.Windows.Forms.Panel pnlMain;
        private PanelControl panelControl1;
        private System.Windows.Forms.Button btnBackPage;
        private System.Windows.Forms.Button btnNextPage;
        private DevExpress.XtraEditors.LabelControl lbInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ProductPhotoGrid));
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lookUpClass = new DevExpress.XtraEditors.LookUpEdit();
            this.tbName = new DevExpress.XtraEditors.TextEdit();
            this.tbCateg = new DevExpress.XtraEditors.TextEdit();
            this.tbBarcode = new DevExpress.XtraEditors.TextEdit();
            this.btn_Fill = new DevExpress.XtraEditors.SimpleButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnBackPage = new System.Windows.Forms.Button();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.lbInfo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCateg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.lookUpClass);
            this.panelControl2.Controls.Add(this.tbName);
            this.panelControl2.Controls.Add(this.tbCateg);
            this.panelControl2.Controls.Add(this.tbBarcode);
            this.panelControl2.Controls.Add(this.btn_Fill);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(440, 59);
            this.panelControl2.TabIndex = 16;
            // 
            // lookUpClass
            // 
            this.lookUpClass.Location = new System.Drawing.Point(160, 10);
            this.lookUpClass.Name = "lookUpClass";
            this.lookUpClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpClass.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "Дэлгүүр")});
            this.lookUpClass.Properties.DisplayMember = "name";
            this.lookUpClass.Properties.NullText = "";
            this.lookUpClass.Properties.ValueMember = "parent_id";
            this.lookUpClass.Size = new System.Drawing.Size(145, 20);
            this.lookUpClass.TabIndex = 7;
            this.lookUpClass.EditValueChanged += new System.EventHandler(this.lookUpClass_EditValueChanged);
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(12, 32);
            this.tbName.Name = "tbName";
            this.tbName.Properties.NullValuePrompt = "Нэрээр хайх";
            this.tbName.Properties.NullValuePromptShowForEmptyValue = true;
            this.tbName.Size = new System.Drawing.Size(146, 20);
            this.tbName.TabIndex = 5;
            this.tbName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbName_KeyDown);
            // 
            // tbCateg
            // 
            this.tbCateg.Location = new System.Drawing.Point(160, 32);
            this.tbCateg.Name = "tbCateg";
            this.tbCateg.Properties.NullValuePrompt = "Ангиллаар хайх";
            this.tbCateg.Properties.NullValuePromptShowForEmptyValue = true;
            this.tbCateg.Size = new System.Drawing.Size(145, 20);
            this.tbCateg.TabIndex = 3;
            this.tbCateg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCateg_KeyDown);
            // 
            // tbBarcode
            // 
            this.tbBarcode.Location = new System.Drawing.Point(12, 10);
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Properties.NullValuePrompt = "Баркодоор хайх";
            this.tbBarcode.Properties.NullValuePromptShowForEmptyValue = true;
            this.tbBarcode.Size = new System.Drawing.Size(146, 20);
            this.tbBarcode.TabIndex = 1;
            this.tbBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_barcode_KeyDown);
            this.tbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_barcode_KeyPress);
            // 
            // btn_Fill
            // 
            this.btn_Fill.Appearance.BackColor = System.Drawing.Color.White;
            this.btn_Fill.Appearance.Options.UseBackColor = true;
            this.btn_Fill.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btn_Fill.Image = ((System.Drawing.Image)(resources.GetObject("btn_Fill.Image")));
            this.btn_Fill.Location = new System.Drawing.Point(311, 8);
            this.btn_Fill.Name = "btn_Fill";
            this.btn_Fill.Size = new System.Drawing.Size(75, 44);
            this.btn_Fill.TabIndex = 0;
            this.btn_Fill.Text = "Хайх";
            this.btn_Fill.Click += new System.EventHandler(this.btn_Fill_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 59);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(440, 419);
            this.pnlMain.TabIndex = 17;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btnBackPage);
            this.panelControl1.Controls.Add(this.btnNextPage);
            this.panelControl1.Controls.Add(this.lbInfo);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 478);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(440, 45);
            this.panelControl1.TabIndex = 15;
            // 
            // btnBackPage
            // 
            this.btnBackPage.BackColor = System.Drawing.Color.White;
            this.btnBackPage.Location = new System.Drawing.Point(45, 10);
            this.btnBackPage.Name = "btnBackPage";
            this.btnBackPage.Size = new System.Drawing.Size(27, 23);
            this.btnBackPage.TabIndex = 18;
            this.btnBackPage.Text = "▶";
            this.btnBackPage.UseVisualStyleBackColor = false;
            this.btnBackPage.Click += new System.EventHandler(this.btn_NextPage_Click);
            // 
            // btnNextPage
            // 
            this.btnNextPage.BackColor = System.Drawing.Color.White;
            this.btnNextPage.Location = new System.Drawing.Point(12, 10);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(27, 23);
            this.btnNextPage.TabIndex = 17;
            this.btnNextPage.Text = "◀";
            this.btnNextPage.UseVisualStyleBackColor = false;
            this.btnNextPage.Click += new System.EventHandler(this.btn_BackPage_Click);
            // 
            // lbInfo
            // 
            this.lbInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbInfo.Location = new System.Drawing.Point(78, 15);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(98, 13);
            this.lbInfo.TabIndex = 4;
            this.lbInfo.Text = "labelControl1";
            // 
            // _ProductPhotoGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl2);
            this.Name = "_ProductPhotoGrid";
            this.Size = new System.Drawing.Size(440, 523);
            this.Load += new System.EventHandler(this._ProductPhotoGrid_Load);
            this.Resize += new System.EventHandler(this._ProductPhotoGrid_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCateg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
