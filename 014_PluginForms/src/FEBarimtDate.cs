using DevExpress.XtraEditors;
using PluginInterface;
using System.Drawing;
using System.Windows.Forms;

namespace PluginForms
{
    /// <summary>
    /// Date dialog of SharedActions.AskAndSetEBarimtDate: the caller presets deDate and reads it
    /// back after OK as the receipt's new e-receipt date.
    /// </summary>
    public class FEBarimtDate : FormPlugin
    {
        private LabelControl lblDate;
        private SimpleButton btnOK;
        private SimpleButton btnClose;
        /// <summary>
        /// Public so the caller can preset the date and read it back after OK. The dialog itself
        /// does not check the value.
        /// </summary>
        public DateEdit deDate;

        public FEBarimtDate()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblDate = new LabelControl();
            this.deDate = new DateEdit();
            this.btnOK = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.Appearance.Font = new Font("Tahoma", 10f);
            this.lblDate.Location = new Point(20, 20);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Баримтын огноо";
            // 
            // deDate
            // 
            this.deDate.Location = new Point(150, 17);
            this.deDate.Name = "deDate";
            this.deDate.Size = new Size(130, 26);
            this.deDate.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(124, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Хадгалах";
            this.btnOK.DialogResult = DialogResult.OK;
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(205, 60);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Болих";
            this.btnClose.DialogResult = DialogResult.Cancel;
            // 
            // FEBarimtDate
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(301, 100);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.deDate);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FEBarimtDate";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "И-баримтын огноо солих";
            this.ResumeLayout(false);
        }
    }
}
