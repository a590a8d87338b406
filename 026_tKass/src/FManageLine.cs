/*
 * A dialog hosted as a FormPlugin that creates or edits one cash movement line and shows the
 * accounting lines linked to it. The Load handler fills lookup tables into the shared DataSet and
 * loads the linked lines into a read-only grid. When i_ID is set, it also copies the stored line's
 * values into the editors. Saving validates the inputs, runs a stored procedure inside a
 * transaction on the inherited connection, and writes the returned id back into i_ID. The print
 * button then passes that id to a receipt report chosen by direction and paper width. The grid
 * adds its own header and footer painting, highlights selected cells, and copies them as
 * tab-separated text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using PluginInterface;
using PluginForms;
namespace tKass
{
    public class FManageLine : FormPlugin
    {
        /// <summary>
        /// One DataSet holds every table this form loads: "table" for the grid, "account" for the
        /// currency lookup and "moveLine" for the edited line.
        /// </summary>
        DataSet ds = new DataSet();
        /// <summary>
        /// -1 means a new line; any other value is the id of the line to edit and is expected
        /// before Load runs. After a successful save it holds the id returned by the procedure, so
        /// printing afterwards uses the saved line.
        /// </summary>
        public int i_ID = -1;
        /// <summary>
        /// Set by the caller. This form only reads it, sending it to the procedure as the cash
        /// account and to every receipt report.
        /// </summary>
        public int account_id_cash = -1;
        /// <summary>
        /// Name of the DataSet table that LoadAccMoveLine fills and binds to the grid.
        /// </summary>
        string TableGrid = "table";
        /// <summary>
        /// InitializeComponent must run first because it creates the buttons and gridView1 that the
        /// next lines set images and handlers on.
        /// </summary>
        public FManageLine()
        {
            InitializeComponent();
            btnOk.Image = (Image)_static.rm.GetObject("apply");
            btnCancel.Image = (Image)_static.rm.GetObject("remove");
            btnPrint.Image = (Image)_static.rm.GetObject("mn_print");
            gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(gridView1_RowCellStyle);
            gridView1.KeyDown += new KeyEventHandler(gridView1_KeyDown);
        }

        /// <summary>
        /// Given to bteAccount through its _topmost event in the Load handler; all it does is clear
        /// this form's TopMost flag.
        /// </summary>
        private void FPettyCash_TopMost()
        {
            this.TopMost = false;
        }
        /// <summary>
        /// The grid selects individual cells rather than rows, so each selected cell is painted
        /// white on blue while every other cell keeps its normal appearance.
        /// </summary>
        void gridView1_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {

            GridView objGridView = sender as GridView;
            if (objGridView.IsCellSelected(e.RowHandle, e.Column))
            {
                e.Appearance.BackColor = System.Drawing.Color.Blue;
                e.Appearance.ForeColor = System.Drawing.Color.White;
            }
        }




        /// <summary>
        /// Builds clipboard text from the selected cells, using formatted display text rather than
        /// raw values. Cells in a row are joined by tabs and rows by CRLF, so rows {A,B} and {C,D}
        /// give "A\tB\r\nC\tD". With nothing selected it returns an empty string.
        /// </summary>
        string copySelectedCellsToClipboard(GridView gridView)
        {
            string clipboardstring = string.Empty;
            for (int i = 0; i < gridView.SelectedRowsCount; i++)
            {
                string clipboardstring1 = string.Empty;
                int rowNumber = gridView.GetSelectedRows()[i];

                foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView.GetSelectedCells(rowNumber))
                {
                    // The tab is skipped only for the row's first selected cell, so no line starts
                    // with a separator.
                    clipboardstring1 = clipboardstring1 + (column != gridView.GetSelectedCells(rowNumber)[0] ? "\t" : string.Empty) + gridView.GetRowCellDisplayText(rowNumber, column);
                }


                // CRLF is added only once text already exists, so the result has no leading or
                // trailing line break.
                clipboardstring = clipboardstring + (clipboardstring != string.Empty ? "\r\n" : string.Empty) + clipboardstring1;

            }
            return clipboardstring;

        }
        /// <summary>
        /// Ctrl+C and Ctrl+Insert copy the selection with copySelectedCellsToClipboard. Handled is
        /// set so the grid does not run its own copy as well; while a cell editor is open the keys
        /// are left to the editor.
        /// </summary>
        private void gridView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            GridView objGriView = sender as GridView;
            if (e.Control)
            {
                if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert)
                {
                    if (!objGriView.IsEditing)
                    {
                        Clipboard.SetDataObject(copySelectedCellsToClipboard(objGriView));
                        e.Handled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Builds the query text as prefix + i_ID + suffix and binds the result to the grid. For a
        /// new line the literal -1 is placed in the query. It is public so the caller can reload
        /// the grid.
        /// </summary>
        public void LoadAccMoveLine()
        {
            DBRes.Fill(ds, D.Tables_EBarim.AccMoveLine_ByID + i_ID.ToString()
                        + D.Tables_EBarim.AccMoveLine_ByID_Suffix, TableGrid);
            gridControl1.DataSource = ds.Tables[TableGrid];
        }
        private void FPettyCash_Load(object sender, EventArgs e)
        {
            // New lines start at the current date and time; the edit branch below overwrites this
            // with the stored date.
            dateTimeCash.EditValue = DateTime.Now;
            DBRes.Fill(ds, D.ReportsID.Repository_currency_currencyID, "account");
            lookAccountL.Properties.DataSource = ds.Tables["account"];

            #region account
            // Configures the account picker with its module name, the SQL it lists from and the
            // column it displays. Its chosen id later goes to the procedure as the managed
            // account.
            bteAccount._moduleName = D.Panel1Labels_EBarimt.Account_S;
            bteAccount._sSQL = D.ReportsID_EBarim.ben_account_new_account;
            bteAccount._sViewValue = "currency_code";
            bteAccount._topmost += new _btnEdit.topmost(FPettyCash_TopMost);
            #endregion



            LoadAccMoveLine();


            if (i_ID == -1)
            {
                this.Text = M.FrmPettyCash.DialogText_S;

            }
            else
            {
                this.Text = M.FrmPettyCash.DialogText_S_U;
                // The parameter is added to DBRes before this Fill. If more than one row comes
                // back, the user is warned and the dialog is cancelled. The early return skips
                // both the editable check and clearing isLoading.
                DBRes.AddParam(new SqlParameter(D.ParamNames.line_id, System.Data.SqlDbType.Int)).Value = i_ID;
                DBRes.Fill(ds, D.ReportsID.Acc_move_line_byID, "moveLine");
                if (ds.Tables["moveLine"].Rows.Count > 1)
                {
                    MessageBox.Show(M.FrmPettyCash.LineCount_MoreThanOne);
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    return;
                }
                DBRes.Fill(ds, D.ReportsID_EBarim.Acc_move_line_ByID + i_ID.ToString(), "moveLine");
                // Assumes the line exists, since Rows[0] is read without checking the count.
                DataRow dr = ds.Tables["moveLine"].Rows[0];
                tbCashName.EditValue = dr[D.Columns.account_account];
                tbValue.EditValue = dr[D.Columns_EBarimt.line_name];
                dateTimeCash.EditValue = dr[D.Columns.line_date];
                txtNote.EditValue = dr[D.Columns.line_note];
                // A true line_credit means income, which matches saveDB sending
                // IncomRadListItem.Checked as the line_credit bit.
                if (Convert.ToBoolean(dr[D.Columns_EBarimt.line_credit]))
                {
                    IncomRadListItem.Checked = true;
                }
                else
                {
                    ExpRadioListItem.Checked = true;
                }
                calcEditAmount.EditValue = dr[D.Columns.line_amount];
                lookAccountL.EditValue = dr[D.Columns.line_account_id];
                // The allocation id is copied only when it is not one of the NULL values.
                // Otherwise the picker keeps its designer default of -1, which saveDB rejects.
                if (!NULL.Contains(dr[D.Columns.line_allocation_id]))
                {
                    bteAccount._choosed_id = Convert.ToInt32(dr[D.Columns.line_allocation_id]);
                }

            }
            // isEditable is inherited. Only saving is blocked; printing stays available.
            if (!this.isEditable)
            {
                btnOk.Enabled = false;
            }
            isLoading = false;
        }


        void FPettyCash_FormClosed(object _sender, FormClosedEventArgs e)
        {
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            // On a failed save the form stays open with the user's input; on success it closes as
            // OK.
            if (!saveDB()) return;
            IsDBChanged = true;
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Collects every validation message into one string so the user sees all problems at once.
        /// For example, an empty note with amount 0 shows two lines, and nothing is sent to the
        /// database. Returns true only after the transaction commits.
        /// </summary>
        bool saveDB()
        {
            string val = string.Empty;
            if (txtNote.Text.Trim() == string.Empty)
            {
                val += M.purchase.DialogText_Enter_CashAccount_Select + NewLine;
            }

            if (calcEditAmount.Value <= 0)
            {
                val += M.report.EnterPostivAmount + NewLine;
            }
            // A negative _choosed_id means no account has been picked in bteAccount.
            if (bteAccount._choosed_id < 0)
            {
                val += M.FrmPettyCash.EnterAccount_Select + NewLine;
            }


            if (val != string.Empty)
            {
                MessageBox.Show(val);
                return false;
            }
            // Conn is inherited and must already be open, because BeginTransaction is called on it
            // below without opening it here.
            SqlCommand comInsert = new SqlCommand(EBarim.Procedures.ManageMoveLine, Conn);
            comInsert.CommandType = CommandType.StoredProcedure;

            // -1 is never sent as an id; a new line passes DBNull instead.
            if (i_ID != -1)
            {
                comInsert.Parameters.Add(D.ParamNames.line_id, System.Data.SqlDbType.Int).Value = i_ID;
            }
            else
            {
                comInsert.Parameters.Add(D.ParamNames.line_id, System.Data.SqlDbType.Int).Value = DBNull.Value;
            }
            comInsert.Parameters.Add(D.ParamNames_EBarimt.cash_account_id, System.Data.SqlDbType.Int).Value = account_id_cash;
            comInsert.Parameters.Add(D.ParamNames_EBarimt.manage_account_id, System.Data.SqlDbType.Int).Value = bteAccount._choosed_id;
            // The picked date is passed through ReviseDateTime together with DateTime.Now before
            // it is sent.
            comInsert.Parameters.Add(D.ParamNames.date, System.Data.SqlDbType.DateTime).Value =
                ReviseDateTime(Convert.ToDateTime(dateTimeCash.EditValue), DateTime.Now, false);
            comInsert.Parameters.Add(D.ParamNames.move_note, System.Data.SqlDbType.NVarChar, 300).Value =
                ConvertAsciiToUnicode(txtNote.Text.Trim());
            // The currency is optional; an empty lookup sends DBNull.
            if (!NULL.Contains(lookAccountL.EditValue))
            {
                comInsert.Parameters.Add(D.ParamNames.move_account_id, System.Data.SqlDbType.Int).Value = lookAccountL.EditValue;
            }
            else
            {
                comInsert.Parameters.Add(D.ParamNames.move_account_id, System.Data.SqlDbType.Int).Value = DBNull.Value;
            }
            comInsert.Parameters.Add(D.ParamNames.move_amount, System.Data.SqlDbType.Decimal).Value = calcEditAmount.Value;
            comInsert.Parameters.Add(D.ParamNames.move_user, System.Data.SqlDbType.Int).Value = UserID;
            comInsert.Parameters.Add(D.ParamNames_EBarimt.line_credit, System.Data.SqlDbType.Bit).Value = IncomRadListItem.Checked;
            SqlTransaction trans = Conn.BeginTransaction();
            comInsert.Transaction = trans;
            // prevID lets a failed call restore i_ID, so the form keeps its earlier new or edit
            // state instead of taking a value from a failed execution.
            int prevID = i_ID;


            try
            {
                i_ID = Convert.ToInt32(comInsert.ExecuteScalar());
            }
            catch (SqlException ex)
            {
                i_ID = prevID;
                // A failing rollback is swallowed so the user still gets the original error
                // message.
                try
                {
                    trans.Rollback();
                }
                catch { }

                // An error whose text contains LineExist is shown as the same-name message; any
                // other error shows the generic text followed by the server message.
                if (ex.Message.Contains(EBarim.DialogText.LineExist))
                {
                    SetOrShowErrMsg(M.equ.SameNameExists);
                }
                else
                {
                    SetOrShowErrMsg(M.purchase.DialogText_Error + ex.Message);
                }




                return false;
            }
            comInsert.Dispose();
            // The commit happens only after ExecuteScalar has succeeded, so a failure leaves
            // nothing written.
            trans.Commit();
            IsDBChanged = true;
            return true;

        }

        /// <summary>
        /// The ellipsis button opens the daily currency module with the current currency id and the
        /// user id. A null result list is reported as a module error. In the result, item [1] true
        /// reloads the "account" lookup and item [0] above zero becomes the selection. For example,
        /// {5, true} reloads and selects 5, {0, false} changes nothing, and a one-item list is
        /// ignored. The Delete button clears the selection.
        /// </summary>
        private void lookAccountL_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                int currency_id = -1;
                try
                {
                    // An empty lookup converts to 0, because Convert.ToInt32 returns 0 for null;
                    // -1 remains only when the conversion throws.
                    currency_id = Convert.ToInt32(lookAccountL.EditValue);
                }
                catch { }
                object[] list = { currency_id, UserID };
                object[] rList = ShowModule(EBarim.Names.DailyCurrencyEntry, list).resultList;
                if (rList == null)
                {
                    MessageBox.Show(M.module.ErrorText);
                    return;
                }
                if (rList.Length > 1)
                {
                    if (!NULL.Contains(rList[1]) &&
                        Convert.ToBoolean(rList[1]))
                    {
                        DBRes.Fill(ds, D.ReportsID.Repository_currency_currencyID, "account");
                        lookAccountL.Properties.DataSource = ds.Tables["account"];
                    }
                    if (!NULL.Contains(rList[0]) && Convert.ToInt32(rList[0]) > 0)
                    {
                        lookAccountL.EditValue = Convert.ToInt32(rList[0]);
                    }
                }


            }
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                lookAccountL.EditValue = null;
            }
        }

        /// <summary>
        /// Picks one of six receipt reports by direction (income or expense) and PrinterPaperWidth
        /// (5, 56 or 76); any other width prints nothing. All of them receive i_ID, which is still
        /// -1 for a line that was never saved, plus the current editor values.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            string dugaar = tbValue.Text.Trim();
            if (IncomRadListItem.Checked)
            {
                if (DefaultSettings.PrinterPaperWidth == 5)
                {
                    ShowPrint(new repCashOrlogo()
                    {
                        line_id = i_ID,
                        Dugaar = dugaar,
                        account_id_cash = account_id_cash,
                        PrintAmount = calcEditAmount.Value,
                        Note = txtNote.Text.Trim(),
                        date = dateTimeCash.DateTime
                    });

                }
                if (DefaultSettings.PrinterPaperWidth == 56)
                {
                    ShowPrint(new repCashOrlogo56()
                    {
                        line_id = i_ID,
                        Dugaar = dugaar,
                        account_id_cash = account_id_cash,
                        PrintAmount = calcEditAmount.Value,
                        Note = txtNote.Text.Trim().Trim(),
                        date = dateTimeCash.DateTime
                    });

                }
                if (DefaultSettings.PrinterPaperWidth == 76)
                {
                    ShowPrint(new repCashOrlogo76()
                    {
                        line_id = i_ID,
                        Dugaar = dugaar,
                        account_id_cash = account_id_cash,
                        PrintAmount = calcEditAmount.Value,
                        Note = txtNote.Text.Trim().Trim(),
                        date = dateTimeCash.DateTime
                    });                   

                }
            }
            else
            {
                if (DefaultSettings.PrinterPaperWidth == 5)
                {
                    ShowPrint(new repCashZarlaga()
                    {
                        line_id = i_ID,
                        Dugaar = dugaar,
                        account_id_cash = account_id_cash,
                        PrintAmount = calcEditAmount.Value,
                        Note = txtNote.Text.Trim(),
                        date = dateTimeCash.DateTime

                    });
                }
                if (DefaultSettings.PrinterPaperWidth == 56)
                {
                    ShowPrint(new repCashZarlaga56()
                    {
                        line_id = i_ID,
                        Dugaar = dugaar,
                        account_id_cash = account_id_cash,
                        PrintAmount = calcEditAmount.Value,
                        Note = txtNote.Text.Trim().Trim(),
                        date = dateTimeCash.DateTime
                    });
                }
                if (DefaultSettings.PrinterPaperWidth == 76)
                {
                    ShowPrint(new repCashZarlaga76()
                    {
                        line_id = i_ID,
                        Dugaar = dugaar,
                        account_id_cash = account_id_cash,
                        PrintAmount = calcEditAmount.Value,
                        Note = txtNote.Text.Trim().Trim(),
                        date = dateTimeCash.DateTime
                    });
                }
            }
        }


        /// <summary>
        /// Replaces header painting with a white background and light green lines on the right,
        /// bottom and top. It then draws the caption and any visible inner elements itself; Handled
        /// stops the default header drawing.
        /// </summary>
        private void gridView1_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            e.Cache.FillRectangle(System.Drawing.Color.White, e.Bounds);
            Pen p = new Pen(System.Drawing.Color.LightGreen, 1);
            e.Cache.Graphics.DrawLine(p, e.Bounds.X + e.Bounds.Width - 1, e.Bounds.Y + 1, e.Bounds.X + e.Bounds.Width - 1, e.Bounds.Y + 1 + e.Bounds.Height);
            e.Cache.Graphics.DrawLine(p, e.Bounds.X, e.Bounds.Y + e.Bounds.Height - 1, e.Bounds.X + e.Bounds.Width, e.Bounds.Y + e.Bounds.Height - 1);
            e.Cache.Graphics.DrawLine(p, e.Bounds.X, e.Bounds.Y + 1, e.Bounds.X + e.Bounds.Width, e.Bounds.Y + 1);

            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
            foreach (DevExpress.Utils.Drawing.DrawElementInfo di in e.Info.InnerElements)
                if (di.Visible)
                    DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, di.ElementPainter, di.ElementInfo);
            e.Handled = true;
        }

        private void gridView1_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
        }

        /// <summary>
        /// Replaces the default footer panel drawing with a light green outline around its bounds.
        /// </summary>
        private void gridView1_CustomDrawFooter(object sender, RowObjectCustomDrawEventArgs e)
        {
            e.Cache.DrawRectangle(new Pen(System.Drawing.Color.LightGreen, 1), e.Bounds);
            e.Handled = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only created by designer code that uses it, so it can be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        ///<summary>
        /// Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components = null;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private LabelControl cashAccountLabelControl;
        private LabelControl dugaarLabelControl;
        /// <summary>
        /// Checked by the designer, so a new line defaults to income.
        /// </summary>
        private RadioButton IncomRadListItem;
        private RadioButton ExpRadioListItem;
        private Panel panelControl2;
        private SimpleButton btnPrint;
        private LabelControl amountLabelControl;
        private CalcEdit calcEditAmount;
        private LabelControl noteLabelControl;
        private LabelControl labelControl3;
        /// <summary>
        /// Its value member is currency_id and it displays currency_code, so EditValue holds a
        /// currency id that saveDB sends as move_account_id.
        /// </summary>
        private LookUpEdit lookAccountL;
        public LabelControl lbCurrency;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn column_account_name;
        private DevExpress.XtraGrid.Columns.GridColumn column_line_debit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn column_line_credit;
        private DevExpress.XtraGrid.Columns.GridColumn column_account_id;
        private LabelControl lbCash;
        private LabelControl lbAccount;
        private DevExpress.XtraEditors.DateEdit dateTimeCash;
        private DevExpress.XtraEditors.MemoEdit txtNote;
        /// <summary>
        /// _choosed_id starts at -1 from the designer and is set from line_allocation_id when
        /// editing.
        /// </summary>
        public _btnEdit bteAccount;
        /// <summary>
        /// Read-only. It is filled from line_name when editing and printed as Dugaar on the
        /// receipt.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit tbValue;
        /// <summary>
        /// Read-only; it shows the stored account_account value when editing and is not sent on
        /// save.
        /// </summary>
        public TextEdit tbCashName;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.dateTimeCash = new DevExpress.XtraEditors.DateEdit();
            this.cashAccountLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.dugaarLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.txtNote = new DevExpress.XtraEditors.MemoEdit();
            this.IncomRadListItem = new System.Windows.Forms.RadioButton();
            this.ExpRadioListItem = new System.Windows.Forms.RadioButton();
            this.panelControl2 = new System.Windows.Forms.Panel();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.amountLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.calcEditAmount = new DevExpress.XtraEditors.CalcEdit();
            this.tbCashName = new DevExpress.XtraEditors.TextEdit();
            this.noteLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lookAccountL = new DevExpress.XtraEditors.LookUpEdit();
            this.lbCurrency = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.lbAccount = new DevExpress.XtraEditors.LabelControl();
            this.bteAccount = new PluginInterface._btnEdit();
            this.tbValue = new DevExpress.XtraEditors.TextEdit();
            this.lbCash = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_account_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_line_debit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_line_credit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_account_id = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeCash.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calcEditAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCashName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookAccountL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bteAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValue.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.btnCancel.Appearance.BackColor2 = System.Drawing.Color.AliceBlue;
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(525, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Буцах";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.btnOk.Appearance.BackColor2 = System.Drawing.Color.AliceBlue;
            this.btnOk.Appearance.Options.UseBackColor = true;
            this.btnOk.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnOk.Location = new System.Drawing.Point(416, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(103, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Хадгалах";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // dateTimeCash
            // 
            this.dateTimeCash.EditValue = null;
            this.dateTimeCash.Location = new System.Drawing.Point(137, 37);
            this.dateTimeCash.Name = "dateTimeCash";
            this.dateTimeCash.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTimeCash.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateTimeCash.Properties.DisplayFormat.FormatString = "G";
            this.dateTimeCash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateTimeCash.Properties.EditFormat.FormatString = "G";
            this.dateTimeCash.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateTimeCash.Properties.Mask.EditMask = "MM/dd/yyyy HH:mm:ss";
            this.dateTimeCash.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.dateTimeCash.Size = new System.Drawing.Size(130, 20);
            this.dateTimeCash.TabIndex = 1;
            // 
            // cashAccountLabelControl
            // 
            this.cashAccountLabelControl.Location = new System.Drawing.Point(30, 40);
            this.cashAccountLabelControl.Name = "cashAccountLabelControl";
            this.cashAccountLabelControl.Size = new System.Drawing.Size(101, 13);
            this.cashAccountLabelControl.TabIndex = 17;
            this.cashAccountLabelControl.Text = "Бүртгэлийн № / т /";
            // 
            // dugaarLabelControl
            // 
            this.dugaarLabelControl.Location = new System.Drawing.Point(36, 62);
            this.dugaarLabelControl.Name = "dugaarLabelControl";
            this.dugaarLabelControl.Size = new System.Drawing.Size(95, 13);
            this.dugaarLabelControl.TabIndex = 16;
            this.dugaarLabelControl.Text = "Гүйлгээний утга";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(137, 59);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(367, 59);
            this.txtNote.TabIndex = 2;
            // 
            // IncomRadListItem
            // 
            this.IncomRadListItem.AutoSize = true;
            this.IncomRadListItem.Checked = true;
            this.IncomRadListItem.Location = new System.Drawing.Point(137, 124);
            this.IncomRadListItem.Name = "IncomRadListItem";
            this.IncomRadListItem.Size = new System.Drawing.Size(62, 17);
            this.IncomRadListItem.TabIndex = 3;
            this.IncomRadListItem.TabStop = true;
            this.IncomRadListItem.Text = "Орлого";
            this.IncomRadListItem.UseVisualStyleBackColor = true;
            // 
            // ExpRadioListItem
            // 
            this.ExpRadioListItem.AutoSize = true;
            this.ExpRadioListItem.Location = new System.Drawing.Point(205, 124);
            this.ExpRadioListItem.Name = "ExpRadioListItem";
            this.ExpRadioListItem.Size = new System.Drawing.Size(66, 17);
            this.ExpRadioListItem.TabIndex = 4;
            this.ExpRadioListItem.Text = "Зарлага";
            this.ExpRadioListItem.UseVisualStyleBackColor = true;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelControl2.Controls.Add(this.btnPrint);
            this.panelControl2.Controls.Add(this.btnCancel);
            this.panelControl2.Controls.Add(this.btnOk);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 268);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(613, 38);
            this.panelControl2.TabIndex = 7;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.btnPrint.Appearance.BackColor2 = System.Drawing.Color.AliceBlue;
            this.btnPrint.Appearance.Options.UseBackColor = true;
            this.btnPrint.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnPrint.Location = new System.Drawing.Point(282, 7);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(128, 23);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "Баримт хэвлэх";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // amountLabelControl
            // 
            this.amountLabelControl.Location = new System.Drawing.Point(41, 154);
            this.amountLabelControl.Name = "amountLabelControl";
            this.amountLabelControl.Size = new System.Drawing.Size(90, 13);
            this.amountLabelControl.TabIndex = 21;
            this.amountLabelControl.Text = "Мөнгөн дүн";
            // 
            // calcEditAmount
            // 
            this.calcEditAmount.Location = new System.Drawing.Point(137, 147);
            this.calcEditAmount.Name = "calcEditAmount";
            this.calcEditAmount.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.calcEditAmount.Properties.Appearance.Options.UseFont = true;
            this.calcEditAmount.Properties.DisplayFormat.FormatString = "c";
            this.calcEditAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcEditAmount.Properties.EditFormat.FormatString = "c";
            this.calcEditAmount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcEditAmount.Properties.Mask.EditMask = "c";
            this.calcEditAmount.Properties.NullText = "0.00";
            this.calcEditAmount.Size = new System.Drawing.Size(130, 24);
            this.calcEditAmount.TabIndex = 5;
            // 
            // tbCashName
            // 
            this.tbCashName.Location = new System.Drawing.Point(137, 14);
            this.tbCashName.Name = "tbCashName";
            this.tbCashName.Properties.ReadOnly = true;
            this.tbCashName.Size = new System.Drawing.Size(202, 20);
            this.tbCashName.TabIndex = 0;
            // 
            // noteLabelControl
            // 
            this.noteLabelControl.Location = new System.Drawing.Point(101, 17);
            this.noteLabelControl.Name = "noteLabelControl";
            this.noteLabelControl.Size = new System.Drawing.Size(30, 13);
            this.noteLabelControl.TabIndex = 25;
            this.noteLabelControl.Text = "нэр";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(71, 198);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 13);
            this.labelControl3.TabIndex = 30;
            this.labelControl3.Text = "Валют";
            // 
            // lookAccountL
            // 
            this.lookAccountL.Location = new System.Drawing.Point(137, 195);
            this.lookAccountL.Name = "lookAccountL";
            this.lookAccountL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lookAccountL.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("currency_code", 150, "Код"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("currency_name", 80, "Нэр"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("rate", 100, "Ханш"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("date", 100, "Огноо")});
            this.lookAccountL.Properties.DisplayMember = "currency_code";
            this.lookAccountL.Properties.NullText = "";
            this.lookAccountL.Properties.PopupWidth = 430;
            this.lookAccountL.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.lookAccountL.Properties.ValueMember = "currency_id";
            this.lookAccountL.Size = new System.Drawing.Size(367, 20);
            this.lookAccountL.TabIndex = 7;
            this.lookAccountL.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookAccountL_ButtonClick);
            // 
            // lbCurrency
            // 
            this.lbCurrency.Location = new System.Drawing.Point(273, 154);
            this.lbCurrency.Name = "lbCurrency";
            this.lbCurrency.Size = new System.Drawing.Size(24, 13);
            this.lbCurrency.TabIndex = 31;
            this.lbCurrency.Text = "валют";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(613, 268);
            this.xtraTabControl1.TabIndex = 32;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.lbAccount);
            this.xtraTabPage1.Controls.Add(this.bteAccount);
            this.xtraTabPage1.Controls.Add(this.tbValue);
            this.xtraTabPage1.Controls.Add(this.lbCash);
            this.xtraTabPage1.Controls.Add(this.tbCashName);
            this.xtraTabPage1.Controls.Add(this.lbCurrency);
            this.xtraTabPage1.Controls.Add(this.txtNote);
            this.xtraTabPage1.Controls.Add(this.labelControl3);
            this.xtraTabPage1.Controls.Add(this.dugaarLabelControl);
            this.xtraTabPage1.Controls.Add(this.lookAccountL);
            this.xtraTabPage1.Controls.Add(this.cashAccountLabelControl);
            this.xtraTabPage1.Controls.Add(this.noteLabelControl);
            this.xtraTabPage1.Controls.Add(this.dateTimeCash);
            this.xtraTabPage1.Controls.Add(this.IncomRadListItem);
            this.xtraTabPage1.Controls.Add(this.calcEditAmount);
            this.xtraTabPage1.Controls.Add(this.ExpRadioListItem);
            this.xtraTabPage1.Controls.Add(this.amountLabelControl);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(607, 240);
            this.xtraTabPage1.Text = "Ерөнхий мэдээлэл";
            // 
            // lbAccount
            // 
            this.lbAccount.Location = new System.Drawing.Point(50, 176);
            this.lbAccount.Name = "lbAccount";
            this.lbAccount.Size = new System.Drawing.Size(81, 13);
            this.lbAccount.TabIndex = 184;
            this.lbAccount.Text = "Харьцсан ";
            // 
            // bteAccount
            // 
            this.bteAccount._choosed_id = -1;
            this.bteAccount._moduleName = "";
            this.bteAccount._sSQL = "";
            this.bteAccount._sViewValue = "";
            this.bteAccount._user_id = -1;
            this.bteAccount.IsForBarcode = false;
            this.bteAccount.Location = new System.Drawing.Point(137, 173);
            this.bteAccount.Name = "bteAccount";
            this.bteAccount.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Gray;
            this.bteAccount.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.bteAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.bteAccount.Properties.NullText = "";
            this.bteAccount.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.bteAccount.Properties.ShowHeader = false;
            this.bteAccount.Size = new System.Drawing.Size(367, 20);
            this.bteAccount.TabIndex = 6;
            // 
            // tbValue
            // 
            this.tbValue.Location = new System.Drawing.Point(430, 14);
            this.tbValue.Name = "tbValue";
            this.tbValue.Properties.ReadOnly = true;
            this.tbValue.Size = new System.Drawing.Size(74, 20);
            this.tbValue.TabIndex = 33;
            // 
            // lbCash
            // 
            this.lbCash.Location = new System.Drawing.Point(345, 17);
            this.lbCash.Name = "lbCash";
            this.lbCash.Size = new System.Drawing.Size(79, 13);
            this.lbCash.TabIndex = 32;
            this.lbCash.Text = "Бүртгэлийн код";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(607, 240);
            this.xtraTabPage2.Text = "Гүйлгээний дүн";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(607, 240);
            this.gridControl1.TabIndex = 66;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FooterPanel.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gridView1.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridView1.Appearance.OddRow.BackColor = System.Drawing.Color.AliceBlue;
            this.gridView1.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView1.ColumnPanelRowHeight = 35;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.column_account_name,
            this.column_line_debit,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.column_line_credit,
            this.column_account_id});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsLayout.Columns.StoreAllOptions = true;
            this.gridView1.OptionsLayout.Columns.StoreAppearance = true;
            this.gridView1.OptionsLayout.StoreAllOptions = true;
            this.gridView1.OptionsLayout.StoreAppearance = true;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView1.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridView1_CustomDrawColumnHeader);
            this.gridView1.CustomDrawFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.gridView1_CustomDrawFooterCell);
            this.gridView1.CustomDrawFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawFooter);
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn1.Caption = "№";
            this.gridColumn1.FieldName = "line_name";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "line_name", "Нийт Дүн :", "")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 60;
            // 
            // column_account_name
            // 
            this.column_account_name.AppearanceHeader.Options.UseTextOptions = true;
            this.column_account_name.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_account_name.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.column_account_name.Caption = "Дансны нэр";
            this.column_account_name.FieldName = "account_name";
            this.column_account_name.Name = "column_account_name";
            this.column_account_name.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.column_account_name.Visible = true;
            this.column_account_name.VisibleIndex = 1;
            this.column_account_name.Width = 300;
            // 
            // column_line_debit
            // 
            this.column_line_debit.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.column_line_debit.AppearanceCell.Options.UseBackColor = true;
            this.column_line_debit.AppearanceHeader.Options.UseTextOptions = true;
            this.column_line_debit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_line_debit.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.column_line_debit.Caption = "Дебит";
            this.column_line_debit.DisplayFormat.FormatString = "c";
            this.column_line_debit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.column_line_debit.FieldName = "line_debit";
            this.column_line_debit.Name = "column_line_debit";
            this.column_line_debit.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.column_line_debit.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "line_debit", "{0:n}", "")});
            this.column_line_debit.Visible = true;
            this.column_line_debit.VisibleIndex = 2;
            this.column_line_debit.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridColumn2.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn2.Caption = "Кредит";
            this.gridColumn2.DisplayFormat.FormatString = "c";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn2.FieldName = "line_credit";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "line_credit", "{0:n}", "")});
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn3.Caption = "Дебит\\Валют";
            this.gridColumn3.DisplayFormat.FormatString = "c";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn3.FieldName = "line_debit_cur";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "line_debit_cur", "{0:n}", "")});
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 100;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn4.Caption = "Валют";
            this.gridColumn4.FieldName = "line_currency_code";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 5;
            this.gridColumn4.Width = 60;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn5.Caption = "Кредит\\Валют";
            this.gridColumn5.FieldName = "line_credit_cur";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 6;
            this.gridColumn5.Width = 100;
            // 
            // column_line_credit
            // 
            this.column_line_credit.AppearanceHeader.Options.UseTextOptions = true;
            this.column_line_credit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_line_credit.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.column_line_credit.Caption = "Огноо";
            this.column_line_credit.FieldName = "line_date";
            this.column_line_credit.Name = "column_line_credit";
            this.column_line_credit.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.column_line_credit.Visible = true;
            this.column_line_credit.VisibleIndex = 7;
            this.column_line_credit.Width = 100;
            // 
            // column_account_id
            // 
            this.column_account_id.AppearanceHeader.Options.UseTextOptions = true;
            this.column_account_id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_account_id.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.column_account_id.Caption = "Тэмдэглэл";
            this.column_account_id.FieldName = "line_note";
            this.column_account_id.Name = "column_account_id";
            this.column_account_id.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.column_account_id.Visible = true;
            this.column_account_id.VisibleIndex = 8;
            this.column_account_id.Width = 100;
            // 
            // FManageLine
            // 
            this.AcceptButton = this.btnOk;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(613, 306);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl2);
            this.MaximizeBox = false;
            this.Name = "FManageLine";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Бэлэн мөнгөний мэдээлэл оруулах цонх";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FPettyCash_FormClosed);
            this.Load += new System.EventHandler(this.FPettyCash_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeCash.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeCash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.calcEditAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCashName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookAccountL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bteAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValue.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
