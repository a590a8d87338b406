/*
 * The caller sets iCateg_ID, and optionally iChoosed_ID, before showing the form. On load the list
 * is filled from StockGroup without the edited category, so a category can't be picked as its own
 * parent, and any earlier choice is selected. OK, Enter or a double-click writes the selection
 * back and closes the form with OK. Cancel leaves iChoosed_ID as it was.
 */
namespace Minovio_Product_Category
{
    using DevExpress.XtraEditors;
    using PluginInterface;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Chooser of the parent category. Lists the StockGroup rows except the category being edited
    /// (iCateg_ID) and preselects iChoosed_ID; on OK iChoosed_ID holds the chosen STG_ID.
    /// </summary>
    public class ChooseCateg : FormPlugin
    {
        public int iCateg_ID = -1;
        public int iChoosed_ID = -1;
        private ListBoxControl lbCategory;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private DataSet dsData = new DataSet();

        public ChooseCateg()
        {
            this.InitializeComponent();
        }

        private void ChooseCateg_Load(object sender, EventArgs e)
        {
            FormPlugin.DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@STG_ID", SqlDbType.Int)).Value = this.iCateg_ID;
            FormPlugin.DBRes.Fill(this.dsData, "SELECT * FROM StockGroup WHERE STG_ID <> @STG_ID ORDER BY 1", "StockGroup");
            DataTable table = this.dsData.Tables["StockGroup"];
            // The list shows whatever column the query returns first, while each item's value
            // comes from STG_ID.
            this.lbCategory.DisplayMember = table.Columns[0].ColumnName;
            this.lbCategory.ValueMember = "STG_ID";
            this.lbCategory.DataSource = table;
            // The selection is cleared first, so when iChoosed_ID is -1 nothing is selected and OK
            // refuses until the user picks a category.
            this.lbCategory.SelectedIndex = -1;
            if (this.iChoosed_ID != -1)
            {
                this.lbCategory.SelectedValue = this.iChoosed_ID;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.lbCategory.SelectedValue == null)
            {
                FormPlugin.SetOrShowErrMsg("Choose a category!");
                return;
            }
            this.iChoosed_ID = Convert.ToInt32(this.lbCategory.SelectedValue);
            base.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbCategory = new ListBoxControl();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            base.SuspendLayout();
            this.lbCategory.Location = new Point(12, 12);
            this.lbCategory.Name = "lbCategory";
            this.lbCategory.Size = new Size(276, 226);
            this.lbCategory.TabIndex = 0;
            this.lbCategory.DoubleClick += new EventHandler(this.btnOk_Click);
            this.btnOk.Location = new Point(140, 246);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(70, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(218, 246);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(70, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            base.AcceptButton = this.btnOk;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(300, 281);
            base.Controls.Add(this.lbCategory);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.btnCancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ChooseCateg";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Parent Category";
            base.Load += new EventHandler(this.ChooseCateg_Load);
            base.ResumeLayout(false);
        }
    }
}
