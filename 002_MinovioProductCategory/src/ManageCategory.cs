/*
 * Shows a modal dialog that adds or edits one stock category and saves it through a stored
 * procedure. Load builds a lookup list of document templates from fixed rows. When iCategory_ID is
 * -1 it proposes a generated code and a default parent; otherwise it fills the fields from the
 * stored row. The parent id lives in IParrentID, is read and written through the two AssignId
 * overloads, and is picked with ChooseCateg. The template lookup also takes free text: the key,
 * leave, close and value-change handlers all go through SetlueDocTemplate, which keeps strTEMP as
 * the committed text and adds or rewrites one DOCT_ID -1 row so typed text becomes a selectable
 * value.
 */
namespace Minovio_Product_Category
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using PluginInterface;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class ManageCategory : FormPlugin
    {
        private IContainer components = null;
        private PanelControl panelControl1;
        private SimpleButton btnCancel;
        private SimpleButton btnSave;
        private TextEdit txtCategoryCode;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit txtCategory_name;
        private LabelControl labelControl3;
        private ButtonEdit beParrentCategory;
        private LookUpEdit lueDocumentTemplate;
        private LabelControl labelControl4;
        private CheckEdit cePrewiewBeforePrint;
        /// <summary>
        /// Category being edited; -1 means add mode. The caller sets it before the form loads, and
        /// after a successful insert it holds the new id.
        /// </summary>
        public int iCategory_ID = -1;
        /// <summary>
        /// Parent category id, or -1 for no parent; Save_Click sends DBNull for -1.
        /// </summary>
        private int IParrentID = -1;
        /// <summary>
        /// True while handlers may commit editor text; SetlueDocTemplate sets it false while it
        /// changes EditValue, so EditValueChanged does not call it again recursively.
        /// </summary>
        private bool SupressEventTemp = true;
        /// <summary>
        /// Last committed, trimmed template text; txDocTemplate_Leave compares the editor text
        /// against it.
        /// </summary>
        private string strTEMP = string.Empty;
        /// <summary>
        /// Text typed since the last commit. KeyPress sets it to the editor's text with each key
        /// applied, and SetlueDocTemplate resets it to the committed value.
        /// </summary>
        private string strTEMPTypingCheck = string.Empty;
        /// <summary>
        /// Shared by every query on the form, each result going into its own named table
        /// ("Parrent", "MaxID", "StockGroup").
        /// </summary>
        private DataSet dsData = new DataSet();
        /// <summary>
        /// Rows behind the template lookup: built-in and loaded rows have DOCT_ID 0, and at most
        /// one free-text row has DOCT_ID -1.
        /// </summary>
        private DataTable dtDocTemplate = new DataTable("Template");

        public ManageCategory()
        {
            this.InitializeComponent();
            // Button images come from the plugin host's shared resource manager, looked up by key.
            this.btnSave.Image = (Image) PluginInterface._static.rm.GetObject("btnok");
            this.btnCancel.Image = (Image) PluginInterface._static.rm.GetObject("close_icon");
        }

        private int AssignId()
        {
            return this.IParrentID;
        }

        /// <summary>
        /// Sets the parent and shows its name. An id with no matching row falls back to -1 and
        /// leaves the text as it was. -1 clears the text without querying.
        /// </summary>
        private void AssignId(int id)
        {
            this.IParrentID = id;
            if (id == -1)
            {
                this.beParrentCategory.Text = string.Empty;
            }
            else
            {
                FormPlugin.DBRes.Fill(this.dsData, "SELECT * FROM StockGroup where STG_ID = " + id.ToString(), "Parrent");
                if (this.dsData.Tables["Parrent"].Rows.Count <= 0)
                {
                    this.IParrentID = -1;
                }
                else
                {
                    this.beParrentCategory.Text = this.dsData.Tables["Parrent"].Rows[0][0].ToString();
                }
            }
        }

        private void CloseForm()
        {
            base.TopMost = false;
        }

        /// <summary>
        /// Fills the template list first, so the stored template can be matched against it in edit
        /// mode, then loads either add-mode defaults or the existing record.
        /// </summary>
        private void ManageCategory_Load(object sender, EventArgs e)
        {
            this.dtDocTemplate.Columns.Add("DOCT_ID", typeof(int));
            this.dtDocTemplate.Columns.Add("STG_Code", typeof(string));
            this.dtDocTemplate.Columns.Add("DOCT_NAME", typeof(string));
            // STG_Code is a string column, so each integer literal is stored as its decimal text
            // (0x12d becomes "301"). That text is the lookup's value and is what gets saved.
            this.dtDocTemplate.Rows.Add(new object[] { 
                0, 0x12d, "PUSH APPLICATION"
             });
            this.dtDocTemplate.Rows.Add(new object[] { 
                0, 0x12e, "TABLE COMPLEMENTARY"
             });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 0x130, "REQUEST BUSINESS" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 0x131, "REQUEST CURRENCY" });
            this.dtDocTemplate.Rows.Add(new object[] { 
                0, 0x132, "EXPENSE INCOME OTHER"
             });
            this.dtDocTemplate.Rows.Add(new object[] { 
                0, 0x133, "TRANSFER GOODS INFORMATION"
             });
            this.dtDocTemplate.Rows.Add(new object[] { 
                0, 0x134, "TRANSFER INFORMATION ZONE"
             });
            this.dtDocTemplate.Rows.Add(new object[] { 
                0, 310, "TRANSFER INFORMATION BUSINESS"
             });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 0x137, "USE IT FROM THE FUND" });
            this.dtDocTemplate.Rows.Add(new object[] { 
                0, 0x138, "RETURN INTERNAL CURRENCY"
             });
            this.dtDocTemplate.Rows.Add(new object[] { 
                0, 0x139, "REQUEST TRANSFER GOODS"
             });
            this.dtDocTemplate.Rows.Add(new object[] { 
                0, 0x13b, "APPLICATION EXTERNAL TRANSPORTATION"
             });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 421, "FORM A7" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 407, "ASSIGNMENT SERVICE" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 318, "APPLICATION SERVICE PROVIDER" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 319, "STOPPING SERVICE" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 320, "ASSIGN PRODUCTION" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 419, "REQUIREMENT FOR PRODUCTION" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 423, "STOCK ISSUANCE" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 424, "REPORT FOREMAN REQUEST" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 425, "SSF ORDER" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 426, "STOCK ISSUANCE SPECIFIC" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 303, "REQUEST SERVICE" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 427, "FOREMAN SUBMISSION" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 409, "STOCK OPNAME SETUP" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 428, "INVENTORY TAKING" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 429, "A7 FORM" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 401, "PURCHASE REQUEST" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 402, "ORDER WORK UNIT" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 403, "RETURN GOODS SALES" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 404, "INTERNAL TRANSFER FUND" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 405, "PURCHASE ORDER" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 406, "P SERVICE AGREEMENT" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 407, "ACTIVITY REPORTS" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 408, "PROPERTIES MANAGE" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 409, "REQUEST FINES USAGE" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 410, "PAYMENT PURCHASING" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 411, "RECEIVING INVOICE" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 412, "TAKING PURCHASING" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 413, "REDUCE MATERIAL SPECIFIC" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 414, "REQUEST QTY SUSPENSE" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 430, "A7P FORM" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 431, "P ORDER TRANSFER" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 432, "RECAP QTY SUSPENSE" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 501, "SELLING" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 502, "GIFT GOODS" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 503, "RECEIVING GOODS" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 504, "HOLDING GOODS" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 505, "INVENTORY ADJUSTMENTS" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 506, "MOVING WAREHOUSE" });
            this.dtDocTemplate.Rows.Add(new object[] { 0, 507, "CANCEL SELLING" });
            // Bound only after every fixed row is added; later changes rebind the same table.
            this.lueDocumentTemplate.Properties.DataSource = this.dtDocTemplate;
            if (this.iCategory_ID == -1)
            {
                this.Text = "Add Stock Category";
                // In add mode the highest existing STG_ID, when not null, becomes the default
                // parent through AssignId.
                FormPlugin.DBRes.Fill(this.dsData, "SELECT MAX(STG_ID) AS DOCT_ID FROM m_StockGroup", "MaxID");
                if ((this.dsData.Tables["MaxID"].Rows.Count > 0) && !FormPlugin.NULL.Contains(this.dsData.Tables["MaxID"].Rows[0]["DOCT_ID"]))
                {
                    this.AssignId(Convert.ToInt32(this.dsData.Tables["MaxID"].Rows[0]["DOCT_ID"]));
                }
                // The database function supplies the proposed code; if it returns null the code
                // box stays empty.
                FormPlugin.DBRes.Fill(this.dsData, "SELECT dbo.f_magenerate_group_code(1)", "MaxID", CommandType.Text);
                if ((this.dsData.Tables["MaxID"].Rows.Count > 0) && !FormPlugin.NULL.Contains(this.dsData.Tables["MaxID"].Rows[0][0]))
                {
                    this.txtCategoryCode.EditValue = this.dsData.Tables["MaxID"].Rows[0][0].ToString();
                }
            }
            else
            {
                this.Text = "Edit Stock Category";
                FormPlugin.DBRes.Fill(this.dsData, "SELECT * FROM m_StockGroup WHERE STG_ID = " + this.iCategory_ID.ToString(), "StockGroup");
                // Edit mode reads the first row returned for iCategory_ID.
                DataRow row = this.dsData.Tables["StockGroup"].Rows[0];
                this.txtCategory_name.Text = row["STG_name"].ToString();
                this.txtCategoryCode.Text = row["STG_Code"].ToString();
                if (!FormPlugin.NULL.Contains(row["STG_Parent_id"]))
                {
                    this.AssignId(Convert.ToInt32(row["STG_Parent_id"]));
                }
                if (!FormPlugin.NULL.Contains(row["DOCT_NAME"]))
                {
                    string item = row["DOCT_NAME"].ToString();
                    // A stored template missing from the list is appended as a DOCT_ID 0 row so
                    // the lookup can display it. Single quotes are doubled for the filter
                    // expression.
                    if (this.dtDocTemplate.Select("STG_Code = '" + item.Replace("'", "''") + "'").Length == 0)
                    {
                        DataRow row2 = this.dtDocTemplate.NewRow();
                        row2["DOCT_ID"] = 0;
                        row2["STG_Code"] = item;
                        row2["DOCT_NAME"] = item;
                        this.dtDocTemplate.Rows.Add(row2);
                        this.lueDocumentTemplate.Properties.DataSource = this.dtDocTemplate;
                    }
                    // Selecting the value fires EditValueChanged, which commits it through
                    // SetlueDocTemplate.
                    this.lueDocumentTemplate.EditValue = item;
                }
                if (!FormPlugin.NULL.Contains(row["SEND_NOTIF"]))
                {
                    this.cePrewiewBeforePrint.EditValue = Convert.ToBoolean(row["SEND_NOTIF"]);
                }
            }
        }

        private void Save_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            // Both checks run, so an empty name and an empty code give one message with two lines.
            if (this.txtCategory_name.Text.Trim() == string.Empty)
            {
                str = str + "Category name cannot empty!" + "\n";
            }
            if (this.txtCategoryCode.Text.Trim() == string.Empty)
            {
                str = str + "Category Code cannot empty!" + "\n";
            }
            if (str != string.Empty)
            {
                FormPlugin.SetOrShowErrMsg(str);
            }
            else
            {
                // The prompts only run when a non-empty template is chosen; clearing the template
                // saves without them.
                if (!FormPlugin.NULL.Contains(this.lueDocumentTemplate.EditValue) && (this.lueDocumentTemplate.EditValue.ToString().Trim().Length > 0))
                {
                    // Only values longer than three characters ask for confirmation. A three-digit
                    // code such as "301" skips it, while typed text such as "PURCHASE" asks first.
                    if ((this.lueDocumentTemplate.EditValue.ToString().Trim().Length > 3) && (MessageBox.Show("You will set template for its parent and all its child. Continue?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes))
                    {
                        return;
                    }
                    // Saving with a template also needs the password prompt to return OK; closing
                    // it any other way aborts the save.
                    FPasswordPromt promt = new FPasswordPromt {
                        action_name = "Set Stock Category Template"
                    };
                    if (promt.ShowDialog() != DialogResult.OK)
                    {
                        promt.Dispose();
                        return;
                    }
                    promt.Dispose();
                }
                SqlCommand command = new SqlCommand(string.Empty, base.Conn);
                // Insert and update take the same parameters, except that update also gets
                // @STG_ID.
                if (this.iCategory_ID == -1)
                {
                    command.CommandText = "Sp_m_StockGroup_Insert";
                }
                else
                {
                    command.CommandText = "Sp_m_StockGroup_Update";
                    command.Parameters.Add("@STG_ID", SqlDbType.Int).Value = this.iCategory_ID;
                }
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@STG_name", SqlDbType.NVarChar, 200).Value = base.ConvertAsciiToUnicode(this.txtCategory_name.Text.Trim());
                command.Parameters.Add("@STG_Code", SqlDbType.NVarChar, 200).Value = base.ConvertAsciiToUnicode(this.txtCategoryCode.Text.Trim());
                command.Parameters.Add("@STG_Parent_id", SqlDbType.Int).Value = DBNull.Value;
                // The getter overload of AssignId returns the parent id; -1 keeps the DBNull
                // default.
                if (this.AssignId() > -1)
                {
                    command.Parameters["@STG_Parent_id"].Value = this.AssignId();
                }
                if (!FormPlugin.NULL.Contains(this.lueDocumentTemplate.EditValue))
                {
                    // EditValue is the selected STG_Code string, which may be free text typed by
                    // the user.
                    command.Parameters.Add("@DOCT_NAME", SqlDbType.NVarChar, 100).Value = this.lueDocumentTemplate.EditValue;
                }
                else
                {
                    command.Parameters.Add("@DOCT_NAME", SqlDbType.NVarChar, 100).Value = DBNull.Value;
                }
                command.Parameters.Add("@SEND_NOTIF", SqlDbType.Bit).Value = this.cePrewiewBeforePrint.Checked;
                try
                {
                    if (this.iCategory_ID == -1)
                    {
                        // The insert procedure's scalar result becomes iCategory_ID, so a later
                        // save from the same form would run the update procedure.
                        this.iCategory_ID = Convert.ToInt32(command.ExecuteScalar());
                    }
                    else
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (SqlException exception)
                {
                    // On a SQL error the message is shown and the form stays open with its values.
                    FormPlugin.SetOrShowErrMsg("Error on save stock category : " + exception.Message);
                    return;
                }
                command.Dispose();
                // Flags the change for the host and closes the modal dialog with OK.
                base.IsDBChanged = true;
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Handles both buttons of the parent editor; its text box is hidden, so these buttons are
        /// the only way to change the parent.
        /// </summary>
        private void SelectCateg(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                this.AssignId(-1);
            }
            else
            {
                // The chooser gets this category's id and the current parent; its choice is
                // applied only on OK.
                ChooseCateg categ = new ChooseCateg {
                    Conn = base.Conn,
                    iCateg_ID = this.iCategory_ID,
                    iChoosed_ID = this.AssignId()
                };
                if (categ.ShowDialog() == DialogResult.OK)
                {
                    this.AssignId(categ.iChoosed_ID);
                }
                categ.Dispose();
            }
        }

        private string GetLueDocTemplate()
        {
            return this.strTEMP;
        }

        /// <summary>
        /// Commits text as the template value. If the current row is the free-text row, it rewrites
        /// that row; if the text matches a listed code, it selects it; otherwise it reuses or
        /// creates the single DOCT_ID -1 row. For example, typing "ABC" adds (-1, "ABC", "ABC"),
        /// and a later "XYZ" overwrites that same row.
        /// </summary>
        private void SetlueDocTemplate(string value)
        {
            this.strTEMP = value.Trim();
            this.SupressEventTemp = false;
            // Resets the typed-text tracker, so the Closed handler compares against committed text
            // until the next key press.
            this.strTEMPTypingCheck = this.strTEMP;
            if (!FormPlugin.NULL.Contains(this.lueDocumentTemplate.EditValue) && (Convert.ToInt32(this.lueDocumentTemplate.GetColumnValue("DOCT_ID")) == -1))
            {
                DataRow[] rowArray = this.dtDocTemplate.Select("DOCT_ID = -1");
                if (rowArray.Length > 0)
                {
                    if (this.lueDocumentTemplate.IsPopupOpen)
                    {
                        // Closes the popup before the rows it shows are changed.
                        this.lueDocumentTemplate.ClosePopup();
                    }
                    rowArray[0]["STG_Code"] = this.strTEMP;
                    rowArray[0]["DOCT_NAME"] = this.strTEMP;
                    this.lueDocumentTemplate.Properties.DataSource = this.dtDocTemplate;
                    this.lueDocumentTemplate.EditValue = this.strTEMP;
                }
            }
            else if (this.dtDocTemplate.Select("STG_Code = '" + this.strTEMP.Replace("'", "''") + "'").Length != 0)
            {
                // Text equal to a listed STG_Code only selects that row; nothing is added.
                this.lueDocumentTemplate.EditValue = this.strTEMP;
            }
            else
            {
                if (this.lueDocumentTemplate.IsPopupOpen)
                {
                    this.lueDocumentTemplate.ClosePopup();
                }
                // An existing DOCT_ID -1 row is reused, so the table never holds more than one
                // free-text row.
                DataRow[] rowArray2 = this.dtDocTemplate.Select("DOCT_ID = -1");
                if (rowArray2.Length > 0)
                {
                    rowArray2[0]["STG_Code"] = this.strTEMP;
                    rowArray2[0]["DOCT_NAME"] = this.strTEMP;
                    this.lueDocumentTemplate.Properties.DataSource = this.dtDocTemplate;
                    this.lueDocumentTemplate.EditValue = this.strTEMP;
                }
                else
                {
                    // No free-text row yet, so one is added and selected.
                    DataRow row = this.dtDocTemplate.NewRow();
                    row["DOCT_ID"] = -1;
                    row["STG_Code"] = this.strTEMP;
                    row["DOCT_NAME"] = this.strTEMP;
                    this.dtDocTemplate.Rows.Add(row);
                    this.lueDocumentTemplate.Properties.DataSource = this.dtDocTemplate;
                    this.lueDocumentTemplate.EditValue = this.strTEMP;
                }
            }
            // Turns event handling back on once EditValue has settled.
            this.SupressEventTemp = true;
        }

        private void txDocTemplate_EditValueChanged(object sender, EventArgs e)
        {
            // Runs only for changes not made by SetlueDocTemplate itself, such as picking a row
            // from the popup.
            if (this.SupressEventTemp)
            {
                this.SetlueDocTemplate(this.lueDocumentTemplate.Text);
            }
        }

        private void txDocTemplate_Leave(object sender, EventArgs e)
        {
            // Commits on leaving only when the text differs from the last committed value.
            if (this.GetLueDocTemplate() != this.lueDocumentTemplate.Text)
            {
                this.SetlueDocTemplate(this.lueDocumentTemplate.Text);
            }
        }

        private void lueDocumentTemplate_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the typed text; focus moves on to the checkbox only if the popup is
            // closed.
            if (e.KeyCode == Keys.Return)
            {
                this.SetlueDocTemplate(this.lueDocumentTemplate.Text);
                if (!this.lueDocumentTemplate.IsPopupOpen)
                {
                    this.cePrewiewBeforePrint.Select();
                }
            }
        }

        private void lueDocumentTemplate_Closed(object sender, ClosedEventArgs e)
        {
            // When the popup closes and the typed text matches no DOCT_NAME, the typed text is
            // committed, so free text survives closing the list without a pick.
            if (this.SupressEventTemp && (this.dtDocTemplate.Select("DOCT_NAME = '" + this.strTEMPTypingCheck.Replace("'", "''") + "'").Length == 0))
            {
                this.SetlueDocTemplate(this.strTEMPTypingCheck);
            }
        }

        private void lueDocumentTemplate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Holds the text the editor has once this key is applied: a typed character replaces
            // the selection, a backspace takes off the selection or the character before the
            // caret, and other control characters add nothing.
            int at = this.lueDocumentTemplate.SelectionStart;
            string text = this.lueDocumentTemplate.Text.Remove(at, this.lueDocumentTemplate.SelectionLength);
            // For example, with text "PURE", the caret at 3 and nothing selected, 'C' gives
            // "PURCE" and a backspace gives "PUE". KeyPress runs before the editor applies the
            // key, which is why the text is rebuilt here.
            if (e.KeyChar == '\b' && this.lueDocumentTemplate.SelectionLength == 0 && at > 0) text = text.Remove(at - 1, 1);
            else if (!char.IsControl(e.KeyChar)) text = text.Insert(at, e.KeyChar.ToString());
            this.strTEMPTypingCheck = text;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if one exists, before the base form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. The template lookup uses STG_Code as both
        /// display and value member, so EditValue is the code text. Its standard text style allows
        /// typing, and the list opens on double-click. The Cancel button's DialogResult closes the
        /// dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new PanelControl();
            this.btnCancel = new SimpleButton();
            this.btnSave = new SimpleButton();
            this.txtCategory_name = new TextEdit();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.txtCategoryCode = new TextEdit();
            this.labelControl3 = new LabelControl();
            this.beParrentCategory = new ButtonEdit();
            this.lueDocumentTemplate = new LookUpEdit();
            this.labelControl4 = new LabelControl();
            this.cePrewiewBeforePrint = new CheckEdit();
            ((ISupportInitialize) this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize) this.txtCategory_name.Properties).BeginInit();
            ((ISupportInitialize) this.txtCategoryCode.Properties).BeginInit();
            ((ISupportInitialize) this.beParrentCategory.Properties).BeginInit();
            ((ISupportInitialize) this.lueDocumentTemplate.Properties).BeginInit();
            ((ISupportInitialize) this.cePrewiewBeforePrint.Properties).BeginInit();
            base.SuspendLayout();
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnSave);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new Point(0, 177);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(350, 46);
            this.panelControl1.TabIndex = 7;
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(274, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(66, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Location = new Point(157, 11);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(111, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.Save_Click);
            this.txtCategory_name.Location = new Point(109, 25);
            this.txtCategory_name.Name = "txtCategory_name";
            this.txtCategory_name.Size = new Size(198, 20);
            this.txtCategory_name.TabIndex = 0;
            this.labelControl1.Location = new Point(72, 28);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(31, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Name";
            this.labelControl2.Location = new Point(70, 50);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(33, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Code";
            this.txtCategoryCode.Location = new Point(109, 47);
            this.txtCategoryCode.Name = "txtCategoryCode";
            this.txtCategoryCode.Size = new Size(198, 20);
            this.txtCategoryCode.TabIndex = 2;
            this.labelControl3.Location = new Point(32, 72);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(71, 13);
            this.labelControl3.TabIndex = 11;
            this.labelControl3.Text = "Parent Category";
            this.beParrentCategory.Location = new Point(109, 69);
            this.beParrentCategory.Name = "beParrentCategory";
            this.beParrentCategory.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(), new EditorButton(ButtonPredefines.Delete) });
            this.beParrentCategory.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.beParrentCategory.Size = new Size(198, 20);
            this.beParrentCategory.TabIndex = 6;
            this.beParrentCategory.ButtonClick += new ButtonPressedEventHandler(this.SelectCateg);
            this.lueDocumentTemplate.Location = new Point(109, 113);
            this.lueDocumentTemplate.Name = "lueDocumentTemplate";
            this.lueDocumentTemplate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.lueDocumentTemplate.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("STG_Code", 100, "Code"), new LookUpColumnInfo("DOCT_NAME", 300, "Name") });
            this.lueDocumentTemplate.Properties.DisplayMember = "STG_Code";
            this.lueDocumentTemplate.Properties.NullText = string.Empty;
            this.lueDocumentTemplate.Properties.PopupWidth = 400;
            this.lueDocumentTemplate.Properties.ShowDropDown = ShowDropDown.DoubleClick;
            this.lueDocumentTemplate.Properties.TextEditStyle = TextEditStyles.Standard;
            this.lueDocumentTemplate.Properties.ValueMember = "STG_Code";
            this.lueDocumentTemplate.Size = new Size(198, 20);
            this.lueDocumentTemplate.TabIndex = 24;
            this.lueDocumentTemplate.Closed += new ClosedEventHandler(this.lueDocumentTemplate_Closed);
            this.lueDocumentTemplate.EditValueChanged += new EventHandler(this.txDocTemplate_EditValueChanged);
            this.lueDocumentTemplate.KeyDown += new KeyEventHandler(this.lueDocumentTemplate_KeyDown);
            this.lueDocumentTemplate.KeyPress += new KeyPressEventHandler(this.lueDocumentTemplate_KeyPress);
            this.lueDocumentTemplate.Leave += new EventHandler(this.txDocTemplate_Leave);
            this.labelControl4.Location = new Point(32, 94);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(190, 13);
            this.labelControl4.TabIndex = 23;
            this.labelControl4.Text = "Document Template";
            this.cePrewiewBeforePrint.Location = new Point(109, 139);
            this.cePrewiewBeforePrint.Name = "cePrewiewBeforePrint";
            this.cePrewiewBeforePrint.Properties.Caption = "Preview Before Print";
            this.cePrewiewBeforePrint.Size = new Size(198, 19);
            this.cePrewiewBeforePrint.TabIndex = 25;
            base.AcceptButton = this.btnSave;
            base.Appearance.BackColor = Color.White;
            base.Appearance.Options.UseBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(350, 223);
            base.Controls.Add(this.cePrewiewBeforePrint);
            base.Controls.Add(this.lueDocumentTemplate);
            base.Controls.Add(this.labelControl4);
            base.Controls.Add(this.beParrentCategory);
            base.Controls.Add(this.labelControl3);
            base.Controls.Add(this.labelControl2);
            base.Controls.Add(this.txtCategoryCode);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.txtCategory_name);
            base.Controls.Add(this.panelControl1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "ManageCategory";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ManageCategory";
            base.Load += new EventHandler(this.ManageCategory_Load);
            ((ISupportInitialize) this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize) this.txtCategory_name.Properties).EndInit();
            ((ISupportInitialize) this.txtCategoryCode.Properties).EndInit();
            ((ISupportInitialize) this.beParrentCategory.Properties).EndInit();
            ((ISupportInitialize) this.lueDocumentTemplate.Properties).EndInit();
            ((ISupportInitialize) this.cePrewiewBeforePrint.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
