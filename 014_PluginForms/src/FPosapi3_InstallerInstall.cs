/*
 * Walks the operator through switching this point of sale to PosAPI 3.0: the user picks a
 * province/city and a district/soum, then presses start. If Api3_CheckExits returns 0, the local
 * PosAPI3.0.exe is launched. One timer waits for its window, and a second timer probes the service
 * once a second until it answers. When the service answers, bg_install runs a chain of web API
 * calls and database updates on a worker thread. RunWorkerCompleted then writes the new settings.
 * The timers, the worker and the buttons coordinate through api3_exists_success, is_check_server
 * and is_api3_done. The operator credentials must be loaded in Shown before the worker asks for a
 * token.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PluginInterface;
using EBarimt_Staffs;
using Newtonsoft.Json;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Security.Cryptography;
using DevExpress.XtraEditors;

namespace PluginForms
{
    /// <summary>
    /// Borderless dialog. The caller reads DialogResult: Cancel when credentials cannot be loaded
    /// or the user aborts. On success it stays open and offers btn_finish, which exits the whole
    /// application.
    /// </summary>
    public class FPosapi3_InstallerInstall : FormPlugin
    {
        /// <summary>
        /// Both Win32 imports are used only by timer_Tick to raise the launched PosAPI window; each
        /// returns false instead of throwing when it fails.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        
        [DllImport("user32.dll", EntryPoint = "BringWindowToTop")]
        public static extern bool BringWindowToTop(IntPtr window);

        /// <summary>
        /// Path of the local service executable, resolved under the application's startup folder
        /// when the form instance is created.
        /// </summary>
        public String ThirdExePath = Application.StartupPath + "\\PosServer\\PosAPI3.0.exe";
        /// <summary>
        /// Matched with Contains, not equality, against both the process name and the main window
        /// title in timer_Tick.
        /// </summary>
        public String ThirdExeProcessName = "PosAPI3.0";
        public bool lookup_in_background = false;
        public bool is_disable_close_button = false;
        /// <summary>
        /// Operator credentials are static, so every instance of this form shares the values loaded
        /// by the last successful Posapi3_Op_UName_Pass_ call. They stay null until a row with
        /// non-"NULL" columns is read.
        /// </summary>
        static String pUsrnm;
        static String pPasswd;
        DataTable districts_provinces_dt = new DataTable();
        DataTable khoroos_soums_dt = new DataTable();

        private static string GetOperatorUserName()
        {
            return pUsrnm;
        }

        private static void SetOperatorUserName(string value)
        {
            pUsrnm = value;
        }

        private static string GetOperatorPassword()
        {
            return pPasswd;
        }

        private static void SetOperatorPassword(string value)
        {
            pPasswd = value;
        }
        /// <summary>
        /// Set by btn_close while a timer is running; the next tick of either timer then cancels
        /// the dialog, so closing waits up to one timer interval.
        /// </summary>
        bool is_check_server = false;
        /// <summary>
        /// Result of Api3_CheckExits. The code treats 0 as "service not answering" and 200 as
        /// "service already configured". Any other value means "answering but the service must
        /// still be created". It is written from the UI thread, from bg_Op_UName_Pass and from
        /// bg_install.
        /// </summary>
        int api3_exists_success = 0;
        /// <summary>
        /// Counts ticks of the one-second responding timer and is never reset. Ticks 1–2 do
        /// nothing, and with no answer the wait gives up after tick 121, about two minutes.
        /// </summary>
        int count_500 = 0;
        /// <summary>
        /// Created lazily on the first probe tick and reused. The IsBusy check stops overlapping
        /// probes when a call takes longer than the one-second timer interval.
        /// </summary>
        BackgroundWorker bg_Op_UName_Pass;
        /// <summary>
        /// Set only at the very end of a fully successful bg_chck_srvr_DoWork; RunWorkerCompleted
        /// branches on it.
        /// </summary>
        bool is_api3_done = false;
        /// <summary>
        /// One worker instance; its DoWork and RunWorkerCompleted handlers are attached just before
        /// the single RunWorkerAsync call on whichever path reaches it.
        /// </summary>
        BackgroundWorker bg_install = new BackgroundWorker();

        private IContainer components;
        private Label lbl_status;
        private MarqueeProgressBarControl progress_marquee;
        private SimpleButton btn_close;
        private System.Windows.Forms.Timer timer_find_posapi3process_windowtitle_containsPosapi3text;
        private Panel panel_main;
        private Panel panel_logo;
        private SimpleButton btn_start;
        private Label lbl_info;
        private System.Windows.Forms.Timer timer_chck_server_responding;
        private SimpleButton btn_finish;
        private PictureEdit pic_try_again;
        private LookUpEdit lookup_district_province;
        private LabelControl lbl_khoroo_soum;
        private LookUpEdit lookup_khoroo_soum;
        private LabelControl lbl_district_province;

        public FPosapi3_InstallerInstall()
        {
            // Turns off DevExpress's cross-thread checks for data controllers before
            // InitializeComponent builds the lookup editors.
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
            InitializeComponent();
            // Replaces the logo image set by the designer and supplies the retry picture from the
            // resource entries "second" and "TryAgain".
            panel_logo.BackgroundImage = (Image)_static.rm.GetObject("second");
            pic_try_again.Image = (Image)_static.rm.GetObject("TryAgain");
        }

        private void FPosapi3_InstallerInstall_Load(object sender, EventArgs e)
        {
            // Copy() gives this form its own tables, so filtering and binding here never alter the
            // tables returned by Actions.
            districts_provinces_dt = Actions.GetDistrictProvince().Copy();
            khoroos_soums_dt = Actions.GetKhorooSoum().Copy();
            lookup_district_province.Properties.DataSource = districts_provinces_dt;
        }

        /// <summary>
        /// Focus goes to the first lookup. Credentials are then loaded; this must happen before any
        /// token request in bg_chck_srvr_DoWork.
        /// </summary>
        private void FPosapi3_InstallerInstall_Shown(object sender, EventArgs e)
        {
            lookup_district_province.Focus();

            // When no credential row comes back from the web API, setting DialogResult closes the
            // modal dialog before the user can start.
            if (!Posapi3_Op_UName_Pass_())
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
        }

        /// <summary>
        /// Rebuilds the district/soum list from the rows whose parent_code matches the chosen
        /// province code. Clearing the province also clears the dependent lookup and its data
        /// source.
        /// </summary>
        private void lookup_district_province_EditValueChanged(object sender, EventArgs e)
        {
            if (NULL.Contains(lookup_district_province.EditValue))
            {
                lookup_khoroo_soum.EditValue = null;
                lookup_khoroo_soum.Properties.DataSource = null;
                return;
            }
            DataTable khoroo_soum_dt = new DataTable();
            khoroo_soum_dt.Columns.Add("code", typeof(string));
            khoroo_soum_dt.Columns.Add("name", typeof(string));
            // The code is inserted into the filter text as a quoted literal. For example, code 01
            // gives the filter "parent_code = '01'". Only the code and name columns are copied
            // into the new table.
            foreach (DataRow row in khoroos_soums_dt.Select("parent_code = '" + lookup_district_province.EditValue.ToString() + "'"))
            {
                khoroo_soum_dt.Rows.Add(new object[] { row["code"].ToString(), row["name"].ToString() });
            }
            lookup_khoroo_soum.Properties.DataSource = khoroo_soum_dt;
            // Preselects the first matching district, or null when the province has none. Start
            // then refuses with a message in that case.
            lookup_khoroo_soum.EditValue = khoroo_soum_dt.Rows.Count > 0 ? khoroo_soum_dt.Rows[0]["code"] : null;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // DialogResult.None keeps the form open. While is_disable_close_button is set, the
            // close button only shows a reminder message.
            if (is_disable_close_button)
            {
                this.DialogResult = DialogResult.None;
                MessageBox.Show(this, "Эбаримт дахь VAT тохиргоог хийх шаардлагатай!");
                return;
            }
            // While either timer runs, the close is deferred: the flag is picked up by the next
            // timer tick, which sets Cancel itself.
            if (timer_find_posapi3process_windowtitle_containsPosapi3text.Enabled || timer_chck_server_responding.Enabled)
            {
                is_check_server = true;
                return;
            }
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Ends the whole application, not just this dialog; this button is shown only after a
        /// successful setup.
        /// </summary>
        private void btn_finish_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Both lookups must have a value. Once start begins, they are locked read-only because
        /// RunWorkerCompleted later reads their EditValue to build district_code.
        /// </summary>
        private void btn_start_Click(object sender, EventArgs e)
        {
            if (NULL.Contains(lookup_district_province.EditValue))
            {
                MessageBox.Show("Хот, аймаг сонгоно уу!");
                return;
            }
            if (NULL.Contains(lookup_khoroo_soum.EditValue))
            {
                MessageBox.Show("Дүүрэг, сум сонгоно уу!");
                return;
            }
            lookup_district_province.Properties.ReadOnly = true;
            lookup_khoroo_soum.Properties.ReadOnly = true;
            btn_start.Visible = false;
            lbl_info.Visible = false;
            lbl_status.Visible = true;
            lbl_status.Text = "Posapi3 Exe файл байгаа эсэхийг шалгаж байна";
            lbl_status.Focus();
            progress_marquee.Visible = true;
            // Synchronous probe on the UI thread. A result of 0 takes the launch-and-poll path;
            // any other value goes straight to the background setup.
            api3_exists_success = Actions.Api3_CheckExits(DefaultSettings.posapi3_URL_base);
            if (api3_exists_success == 0)
            {
                // The window-search timer is started before the executable is launched, so polling
                // covers the window appearing.
                timer_find_posapi3process_windowtitle_containsPosapi3text.Start();
                Process.Start(new ProcessStartInfo { FileName = ThirdExePath });
            }
            else
            {
                bg_install.DoWork += new DoWorkEventHandler(bg_chck_srvr_DoWork);
                bg_install.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bg_chck_srvr_RunWorkerCompleted);
                bg_install.RunWorkerAsync();
            }
            return;
        }

        /// <summary>
        /// Polls all processes for one whose name and main window title contain ThirdExeProcessName
        /// and which has a main window handle. On the first match it hands over to the responding
        /// timer and stops itself.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if(is_check_server)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            foreach (Process process in Process.GetProcesses())
            {
                if (process.ProcessName.Contains(ThirdExeProcessName)
                    && process.MainWindowHandle != IntPtr.Zero
                    && process.MainWindowTitle.Contains(ThirdExeProcessName))
                {
                    // Failures to raise the window are swallowed so they cannot stop the handover
                    // to the responding timer.
                    try
                    {
                        BringWindowToTop(process.Handle);
                        SetForegroundWindow(process.Handle);
                    }
                    catch
                    {
                    }
                    timer_chck_server_responding.Start();
                    timer_find_posapi3process_windowtitle_containsPosapi3text.Stop();
                    break;
                }
            }
        }

        /// <summary>
        /// Runs once a second after the PosAPI window appears. From the third tick on, it starts a
        /// background Api3_CheckExits probe whenever none is running. Because the probe finishes
        /// asynchronously, a success is acted on at a later tick.
        /// </summary>
        private void timer_chck_server_responding_Tick(object sender, EventArgs e)
        {
            if (is_check_server)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            count_500++;
            if (count_500 < 3)
            {
                return;
            }
            if (bg_Op_UName_Pass == null)
            {
                bg_Op_UName_Pass = new BackgroundWorker();
                bg_Op_UName_Pass.DoWork += new DoWorkEventHandler(bg_Op_UName_Pass_DoWork);
            }
            if (bg_Op_UName_Pass != null && !bg_Op_UName_Pass.IsBusy)
            {
                bg_Op_UName_Pass.RunWorkerAsync();
            }

            // api3_exists_success is still 0 here, so the service has not answered yet.
            if (api3_exists_success == 0)
            {
                // Past 120 ticks the wait stops and the retry picture is offered instead of the
                // progress bar.
                if (count_500 > 120)
                {
                    timer_chck_server_responding.Stop();
                    lbl_status.Text = "Posapi3 сервертэй холбогдох боломжгүй байна!";
                    progress_marquee.Visible = false;
                    pic_try_again.Visible = true;
                }
            }
            else
            {
                // The service answered, so the setup runs once on bg_install and this timer stops,
                // preventing a second run.
                bg_install.DoWork += new DoWorkEventHandler(bg_chck_srvr_DoWork);
                bg_install.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bg_chck_srvr_RunWorkerCompleted);
                bg_install.RunWorkerAsync();
                timer_chck_server_responding.Stop();
            }
        }

        /// <summary>
        /// Runs on a worker thread; its only effect is overwriting the shared api3_exists_success
        /// read by the next timer tick.
        /// </summary>
        private void bg_Op_UName_Pass_DoWork(object sender, DoWorkEventArgs e)
        {
            api3_exists_success = Actions.Api3_CheckExits(DefaultSettings.posapi3_URL_base);
        }

        /// <summary>
        /// Lets bg_chck_srvr_DoWork update the label from the worker thread by marshalling through
        /// Invoke. It writes directly when already on the UI thread.
        /// </summary>
        private void SetStatusText(string text)
        {
            if (lbl_status.InvokeRequired)
            {
                lbl_status.Invoke(new Action(() => lbl_status.Text = text));
                return;
            }
            lbl_status.Text = text;
        }

        /// <summary>
        /// Setup chain on the worker thread. Steps: token, service creation if needed, service
        /// info, merchant TIN for com_regno, warehouse TIN update, contract TIN update, operator
        /// registration, data send, and a final check that the merchant appears in the service.
        /// Each failure writes a status text and returns with is_api3_done still false.
        /// </summary>
        private void bg_chck_srvr_DoWork(object sender, DoWorkEventArgs e)
        {
            SetStatusText("Байгууллагын ТТД дахь үйл ажиллагаа явуулахаар бүртгэлтэй эсэхийг шалгаж байна");
            if(api3_exists_success == 0)
            {
                SetStatusText("Posapi3.0.exe программ байхгүй байна!");
                return;
            }
            string token = string.Empty;
            SetStatusText("Байгууллагын мэдээлэл татаж байна");
            // Uses the static operator credentials loaded in Shown; the token's data is reused by
            // every later operator call.
            VAT_Common_Output token_output = Actions.Api3_Get_Token(DefaultSettings.posapi3_URL_base, GetOperatorUserName(), GetOperatorPassword());
            if (!token_output.is_succeeded)
            {
                SetStatusText(token_output.msg);
                return;
            }
            else
            {
                token = token_output.data.ToString();
            }
            // Any answer other than 200 means the service still has to be created; after creating
            // it, the value is set to 200.
            if (api3_exists_success != 200)
            {
                SetStatusText("Анхны тохиргоог үүсгэж байна");
                VAT_Common_Output create_output = Actions.Api3_CreateService(token, DefaultSettings.posapi3_URL_base);
                if (!create_output.is_succeeded)
                {
                    SetStatusText(create_output.msg);
                    return;
                }
                api3_exists_success = 200;
            }
            string pos_no = string.Empty;
            string pos_id = string.Empty;
            SetStatusText("Байгууллагын сервер дээрх мэдээлэл татаж байна.");
            // posNo and posId from this answer feed Api3_CheckMerchantOnOperator and
            // Api3_AddMerchantOnOperator further down.
            PosAPI3_ServiceInfo service_info = Actions.Api3_GetServiceInfo(DefaultSettings.posapi3_URL_base);
            if (!service_info.is_succeeded)
            {
                SetStatusText(service_info.errmsg);
                return;
            }
            else
            {
                pos_no = service_info.posNo;
                pos_id = service_info.posId.ToString();
            }
            SetStatusText("Байгууллагын программын дээрх мэдээлэл татаж байна");
            string merchant_tin = string.Empty;
            // A failed lookup and a succeeded lookup with an empty TIN both stop the chain with
            // different messages.
            Common_Output tin_output = GetMerchantTIN_by_regno(com_regno.ToString());
            if (!tin_output.is_succeeded)
            {
                SetStatusText("Байгууллага регистрийн ТТД олоход алдаа гарлаа. "+ tin_output.msg+" ТТД = " + com_regno.ToString());
                return;
            }
            if (tin_output.data.ToString() == string.Empty)
            {
                SetStatusText("Байгууллага регистрийн ТТД-гүй байна. ТТД = " + com_regno.ToString());
                return;
            }
            merchant_tin = tin_output.data.ToString();
            // A warehouse that already holds a TIN must match the TIN found for com_regno. When
            // none is stored, the found TIN is adopted in both settings and the database.
            if (DefaultSettings.active_warehouse_merchantTin != string.Empty && merchant_tin != DefaultSettings.active_warehouse_merchantTin)
            {
                SetStatusText("Байгууллага регистртэй тооцоо дахь агуулахын регистрийн дугаар таарахгүй байгаа тул үргэлжлүүлэх боломжгүй");
                return;
            }

            if (DefaultSettings.active_warehouse_merchantTin == string.Empty)
            {
                DefaultSettings.active_warehouse_merchantTin = merchant_tin;
                // Writes the TIN to the active warehouse row. A row whose REG-NO already equals
                // the TIN is not updated.
                SqlCommand Exec_Sql_Con_Slqc = new SqlCommand(
                "UPDATE [WAREHOUSE] SET [MERCHANT-TIN] = @merchant_tin"
                + " WHERE [REG-NO] not in(@merchant_tin) AND [ID] = "
                + DefaultSettings.active_warehouse_id.ToString(),
                Conn);
                Exec_Sql_Con_Slqc.Parameters.AddWithValue("@merchant_tin", merchant_tin);
                try
                {
                    Exec_Sql_Con_Slqc.ExecuteNonQuery();
                }
                catch (SqlException exec_sql_ex)
                {
                    SetStatusText("SQL error: " + exec_sql_ex.Message);
                    Exec_Sql_Con_Slqc.Dispose();
                    return;
                }
                Exec_Sql_Con_Slqc.Dispose();
            }

            // Reads only the first contract row. Its CONTRACT-REG-NO is compared with com_regno to
            // decide whether a second TIN update is needed.
            SqlDataAdapter contract_adapter = new SqlDataAdapter("SELECT * FROM [CONTRACT]", Conn);
            DataTable contract_dt = new DataTable();
            try
            {
                contract_adapter.Fill(contract_dt);
            }
            catch (Exception Exec_Sql_Ex_)
            {
                SetStatusText("Contract read error: " + Exec_Sql_Ex_.Message);
                return;
            }
            contract_adapter.Dispose();
            string contract_regno = contract_dt.Rows[0]["CONTRACT-REG-NO"].ToString();
            if (contract_regno != com_regno.ToString())
            {
                string update_tin = string.Empty;
                // Blank, "NULL", "null", "0" and "-" are all treated as no contract registration
                // number, and the merchant TIN is used directly.
                if (contract_regno == string.Empty || contract_regno == "NULL" || contract_regno == "null"
                    || contract_regno == "0" || contract_regno == "-")
                {
                    update_tin = merchant_tin;
                }
                else
                {
                    tin_output = GetMerchantTIN_by_regno(contract_regno);
                    if (tin_output == null || !tin_output.is_succeeded)
                    {
                        SetStatusText("Байгууллага регистрийн ТТД олоход алдаа гарлаа. " + (tin_output != null ? tin_output.msg + " ТТД = " : " regno = ") + contract_regno);
                        return;
                    }
                    if (tin_output.data.ToString() == string.Empty)
                    {
                        SetStatusText("Байгууллага регистрийн ТТД-гүй байна. ТТД = " + contract_regno);
                        return;
                    }

                    update_tin = tin_output.data.ToString();
                }
                // Updates every warehouse whose REG-NO equals the chosen TIN, setting its
                // MERCHANT-TIN to that same value.
                SqlCommand Exec_Sql_Con_Slqc = new SqlCommand("UPDATE [WAREHOUSE] SET [MERCHANT-TIN] = @update_tin WHERE [REG-NO] = @update_tin",
                    Conn);
                Exec_Sql_Con_Slqc.Parameters.AddWithValue("@update_tin", update_tin);
                try
                {
                    Exec_Sql_Con_Slqc.ExecuteNonQuery();
                }
                catch (SqlException Exec_Sql_Ex_)
                {
                    SetStatusText("SQL error: " + Exec_Sql_Ex_.Message);
                    Exec_Sql_Con_Slqc.Dispose();
                    return;
                }
                Exec_Sql_Con_Slqc.Dispose();
            }

            bool is_merchant_on_operator = false;
            SetStatusText("Байгууллага Оператор тооцоо дахь бүртгэлтэй эсэхийг шалгаж байна");
            // Checks active_warehouse_merchantTin, which by now equals merchant_tin: it either
            // matched it or was just set to it.
            VAT_Common_Output check_output = Actions.Api3_CheckMerchantOnOperator(token, DefaultSettings.active_warehouse_merchantTin, pos_no);
            if (!check_output.is_succeeded)
            {
                SetStatusText(check_output.msg);
                return;
            }
            is_merchant_on_operator = Convert.ToBoolean(check_output.data);
            // An unregistered merchant is first resolved to a merchant id by TIN, then attached to
            // the operator under this pos_id.
            if (!is_merchant_on_operator)
            {
                string merchant_id = string.Empty;
                SetStatusText("Агуулахын регистр оруулж ирж байна");
                VAT_Common_Output merchant_id_output = Actions.Api3_GetMerchantID(token, DefaultSettings.active_warehouse_merchantTin);
                if (merchant_id_output.is_succeeded)
                {
                    merchant_id = merchant_id_output.data.ToString();
                }
                else
                {
                    SetStatusText(merchant_id_output.msg);
                    return;
                }
                SetStatusText("Оператор дээр агуулах бүрт үүсгэж бүртгэж байна");
                VAT_Common_Output add_output = Actions.Api3_AddMerchantOnOperator(token, merchant_id, pos_id);
                if (!add_output.is_succeeded)
                {
                    SetStatusText(add_output.msg);
                    return;
                }
            }
            SetStatusText("Санхүүтэй холбогдож шалгалт явагдаж байна");
            // Each one-second pause runs on the worker thread and so does not block the form.
            Thread.Sleep(1000);
            VAT_Common_Output send_output = Actions.Api3_SendData(DefaultSettings.posapi3_URL_base);
            if (!send_output.is_succeeded)
            {
                SetStatusText(send_output.msg);
                return;
            }
            Thread.Sleep(1000);
            // Service info is read again after the send; setup counts as done only if a merchant
            // with the warehouse TIN appears in its merchant list.
            service_info = Actions.Api3_GetServiceInfo(DefaultSettings.posapi3_URL_base);
            if (!service_info.is_succeeded)
            {
                SetStatusText(service_info.errmsg);
                return;
            }
            else
            {
                bool is_merchant_found = false;
                if (service_info.merchants != null && service_info.merchants.Count > 0)
                {
                    foreach (PosAPI3_Staffs.Service_Info_Merchant merch in service_info.merchants)
                    {
                        if (merch.tin == DefaultSettings.active_warehouse_merchantTin)
                        {
                            is_merchant_found = true;
                            break;
                        }
                    }
                }
                // The server-side Api3_Done flag is written whether or not the merchant was found
                // (1 or 0), before the failure return.
                Posapi3_Set_Api3_Done_OnServer_(is_merchant_found);
                if (!is_merchant_found)
                {
                    SetStatusText("Posapi3.0 дээр байгууллагын тохиргоо хийгдээгүй байна.");
                    return;
                }
                is_api3_done = true;
            }
            return;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork, so controls are touched directly. Success saves the
        /// 3.x settings. Failure leaves the last status text and appends a follow-up hint.
        /// </summary>
        private void bg_chck_srvr_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (is_api3_done)
            {
                btn_close.Visible = false;
                progress_marquee.Visible = false;
                btn_finish.Visible = true;
                // The old district code and VAT flag are kept so they can be restored if the
                // params file cannot be written.
                string district_code_old = DefaultSettings.district_code;
                bool is_enable_VAT_old = DefaultSettings.is_enable_VAT;
                DefaultSettings.posapi_Version = DefaultSettings.POSAPI_VERSION.POSAPI_3X;
                DefaultSettings.emdjor_Version = DefaultSettings.EMDJOR_VERSION.EMDJOR_3X;
                // district_code is the trimmed province code followed by the trimmed district
                // code. For example, "01" and "05" give "0105".
                DefaultSettings.district_code = lookup_district_province.EditValue.ToString().Trim()
                    + lookup_khoroo_soum.EditValue.ToString().Trim();
                DefaultSettings.is_enable_VAT = true;

                if (!DefaultSettings.CreateOrSaveParamsFile())
                {
                    lbl_status.Text = "params.ini файлд танигч, district_code-г бичиж чадсангүй";
                    // On a write failure the versions are set to 2X and the saved district code
                    // and VAT flag are put back.
                    DefaultSettings.posapi_Version = DefaultSettings.POSAPI_VERSION.POSAPI_2X;
                    DefaultSettings.emdjor_Version = DefaultSettings.EMDJOR_VERSION.EMDJOR_2X;
                    DefaultSettings.district_code = district_code_old;
                    DefaultSettings.is_enable_VAT = is_enable_VAT_old;
                    return;
                }
                lbl_status.Text = "Posapi3.0 дээр Байгууллагын тохиргоо амжилттай хадгалагдлаа. Эбаримт програмуудын 3.0 ашиглалтанд шилжиж таарна.";
                return;
            }
            else
            {
                progress_marquee.Visible = false;
                lbl_status.Text += Environment.NewLine + Environment.NewLine + "EmdZENRITO дээрхи тохиргоог нягтлан үйлчлүүлсний дараагаар Posapi3 сууриулалтыг үргэлжлүүлэн хийх боломжтой.";
            }
        }

        /// <summary>
        /// Looks for the installer in four places in a fixed order: the system drive root, the
        /// system drive's PosAPI folder, the startup folder, then the startup folder's parent. The
        /// first existing file wins, and it opens modally in FOpenThirdExe.
        /// </summary>
        private void pic_try_again_Click(object sender, EventArgs e)
        {
            // This local shadows the ThirdExePath field, so the field keeps pointing at the
            // service executable.
            string ThirdExePath = string.Empty;
            string root_drive = Path.GetPathRoot(Environment.SystemDirectory);
            bool isfileexists = false;
            ThirdExePath = root_drive + @"Posapi3-Installer\Posapi3-Installer.exe";
            if (File.Exists(ThirdExePath))
            {
                isfileexists = true;
            }
            if (!isfileexists)
            {
                ThirdExePath = root_drive + @"PosAPI\Posapi3-Installer\Posapi3-Installer.exe";
                if (File.Exists(ThirdExePath))
                {
                    isfileexists = true;
                }
            }
            if (!isfileexists)
            {
                ThirdExePath = Application.StartupPath + @"\Posapi3-Installer\Posapi3-Installer.exe";
                if (File.Exists(ThirdExePath))
                {
                    isfileexists = true;
                }
            }
            if (!isfileexists)
            {
                ThirdExePath = Application.StartupPath + @"\..\Posapi3-Installer\Posapi3-Installer.exe";
                if (File.Exists(ThirdExePath))
                {
                    isfileexists = true;
                }
            }
            if (!isfileexists)
            {
                MessageBox.Show(this, "Posapi3-Installer.exe олдсонгүй");
                return;
            }
            FOpenThirdExe open_third_exe = new FOpenThirdExe();
            open_third_exe.ThirdExePath = ThirdExePath;
            // Installs under a PosAPI or EBarimt_PosAPI folder make the launcher look up the
            // installer process in the background.
            if (ThirdExePath.Contains(@"PosAPI\Posapi3-Installer\Posapi3-Installer.exe")
                || ThirdExePath.Contains(@"EBarimt_PosAPI\Posapi3-Installer\Posapi3-Installer.exe"))
            {
                open_third_exe.lookup_in_background = true;
            }
            open_third_exe.ThirdExeProcessName = "Posapi3-Installer";
            open_third_exe.ShowDialog();
            open_third_exe.Dispose();
            return;
        }

        /// <summary>
        /// Public wrapper so other code can load the shared static credentials without this form.
        /// </summary>
        public static bool Posapi3_Op_UName_Pass()
        {
            return Posapi3_Op_UName_Pass_();
        }

        /// <summary>
        /// Loads o_user and o_pass through the sys/exec_sql web API. It returns false for an empty
        /// body, for "[]" and for an empty row list. Only the first row is used, and a column
        /// holding the text "NULL" leaves that credential unchanged.
        /// </summary>
        private static bool Posapi3_Op_UName_Pass_()
        {
            exec_sql_input exec_sql_input_set = new exec_sql_input();
            exec_sql_input_set.db_name = "EBarimtConfig";
            exec_sql_input_set.query = "select o_user,o_pass  from salbar";
            string api_body_return = GetResultFromWebapi("sys/exec_sql", JsonConvert.SerializeObject(exec_sql_input_set),
                "API_KEY_PLACEHOLDER", true);
            if (exec_sql_input_set.sql_params != null)
            {
                exec_sql_input_set.sql_params.Clear();
            }
            exec_sql_input_set.query = string.Empty;
            if (api_body_return != "[]" && api_body_return != string.Empty)
            {
                // The body is expected to be a JSON array of rows, each row an array of column
                // values in query order.
                List<List<object>> rows = JsonConvert.DeserializeObject<List<List<object>>>(api_body_return);
                if (rows.Count > 0)
                {
                    if (rows[0][0].ToString() != "NULL")
                    {
                        SetOperatorUserName(DecryptCredential(rows[0][0].ToString()));
                    }
                    if (rows[0][1].ToString() != "NULL")
                    {
                        SetOperatorPassword(DecryptCredential(rows[0][1].ToString()));
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        public static bool Posapi3_Set_Api3_Done_OnServer(bool is_merchant_found)
        {
            return Posapi3_Set_Api3_Done_OnServer_(is_merchant_found);
        }

        /// <summary>
        /// Sets Api3_Done to 1 or 0 for the suulgagch row with DefaultSettings.suulgats_id. The
        /// value is passed as a positional "?" parameter. Only a "[]" answer counts as failure; any
        /// other body, including empty, returns true.
        /// </summary>
        private static bool Posapi3_Set_Api3_Done_OnServer_(bool is_merchant_found)
        {
            exec_sql_input es_inpt_stn = new exec_sql_input();
            es_inpt_stn.db_name = "EBarimtConfig";
            es_inpt_stn.query = "update suulgagch set " + "Api3_Done = ?" + " where Id = "
                + DefaultSettings.suulgats_id.ToString();
            if (is_merchant_found)
            {
                es_inpt_stn.add_param("Api3_Done", "i", 0, 1);
            }
            else
            {
                es_inpt_stn.add_param("Api3_Done", "i", 0, 0);
            }
            string api_body_return = GetResultFromWebapi("sys/exec_sql", JsonConvert.SerializeObject(es_inpt_stn),
                "API_KEY_PLACEHOLDER_2", true);
            if (es_inpt_stn.sql_params != null)
            {
                es_inpt_stn.sql_params.Clear();
            }
            es_inpt_stn.query = string.Empty;
            if (api_body_return == "[]")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reverses the stored credential encoding: Base64 text decodes to 3DES ciphertext in ECB
        /// mode with ISO10126 padding, and the plaintext is read as UTF-32. A malformed input makes
        /// FromBase64String or TransformFinalBlock throw.
        /// </summary>
        private static string DecryptCredential(string encrypted)
        {
            byte[] cipher_bytes = Convert.FromBase64String(encrypted);
            string pass_phrase = ShiftChars("KEY_PLACEHOLDER");
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] key_bytes;
            // The 3DES key is the 16-byte MD5 hash of the shifted pass phrase's UTF-32 bytes; 3DES
            // accepts a 16-byte key as a two-key variant.
            key_bytes = md5.ComputeHash(UTF32Encoding.UTF32.GetBytes(pass_phrase));
            md5.Clear();
            TripleDESCryptoServiceProvider triple_des = new TripleDESCryptoServiceProvider();
            triple_des.Key = key_bytes;
            triple_des.Mode = CipherMode.ECB;
            triple_des.Padding = PaddingMode.ISO10126;
            byte[] plain_bytes = triple_des.CreateDecryptor().TransformFinalBlock(cipher_bytes, 0, cipher_bytes.Length);
            triple_des.Clear();
            return UTF32Encoding.UTF32.GetString(plain_bytes);
        }

        /// <summary>
        /// Shifts each character up by twice its one-based position: "AB" becomes "CF", because A+2
        /// is C and B+4 is F.
        /// </summary>
        private static string ShiftChars(string text)
        {
            string result = string.Empty;
            for (int index = 0; index < text.Length; index++)
            {
                result = result + char.ConvertFromUtf32(((int)(text[index]) + ((index + 1) * 2)));
            }
            return result;
        }

        /// <summary>
        /// Disposes the designer container, which owns both timers, along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a borderless 802x468 form with one panel, two cascading lookups that
        /// display name and store code, and hidden status, progress, retry and finish controls
        /// shown later by the handlers. The responding timer ticks every 1000 ms; the window-search
        /// timer keeps the WinForms default interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPosapi3_InstallerInstall));
            this.lbl_status = new System.Windows.Forms.Label();
            this.progress_marquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.timer_find_posapi3process_windowtitle_containsPosapi3text = new System.Windows.Forms.Timer(this.components);
            this.panel_main = new System.Windows.Forms.Panel();
            this.lookup_district_province = new DevExpress.XtraEditors.LookUpEdit();
            this.lbl_khoroo_soum = new DevExpress.XtraEditors.LabelControl();
            this.lookup_khoroo_soum = new DevExpress.XtraEditors.LookUpEdit();
            this.lbl_district_province = new DevExpress.XtraEditors.LabelControl();
            this.pic_try_again = new DevExpress.XtraEditors.PictureEdit();
            this.btn_start = new DevExpress.XtraEditors.SimpleButton();
            this.btn_finish = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_info = new System.Windows.Forms.Label();
            this.panel_logo = new System.Windows.Forms.Panel();
            this.timer_chck_server_responding = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.progress_marquee.Properties)).BeginInit();
            this.panel_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookup_district_province.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookup_khoroo_soum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_try_again.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_status
            // 
            this.lbl_status.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbl_status.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbl_status.ForeColor = System.Drawing.Color.Black;
            this.lbl_status.Location = new System.Drawing.Point(11, 209);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(778, 200);
            this.lbl_status.TabIndex = 6;
            this.lbl_status.Text = "lbl_status";
            this.lbl_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_status.Visible = false;
            // 
            // progress_marquee
            // 
            this.progress_marquee.EditValue = 0;
            this.progress_marquee.Location = new System.Drawing.Point(262, 412);
            this.progress_marquee.Name = "progress_marquee";
            this.progress_marquee.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.progress_marquee.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.progress_marquee.Properties.EndColor = System.Drawing.SystemColors.Desktop;
            this.progress_marquee.Properties.StartColor = System.Drawing.SystemColors.ControlText;
            this.progress_marquee.Size = new System.Drawing.Size(277, 10);
            this.progress_marquee.TabIndex = 8;
            this.progress_marquee.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.Appearance.BackColor = System.Drawing.Color.White;
            this.btn_close.Appearance.BackColor2 = System.Drawing.Color.White;
            this.btn_close.Appearance.BorderColor = System.Drawing.Color.White;
            this.btn_close.Appearance.Options.UseBackColor = true;
            this.btn_close.Appearance.Options.UseBorderColor = true;
            this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btn_close.Location = new System.Drawing.Point(770, 5);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(25, 23);
            this.btn_close.TabIndex = 9;
            this.btn_close.Text = "X";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // timer_find_posapi3process_windowtitle_containsPosapi3text
            // 
            this.timer_find_posapi3process_windowtitle_containsPosapi3text.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // panel_main
            // 
            this.panel_main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_main.Controls.Add(this.lookup_district_province);
            this.panel_main.Controls.Add(this.lbl_khoroo_soum);
            this.panel_main.Controls.Add(this.lookup_khoroo_soum);
            this.panel_main.Controls.Add(this.lbl_district_province);
            this.panel_main.Controls.Add(this.pic_try_again);
            this.panel_main.Controls.Add(this.btn_start);
            this.panel_main.Controls.Add(this.btn_finish);
            this.panel_main.Controls.Add(this.lbl_info);
            this.panel_main.Controls.Add(this.panel_logo);
            this.panel_main.Controls.Add(this.lbl_status);
            this.panel_main.Controls.Add(this.progress_marquee);
            this.panel_main.Controls.Add(this.btn_close);
            this.panel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main.Location = new System.Drawing.Point(0, 0);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new System.Drawing.Size(802, 468);
            this.panel_main.TabIndex = 10;
            // 
            // lookup_district_province
            // 
            this.lookup_district_province.Location = new System.Drawing.Point(300, 185);
            this.lookup_district_province.Name = "lookup_district_province";
            this.lookup_district_province.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lookup_district_province.Properties.Appearance.Options.UseFont = true;
            this.lookup_district_province.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lookup_district_province.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookup_district_province.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookup_district_province.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "Нэр")});
            this.lookup_district_province.Properties.DisplayMember = "name";
            this.lookup_district_province.Properties.NullText = "";
            this.lookup_district_province.Properties.ValueMember = "code";
            this.lookup_district_province.Size = new System.Drawing.Size(200, 26);
            this.lookup_district_province.TabIndex = 143;
            this.lookup_district_province.EditValueChanged += new System.EventHandler(this.lookup_district_province_EditValueChanged);
            // 
            // lbl_khoroo_soum
            // 
            this.lbl_khoroo_soum.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbl_khoroo_soum.Location = new System.Drawing.Point(195, 218);
            this.lbl_khoroo_soum.Name = "lbl_khoroo_soum";
            this.lbl_khoroo_soum.Size = new System.Drawing.Size(99, 19);
            this.lbl_khoroo_soum.TabIndex = 146;
            this.lbl_khoroo_soum.Text = "Дүүрэг, сум:";
            // 
            // lookup_khoroo_soum
            // 
            this.lookup_khoroo_soum.Location = new System.Drawing.Point(300, 215);
            this.lookup_khoroo_soum.Name = "lookup_khoroo_soum";
            this.lookup_khoroo_soum.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lookup_khoroo_soum.Properties.Appearance.Options.UseFont = true;
            this.lookup_khoroo_soum.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lookup_khoroo_soum.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookup_khoroo_soum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookup_khoroo_soum.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "Нэр")});
            this.lookup_khoroo_soum.Properties.DisplayMember = "name";
            this.lookup_khoroo_soum.Properties.NullText = "";
            this.lookup_khoroo_soum.Properties.ValueMember = "code";
            this.lookup_khoroo_soum.Size = new System.Drawing.Size(200, 26);
            this.lookup_khoroo_soum.TabIndex = 144;
            // 
            // lbl_district_province
            // 
            this.lbl_district_province.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbl_district_province.Location = new System.Drawing.Point(172, 188);
            this.lbl_district_province.Name = "lbl_district_province";
            this.lbl_district_province.Size = new System.Drawing.Size(122, 19);
            this.lbl_district_province.TabIndex = 145;
            this.lbl_district_province.Text = "Хот, аймаг:";
            // 
            // pic_try_again
            // 
            this.pic_try_again.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_try_again.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_try_again.Location = new System.Drawing.Point(11, 432);
            this.pic_try_again.Name = "pic_try_again";
            this.pic_try_again.Properties.Appearance.BackColor = System.Drawing.SystemColors.Highlight;
            this.pic_try_again.Properties.Appearance.Options.UseBackColor = true;
            this.pic_try_again.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_try_again.Size = new System.Drawing.Size(105, 25);
            this.pic_try_again.TabIndex = 142;
            this.pic_try_again.Visible = false;
            this.pic_try_again.Click += new System.EventHandler(this.pic_try_again_Click);
            // 
            // btn_start
            // 
            this.btn_start.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btn_start.Appearance.Options.UseFont = true;
            this.btn_start.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btn_start.Location = new System.Drawing.Point(323, 382);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(154, 43);
            this.btn_start.TabIndex = 12;
            this.btn_start.Text = "Эхлүүлэх";
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // btn_finish
            // 
            this.btn_finish.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btn_finish.Appearance.Options.UseFont = true;
            this.btn_finish.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btn_finish.Location = new System.Drawing.Point(323, 405);
            this.btn_finish.Name = "btn_finish";
            this.btn_finish.Size = new System.Drawing.Size(154, 29);
            this.btn_finish.TabIndex = 1;
            this.btn_finish.Text = "Гарах";
            this.btn_finish.Visible = false;
            this.btn_finish.Click += new System.EventHandler(this.btn_finish_Click);
            // 
            // lbl_info
            // 
            this.lbl_info.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbl_info.Font = new System.Drawing.Font("Arial", 12F);
            this.lbl_info.ForeColor = System.Drawing.Color.Black;
            this.lbl_info.Location = new System.Drawing.Point(75, 246);
            this.lbl_info.Name = "lbl_info";
            this.lbl_info.Size = new System.Drawing.Size(651, 125);
            this.lbl_info.TabIndex = 11;
            this.lbl_info.Text = "lbl_info";
            this.lbl_info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_logo
            // 
            this.panel_logo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_logo.BackgroundImage")));
            this.panel_logo.Location = new System.Drawing.Point(300, 1);
            this.panel_logo.Name = "panel_logo";
            this.panel_logo.Size = new System.Drawing.Size(200, 178);
            this.panel_logo.TabIndex = 10;
            // 
            // timer_chck_server_responding
            // 
            this.timer_chck_server_responding.Interval = 1000;
            this.timer_chck_server_responding.Tick += new System.EventHandler(this.timer_chck_server_responding_Tick);
            // 
            // FPosapi3_InstallerInstall
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 468);
            this.Controls.Add(this.panel_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FPosapi3_InstallerInstall";
            this.ShowIcon = false;
            this.Text = "Posapi3.0";
            this.Load += new System.EventHandler(this.FPosapi3_InstallerInstall_Load);
            this.Shown += new System.EventHandler(this.FPosapi3_InstallerInstall_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.progress_marquee.Properties)).EndInit();
            this.panel_main.ResumeLayout(false);
            this.panel_main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookup_district_province.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookup_khoroo_soum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_try_again.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
