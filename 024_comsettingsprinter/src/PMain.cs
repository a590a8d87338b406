/*
 * Settings dialog for receipt printing and related options. Load copies values from
 * DefaultSettings into the controls. Shown then reads the active warehouse row to pick normal or
 * test TIN mode, fill the tax and option boxes, and enable the EPOS and wallet buttons. OK
 * validates, writes the controls back to DefaultSettings, saves the params file and updates the
 * warehouse row only if the transaction option changed. The other buttons open modal dialogs that
 * share this form's Conn, or refresh VAT server data through a chain of DefaultSettings calls.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Data;
using PluginInterface;

namespace com_settings_printer
{
    public partial class PMain : FormPlugin
    {
        /// <summary>
        /// Value of chIsTransaction as read from the warehouse row in Shown; OK compares against
        /// it, so an unchanged box causes no UPDATE.
        /// </summary>
        private bool isTransactionChecked;
        /// <summary>
        /// Time of the last accepted VAT refresh; null until the first one, and used for the
        /// 30-second limit.
        /// </summary>
        private object _gdt_VATServer_date_time = null;
        /// <summary>
        /// Starts as the general TIN; Shown may swap in TEST_COMPANY_TIN, and later checks treat
        /// equality with newgen_clsMain.TIN as non-test mode.
        /// </summary>
        string _vatserver_company_tin = com_general_v81.newgen_clsMain.TIN;

        public PMain()
        {
            InitializeComponent();
            
            button_print.Image = (System.Drawing.Image)_static.rm.GetObject(RL.L1_id[RL.ID.common_print]);
        }

        #region EVENTS
        private void PSettings_Load(object sender, EventArgs e)
        {
            // Applies the base admin permission before any settings are shown.
            base.SetPermissionVars(ST.BaseAdminPermission);

            // Maps the stored width to combo text; a width other than 76, 56 or 5 leaves the combo
            // at its designer value. OK does the reverse mapping.
            if (DefaultSettings.PrinterPaperWidth == 76)
                cbPrinterPaperWidth.Text = RL.L1_id[RL.ID.in_76];
            if (DefaultSettings.PrinterPaperWidth == 56)
                cbPrinterPaperWidth.Text = RL.L1_id[RL.ID.in_56];
            if (DefaultSettings.PrinterPaperWidth == 5)
                cbPrinterPaperWidth.Text = RL.L1_id[RL.ID.in_5];

            chIsPrintBarimt.Checked = DefaultSettings.IsPrintBarimt;
            chIsStopQty.Checked = DefaultSettings.IsStopQty;
            chIsShortBarimt.Checked = DefaultSettings.IsShortBarimt;
            tbBarimtMarginLeft.Value = DefaultSettings.BarimtMarginLeft;
            tbBarimtMarginRight.Value = DefaultSettings.BarimtMarginRight;

            tbBarimtPrintCount.EditValue = DefaultSettings.barimt_print_count;
            tbPrinterName.Text = DefaultSettings.printer_name;
            
            // Hidden here; Shown makes it visible only in non-test mode.
            label16.Visible = false;
        }

        private void tbPSettings_Shown(object sender, EventArgs e)
        {
            DataSet dsDB = new DataSet();
            DBRes.AddParam(new SqlParameter("@warehouse_id", SqlDbType.NVarChar, 200)).Value = com_hdd_id;
            DBRes.AddParam(new SqlParameter("@active_warehouse_id", DefaultSettings.active_warehouse_id));
            DBRes.Fill(dsDB, "SELECT * FROM [warehouse] WHERE warehouse_id = @active_warehouse_id", DB.tbl_name);

            // With no row for the active warehouse, setting DialogResult closes the modal dialog
            // before anything else is filled, and isLoading stays unchanged.
            if (dsDB.Tables[DB.tbl_name].Rows.Count == 0)
            {
                MessageBox.Show(this, RL.L1_id[RL.ID.settings_printer_defect]);
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            DataRow drow = dsDB.Tables[DB.tbl_name].Rows[0];
            tbVATServerId.Text = drow["company_tin"].ToString().Trim();

            // Either flag set to true switches to the test TIN; values contained in NULL count as
            // false.
            if (!NULL.Contains(drow["is_vatserver_testmode"]) && Convert.ToBoolean(drow["is_vatserver_testmode"]))
                _vatserver_company_tin = DefaultSettings.TEST_COMPANY_TIN;

            if ((!NULL.Contains(drow["is_JustTestCompanyTIN"]) && Convert.ToBoolean(drow["is_JustTestCompanyTIN"])) || (!NULL.Contains(drow["is_newTestCompanyTIN"]) && Convert.ToBoolean(drow["is_newTestCompanyTIN"]))) // false бол албан, true бол тест
                _vatserver_company_tin = DefaultSettings.TEST_COMPANY_TIN;
            
            // In non-test mode the graphic-receipt box is forced off and locked, overriding the
            // value Load set, so OK then saves false.
            if (_vatserver_company_tin == com_general_v81.newgen_clsMain.TIN)
            {
                chIsShortBarimt.Checked = false;
                chIsShortBarimt.Properties.ReadOnly = true;
                label16.Visible = true;
            }            

            chIsPrintRUA.Checked = Convert.ToBoolean(drow["is_printRUA"]);
            chIsD_B.Checked = Convert.ToBoolean(drow["is_D_B"]);
            chIsTransaction.Checked = Convert.ToBoolean(drow["is_transaction"]);
            
            // The transaction box is usable only when at least one of the two other options is on,
            // e.g. D_B true and RUA false gives enabled.
            chIsTransaction.Enabled = chIsD_B.Checked | chIsPrintRUA.Checked;

            // Snapshot taken after the boxes are filled, so OK detects only user changes.
            isTransactionChecked = chIsTransaction.Checked;

            chIsEPOSConnected.Checked = DefaultSettings.IsEPosConnected;
            tbEPOSReaderId.Text = DefaultSettings.epos_reader_id;
            // Called directly so the button states match even when setting Checked raised no
            // change event.
            CheckEdit_EPOSConnected_CheckedChanged(null, null);

            // The wallet box is read-only, so this is the only place it becomes checked: when the
            // row has a non-empty epos_reader_id.
            if (!NULL.Contains(drow["epos_reader_id"]) && drow["epos_reader_id"].ToString() != string.Empty)
                ce_is_display_wallet.Checked = true;

            ce_is_display_wallet_CheckedChanged(null, null);

            // Cleared only after every control is filled.
            isLoading = false;
        }

        private void PSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            // Errors are collected one per line and shown together; nothing is saved while any
            // exist.
            string _err = string.Empty;
            // Print count must be at least 1; 0 or negative is rejected.
            if (tbBarimtPrintCount.Value <= 0)
                _err += RL.L1_id[RL.ID.settings_err_barimtpc] + Environment.NewLine;

            // A connected EPOS needs a reader id; whitespace only counts as empty.
            if (chIsEPOSConnected.Checked == true && tbEPOSReaderId.Text.Trim() == string.Empty)
                _err += RL.L1_id[RL.ID.empty_epos_reader_id] + Environment.NewLine;

            if (_err != string.Empty)
            {
                SetOrShowErrMsg(_err);
                return;
            }

            DefaultSettings.IsPrintBarimt = chIsPrintBarimt.Checked;
            DefaultSettings.IsStopQty = chIsStopQty.Checked;
            DefaultSettings.IsShortBarimt = chIsShortBarimt.Checked;
            DefaultSettings.BarimtMarginLeft = Convert.ToInt32(tbBarimtMarginLeft.Value);
            DefaultSettings.BarimtMarginRight = Convert.ToInt32(tbBarimtMarginRight.Value);

            if (cbPrinterPaperWidth.Text == RL.L1_id[RL.ID.in_76])
                DefaultSettings.PrinterPaperWidth = 76;
            if (cbPrinterPaperWidth.Text == RL.L1_id[RL.ID.in_56])
                DefaultSettings.PrinterPaperWidth = 56;
            if (cbPrinterPaperWidth.Text == RL.L1_id[RL.ID.in_5])
                DefaultSettings.PrinterPaperWidth = 5;

            DefaultSettings.barimt_print_count = Convert.ToInt32(tbBarimtPrintCount.EditValue);
            DefaultSettings.printer_name = tbPrinterName.Text.Trim();

            DefaultSettings.IsEPosConnected = chIsEPOSConnected.Checked;
            DefaultSettings.epos_reader_id = tbEPOSReaderId.Text.Trim();

            // If the file save fails the dialog stays open and no database update runs, though
            // DefaultSettings already holds the new values in memory.
            if (!DefaultSettings.CreateOrSaveParamsFile())
                return;

            // On a failed UPDATE the message is shown and the dialog stays open, but the params
            // file has already been saved.
            if (isTransactionChecked != chIsTransaction.Checked)
            {
                SqlCommand exc_warehouse = new SqlCommand("UPDATE warehouse SET is_transaction=@is_transaction WHERE warehouse_id=@active_warehouse_id", Conn);
                exc_warehouse.Parameters.Add("@is_transaction", SqlDbType.Bit).Value = chIsTransaction.Checked;
                exc_warehouse.Parameters.AddWithValue("@active_warehouse_id", DefaultSettings.active_warehouse_id);
                try
                {
                    exc_warehouse.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, RL.L1_id[RL.ID.common_err] + ex.Message);
                    return;
                }
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Guards run in order: non-test mode only, VAT enabled, POSAPI version V1, then a
        /// 30-second limit.
        /// </summary>
        private void b_update_vatserver_information_Click(object sender, EventArgs e)
        {           
            if (_vatserver_company_tin != com_general_v81.newgen_clsMain.TIN)
            {
                MessageBox.Show(this, "Энэ үйлдлийг тест горимд хийх боломжгүй.");
                return;
            }

            if (!DefaultSettings.is_enable_VAT)
            {
                MessageBox.Show(this, "Энэ үйлдлийг НӨАТ тохиргоог идвэхтэй болгож дахин асаагаад хийнэ үү.");
                return;
            }

            if (DefaultSettings.posapi_Version != DefaultSettings.POSAPI_VERSION.V1)
            {
                MessageBox.Show(this, "Энэ үйлдлийг Икаунт галактик ба posapi.json файлын хамаарлын тохиргооны хувилбар нь POSAPI 1.0 байх үед л боломж гарна.");
                return;
            }

            if (_gdt_VATServer_date_time != null)
            {
                // Example: an accepted click at 10:00:00 and another at 10:00:20 gives 20 s < 30,
                // so the second is refused; refused clicks do not move the timestamp.
                if ((DateTime.Now - Convert.ToDateTime(_gdt_VATServer_date_time)).TotalSeconds < 30)
                {
                    MessageBox.Show(this, "Тохиргоо сэргээх 30 секунд тутамд нэгээс илүү дарж болохгүй!");
                    return;
                }
            }

            // Recorded before the work starts, so a refresh that fails still starts the 30-second
            // wait.
            _gdt_VATServer_date_time = DateTime.Now;

            string _gs_select_message = string.Empty;

            // The first delegate runs the steps in order and stops at the first non-empty message;
            // if IsHaveToken returns true it exits with an empty message, so nothing is shown. The
            // second delegate reports the message, if any.
            ShowLoading(delegate
            {
                if (DefaultSettings.IsHaveToken() == true)
                    return;

                _gs_select_message = DefaultSettings.gs_company_settings();

                if (_gs_select_message != string.Empty)
                    return;

                _gs_select_message = DefaultSettings.gs_bank_account_info();

                if (_gs_select_message != string.Empty)
                    return;

                _gs_select_message = DefaultSettings.gs_tax_type();

                if (_gs_select_message != string.Empty)
                    return;

                _gs_select_message = DefaultSettings.gs_tax_type_by_tin();

                if (_gs_select_message != string.Empty)
                    return;

                _gs_select_message = DefaultSettings.gs_district_info();

                // Saving runs only when the district step returned no message.
                if (_gs_select_message == string.Empty)
                    _gs_select_message = DefaultSettings.gs_save_vat_info();

            }, delegate
            {
                if (_gs_select_message != string.Empty)
                    MessageBox.Show(this, _gs_select_message);
            });
        }

        private void minus_button_Click(object sender, EventArgs e)
        {
            // Opens the loading dialog in CONFIG mode on the shared connection; afterwards the
            // reader id is copied back only if non-empty, so existing text is kept otherwise.
            DradeTro.FLoading _f_Loading = new DradeTro.FLoading { which_action = DradeTro.FLoading.EPOS_ACTION.CONFIG, Conn = Conn };
            _f_Loading.ShowDialog();
            _f_Loading.Dispose();

            if (DefaultSettings.epos_reader_id.Trim() != string.Empty)
                tbEPOSReaderId.Text = DefaultSettings.epos_reader_id.Trim();
        }

        private void button_print_Click(object sender, EventArgs e)
        {
            // Same dialog in PRINT mode; nothing is read back afterwards.
            DradeTro.FLoading _f_Loading = new DradeTro.FLoading { which_action = DradeTro.FLoading.EPOS_ACTION.PRINT, Conn = Conn };
            _f_Loading.ShowDialog();
            _f_Loading.Dispose();
        }

        private void b_settlement_physical_Click(object sender, EventArgs e)
        {
            // Shows the settlement dialog modally on this form's connection and disposes it once
            // it closes.
            DradeTro.FSettlement _FSettlement = new DradeTro.FSettlement();
            _FSettlement.Conn = Conn;
            _FSettlement.ShowDialog();
            _FSettlement.Dispose();
        }

        private void ce_is_display_wallet_CheckedChanged(object sender, EventArgs e)
        {
            // Both wallet buttons follow the read-only wallet box, which only Shown sets.
            bt_minus_wallet.Enabled = bt_settlement_digipay.Enabled = ce_is_display_wallet.Checked;
        }

        private void bt_minus_wallet_Click(object sender, EventArgs e)
        {
            // Shows the settlement dialog modally on this form's connection and disposes it once
            // it closes.
            ZallaLia.FSettlement _f_Settlement = new ZallaLia.FSettlement { Conn = Conn };
            _f_Settlement.ShowDialog();
            _f_Settlement.Dispose();
        }

        private void bt_settlement_digipay_Click(object sender, EventArgs e)
        {
            // Shows the history dialog modally on this form's connection and disposes it once it
            // closes.
            ZallaLia.FHistory _f_History = new ZallaLia.FHistory { Conn = Conn };
            _f_History.ShowDialog();
            _f_History.Dispose();
        }
        #endregion

        #region FUNCTIONS
        /// <summary>
        /// The three EPOS buttons follow the connected box; the reader id text box stays read-only
        /// either way.
        /// </summary>
        private void CheckEdit_EPOSConnected_CheckedChanged(object sender, EventArgs e)
        {
            minus_button.Enabled = chIsEPOSConnected.Checked;
            button_print.Enabled = chIsEPOSConnected.Checked;
            b_settlement_physical.Enabled = chIsEPOSConnected.Checked;
        }
        #endregion

    }
}
