using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PluginForms
{
    public partial class FEditQty
    {
        private IContainer components = null;
        private Panel panel1;
        private LabelControl cashSpentLabelControl;
        private SimpleButton simpleButton13;
        private SimpleButton simpleButton12;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton19;
        private SimpleButton simpleButton18;
        private SimpleButton simpleButton17;
        private SimpleButton simpleButton16;
        private SimpleButton simpleButton15;
        private SimpleButton simpleButton14;
        private SimpleButton simpleButton10;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton7;
        private SimpleButton simpleButton9;
        private SimpleButton simpleButton8;
        public TextEdit tbQty;

        protected override void Dispose(bool disposing)
        {
            if(disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.simpleButton13 = new SimpleButton();
            this.simpleButton12 = new SimpleButton();
            this.cashSpentLabelControl = new LabelControl();
            this.simpleButton5 = new SimpleButton();
            this.simpleButton19 = new SimpleButton();
            this.simpleButton18 = new SimpleButton();
            this.simpleButton17 = new SimpleButton();
            this.simpleButton16 = new SimpleButton();
            this.simpleButton15 = new SimpleButton();
            this.simpleButton14 = new SimpleButton();
            this.simpleButton10 = new SimpleButton();
            this.simpleButton6 = new SimpleButton();
            this.simpleButton7 = new SimpleButton();
            this.simpleButton9 = new SimpleButton();
            this.simpleButton8 = new SimpleButton();
            this.tbQty = new TextEdit();
            this.panel1.SuspendLayout();
            this.tbQty.Properties.BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add((System.Windows.Forms.Control)this.simpleButton13);
            this.panel1.Controls.Add((System.Windows.Forms.Control)this.simpleButton12);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 309);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(301, 45);
            this.panel1.TabIndex = 14;
            // 
            // simpleButton13
            // 
            this.simpleButton13.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.simpleButton13.Appearance.Font = new Font("Tahoma", 10f);
            this.simpleButton13.Appearance.Options.UseFont = true;
            this.simpleButton13.Location = new Point(133, 11);
            this.simpleButton13.Name = "simpleButton13";
            this.simpleButton13.Size = new Size(75, 23);
            this.simpleButton13.TabIndex = 0;
            this.simpleButton13.Text = "Сонгох";
            this.simpleButton13.Click += new System.EventHandler(this.simpleButton20_Click);
            // 
            // simpleButton12
            // 
            this.simpleButton12.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.simpleButton12.Appearance.Font = new Font("Tahoma", 10f);
            this.simpleButton12.Appearance.Options.UseFont = true;
            this.simpleButton12.DialogResult = DialogResult.Cancel;
            this.simpleButton12.Location = new Point(214, 11);
            this.simpleButton12.Name = "simpleButton12";
            this.simpleButton12.Size = new Size(75, 23);
            this.simpleButton12.TabIndex = 1;
            this.simpleButton12.Text = "Хаах";
            // 
            // cashSpentLabelControl
            // 
            this.cashSpentLabelControl.Appearance.Font = new Font("Tahoma", 10f);
            this.cashSpentLabelControl.Location = new Point(43, 37);
            this.cashSpentLabelControl.Name = "cashSpentLabelControl";
            this.cashSpentLabelControl.Size = new Size(73, 16);
            this.cashSpentLabelControl.TabIndex = 2;
            this.cashSpentLabelControl.Text = "Тоо хэмжээ";
            // 
            // simpleButton5
            // 
            this.simpleButton5.Appearance.BackColor = Color.Aquamarine;
            this.simpleButton5.Appearance.BorderColor = Color.Aquamarine;
            this.simpleButton5.Appearance.Font = new Font("Tahoma", 12f);
            this.simpleButton5.Appearance.ForeColor = Color.Black;
            this.simpleButton5.Appearance.Options.UseBackColor = true;
            this.simpleButton5.Appearance.Options.UseBorderColor = true;
            this.simpleButton5.Appearance.Options.UseFont = true;
            this.simpleButton5.Appearance.Options.UseForeColor = true;
            this.simpleButton5.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.simpleButton5.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton5.Location = new Point(241, 30);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new Size(15, 27);
            this.simpleButton5.TabIndex = 1;
            this.simpleButton5.Text = "...";
            this.simpleButton5.ToolTip = "Тооны нэгж сонгох";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // simpleButton18
            // 
            this.simpleButton18.Appearance.BackColor = Color.White;
            this.simpleButton18.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.simpleButton18.Appearance.Options.UseBackColor = true;
            this.simpleButton18.Appearance.Options.UseFont = true;
            this.simpleButton18.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton18.Location = new Point(43, 85);
            this.simpleButton18.Name = "simpleButton18";
            this.simpleButton18.Size = new Size(67, 47);
            this.simpleButton18.TabIndex = 3;
            this.simpleButton18.Text = "1";
            this.simpleButton18.Click += new System.EventHandler(this.PadNumbers_Click);
            // 
            // simpleButton17
            // 
            this.simpleButton17.Appearance.BackColor = Color.White;
            this.simpleButton17.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.simpleButton17.Appearance.Options.UseBackColor = true;
            this.simpleButton17.Appearance.Options.UseFont = true;
            this.simpleButton17.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton17.Location = new Point(116, 85);
            this.simpleButton17.Name = "simpleButton17";
            this.simpleButton17.Size = new Size(67, 47);
            this.simpleButton17.TabIndex = 4;
            this.simpleButton17.Text = "2";
            this.simpleButton17.Click += new System.EventHandler(this.PadNumbers_Click);
            // 
            // simpleButton16
            // 
            this.simpleButton16.Appearance.BackColor = Color.White;
            this.simpleButton16.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.simpleButton16.Appearance.Options.UseBackColor = true;
            this.simpleButton16.Appearance.Options.UseFont = true;
            this.simpleButton16.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton16.Location = new Point(189, 85);
            this.simpleButton16.Name = "simpleButton16";
            this.simpleButton16.Size = new Size(67, 47);
            this.simpleButton16.TabIndex = 5;
            this.simpleButton16.Text = "3";
            this.simpleButton16.Click += new System.EventHandler(this.PadNumbers_Click);
            // 
            // simpleButton15
            // 
            this.simpleButton15.Appearance.BackColor = Color.White;
            this.simpleButton15.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.simpleButton15.Appearance.Options.UseBackColor = true;
            this.simpleButton15.Appearance.Options.UseFont = true;
            this.simpleButton15.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton15.Location = new Point(43, 138);
            this.simpleButton15.Name = "simpleButton15";
            this.simpleButton15.Size = new Size(67, 47);
            this.simpleButton15.TabIndex = 6;
            this.simpleButton15.Text = "4";
            this.simpleButton15.Click += new System.EventHandler(this.PadNumbers_Click);
            // 
            // simpleButton14
            // 
            this.simpleButton14.Appearance.BackColor = Color.White;
            this.simpleButton14.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.simpleButton14.Appearance.Options.UseBackColor = true;
            this.simpleButton14.Appearance.Options.UseFont = true;
            this.simpleButton14.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton14.Location = new Point(116, 138);
            this.simpleButton14.Name = "simpleButton14";
            this.simpleButton14.Size = new Size(67, 47);
            this.simpleButton14.TabIndex = 7;
            this.simpleButton14.Text = "5";
            this.simpleButton14.Click += new System.EventHandler(this.PadNumbers_Click);
            // 
            // simpleButton10
            // 
            this.simpleButton10.Appearance.BackColor = Color.White;
            this.simpleButton10.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.simpleButton10.Appearance.Options.UseBackColor = true;
            this.simpleButton10.Appearance.Options.UseFont = true;
            this.simpleButton10.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton10.Location = new Point(189, 138);
            this.simpleButton10.Name = "simpleButton10";
            this.simpleButton10.Size = new Size(67, 47);
            this.simpleButton10.TabIndex = 8;
            this.simpleButton10.Text = "6";
            this.simpleButton10.Click += new System.EventHandler(this.PadNumbers_Click);
            // 
            // simpleButton6
            // 
            this.simpleButton6.Appearance.BackColor = Color.White;
            this.simpleButton6.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.simpleButton6.Appearance.Options.UseBackColor = true;
            this.simpleButton6.Appearance.Options.UseFont = true;
            this.simpleButton6.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton6.Location = new Point(43, 191);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new Size(67, 47);
            this.simpleButton6.TabIndex = 9;
            this.simpleButton6.Text = "7";
            this.simpleButton6.Click += new System.EventHandler(this.PadNumbers_Click);
            // 
            // simpleButton7
            // 
            this.simpleButton7.Appearance.BackColor = Color.White;
            this.simpleButton7.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.simpleButton7.Appearance.Options.UseBackColor = true;
            this.simpleButton7.Appearance.Options.UseFont = true;
            this.simpleButton7.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton7.Location = new Point(116, 191);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new Size(67, 47);
            this.simpleButton7.TabIndex = 10;
            this.simpleButton7.Text = "8";
            this.simpleButton7.Click += new System.EventHandler(this.PadNumbers_Click);
            // 
            // simpleButton9
            // 
            this.simpleButton9.Appearance.BackColor = Color.White;
            this.simpleButton9.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.simpleButton9.Appearance.Options.UseBackColor = true;
            this.simpleButton9.Appearance.Options.UseFont = true;
            this.simpleButton9.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton9.Location = new Point(189, 191);
            this.simpleButton9.Name = "simpleButton9";
            this.simpleButton9.Size = new Size(67, 47);
            this.simpleButton9.TabIndex = 11;
            this.simpleButton9.Text = "9";
            this.simpleButton9.Click += new System.EventHandler(this.PadNumbers_Click);
            // 
            // simpleButton8
            // 
            this.simpleButton8.Appearance.BackColor = Color.White;
            this.simpleButton8.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.simpleButton8.Appearance.Options.UseBackColor = true;
            this.simpleButton8.Appearance.Options.UseFont = true;
            this.simpleButton8.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton8.Location = new Point(116, 244);
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.Size = new Size(67, 47);
            this.simpleButton8.TabIndex = 13;
            this.simpleButton8.Text = ".";
            this.simpleButton8.Click += new System.EventHandler(this.PadNumbers_Click);
            // 
            // tbQty
            // 
            this.tbQty.Location = new Point(122, 31);
            this.tbQty.Name = "tbQty";
            this.tbQty.Properties.Appearance.Font = new Font("Tahoma", 12f);
            this.tbQty.Properties.Appearance.Options.UseFont = true;
            this.tbQty.Properties.Appearance.Options.UseTextOptions = true;
            this.tbQty.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.tbQty.Properties.Mask.EditMask = "n4";
            this.tbQty.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.tbQty.Size = new Size(113, 26);
            this.tbQty.TabIndex = 0;
            // 
            // simpleButton19
            // 
            this.simpleButton19.Appearance.BackColor = Color.White;
            this.simpleButton19.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.simpleButton19.Appearance.Options.UseBackColor = true;
            this.simpleButton19.Appearance.Options.UseFont = true;
            this.simpleButton19.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton19.Location = new Point(43, 244);
            this.simpleButton19.Name = "simpleButton19";
            this.simpleButton19.Size = new Size(67, 47);
            this.simpleButton19.TabIndex = 12;
            this.simpleButton19.Text = "0";
            this.simpleButton19.Click += new System.EventHandler(this.PadNumbers_Click);
           
            // 
            // frmCard
            // 
            this.AcceptButton = (System.Windows.Forms.IButtonControl)this.simpleButton13;
            this.Appearance.BackColor = Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = (System.Windows.Forms.IButtonControl)this.simpleButton12;
            this.ClientSize = new Size(301, 354);
            this.Controls.Add((System.Windows.Forms.Control)this.tbQty);
            this.Controls.Add((System.Windows.Forms.Control)this.simpleButton19);
            this.Controls.Add((System.Windows.Forms.Control)this.simpleButton8);
            this.Controls.Add((System.Windows.Forms.Control)this.simpleButton9);
            this.Controls.Add((System.Windows.Forms.Control)this.simpleButton7);
            this.Controls.Add((System.Windows.Forms.Control)this.simpleButton6);
            this.Controls.Add((System.Windows.Forms.Control)this.simpleButton10);
            this.Controls.Add((System.Windows.Forms.Control)this.simpleButton14);
            this.Controls.Add((System.Windows.Forms.Control)this.simpleButton15);
            this.Controls.Add((System.Windows.Forms.Control)this.simpleButton16);
            this.Controls.Add((System.Windows.Forms.Control)this.simpleButton17);
            this.Controls.Add((System.Windows.Forms.Control)this.simpleButton18);
            this.Controls.Add((System.Windows.Forms.Control)this.simpleButton5);
            this.Controls.Add((System.Windows.Forms.Control)this.cashSpentLabelControl);
            this.Controls.Add((System.Windows.Forms.Control)this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCard";
            this.Text = "Тоо оруулах";
            this.Load += new System.EventHandler(this.frmCard_Load);
            this.panel1.ResumeLayout(false);
            this.tbQty.Properties.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
