/*
 * Runs one remote operation, chosen by which_action, on a BackgroundWorker while a borderless
 * dialog shows a marquee bar, a status label and a countdown, then reports the outcome through
 * is_succeeded, errmsg and DialogResult. The caller sets the public fields (bill and receipt
 * identifiers, the transaction, credentials and flags) before showing the form and reads
 * is_succeeded and errmsg afterwards. Shown starts the one-second timer and the worker. DoWork
 * runs the matching branch and pushes status text to label1 through Invoke, because it runs off
 * the UI thread. RunWorkerCompleted then either closes the dialog with OK or leaves it open with
 * the stop button enabled, and the timer forces cancellation once the countdown is used up.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using PluginInterface;
using Newtonsoft.Json;
using EBarimt_Staffs;
using System.ComponentModel;

namespace EMD_Staffs
{
    public partial class FEMD_loading : FormPlugin
    {
        /// <summary>
        /// Only the DLGEDREH branch fills this, and it reads row 0 of its billInfo table.
        /// </summary>
        DataSet ds = new DataSet();
        /// <summary>
        /// Supplied by the caller and attached to every SqlCommand in DoWork except the log write.
        /// Error paths roll it back, but this form never commits it.
        /// </summary>
        public SqlTransaction tran;
        /// <summary>
        /// Passed to EMD_Get_Receipt in the INFO_GET branch. The DLGEDREH branch overwrites it from
        /// the bill row, but only when that row exists.
        /// </summary>
        public string receipt_number = string.Empty;
        public string cust_regno = string.Empty;
        /// <summary>
        /// Bill identifier sent as the BillID parameter to every database command, and passed to
        /// PUT_VAT and EMD_Send_Bill.
        /// </summary>
        public string full_id = string.Empty;
        /// <summary>
        /// Selects the DoWork branch. A value that matches no branch key goes straight to the final
        /// success assignment.
        /// </summary>
        public string which_action = q.cl("EMD_ZENRITO_INFO_GET");

        /// <summary>
        /// Countdown length in timer ticks; with the one-second interval this is about 30 seconds.
        /// ind counts the ticks that have passed: the first tick shows 30 and the thirtieth shows
        /// 1, so the thirty-first tick is the first to reach the timeout path.
        /// </summary>
        int number = 30;
        int ind = 0;

        /// <summary>
        /// Built up with += on most failure paths, but several paths replace it with =, so earlier
        /// text can be lost. RunWorkerCompleted also appends any exception message to it.
        /// </summary>
        public string errmsg = string.Empty;
        /// <summary>
        /// Outcome read by RunWorkerCompleted to pick the dialog result, and by the caller
        /// afterwards.
        /// </summary>
        public bool is_succeeded;

        /// <summary>
        /// Credentials used only by the TOKEN_GET branch. Form_Load fills them from DefaultSettings
        /// when the caller left them empty; the other branches read DefaultSettings directly.
        /// </summary>
        public string nd_uname = string.Empty;
        public string nd_upass = string.Empty;

        /// <summary>
        /// When true, the VERSION_1 send clears the shared vatDataResult after PUT_VAT, so a later
        /// send does not pick up this bill's result.
        /// </summary>
        public bool is_delete_VatDataResult_after_PUTVAT = true;

        /// <summary>
        /// Passed to PUT_VAT. A non-empty value also skips the remote send confirmation that
        /// follows PUT_VAT.
        /// </summary>
        public string billid_for_edit = string.Empty;

        /// <summary>
        /// While true, the VERSION_1 send skips the remote confirmation step; the caller must set
        /// it to false to enable that step.
        /// </summary>
        public bool is_from_hucheer_ilgeeh = true;

        public FEMD_loading()
        {
            InitializeComponent();

            // A static setting that affects every CurrencyDataController in the process, not just
            // this form.
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
        }

        /// <summary>
        /// Load fires before Shown, so the TOKEN_GET branch always sees either the caller's
        /// credentials or the defaults.
        /// </summary>
        void Form_Load(object sender, EventArgs e)
        {
            if (nd_uname == string.Empty) { nd_uname = DefaultSettings.nd_username; }
            if (nd_upass == string.Empty) { nd_upass = DefaultSettings.nd_password; }
        }

        /// <summary>
        /// Shown fires once, after the form is first displayed, so the worker starts once per form
        /// and the label updates are already visible. The stop button stays disabled until the
        /// worker completes or the countdown ends.
        /// </summary>
        private void FEMD_loading_Shown(object sender, EventArgs e)
        {
            lblCounter.Text = number.ToString();
            timer1.Start();
            btnStop.Enabled = false;
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// btnStop is enabled only after the worker completed or the countdown ran out. In that
        /// case a still-running worker is asked to cancel, followed by a short wait. Otherwise the
        /// form closed while work was still in progress, and any result other than OK is reset to
        /// None.
        /// </summary>
        private void FEMD_loading_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (btnStop.Enabled)
            {
                if (backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.CancelAsync();
                    System.Threading.Thread.Sleep(100);
                }
                else if (backgroundWorker1.CancellationPending)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }
            else if (this.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        /// <summary>
        /// Runs on a worker thread, so every label change goes through label1.Invoke, and short
        /// sleeps give each status text time to show. Each branch stores its outcome in
        /// is_succeeded and errmsg and returns early on failure. Only the paths that fall through
        /// reach the final success assignment.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            #region which_action == EMD_ZENRITO_TOKEN_GET iig shidne
            // This branch always requests a new token, ignoring the cached one, and uses the
            // form's own credentials rather than DefaultSettings.
            if(which_action == q.cl("EMD_ZENRITO_TOKEN_GET"))
            {
                label1.Invoke(new Action(delegate () {
                    label1.Text = q.cl("EMD_ZENRITO_LOADING_DLCHEEH_TATAH");
                }));
                System.Threading.Thread.Sleep(100);

                // On success the branch falls through to the end of DoWork, which sets
                // is_succeeded to true.
                EMD_Common_Output getAuthToken = Actions.EMD_Get_Token(nd_uname, nd_upass);
                if (!getAuthToken.is_succeeded)
                {
                    is_succeeded = false;
                    errmsg = getAuthToken.msg;

                    label1.Invoke(new Action(delegate ()
                    {
                        label1.Text = getAuthToken.msg;
                    }));
                    return;
                }
            }
            #endregion

            #region which_action == EMD_ZENRITO_INFO_GET version 1 iig shidne
            if (which_action == q.cl("EMD_ZENRITO_INFO_GET"))
            {
                // The cached token is refreshed when there is none, or when the current time is
                // within 100 seconds of its expiry. Example: loaded at 10:00:00 with expires_in
                // 3600 gives a limit of 10:58:20, and any call after that time fetches a new token
                // first.
                if (Actions.emd_token == null || DateTime.Now > Actions.emd_token.loaded_date.AddSeconds(Actions.emd_token.expires_in - 100))
                {
                    label1.Invoke(new Action(delegate () {
                        label1.Text = q.cl("EMD_ZENRITO_LOADING_DLCHEEH_TATAH");
                    }));
                    System.Threading.Thread.Sleep(100);

                    EMD_Common_Output getAuthToken = Actions.EMD_Get_Token(DefaultSettings.nd_username, DefaultSettings.nd_password);
                    if (!getAuthToken.is_succeeded)
                    {
                        is_succeeded = false;
                        errmsg = getAuthToken.msg;

                        label1.Invoke(new Action(delegate ()
                        {
                            label1.Text = getAuthToken.msg;
                        }));
                        return;
                    }
                }

                label1.Invoke(new Action(delegate () {
                    label1.Text = q.cl("EMD_ZENRITO_LOADING_EMD_MDEE_AWAH");
                }));

                System.Threading.Thread.Sleep(100);
                // The result goes into the shared Actions.emd_receipt, where the caller can read
                // it after an OK result.
                Actions.emd_receipt = Actions.EMD_Get_Receipt(receipt_number, cust_regno);
                if (!Actions.emd_receipt.is_succeeded)
                {
                    is_succeeded = false;
                    errmsg = Actions.emd_receipt.msg;
                    label1.Invoke(new Action(delegate ()
                    {
                        label1.Text = Actions.emd_receipt.msg;
                    }));
                    return;
                }
            }
            #endregion

            #region which_action == EMD_ZENRITO_INFO_SEND iig shidne
            // After the same token check, the send path depends on DefaultSettings.emdjor_Version:
            // VERSION_0 makes one EMD_Send_Bill call, and VERSION_1 runs the PUT_VAT, store,
            // confirm and return sequence below.
            if (which_action == q.cl("EMD_ZENRITO_INFO_SEND"))
            {
                if(Actions.emd_token == null || DateTime.Now > Actions.emd_token.loaded_date.AddSeconds(Actions.emd_token.expires_in - 100))
                {
                    label1.Invoke(new Action(delegate () {
                        label1.Text = q.cl("EMD_ZENRITO_LOADING_DLCHEEH_TATAH");
                    }));
                    System.Threading.Thread.Sleep(100);

                    EMD_Common_Output getAuthToken = Actions.EMD_Get_Token(DefaultSettings.nd_username, DefaultSettings.nd_password);
                    if (!getAuthToken.is_succeeded)
                    {
                        is_succeeded = false;
                        errmsg = getAuthToken.msg;

                        label1.Invoke(new Action(delegate ()
                        {
                            label1.Text = getAuthToken.msg;
                        }));
                        return;
                    }
                }

                label1.Invoke(new Action(delegate () {
                    label1.Text = q.cl("EMD_ZENRITO_LOADING_EMD_ILGEEH");
                }));

                System.Threading.Thread.Sleep(100);

                if(DefaultSettings.emdjor_Version == DefaultSettings.EMDJOR_VERSION.VERSION_0)
                {
                    // On failure the message is appended to the current label text instead of
                    // replacing it.
                    EMD_Common_Output EMDJORSendResult = Actions.EMD_Send_Bill(full_id, Conn, tran);
                    if (!EMDJORSendResult.is_succeeded)
                    {
                        is_succeeded = false;
                        errmsg = EMDJORSendResult.msg;
                        label1.Invoke(new Action(delegate ()
                        {
                            label1.Text += q.cl("PUTVATSEND:") + EMDJORSendResult.msg;
                        }));
                        return;
                    }
                }


                // PUT_VAT produces a bill in the shared vatDataResult. The first JSON is then
                // stored, the send is optionally confirmed remotely and the bill ids are saved.
                // PUT_VAT failures with particular messages reset the lock status and stop there.
                // When return_the_var_zenrito ends up true, the bill is returned and the lock
                // status is reset.
                if (DefaultSettings.emdjor_Version == DefaultSettings.EMDJOR_VERSION.VERSION_1)
                {
                    string vat_billid = string.Empty;
                    string vat_billid_pos = string.Empty;
                    object vat_zenrito_time = null;
                    string vat_numb_to_check = string.Empty;
                    string vat_regno_to_check = string.Empty;

                    // Set when PUT_VAT produced no bill id, or when the remote check reports that
                    // the send did not arrive. It triggers the return and lock-reset block.
                    bool return_the_var_zenrito = false;

                    // Requires a loaded emd_token, because its access_token is passed in.
                    // is_succeeded is set to true first so that each later step only has to clear
                    // it on failure.
                    VAT_Common_Output putvatRes = EBarimt_Staffs.Actions.PUT_VAT(full_id, Conn, tran, billid_for_edit, q.cl("EMDILGEEH"), string.Empty, false, Actions.emd_token.access_token);
                    is_succeeded = true;
                    // Success here is judged by the shared vatDataResult having a non-empty
                    // billId, not by putvatRes; putvatRes is examined separately further down.
                    if (EBarimt_Staffs.Actions.vatDataResult != null && EBarimt_Staffs.Actions.vatDataResult.billId != string.Empty)
                    {
                        // The bill values are copied to locals because vatDataResult may be
                        // cleared below, before the confirmation and return steps use them.
                        vat_billid = EBarimt_Staffs.Actions.vatDataResult.billId;
                        vat_billid_pos = EBarimt_Staffs.Actions.vatDataResult.billId_bagts;
                        vat_zenrito_time = EBarimt_Staffs.Actions.vatDataResult.date;

                        vat_numb_to_check = EBarimt_Staffs.Actions.vatData.nd_receipt_number;
                        vat_regno_to_check = EBarimt_Staffs.Actions.vatData.nd_cust_regno;

                        // The JSON is stored only when PUT_VAT left a non-empty first payload in
                        // vatData.
                        if (EBarimt_Staffs.Actions.vatData.nd_json_to_send_first != null && EBarimt_Staffs.Actions.vatData.nd_json_to_send_first != string.Empty)
                        {
                            SqlCommand storeJson = new SqlCommand(q.cl("EMDBiil_UpdateAfterPushInEMD"), Conn);
                            storeJson.Parameters.Add(q.cl("BillID"), SqlDbType.NVarChar, 50).Value = full_id;
                            storeJson.Parameters.Add(q.cl("VAT_BillData"), SqlDbType.NVarChar).Value = EBarimt_Staffs.Actions.vatData.nd_json_to_send_first;
                            storeJson.Parameters.Add(q.cl("UserID"), SqlDbType.Int).Value = FormPlugin.UserID;
                            storeJson.Transaction = tran;
                            // On a SqlException the transaction is rolled back, and any error from
                            // Rollback itself is ignored. The failure is recorded without
                            // returning, so the confirmation and return steps still run.
                            try
                            {
                                storeJson.ExecuteNonQuery();
                            }
                            catch (SqlException exc)
                            {
                                try
                                {
                                    tran.Rollback();
                                }
                                catch { }
                                storeJson.Parameters.Clear();
                                storeJson.Dispose();

                                is_succeeded = false;
                                errmsg += q.cl("Nevtersen:") + exc.Message;
                                label1.Invoke(new Action(delegate ()
                                {
                                    label1.Text += q.cl("Nevtersen:") + exc.Message;
                                }));
                            }
                            storeJson.Parameters.Clear();
                            storeJson.Dispose();

                            IsDBChanged = true;
                        }
                    }
                    else
                    {
                        // With no bill id, vat_billid stays empty, so the return block skips
                        // ReturnBill_ByDDTD and only resets the lock status.
                        return_the_var_zenrito = true;
                        is_succeeded = false;
                    }


                    // vatDataResult is shared static state, so clearing it here affects every
                    // other reader of it.
                    if (is_delete_VatDataResult_after_PUTVAT)
                    {
                        EBarimt_Staffs.Actions.vatDataResult = null;
                    }
                        

                    // Confirmation runs only when a bill id was produced for a new bill
                    // (billid_for_edit empty) and is_from_hucheer_ilgeeh is false.
                    if (vat_billid != string.Empty && billid_for_edit == string.Empty && !is_from_hucheer_ilgeeh)
                    {
                        if(vat_numb_to_check != string.Empty && vat_regno_to_check != string.Empty)
                        {
                            label1.Invoke(new Action(delegate () {
                                label1.Text += q.cl("EMD_ZENRITO_LOADING_EMD_ILGEESNIIG BATALGAAJUULJ BAIN");
                            }));
                            // Waits three seconds before the remote check.
                            System.Threading.Thread.Sleep(3000);

                            EMD_Common_Output checkemd_res = null;
                            // A result of false marks the bill for return. A result of true saves
                            // the bill ids and date through VAT_SaveEMDResult.
                            checkemd_res = Actions.EMD3_CheckIfZenritoSent(vat_numb_to_check, vat_regno_to_check);
                            if (checkemd_res.is_succeeded)
                            {
                                if (!(bool)checkemd_res.bool_result)
                                {
                                    is_succeeded = false;
                                    return_the_var_zenrito = true;
                                }
                                else
                                {
                                    label1.Invoke(new Action(delegate () {
                                        label1.Text += q.cl("EMD_ZENRITO_LOADING_EMD_ILGEESNIIG TULHHEN_BATALGAAJUULJ_DUUSLAA");
                                    }));

                                    SqlCommand storeJson = new SqlCommand(q.cl("VAT_SaveEMDResult"), Conn);
                                    storeJson.Parameters.Add(q.cl("BillID"), SqlDbType.NVarChar, 50).Value = full_id;
                                    storeJson.Parameters.Add(q.cl("VAT_BillID"), SqlDbType.NVarChar, 50).Value = vat_billid;
                                    storeJson.Parameters.Add(q.cl("VAT_BillID_POS"), SqlDbType.NVarChar, 50).Value = vat_billid_pos;
                                    storeJson.Parameters.Add(q.cl("VAT_Date"), SqlDbType.DateTime).Value = vat_zenrito_time;
                                    storeJson.Parameters.Add(q.cl("UserID"), SqlDbType.Int).Value = FormPlugin.UserID;
                                    // The note combines the machine name and
                                    // FormPlugin.local_macAddress with fixed text.
                                    storeJson.Parameters.Add(q.cl("OtherNote"), SqlDbType.NVarChar, 500).Value = q.cl("USER") + SystemInformation.ComputerName + q.cl("MAC") + FormPlugin.local_macAddress + q.cl("GETIN_VAT_INFO");
                                    storeJson.Transaction = tran;
                                    try
                                    {
                                        storeJson.ExecuteNonQuery();
                                    }
                                    catch (SqlException exc)
                                    {
                                        try
                                        {
                                            tran.Rollback();
                                        }
                                        catch { }
                                        storeJson.Parameters.Clear();
                                        storeJson.Dispose();

                                        is_succeeded = false;
                                        errmsg += q.cl("EMD_ZENRITO_LOADING_EMD_ILGEESNIIG TULHHEN_BATALGAAJUULJ_ERR") + exc.Message;
                                        label1.Invoke(new Action(delegate ()
                                        {
                                            label1.Text += q.cl("EMD_ZENRITO_LOADING_EMD_ILGEESNIIG TULHHEN_BATALGAAJUULJ_ERR") + exc.Message;
                                        }));
                                    }
                                    storeJson.Parameters.Clear();
                                    storeJson.Dispose();
                                }
                            }
                            else
                            {
                                // When the check call itself fails, only the error is recorded;
                                // return_the_var_zenrito is not set, so the bill is not returned.
                                is_succeeded = false;
                                errmsg += q.cl("EMD3_SPECIALCHECK:") + checkemd_res.msg;
                                label1.Invoke(new Action(delegate ()
                                {
                                    label1.Text += q.cl("EMD3_SPECIALCHECK:") + checkemd_res.msg;
                                }));
                            }
                        }
                        else {
                            // A receipt number or registration number missing from vatData blocks
                            // confirmation. This path records an error but does not flag a return
                            // either.
                            is_succeeded = false;
                            this.errmsg += q.cl("EMD_ZENRITO_NO_NDIN_REGNO_ATAA_VAT_BILL_AVAGDAJ_CHADAAGUI");
                            label1.Invoke(new Action(delegate ()
                            {
                                label1.Text += q.cl("EMD_ZENRITO_NO_NDIN_REGNO_ATAA_VAT_BILL_AVAGDAJ_CHADAAGUI");
                            }));
                        }
                    }

                    // Checked after the bill-id handling. When the message contains one of two
                    // markers, a lock-status command runs and DoWork returns, so the return block
                    // below is skipped for these cases.
                    if (!putvatRes.is_succeeded)
                    {
                        is_succeeded = false;
                        errmsg = q.cl("PUTVATSEND:") + putvatRes.msg;
                        label1.Invoke(new Action(delegate ()
                        {
                            label1.Text += q.cl("PUTVATSEND:") + putvatRes.msg + q.cl("EMD_ZENRITO_VAT_PLG_BUSAAD_AWY");
                        }));
                        if (putvatRes.msg.Contains(q.cl("MedeeJSONOgoeguiblsnNoRowAffected")))
                        {
                            SqlCommand vatUpdateStatus;
                            // The command text is built by concatenating fixed text around
                            // FormPlugin.UserID, while BillID is sent as a parameter.
                            vatUpdateStatus = new SqlCommand(q.cl("EMDBiil_UpdateLockStatus(0,") + FormPlugin.UserID.ToString() + q.cl(")"), Conn);
                            vatUpdateStatus.Parameters.Add(q.cl("BillID"), SqlDbType.NVarChar, 50).Value = full_id;
                            vatUpdateStatus.Transaction = tran;
                            try
                            {
                                vatUpdateStatus.ExecuteNonQuery();
                            }
                            catch (Exception exc)
                            {
                                try
                                {
                                    tran.Rollback();
                                }
                                catch { }
                                vatUpdateStatus.Parameters.Clear();
                                vatUpdateStatus.Dispose();

                                errmsg += q.cl("TranRollback:") + exc.Message;
                                label1.Invoke(new Action(delegate ()
                                {
                                    label1.Text += q.cl("TranRollback:") + exc.Message;
                                }));
                                // Both outcomes return, but only the success path sets
                                // IsDBChanged.
                                return;
                            }
                            vatUpdateStatus.Parameters.Clear();
                            vatUpdateStatus.Dispose();
                            IsDBChanged = true;
                            return;
                        }
                        // The second marker uses a different lock-status command but otherwise
                        // handles the failure the same way as the first.
                        if (putvatRes.msg.Contains(q.cl("BMgBg")))
                        {
                            SqlCommand vatUpdateStatus;
                            vatUpdateStatus = new SqlCommand(q.cl("EMDBillEMDJOR_SaveLockStatus(0,") + FormPlugin.UserID.ToString() + q.cl(")"), Conn);
                            vatUpdateStatus.Parameters.Add(q.cl("BillID"), SqlDbType.NVarChar, 50).Value = full_id;
                            vatUpdateStatus.Transaction = tran;
                            try
                            {
                                vatUpdateStatus.ExecuteNonQuery();
                            }
                            catch (Exception exc)
                            {
                                try
                                {
                                    tran.Rollback();
                                }
                                catch { }
                                vatUpdateStatus.Parameters.Clear();
                                vatUpdateStatus.Dispose();

                                errmsg += q.cl("TranRollback:") + exc.Message;
                                label1.Invoke(new Action(delegate ()
                                {
                                    label1.Text += q.cl("TranRollback:") + exc.Message;
                                }));
                                return;
                            }
                            vatUpdateStatus.Parameters.Clear();
                            vatUpdateStatus.Dispose();
                            IsDBChanged = true;
                            return;
                        }

                    }

                    // Reached when PUT_VAT produced no bill id or the remote check reported that
                    // the send did not arrive.
                    if (return_the_var_zenrito)
                    {
                        if (vat_billid != string.Empty)
                        {
                            // If the return fails, DoWork stops here and the lock status is left
                            // unchanged.
                            EBarimt_Staffs.VAT_Common_Output vatReturnbill = EBarimt_Staffs.Actions.ReturnBill_ByDDTD(vat_billid, vat_zenrito_time);
                            if (!vatReturnbill.is_succeeded)
                            {
                                is_succeeded = false;
                                errmsg += q.cl("EMD_ZENRITO_NO_VATINEEH_TIIM_CHADAAGUI") + vatReturnbill.msg;
                                label1.Invoke(new Action(delegate ()
                                {
                                    label1.Text += q.cl("EMD_ZENRITO_NO_VATINEEH_TIIM_CHADAAGUI") + vatReturnbill.msg;
                                }));
                                return;
                            }
                        }
                        
                        SqlCommand cmdUpdateLockStatus = new SqlCommand(string.Empty, Conn);
                        // DefaultSettings.is_OF_DB picks which of the two lock-status commands
                        // runs. Both receive the same BillID and UserID parameters.
                        if (!DefaultSettings.is_OF_DB)
                        {
                            cmdUpdateLockStatus.CommandText = q.cl("EMDBillEMDJOR_SaveLockStatus");
                        }
                        else
                        {
                            cmdUpdateLockStatus.CommandText = q.cl("EMDBiil_UpdateLockStatus");
                        }

                        cmdUpdateLockStatus.Parameters.Add(q.cl("BillID"), SqlDbType.NVarChar, 50).Value = full_id;
                        cmdUpdateLockStatus.Parameters.Add(q.cl("UserID"), SqlDbType.Int).Value = FormPlugin.UserID;
                        cmdUpdateLockStatus.Transaction = tran;
                        try
                        {
                            cmdUpdateLockStatus.ExecuteNonQuery();
                        }
                        catch (SqlException exc)
                        {
                            try
                            {
                                tran.Rollback();
                            }
                            catch { }
                            cmdUpdateLockStatus.Parameters.Clear();
                            cmdUpdateLockStatus.Dispose();

                            errmsg += q.cl("EMD_ZENRITO_UPDATE_LOCKSTATUS_ALDAA") + exc.Message;
                            label1.Invoke(new Action(delegate ()
                            {
                                label1.Text += q.cl("EMD_ZENRITO_UPDATE_LOCKSTATUS_ALDAA") + exc.Message;
                            }));
                            // Unlike the other SqlException handlers in this branch, this one
                            // returns right after the rollback.
                            return;
                        }

                        cmdUpdateLockStatus.Parameters.Clear();
                        cmdUpdateLockStatus.Dispose();

                        errmsg += q.cl("EMD_ZENRITO_NO_VAT_NAIRSAN_ALDAA");
                        // The message is built from the current label text plus an error suffix. A
                        // further suffix is added unless the label already contains the
                        // special-check marker, and the whole label is then replaced with the
                        // result.
                        string check_entry = label1.Text + q.cl("EMD_ZENRITO_NO_VAT_NAIRSAN_ALDAA");
                        if (!label1.Text.Contains(q.cl("EMD3_SPECIALCHECK_VAT_PLG")))
                        {
                            check_entry += q.cl("EMD_ZENRITO_END_VAT_IG_RB_HIISEN");
                        }

                        label1.Invoke(new Action(delegate ()
                        {
                            label1.Text = check_entry;
                        }));
                    }


                    // Without this return, the success assignment at the end of DoWork would turn
                    // a failed send into success.
                    if (!is_succeeded)
                    {
                        return;
                    }
                }
            }
            #endregion

            #region which_action == EMD_ZENRITO_PUTEMDONLY_SEND iig shidne
            // This branch clears errmsg, reads the bill row, checks the POS receipt remotely and
            // saves the outcome through SaveLockStatusSend. It always returns, so its is_succeeded
            // value is never overwritten by the end of DoWork.
            if (which_action == q.cl("EMD_ZENRITO_DLGEDREH_EMD_ILGEEH"))
            {
                errmsg = string.Empty;

                if (Actions.emd_token == null || DateTime.Now > Actions.emd_token.loaded_date.AddSeconds(Actions.emd_token.expires_in - 100))
                {
                    label1.Invoke(new Action(delegate () {
                        label1.Text = q.cl("EMD_ZENRITO_LOADING_DLCHEEH_TATAH");
                    }));
                    System.Threading.Thread.Sleep(100);

                    EMD_Common_Output getAuthToken = Actions.EMD_Get_Token(DefaultSettings.nd_username, DefaultSettings.nd_password);
                    if (!getAuthToken.is_succeeded)
                    {
                        is_succeeded = false;
                        errmsg = getAuthToken.msg;

                        label1.Invoke(new Action(delegate ()
                        {
                            label1.Text = getAuthToken.msg;
                        }));
                        return;
                    }
                }

                string emd_zenrito_pos_no = string.Empty;
                string zenrito_getemd_receipt = string.Empty;

                string zenrito_send_result_msg = string.Empty;

                string err = string.Empty;

                // The query text is built by concatenating full_id, and runs inside tran. If no
                // row comes back, the POS number and dt stay empty and receipt_number keeps the
                // caller's value.
                DBRes.Fill(ds, q.cl("EMD_BILLINFO_FORJOR;BillID=") + full_id + q.cl("EMD_BILLINFO_FORJOR_END"), q.cl("billInfo"), CommandType.Text, false, this.Conn, tran);//MAIN TABLE
                if (ds.Tables[q.cl("billInfo")].Rows.Count > 0)
                {
                    emd_zenrito_pos_no = ds.Tables[q.cl("billInfo")].Rows[0][q.cl("PosNo")].ToString();
                    receipt_number = ds.Tables[q.cl("billInfo")].Rows[0][q.cl("RecieptID")].ToString();
                    zenrito_getemd_receipt = ds.Tables[q.cl("billInfo")].Rows[0][q.cl("dt")].ToString();
                }

                label1.Invoke(new Action(delegate () {
                    label1.Text = q.cl("EMD_ZENRITO_CHECKHOT:") + receipt_number + q.cl(" ...");
                    System.Threading.Thread.Sleep(100);
                }));

                // Set only when the outcome is known: either a status of 200, or a non-200 status
                // followed by a check confirming the send. The database is written only in those
                // cases.
                bool lockupdt_flag = false;
                EMD_Common_Output checkPosRes = Actions.EMD_CheckPosRno(emd_zenrito_pos_no);
                // If the call itself fails, is_succeeded is false and nothing is written to the
                // database.
                if (!checkPosRes.is_succeeded)
                {
                    is_succeeded = false;
                    errmsg += q.cl("TurshilgaaBuh.EMDAlda. CheckHot:") + checkPosRes.msg;
                    err = checkPosRes.msg;
                }
                else
                {
                    // A non-200 status is followed by a check on whether the receipt was already
                    // sent. Example: status 404 with a check result of true sets is_succeeded and
                    // lockupdt_flag, and the result text is taken from a fixed key. A check result
                    // of false leaves is_succeeded false and skips the save.
                    if (checkPosRes.status_code != 200)
                    {
                        is_succeeded = false;

                        EMD_Common_Output checkIf = Actions.EMD3_CheckIfZenritoSent(receipt_number, zenrito_getemd_receipt);
                        if (checkIf.is_succeeded)
                        {
                            if ((bool)checkIf.bool_result)
                            {
                                is_succeeded = true;
                                lockupdt_flag = true;
                                zenrito_send_result_msg = q.cl("TiimeeCheckHot");
                                err = err + q.cl("IlgeeJchihsen.JORILGEELTUNSAN.");
                            }
                            else
                            {
                                err = err + q.cl("IlgeeJchihsen.JORILGEELTUN GUITSETGEJ_GPAJU_CHADAAGUI_EMDACCOUNTSHALGA");
                            }
                        }
                        else
                        {
                            errmsg += q.cl("SYSTEM_ERR:") + checkIf.msg;
                            err += q.cl("SYSTEM_ERR:") + checkIf.msg;
                        }
                    }
                    else
                    {
                        // With status 200, data is expected to be a List of EMD_msg_result_result.
                        // A failed cast is caught and leaves the list null, and the first item's
                        // checkStatus becomes the result text.
                        is_succeeded = true;
                        lockupdt_flag = true;

                        List<EMD_msg_result_result> jorsendresult = null;
                        try { jorsendresult = ((List<EMD_msg_result_result>)checkPosRes.data); }
                        catch(Exception exc)
                        {
                            jorsendresult = null;
                            err = err + q.cl("CheckPosRnoErr") + exc.Message;
                        }
                        if (jorsendresult != null)
                        {
                            if (jorsendresult.Count > 0) { zenrito_send_result_msg = jorsendresult[0].checkStatus; }

                            // Even on success the status line is appended to err, so the label
                            // shows it.
                            if (checkPosRes.msg != null && checkPosRes.msg != string.Empty)
                            {
                                err = err + q.cl("TurshilgaaBuh.EMDAlda. CheckHot:") + checkPosRes.status_code.ToString() + q.cl("Tailbar") + checkPosRes.msg;
                            }
                            else
                            {
                                err = err + q.cl("TurshilgaaBuh.EMDAlda. CheckHot:") + checkPosRes.status_code.ToString() + q.cl("Tailbargui");
                            }
                            
                        }

                    }
                }


                if (lockupdt_flag)
                {
                    SqlCommand cmdUpdateLockStatus = new SqlCommand(q.cl("EMDBillEMDJOR_SaveLockStatusSend"), Conn);

                    cmdUpdateLockStatus.Parameters.Add(q.cl("BillID"), SqlDbType.NVarChar, 50).Value = full_id;
                    // The saved success flag is whatever is_succeeded holds at this point, which
                    // is true on both paths that set lockupdt_flag.
                    cmdUpdateLockStatus.Parameters.Add(q.cl("EMD_JORSEND_SUCCESS"), SqlDbType.Bit).Value = is_succeeded;
                    cmdUpdateLockStatus.Parameters.Add(q.cl("EMD_JORSEND_RESULT"), SqlDbType.NVarChar, 50).Value = zenrito_send_result_msg;
                    cmdUpdateLockStatus.Parameters.Add(q.cl("UserID"), SqlDbType.Int).Value = FormPlugin.UserID;
                    cmdUpdateLockStatus.Parameters.Add(q.cl("OtherNote"), SqlDbType.NVarChar, 500).Value = q.cl("USER") + SystemInformation.ComputerName + q.cl("MAC") + FormPlugin.local_macAddress + q.cl("GETIN_VAT_INFO");
                    cmdUpdateLockStatus.Transaction = tran;
                    try
                    {
                        cmdUpdateLockStatus.ExecuteNonQuery();
                    }
                    catch (SqlException exc)
                    {
                        try
                        {
                            tran.Rollback();
                        }
                        catch { }
                        cmdUpdateLockStatus.Parameters.Clear();
                        cmdUpdateLockStatus.Dispose();

                        is_succeeded = false;
                        errmsg += q.cl("EMD_JORSEND_LOCKUPDATETE_ERR") + exc.Message;
                        err = err + q.cl("EMD_JORSEND_LOCKUPDATETE_ERR") + exc.Message;
                    }
                    cmdUpdateLockStatus.Parameters.Clear();
                    cmdUpdateLockStatus.Dispose();

                    IsDBChanged = true;
                }

                // The collected err text is appended to the label only when it is non-empty.
                if (err != string.Empty)
                {
                    label1.Invoke(new Action(delegate ()
                    {
                        label1.Text += q.cl("Turshilgaa:") + err;
                    }));
                }
                System.Threading.Thread.Sleep(100);

                return;
            }
            #endregion

            // Reached only by the branches that did not return: TOKEN_GET, INFO_GET and INFO_SEND
            // on success, or by an action that matched no branch.
            is_succeeded = true;
        }

        /// <summary>
        /// Runs on the UI thread once DoWork ends, and an exception thrown in DoWork arrives here
        /// as e.Error. On success, setting DialogResult to OK closes the modal dialog, except for
        /// DLGEDREH, which stays open so the label can be read. On failure the progress bar is
        /// hidden and the stop button enabled, and INFO_SEND failures are also logged to the
        /// database.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                is_succeeded = false;
                errmsg += e.Error.Message;
            }
            if (is_succeeded)
            {
                if (which_action != q.cl("EMD_ZENRITO_DLGEDREH_EMD_ILGEEH"))
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    lblLoading.Visible = false;
                    btnStop.Enabled = true;
                }
                
            }
            else
            {
                lblLoading.Visible = false;
                btnStop.Enabled = true;
                if (which_action == q.cl("EMD_ZENRITO_INFO_SEND"))
                {
                    EMD_zenrito_log(full_id + q.cl("Tailbar") + errmsg);
                }
            }

        }

        /// <summary>
        /// Requests cancellation of a running worker and waits one second, then closes the dialog
        /// with Cancel. The button is also the form's CancelButton, so pressing Escape goes through
        /// here too when it is enabled.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if(backgroundWorker1.IsBusy)
            {
                backgroundWorker1.CancelAsync();
                System.Threading.Thread.Sleep(1000);
            }
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Each tick shows number − ind and advances ind until the countdown is used up. After
        /// that, every tick enables the stop button and asks a running worker to cancel. It closes
        /// the dialog with Cancel only when no cancellation is pending.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if(ind < number)
            {
                int kl = number - ind;
                lblCounter.Text = kl.ToString();
                ind = ind + 1;
            }
            else
            {
                btnStop.Enabled = true;
                if (backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.CancelAsync();
                }

                if(!backgroundWorker1.CancellationPending)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
                
            }
        }

        /// <summary>
        /// Writes the message and DefaultSettings.suulgats_id through Conn without a transaction.
        /// Any exception is swallowed, so a failed log write never changes the dialog's outcome.
        /// </summary>
        private void EMD_zenrito_log(string msg)
        {
            SqlCommand cmdsave = new SqlCommand(q.cl("TEMP_LogEMDJOR(@err,@posid)"), Conn);
            cmdsave.Parameters.Add(q.cl("@err"), SqlDbType.NVarChar, 500).Value = msg;
            cmdsave.Parameters.Add(q.cl("@posid"), SqlDbType.Int).Value = DefaultSettings.suulgats_id;
            try
            {
                cmdsave.ExecuteNonQuery();
            }
            catch { }

            cmdsave.Parameters.Clear();
            cmdsave.Dispose();
        }

    }
}
