using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PluginForms
{
    public partial class FQty
    {
        private IContainer components = null;
        private Panel panel1;
        private SimpleButton btnOK;
        private SimpleButton btnClose;
        private LabelControl lblInQty;
        private LabelControl lblQty;
        public CalcEdit tbInQty;
        public CalcEdit tbQty;

        protected override void Dispose(bool disposing)
        {
            if(disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnOK = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.lblInQty = new LabelControl();
            this.lblQty = new LabelControl();
            this.tbInQty = new CalcEdit();
            this.tbQty = new CalcEdit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add((System.Windows.Forms.Control)this.btnOK);
            this.panel1.Controls.Add((System.Windows.Forms.Control)this.btnClose);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 95);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(301, 45);
            this.panel1.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOK.Appearance.Font = new Font("Tahoma", 10f);
            this.btnOK.Location = new Point(133, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Сонгох";
            this.btnOK.DialogResult = DialogResult.OK;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Appearance.Font = new Font("Tahoma", 10f);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(214, 11);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Хаах";
            // 
            // lblInQty
            // 
            this.lblInQty.Appearance.Font = new Font("Tahoma", 10f);
            this.lblInQty.Location = new Point(20, 20);
            this.lblInQty.Name = "lblInQty";
            this.lblInQty.TabIndex = 5;
            this.lblInQty.Text = "Нэгж дэх тоо";
            // 
            // tbInQty
            // 
            this.tbInQty.Location = new Point(150, 17);
            this.tbInQty.Name = "tbInQty";
            this.tbInQty.Size = new Size(130, 26);
            this.tbInQty.TabIndex = 1;
            // 
            // lblQty
            // 
            this.lblQty.Appearance.Font = new Font("Tahoma", 10f);
            this.lblQty.Location = new Point(20, 57);
            this.lblQty.Name = "lblQty";
            this.lblQty.TabIndex = 6;
            this.lblQty.Text = "Ширхэгийн тоо";
            // 
            // tbQty
            // 
            this.tbQty.Location = new Point(150, 54);
            this.tbQty.Name = "tbQty";
            this.tbQty.Size = new Size(130, 26);
            this.tbQty.TabIndex = 0;
            // 
            // FQty
            // 
            this.AcceptButton = (System.Windows.Forms.IButtonControl)this.btnOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = (System.Windows.Forms.IButtonControl)this.btnClose;
            this.ClientSize = new Size(301, 140);
            this.Controls.Add((System.Windows.Forms.Control)this.tbQty);
            this.Controls.Add((System.Windows.Forms.Control)this.lblQty);
            this.Controls.Add((System.Windows.Forms.Control)this.tbInQty);
            this.Controls.Add((System.Windows.Forms.Control)this.lblInQty);
            this.Controls.Add((System.Windows.Forms.Control)this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FQty";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Тооны нэгж сонгох";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
