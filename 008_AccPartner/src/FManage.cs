/*
 * Implements a Windows Forms plugin dialog for creating or editing one partner record and saving
 * it through a stored procedure. On load it fills lookup tables into a shared DataSet and then
 * either prepares a new record (next code, default warehouse, optional prefill from paramList) or
 * loads an existing row chosen by iPartner_ID. Changing the warehouse, or saving in the separate
 * discount dialog, reloads the discount percent from the database and takes a new baseline of it.
 * On save the required fields are checked, then an insert or update procedure runs, and on close
 * the outcome and partner id are copied into resultList for the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace Acc_Partner
{
    /// <summary>
    /// Callers set iPartner_ID before showing the form: -1 opens it for a new partner, any other
    /// value loads that partner, and that row must exist because load reads Rows[0] without
    /// checking.
    /// </summary>
    public class FManage : PluginInterface.FormPlugin
    {
        /// <summary>
        /// Holds every lookup and query result table of the form, each under its own name; the edit
        /// path reuses the name tMaxCode for the partner row.
        /// </summary>
        DataSet ds = new DataSet();
        /// <summary>
        /// -1 means a new partner; after a successful insert it holds the id returned by the insert
        /// procedure, which FManage_FormClosed then reports.
        /// </summary>
        public int iPartner_ID = -1;

        /// <summary>
        /// Captured once on load, so the insert, the discount query and the discount dialog all use
        /// the same timestamp.
        /// </summary>
        DateTime dSystemDate;

        /// <summary>
        /// Set once the discount dialog reports a saved change; it stays true because the reload
        /// that follows resets DIS_MAIN_ORG to the new value, which would otherwise hide the change
        /// from btnOK_Click.
        /// </summary>
        bool bDiscountChanged = false;
        
        decimal DIS_MAIN_ORG;

        public FManage()
        {
            InitializeComponent();

            btnOK.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject("fsave");
            btnCAN.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject("fclose");

            // Each _sSQL ends in an open comparison, so the query is complete only once an id is
            // appended after it; _sViewValue names the column shown in the box.
            bpDisCard._moduleName = "FPartnerDisCard";
            bpDisCard._sSQL = "SELECT Discard_id , Discode FROM dbo.ACC_DISCARD WHERE Discard_id=";
            bpDisCard._sViewValue = "Discode";
            bpDisCard._topmost += new PluginInterface._btnEdit.topmost(bpDisCard__topmost);

            btePriceTable._moduleName = "FKPriceTable";
            btePriceTable._sSQL = "SELECT ptbl_id , Text FROM dbo.ACC_GARVODEX_PRICETABLE WHERE ptbl_id=";
            btePriceTable._sViewValue = "Text";
            // Both pickers share the same handler, so either one clears this form's TopMost flag.
            btePriceTable._topmost += new PluginInterface._btnEdit.topmost(bpDisCard__topmost);


        }

        void bpDisCard__topmost()
        {
            this.TopMost = false;
        }

        private void FManage_Load(object sender, EventArgs e)
        {
            dSystemDate = DateTime.Now;
            
            // tFirmType is filled here while cboFirmType uses its fixed designer item list.
            DBRes.Fill(ds, "SELECT FirmType_ID, FirmType FROM ACC_FIRMTYPE ORDER BY FirmType", "tFirmType");
            // Columns are aliased to Discard_id and Title because beWarehouse uses those names as
            // its ValueMember and DisplayMember.
            DBRes.Fill(ds, "SELECT PARTNERS_WAREHOUSE_ID Discard_id, NAME Title FROM PARTNERS_WAREHOUSE ORDER BY NAME", "tWarehouse");
            beWarehouse.Properties.DataSource = ds.Tables["tWarehouse"];

            DBRes.Fill(ds, "SELECT Sector_ID, Sector FROM ACC_SECTOR ORDER BY Sector", "tSector");
            beSector.Properties.DataSource = ds.Tables["tSector"];



            if (iPartner_ID == -1)
            {
                this.Text = "Yeni Partner";

                // Assigning EditValue raises EditValueChanged, which is wired to
                // bteEditValueChanged, so the discount for that warehouse is loaded too.
                if (DefaultSettings.active_warehouse_id > -1)
                {
                    beWarehouse.EditValue = DefaultSettings.active_warehouse_id;
                }

                cekIsActive.Checked = true;

                // MAX over an empty table yields NULL, hence the null check below; if the highest
                // code is 41 the box shows 42.
                DBRes.Fill(ds, "SELECT MAX(ISNULL(Code,0))+1 Code FROM dbo.ACC_PARTNERS", "tMaxCode");

                if (ds.Tables["tMaxCode"].Rows.Count > 0 && !NULL.Contains(ds.Tables["tMaxCode"].Rows[0][0]))
                {
                    txtPartnerCode.EditValue = ds.Tables["tMaxCode"].Rows[0][0];
                }

                // Prefill applies only when the caller passes at least four values, in the order
                // identity number, title, telephone, email; creating resultList here is what lets
                // FManage_FormClosed report back.
                if (paramList != null && paramList.Length > 3)
                {
                    resultList = new object[] { false, -1 };
                    beePostalCode.Text = paramList[0].ToString();
                    txtPartnerTitle.Text = paramList[1].ToString();
                    txtOfficeTelephone.Text = paramList[2].ToString();
                    txtEmail.Text = paramList[3].ToString();

                    // Picks the first discount card whose code starts with Bayi, falling back to
                    // one containing bayi anywhere; if neither matches, no card is preselected.
                    DataRow[] rows = bpDisCard.ds.Tables[0].Select("Discode LIKE 'Bayi%'");
                    if (rows.Length == 0)
                    {
                        rows = bpDisCard.ds.Tables[0].Select("Discode LIKE '%bayi%'");
                    }
                    if (rows.Length > 0)
                    {
                        bpDisCard._choosed_id = Convert.ToInt32(rows[0]["Discard_id"]);
                    }
                }
            }
            else
            {
                this.Text = "Partneri Düzenle";

                // The parameter is added before the Fill that uses it.
                DBRes.AddParam(new SqlParameter("Partner_ID", SqlDbType.Int)).Value = iPartner_ID;
                DBRes.Fill(ds, "SELECT * FROM ACC_PARTNERS WHERE Partner_ID=@Partner_ID", "tMaxCode");
                DataRow r = ds.Tables["tMaxCode"].Rows[0];

                txtPartnerTitle.Text = r["Title"].ToString();
                txtPartnerCode.Text = r["Code"].ToString();


                // When a warehouse is stored, setting it fires EditValueChanged and reloads the
                // discount; the else branch calls the reload directly so the percent and
                // DIS_MAIN_ORG are set in both cases.
                if (!NULL.Contains(r["Warehouse_ID"]))
                {
                    beWarehouse.EditValue = Convert.ToInt32(r["Warehouse_ID"]);
                }
                else
                {
                    SetCalcEdit_bteDisPercent();
                }

                txtOfficeTelephone.EditValue = r["OfficeTelephone"];
                txtAddress.EditValue = r["Address"];
                txtEmail.EditValue = r["Email"];
                beePostalCode.EditValue = r["PostalCode"];
                txtWeb.EditValue = r["Web"];
                cboFirmType.EditValue = r["Firm_Type"];
                beSector.EditValue = r["Sector_ID"];
                deBDay.EditValue = r["BDay"];
                txtNotes.EditValue = r["Notes"];
                cekIsActive.EditValue = r["IsActive"];

                if (!NULL.Contains(r["ptbl_id"]))
                {
                    btePriceTable._choosed_id = Convert.ToInt32(r["ptbl_id"]);
                }

                if (!NULL.Contains(r["Discard_ID"]))
                {
                    bpDisCard._choosed_id = Convert.ToInt32(r["Discard_ID"]);
                }
            }

            // Save is offered only when the base plugin reports the form as editable; isLoading is
            // cleared last, after every field has been filled.
            btnOK.Enabled = base.isEditable;
            isLoading = false;
        }

        private void FManage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // resultList exists only when it was created during a prefilled load; index 0 gets
            // whether a save happened, index 1 the partner id, which is still -1 if a new partner
            // was never saved.
            if (resultList != null && resultList.Length > 1)
            {
                resultList[0] = IsDBChanged;
                resultList[1] = iPartner_ID;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Collects every missing required field, each on its own line, so the user sees them
            // all in a single message instead of one at a time.
            string sErrMsg = string.Empty;

            if (txtPartnerTitle.Text.Trim() == String.Empty)
            {
                sErrMsg += "\nPartnerin Ünvanını belirtmelisiniz";
            }

            if (bpDisCard._choosed_id == -1) sErrMsg += "\nİskonto Belgesini belirtmelisiniz";

            if (txtPartnerCode.Text.Trim() == string.Empty)
            {
                sErrMsg += "\nPartnerin Kodunu belirtmelisiniz";
            }

            if (NULL.Contains(beWarehouse.EditValue))
            {
                sErrMsg += "\nMağazayı belirtmelisiniz";
            }

            if (sErrMsg != string.Empty)
            {
                SetOrShowErrMsg(sErrMsg);
                return;
            }

            SqlCommand cmd = new SqlCommand(string.Empty, Conn);
            cmd.CommandType = CommandType.StoredProcedure;

            // Update identifies the row by @Partner_ID; insert instead passes the creation
            // timestamp and the current user.
            if (iPartner_ID > -1)
            {
                cmd.CommandText = "dbo.ACC_SP_UPDATE_PARTNER";
                cmd.Parameters.Add("@Partner_ID", SqlDbType.Int).Value = iPartner_ID;
            }
            else
            {
                cmd.CommandText = "dbo.ACC_SP_INSERT_PARTNER";
                cmd.Parameters.Add("DateTime", SqlDbType.DateTime).Value = dSystemDate;
                cmd.Parameters.Add("UserID", SqlDbType.Int).Value = UserID;
            }

            cmd.Parameters.Add("@Title", SqlDbType.NVarChar, 50).Value = ConvertAsciiToUnicode(txtPartnerTitle.Text.Trim());
            cmd.Parameters.Add("@Code", SqlDbType.NVarChar, 50).Value = ConvertAsciiToUnicode(txtPartnerCode.Text.Trim());
            cmd.Parameters.Add("@Discard_ID", SqlDbType.Int).Value = bpDisCard._choosed_id;
            cmd.Parameters.Add("@OfficeTelephone", SqlDbType.NVarChar, 50).Value = ConvertAsciiToUnicode(txtOfficeTelephone.Text.Trim());
            cmd.Parameters.Add("@Address", SqlDbType.NVarChar, 100).Value = ConvertAsciiToUnicode(txtAddress.Text.Trim());
            cmd.Parameters.Add("@Email", SqlDbType.NVarChar, 500).Value = ConvertAsciiToUnicode(txtEmail.Text.Trim());
            cmd.Parameters.Add("@PostalCode", SqlDbType.NVarChar, 50).Value = ConvertAsciiToUnicode(beePostalCode.Text.Trim());
            cmd.Parameters.Add("@WEB", SqlDbType.NVarChar, 50).Value = ConvertAsciiToUnicode(txtWeb.Text.Trim());
            cmd.Parameters.Add("@Notes", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(txtNotes.Text.Trim());
            cmd.Parameters.Add("@Firm_Type", SqlDbType.NVarChar, 50).Value = ConvertAsciiToUnicode(cboFirmType.Text.Trim());

            // Empty lookups and date fields are sent as DBNull.Value rather than omitted, so the
            // procedures always receive the same parameter set.
            if (!NULL.Contains(beSector.EditValue))
            {
                cmd.Parameters.Add("@Sector_ID", SqlDbType.Int).Value = beSector.EditValue;
            }
            else
            {
                cmd.Parameters.Add("@Sector_ID", SqlDbType.Int).Value = DBNull.Value;
            }

            if (!NULL.Contains(deBDay.EditValue))
            {
                cmd.Parameters.Add("@BDay", SqlDbType.DateTime).Value = deBDay.EditValue;
            }
            else
            {
                cmd.Parameters.Add("@BDay", SqlDbType.DateTime).Value = DBNull.Value;
            }

            if (btePriceTable._choosed_id > -1)
            {
                cmd.Parameters.Add("@ptbl_id", SqlDbType.Int).Value = btePriceTable._choosed_id;
            }
            else
            {
                cmd.Parameters.Add("@ptbl_id", SqlDbType.Int).Value = DBNull.Value;
            }
            
            if (!NULL.Contains(beWarehouse.EditValue))
            {
                cmd.Parameters.Add("Warehouse_ID", SqlDbType.Int).Value = beWarehouse.EditValue;
            }
            else
            {
                cmd.Parameters.Add("Warehouse_ID", SqlDbType.Int).Value = DBNull.Value;
            }

            cmd.Parameters.Add("@IsActive", SqlDbType.Bit).Value = cekIsActive.Checked;
            cmd.Parameters.Add("@DisPercent", SqlDbType.Decimal).Value = (object)bteDisPercent.Value;

            // Discount is flagged for update on every insert, after the discount dialog saved, or
            // when the typed value differs from the baseline, for example a baseline of 10.00
            // edited to 12.50.
            if (iPartner_ID == -1 || bDiscountChanged || DIS_MAIN_ORG != bteDisPercent.Value)
            {
                cmd.Parameters.Add("@UpdateDiscount", SqlDbType.Bit).Value = true;
            }
            else
            {
                cmd.Parameters.Add("@UpdateDiscount", SqlDbType.Bit).Value = false;
            }

            try
            {
                if (iPartner_ID == -1)
                {
                    // Only the insert path reads a result: its scalar becomes the new iPartner_ID.
                    iPartner_ID = Convert.ToInt32(cmd.ExecuteScalar());
                    
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException sqlE)
            {
                // On a database error the form stays open, IsDBChanged is left unchanged, and the
                // user can correct the fields and save again.
                SetOrShowErrMsg("İşlem sırasında bir hata oluştu." + sqlE.Message );
                return;
            }
            cmd.Dispose();

            // Setting DialogResult closes the modal form, which triggers FManage_FormClosed.
            IsDBChanged = true;

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Wired to EditValueChanged, not Enter: any text containing YENİ PARTNER is cleared, and
        /// the resulting empty value stops the repeat call.
        /// </summary>
        private void txtPartnerTitle_Enter(object sender, EventArgs e)
        {
            if (txtPartnerTitle.Text.Trim().IndexOf("YENİ PARTNER") >= 0)
            {
                txtPartnerTitle.Text = string.Empty;
            }
        }

        private void txtPartnerCode_Enter(object sender, EventArgs e)
        {
            if (txtPartnerCode.Text.Trim().IndexOf("YENİ PARTNER") >= 0)
            {
                txtPartnerCode.Text = string.Empty;
            }
        }

        /// <summary>
        /// Partner and date are mutually exclusive: an existing partner sends its id with a null
        /// date, and a new one sends a null id with dSystemDate. The warehouse falls back to the
        /// active default.
        /// </summary>
        private void SetCalcEdit_bteDisPercent()
        {
            if (iPartner_ID > -1)
            {
                DBRes.AddParam(new SqlParameter("Partner_ID", SqlDbType.Int)).Value = iPartner_ID;
                DBRes.AddParam(new SqlParameter("DateTime", SqlDbType.DateTime)).Value = DBNull.Value;
            }
            else
            {
                DBRes.AddParam(new SqlParameter("Partner_ID", SqlDbType.Int)).Value = DBNull.Value;
                DBRes.AddParam(new SqlParameter("DateTime", SqlDbType.DateTime)).Value = dSystemDate;
            }

            DBRes.AddParam(new SqlParameter("UserID", SqlDbType.Int)).Value = UserID;

            if (!NULL.Contains(beWarehouse.EditValue))
            {
                DBRes.AddParam(new SqlParameter("Warehouse_ID", SqlDbType.Int)).Value = beWarehouse.EditValue;
            }
            else
            {
                DBRes.AddParam(new SqlParameter("Warehouse_ID", SqlDbType.Int)).Value = DefaultSettings.active_warehouse_id;
            }

            DBRes.Fill(ds, "GetPartnerDiscountFromDiscount", "tDiscount");

            // The first cell of the first row becomes the percent; with no row or a null cell, the
            // previous editor value is kept.
            if (ds.Tables["tDiscount"].Rows.Count > 0 && !NULL.Contains(ds.Tables["tDiscount"].Rows[0][0]))
            {
                bteDisPercent.EditValue = ds.Tables["tDiscount"].Rows[0][0];
            }

            // The baseline is retaken on every reload, including after warehouse changes.
            DIS_MAIN_ORG = bteDisPercent.Value;
        }

        private void bteEditValueChanged(object sender, EventArgs e)
        {
            SetCalcEdit_bteDisPercent();
        }

        private void bteDisPercent_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the ellipsis button opens the discount dialog; the dialog gets the same
            // connection, date and warehouse rules as the query, and a partner id of -1 for an
            // unsaved partner.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                FDisPercent sd = new FDisPercent();
                sd.Conn = Conn;
                sd.partner_id = iPartner_ID;
                sd.systemdate = dSystemDate;
                if (!NULL.Contains(beWarehouse.EditValue))
                {
                    sd.warehouse_id = Convert.ToInt32(beWarehouse.EditValue);
                }
                else
                {
                    sd.warehouse_id = DefaultSettings.active_warehouse_id;
                }
                sd.ShowDialog();

                // Only a saved change in the dialog marks the discount as changed and reloads the
                // percent; the dialog is disposed either way.
                if (sd.IsDBChanged)
                {
                    if (bDiscountChanged == false)
                    {
                        bDiscountChanged = true;
                    }

                    SetCalcEdit_bteDisPercent();
                }

                sd.Dispose();
            }
        }

        /// <summary>
        /// Parses a 10-character value: characters 2–3 give the year, 4–5 the month and 6–7 the
        /// day, and a month above 12 means a year in the 2000s with 20 subtracted from the month.
        /// For example XX85032112 gives 21.03.1985, and XX05230712 gives 07.03.2005.
        /// </summary>
        private void beePostalCode_EditValueChanged(object sender, EventArgs e)
        {

            string s_temp = beePostalCode.Text.Trim();

            // Anything that is not exactly 10 characters, is not numeric in a slot, or gives an
            // impossible date leaves the fields untouched; the date is set before the type, so a
            // bad character at index 8 still keeps the date.
            if (s_temp.Length != 10) { return; }
            int i_year = 0;
            try { i_year = Convert.ToInt32(s_temp.Substring(2, 2)); }
            catch { return; }

            int i_month = 0;
            try { i_month = Convert.ToInt32(s_temp.Substring(4, 2)); }
            catch { return; }

            int i_day = 0;
            try { i_day = Convert.ToInt32(s_temp.Substring(6, 2)); }
            catch { return; }

            if (i_month > 12)
            {
                i_year = i_year + 2000;
                i_month = i_month - 20;
            }
            else { i_year = i_year + 1900; }

            try { deBDay.EditValue = (new DateTime(i_year, i_month, i_day)); }
            catch { return; }


            int i_gender = 0;
            try { i_gender = Convert.ToInt32(s_temp.Substring(8, 1)); }
            catch { return; }

            // Odd digit at index 8 selects item 1 (E) and even selects item 2 (K); item 0 is the
            // empty choice.
            if (i_gender % 2 == 1) { cboFirmType.SelectedIndex = 1; }
            else { cboFirmType.SelectedIndex = 2; }

        }

        /// <summary>
        /// Disposes designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; besides placement it wires the title and code change handlers, the
        /// warehouse change that reloads the discount, the discount button click, and the form's
        /// Load and FormClosed events.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnCAN = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.txtPartnerTitle = new DevExpress.XtraEditors.TextEdit();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.txtPartnerCode = new DevExpress.XtraEditors.TextEdit();
            this.bpDisCard = new PluginInterface._btnEdit();
            this.lblDisCard = new DevExpress.XtraEditors.LabelControl();
            this.grpPersonal = new DevExpress.XtraEditors.GroupControl();
            this.lblBDay = new DevExpress.XtraEditors.LabelControl();
            this.deBDay = new DevExpress.XtraEditors.DateEdit();
            this.grpSector = new System.Windows.Forms.GroupBox();
            this.lblSector = new DevExpress.XtraEditors.LabelControl();
            this.beSector = new DevExpress.XtraEditors.LookUpEdit();
            this.lblFirmType = new DevExpress.XtraEditors.LabelControl();
            this.cboFirmType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblOfficeTelephone = new DevExpress.XtraEditors.LabelControl();
            this.txtOfficeTelephone = new DevExpress.XtraEditors.TextEdit();
            this.lblPostalCode = new DevExpress.XtraEditors.LabelControl();
            this.beePostalCode = new DevExpress.XtraEditors.TextEdit();
            this.txtNotes = new DevExpress.XtraEditors.MemoEdit();
            this.lblNotes = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.MemoEdit();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.beWarehouse = new DevExpress.XtraEditors.LookUpEdit();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.btePriceTable = new PluginInterface._btnEdit();
            this.lblPriceTable = new DevExpress.XtraEditors.LabelControl();
            this.cekIsActive = new DevExpress.XtraEditors.CheckEdit();
            this.lblWeb = new DevExpress.XtraEditors.LabelControl();
            this.txtWeb = new DevExpress.XtraEditors.TextEdit();
            this.bteDisPercent = new DevExpress.XtraEditors.CalcEdit();
            this.lblDisPercent = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartnerTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartnerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bpDisCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPersonal)).BeginInit();
            this.grpPersonal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deBDay.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBDay.Properties)).BeginInit();
            this.grpSector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beSector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFirmType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOfficeTelephone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beePostalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btePriceTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cekIsActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteDisPercent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnCAN);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 497);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(432, 46);
            this.panelControl1.TabIndex = 12;
            // 
            // btnCAN
            // 
            this.btnCAN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCAN.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCAN.Location = new System.Drawing.Point(331, 11);
            this.btnCAN.Name = "btnCAN";
            this.btnCAN.Size = new System.Drawing.Size(91, 23);
            this.btnCAN.TabIndex = 1;
            this.btnCAN.Text = "İptal";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(234, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(91, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Kaydet";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtPartnerTitle
            // 
            this.txtPartnerTitle.Location = new System.Drawing.Point(153, 12);
            this.txtPartnerTitle.Name = "txtPartnerTitle";
            this.txtPartnerTitle.Size = new System.Drawing.Size(207, 20);
            this.txtPartnerTitle.TabIndex = 0;
            this.txtPartnerTitle.EditValueChanged += new System.EventHandler(this.txtPartnerTitle_Enter);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(116, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(31, 13);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "Ünvan";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(114, 59);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(33, 13);
            this.lblCode.TabIndex = 12;
            this.lblCode.Text = "Kodu";
            // 
            // txtPartnerCode
            // 
            this.txtPartnerCode.Location = new System.Drawing.Point(153, 56);
            this.txtPartnerCode.Name = "txtPartnerCode";
            this.txtPartnerCode.Size = new System.Drawing.Size(170, 20);
            this.txtPartnerCode.TabIndex = 2;
            this.txtPartnerCode.EditValueChanged += new System.EventHandler(this.txtPartnerCode_Enter);
            // 
            // bpDisCard
            // 
            this.bpDisCard._choosed_id = -1;
            this.bpDisCard._moduleName = "";
            this.bpDisCard._sSQL = "";
            this.bpDisCard._sViewValue = "";
            this.bpDisCard._user_id = -1;
            this.bpDisCard.IsForBarcode = false;
            this.bpDisCard.Location = new System.Drawing.Point(153, 34);
            this.bpDisCard.Name = "bpDisCard";
            this.bpDisCard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.bpDisCard.Properties.NullText = "";
            this.bpDisCard.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.bpDisCard.Properties.ShowHeader = false;
            this.bpDisCard.Size = new System.Drawing.Size(207, 20);
            this.bpDisCard.TabIndex = 1;
            // 
            // lblDisCard
            // 
            this.lblDisCard.Location = new System.Drawing.Point(104, 37);
            this.lblDisCard.Name = "lblDisCard";
            this.lblDisCard.Size = new System.Drawing.Size(43, 13);
            this.lblDisCard.TabIndex = 16;
            this.lblDisCard.Text = "İskonto";
            // 
            // grpPersonal
            // 
            this.grpPersonal.Controls.Add(this.lblBDay);
            this.grpPersonal.Controls.Add(this.deBDay);
            this.grpPersonal.Controls.Add(this.grpSector);
            this.grpPersonal.Controls.Add(this.lblFirmType);
            this.grpPersonal.Controls.Add(this.cboFirmType);
            this.grpPersonal.Controls.Add(this.lblAddress);
            this.grpPersonal.Controls.Add(this.txtAddress);
            this.grpPersonal.Location = new System.Drawing.Point(12, 126);
            this.grpPersonal.Name = "grpPersonal";
            this.grpPersonal.Size = new System.Drawing.Size(408, 137);
            this.grpPersonal.TabIndex = 5;
            this.grpPersonal.Text = "Bilgiler";
            // 
            // lblBDay
            // 
            this.lblBDay.Location = new System.Drawing.Point(65, 115);
            this.lblBDay.Name = "lblBDay";
            this.lblBDay.Size = new System.Drawing.Size(70, 13);
            this.lblBDay.TabIndex = 25;
            this.lblBDay.Text = "Doğum Tarihi";
            // 
            // deBDay
            // 
            this.deBDay.EditValue = null;
            this.deBDay.Location = new System.Drawing.Point(141, 112);
            this.deBDay.Name = "deBDay";
            this.deBDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBDay.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deBDay.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
            this.deBDay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBDay.Properties.EditFormat.FormatString = "dd.MM.yyyy";
            this.deBDay.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBDay.Properties.Mask.EditMask = "\\d{2}\\.\\d{2}\\.\\d{4}";
            this.deBDay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.deBDay.Size = new System.Drawing.Size(127, 20);
            this.deBDay.TabIndex = 24;
            // 
            // grpSector
            // 
            this.grpSector.Controls.Add(this.lblSector);
            this.grpSector.Controls.Add(this.beSector);
            this.grpSector.Location = new System.Drawing.Point(5, 57);
            this.grpSector.Name = "grpSector";
            this.grpSector.Size = new System.Drawing.Size(398, 50);
            this.grpSector.TabIndex = 23;
            this.grpSector.TabStop = false;
            this.grpSector.Text = "Sektör";
            // 
            // lblSector
            // 
            this.lblSector.Location = new System.Drawing.Point(51, 23);
            this.lblSector.Name = "lblSector";
            this.lblSector.Size = new System.Drawing.Size(79, 13);
            this.lblSector.TabIndex = 15;
            this.lblSector.Text = "Çalıştığı Sektör";
            // 
            // beSector
            // 
            this.beSector.Location = new System.Drawing.Point(136, 20);
            this.beSector.Name = "beSector";
            this.beSector.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.beSector.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Sector", "Sektör")});
            this.beSector.Properties.DisplayMember = "Sector";
            this.beSector.Properties.NullText = "";
            this.beSector.Properties.ValueMember = "Sector_ID";
            this.beSector.Size = new System.Drawing.Size(207, 20);
            this.beSector.TabIndex = 0;
            // 
            // lblFirmType
            // 
            this.lblFirmType.Location = new System.Drawing.Point(274, 34);
            this.lblFirmType.Name = "lblFirmType";
            this.lblFirmType.Size = new System.Drawing.Size(26, 13);
            this.lblFirmType.TabIndex = 22;
            this.lblFirmType.Text = "Tipi";
            // 
            // cboFirmType
            // 
            this.cboFirmType.Location = new System.Drawing.Point(306, 31);
            this.cboFirmType.Name = "cboFirmType";
            this.cboFirmType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboFirmType.Properties.Items.AddRange(new object[] {
            "",
            "E",
            "K"});
            this.cboFirmType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboFirmType.Size = new System.Drawing.Size(42, 20);
            this.cboFirmType.TabIndex = 1;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(21, 34);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(114, 13);
            this.lblAddress.TabIndex = 14;
            this.lblAddress.Text = "Adres";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(141, 31);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(127, 20);
            this.txtAddress.TabIndex = 0;
            // 
            // lblOfficeTelephone
            // 
            this.lblOfficeTelephone.Location = new System.Drawing.Point(66, 103);
            this.lblOfficeTelephone.Name = "lblOfficeTelephone";
            this.lblOfficeTelephone.Size = new System.Drawing.Size(81, 13);
            this.lblOfficeTelephone.TabIndex = 18;
            this.lblOfficeTelephone.Text = "İş Telefonu";
            // 
            // txtOfficeTelephone
            // 
            this.txtOfficeTelephone.Location = new System.Drawing.Point(153, 100);
            this.txtOfficeTelephone.Name = "txtOfficeTelephone";
            this.txtOfficeTelephone.Size = new System.Drawing.Size(207, 20);
            this.txtOfficeTelephone.TabIndex = 6;
            // 
            // lblPostalCode
            // 
            this.lblPostalCode.Location = new System.Drawing.Point(87, 81);
            this.lblPostalCode.Name = "lblPostalCode";
            this.lblPostalCode.Size = new System.Drawing.Size(60, 13);
            this.lblPostalCode.TabIndex = 16;
            this.lblPostalCode.Text = "Kimlik No";
            // 
            // beePostalCode
            // 
            this.beePostalCode.Location = new System.Drawing.Point(153, 78);
            this.beePostalCode.Name = "beePostalCode";
            this.beePostalCode.Size = new System.Drawing.Size(170, 20);
            this.beePostalCode.TabIndex = 3;
            this.beePostalCode.EditValueChanged += new System.EventHandler(this.beePostalCode_EditValueChanged);
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(153, 410);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(207, 51);
            this.txtNotes.TabIndex = 10;
            // 
            // lblNotes
            // 
            this.lblNotes.Location = new System.Drawing.Point(92, 413);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(55, 13);
            this.lblNotes.TabIndex = 24;
            this.lblNotes.Text = "Notlar";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(153, 291);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(207, 51);
            this.txtEmail.TabIndex = 7;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(120, 294);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(27, 13);
            this.lblEmail.TabIndex = 25;
            this.lblEmail.Text = "E-Mail";
            // 
            // beWarehouse
            // 
            this.beWarehouse.Location = new System.Drawing.Point(153, 344);
            this.beWarehouse.Name = "beWarehouse";
            this.beWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.beWarehouse.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Title", "Mağaza")});
            this.beWarehouse.Properties.DisplayMember = "Title";
            this.beWarehouse.Properties.NullText = "";
            this.beWarehouse.Properties.ValueMember = "Discard_id";
            this.beWarehouse.Size = new System.Drawing.Size(207, 20);
            this.beWarehouse.TabIndex = 4;
            this.beWarehouse.EditValueChanged += new System.EventHandler(this.bteEditValueChanged);
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Location = new System.Drawing.Point(60, 347);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(87, 13);
            this.lblWarehouse.TabIndex = 27;
            this.lblWarehouse.Text = "Mağaza";
            // 
            // btePriceTable
            // 
            this.btePriceTable._choosed_id = -1;
            this.btePriceTable._moduleName = "";
            this.btePriceTable._sSQL = "";
            this.btePriceTable._sViewValue = "";
            this.btePriceTable._user_id = -1;
            this.btePriceTable.IsForBarcode = false;
            this.btePriceTable.Location = new System.Drawing.Point(153, 366);
            this.btePriceTable.Name = "btePriceTable";
            this.btePriceTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.btePriceTable.Properties.NullText = "";
            this.btePriceTable.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.btePriceTable.Properties.ShowHeader = false;
            this.btePriceTable.Size = new System.Drawing.Size(207, 20);
            this.btePriceTable.TabIndex = 8;
            // 
            // lblPriceTable
            // 
            this.lblPriceTable.Location = new System.Drawing.Point(65, 369);
            this.lblPriceTable.Name = "lblPriceTable";
            this.lblPriceTable.Size = new System.Drawing.Size(82, 13);
            this.lblPriceTable.TabIndex = 29;
            this.lblPriceTable.Text = "Fiyat Tablosu";
            // 
            // cekIsActive
            // 
            this.cekIsActive.Location = new System.Drawing.Point(153, 467);
            this.cekIsActive.Name = "cekIsActive";
            this.cekIsActive.Properties.Caption = "Aktif";
            this.cekIsActive.Size = new System.Drawing.Size(241, 19);
            this.cekIsActive.TabIndex = 11;
            // 
            // lblWeb
            // 
            this.lblWeb.Location = new System.Drawing.Point(106, 272);
            this.lblWeb.Name = "lblWeb";
            this.lblWeb.Size = new System.Drawing.Size(41, 13);
            this.lblWeb.TabIndex = 74;
            this.lblWeb.Text = "Web";
            // 
            // txtWeb
            // 
            this.txtWeb.Location = new System.Drawing.Point(153, 269);
            this.txtWeb.Name = "txtWeb";
            this.txtWeb.Size = new System.Drawing.Size(207, 20);
            this.txtWeb.TabIndex = 73;
            // 
            // bteDisPercent
            // 
            this.bteDisPercent.Location = new System.Drawing.Point(260, 388);
            this.bteDisPercent.Name = "bteDisPercent";
            this.bteDisPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bteDisPercent.Properties.DisplayFormat.FormatString = "n2";
            this.bteDisPercent.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bteDisPercent.Properties.EditFormat.FormatString = "n2";
            this.bteDisPercent.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bteDisPercent.Properties.Mask.EditMask = "n2";
            this.bteDisPercent.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.bteDisPercent.Size = new System.Drawing.Size(100, 20);
            this.bteDisPercent.TabIndex = 9;
            this.bteDisPercent.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteDisPercent_ButtonClick);
            // 
            // lblDisPercent
            // 
            this.lblDisPercent.Location = new System.Drawing.Point(74, 391);
            this.lblDisPercent.Name = "lblDisPercent";
            this.lblDisPercent.Size = new System.Drawing.Size(180, 13);
            this.lblDisPercent.TabIndex = 76;
            this.lblDisPercent.Text = "İskonto Oranı";
            // 
            // FManage
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCAN;
            this.ClientSize = new System.Drawing.Size(432, 543);
            this.Controls.Add(this.lblDisPercent);
            this.Controls.Add(this.bteDisPercent);
            this.Controls.Add(this.lblWeb);
            this.Controls.Add(this.txtWeb);
            this.Controls.Add(this.cekIsActive);
            this.Controls.Add(this.btePriceTable);
            this.Controls.Add(this.lblPriceTable);
            this.Controls.Add(this.lblOfficeTelephone);
            this.Controls.Add(this.lblWarehouse);
            this.Controls.Add(this.txtOfficeTelephone);
            this.Controls.Add(this.beWarehouse);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblPostalCode);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.beePostalCode);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.grpPersonal);
            this.Controls.Add(this.bpDisCard);
            this.Controls.Add(this.lblDisCard);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtPartnerCode);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtPartnerTitle);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FManage";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Partner";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FManage_FormClosed);
            this.Load += new System.EventHandler(this.FManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPartnerTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartnerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bpDisCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPersonal)).EndInit();
            this.grpPersonal.ResumeLayout(false);
            this.grpPersonal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deBDay.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBDay.Properties)).EndInit();
            this.grpSector.ResumeLayout(false);
            this.grpSector.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beSector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFirmType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOfficeTelephone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beePostalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btePriceTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cekIsActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteDisPercent.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCAN;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.TextEdit txtPartnerTitle;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.TextEdit txtPartnerCode;
        private PluginInterface._btnEdit bpDisCard;
        private DevExpress.XtraEditors.LabelControl lblDisCard;
        private DevExpress.XtraEditors.GroupControl grpPersonal;
        private DevExpress.XtraEditors.LabelControl lblOfficeTelephone;
        private DevExpress.XtraEditors.TextEdit txtOfficeTelephone;
        private DevExpress.XtraEditors.LabelControl lblPostalCode;
        private DevExpress.XtraEditors.TextEdit beePostalCode;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.LabelControl lblFirmType;
        private DevExpress.XtraEditors.ComboBoxEdit cboFirmType;
        private DevExpress.XtraEditors.LabelControl lblNotes;
        private DevExpress.XtraEditors.MemoEdit txtNotes;
        private DevExpress.XtraEditors.MemoEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.LookUpEdit beWarehouse;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private PluginInterface._btnEdit btePriceTable;
        private DevExpress.XtraEditors.LabelControl lblPriceTable;
        private DevExpress.XtraEditors.CheckEdit cekIsActive;
        private System.Windows.Forms.GroupBox grpSector;
        private DevExpress.XtraEditors.LabelControl lblSector;
        private DevExpress.XtraEditors.LookUpEdit beSector;
        private DevExpress.XtraEditors.LabelControl lblWeb;
        private DevExpress.XtraEditors.TextEdit txtWeb;
        private DevExpress.XtraEditors.CalcEdit bteDisPercent;
        private DevExpress.XtraEditors.LabelControl lblDisPercent;
        private DevExpress.XtraEditors.LabelControl lblBDay;
        /// <summary>
        /// Public, unlike the other controls, so code holding the form can read or set the birth
        /// date.
        /// </summary>
        public DevExpress.XtraEditors.DateEdit deBDay;
    }
}
