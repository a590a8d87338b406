/*
 * Runs one device action on a BackgroundWorker inside a borderless dialog and reports progress in
 * labelInfoFirst. The caller fills the public fields (which_action, full_id, amount, warehouse_id,
 * vatps_bill_type, db_ref_no_for_void) before showing it; Shown sets the labels, then starts the
 * one-second timer and the worker unless VAT is off or the new POSAPI version is set. DoWork
 * records any failure only in errmsg and leaves results in the public fields, and
 * RunWorkerCompleted turns them into the DialogResult. Closing is refused while btnCancel is
 * disabled, which lasts until the worker finishes or the timer reaches _delay_time seconds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Threading;
using System.ServiceProcess;
using System.IO.Ports;
using Newtonsoft.Json;
using IO = System.IO;
using Graph = System.Drawing;

using PluginInterface;


namespace DradeTro
{
    //
    // POS төхөөрөмжтэй холбогдох гүйлгээ
    public class FLoading : PluginInterface.FormPlugin
    {
        private DataSet ds = new DataSet();
        /// <summary>
        /// Passed to the sale, void and last-transaction calls, and placed on its own first line of
        /// any error logged by dbLogToWeb when not empty.
        /// </summary>
        public string full_id = string.Empty;
        /// <summary>
        /// Chooses the branch in Shown, DoWork and RunWorkerCompleted; it must be set before the
        /// form is shown, because Shown starts the worker.
        /// </summary>
        public EPOS_ACTION which_action;
        /// <summary>
        /// Shown in labelInfoLog for TRANSACTION and passed to both the sale and its confirmation.
        /// </summary>
        public decimal amount;
        /// <summary>
        /// Empty means success: every failing branch of DoWork sets it and returns, and
        /// RunWorkerCompleted compares it with string.Empty. It must stay non-null, since DoWork
        /// calls Trim on it.
        /// </summary>
        public string errmsg = string.Empty;
        /// <summary>
        /// Set true only after the sale call succeeds; nothing here resets these two flags, so a
        /// reused instance keeps earlier values.
        /// </summary>
        public bool resp_is_transaction_succeeded;
        /// <summary>
        /// Set true only when a confirmation ran and succeeded; stays false when vatDataResult was
        /// null and no confirmation was attempted.
        /// </summary>
        public bool resp_is_confirm_succeeded;
        /// <summary>
        /// Passed unchanged to DoSaleTransaction; defaults to 1.
        /// </summary>
        public int vatps_bill_type = 1;
        /// <summary>
        /// Reference of the sale to void, passed to VoidTransaction.
        /// </summary>
        public string db_ref_no_for_void = string.Empty;
        /// <summary>
        /// Raw sale result; RunWorkerCompleted reads it to close with OK when the call succeeded
        /// but bool_result was false.
        /// </summary>
        public DradeTro.Common_Output ress_transaction;
        public DradeTro.Common_Output ress_void;

        /// <summary>
        /// Stays -1 until a sale call succeeds, then takes the result's int_data, even when
        /// bool_result is false.
        /// </summary>
        public int epos_row_id = -1;
        public int warehouse_id = -1;

        /// <summary>
        /// Copied from a failing result; RunWorkerCompleted then adds a phone label to the shown
        /// error.
        /// </summary>
        private bool _is_add_bank_phone_to_msg;
        /// <summary>
        /// Seconds before btnCancel is enabled: the timer ticks every 1000 ms and adds one to
        /// counter per tick, so with 30 the button unlocks on the 30th tick.
        /// </summary>
        private int _delay_time = 30;
        /// <summary>
        /// Elapsed seconds since the timer started; never reset.
        /// </summary>
        private int counter = 0;

        private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.BackgroundWorker workerEposDevice;
        private DevExpress.XtraEditors.LabelControl labelControlMessage;
        private System.Windows.Forms.Timer timerEposGallator;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labelInfoLog;
        private DevExpress.XtraEditors.LabelControl labelInfoFirst;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Panel panelMain;

        /// <summary>
        /// Six device actions; each value has its own block in Shown and DoWork.
        /// </summary>
        public enum EPOS_ACTION
        {
            TRANSACTION,
            VOID,
            SETTLEMENT,
            CHECK_STATUS,
            PING,
            GET_LAST_TRANSACTION
        }

        public FLoading()
        {
            InitializeComponent();
            // A static DevExpress switch, so it applies process-wide, not only to this form.
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
        }

        #region FormEvents

        private void FLoading_Load(object sender, EventArgs e)
        {
        }


        //
        // Форм нээгдмэгц шалгана
        private void FLoading_Shown(object sender, EventArgs e)
        {
            // Disabled first so FormClosing refuses to close until the worker completes or the
            // timer unlocks the button.
            btnCancel.Enabled = false;

            // The large amount banner is shown only for a sale.
            labelInfoLog.Visible = false;
            if (which_action == EPOS_ACTION.TRANSACTION)
            {
                labelInfoLog.Visible = true;
                labelInfoLog.Text = string.Format("ТӨЛБӨР {0}₮-ИЙГ БИЧЭГЖ БАЙНА !!!", amount);

                labelInfoFirst.Text = "Гүйгээг хийж байна түр хүлээнэ үү.";
            }

            if (which_action == EPOS_ACTION.VOID)
            {
                labelInfoFirst.Text = "Буцаах гүйгээг хийж байна.";
            }

            if (which_action == EPOS_ACTION.SETTLEMENT)
            {
                labelInfoFirst.Text = "Y өдрийн гүйлгээний хаалт хийнэ.";
            }

            if (which_action == EPOS_ACTION.CHECK_STATUS)
            {
                labelInfoFirst.Text = "Төхөөрөмжтэй ажиллагаат байгаа эсэхийг шалгаж байна.";
            }

            if (which_action == EPOS_ACTION.PING)
            {
                labelInfoFirst.Text = "Төхөөрөмжтэй ажиллаж байгаа эсэхийг шалгаж байна.";
            }

            if (which_action == EPOS_ACTION.GET_LAST_TRANSACTION)
            {
                labelInfoFirst.Text = "Өнгөрүүлсэн гүйгээг олж байна.";
            }

            // In this case no device work runs: errmsg stays empty and RunWorkerCompleted never
            // fires, so the dialog can only end through btnCancel, whose click sets Cancel, even
            // for a sale.
            if (!DefaultSettings.is_enable_VAT || DefaultSettings.posapi_Version == DefaultSettings.POSAPI_VERSION.New)
            {
                btnCancel.Enabled = true;
                labelInfoFirst.Text = "Функц дуусав. Гарна уу...!";
                return;
            }

            // The timer starts first so the elapsed-time label counts from the moment the worker
            // begins.
            timerEposGallator.Start();
            workerEposDevice.RunWorkerAsync();
        }


        //
        // Форм хаагдах гэж байх үед шалгана
        private void FLoading_FormClosed(object sender, FormClosedEventArgs e)
        {
            // When the button is enabled, a still-running worker is asked to cancel and the UI
            // thread waits 100 ms.
            if (btnCancel.Enabled)
            {
                if (workerEposDevice.IsBusy)
                {
                    workerEposDevice.CancelAsync();
                    Thread.Sleep(100);
                }
                else
                {
                    // Worker idle with a cancellation still flagged: wait a second on the UI
                    // thread.
                    if (workerEposDevice.CancellationPending == true)
                    {
                        Thread.Sleep(1000);
                    }
                }
            }
            else
            {
                // With the button still disabled, any result other than OK is reset to None.
                if (this.DialogResult != DialogResult.OK)
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
        }

        //
        // Төхөөрөмжийн үйлдэл явагдаж байхад хаахгүй
        private void FLoading_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refuses every close, including Esc through CancelButton, while the button is
            // disabled, unless DialogResult is already OK.
            if (!btnCancel.Enabled && this.DialogResult != DialogResult.OK)
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region BackgroundWorkers

        /// <summary>
        /// Runs on a worker thread and writes text only through SetInfoText, which marshals to the
        /// UI thread. Each branch leaves its outcome in errmsg and the public result fields.
        /// CheckStatus in the sale, void, settlement and last-transaction branches is called
        /// outside try, so an exception there reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void workerEposDevice_DoWork(object sender, DoWorkEventArgs e)
        {
            if (which_action == EPOS_ACTION.TRANSACTION)
            {
                DradeTro.Common_Output ress_check_status = Actions.CheckStatus();
                Check_Status_Output output_cs = null;
                if (ress_check_status.data != null) { output_cs = (Check_Status_Output)ress_check_status.data; }
                // Pre-check: fails when the call failed or ret.init_mode is not "active" ignoring
                // case; "ACTIVE" passes, "idle" fails. A succeeded result with null data also
                // passes. The reply's msg code and body are appended only when all of them are
                // non-null.
                if (!ress_check_status.is_succeeded || (output_cs != null && output_cs.ret.init_mode.ToLower() != "active"))
                {
                    errmsg = "Фискийг удирдах төхөөрөмжтэй ажиллагаат эсэхийг шалгахад алдаа гарлаа: " + ress_check_status.msg + (output_cs != null && output_cs.msg != null && output_cs.msg.code != null && output_cs.msg.body != null ? " " + output_cs.msg.code.ToString() + " - " + output_cs.msg.body : string.Empty);
                    return;
                }

                try
                {
                    // Any exception becomes errmsg and leaves ress_transaction as it was.
                    ress_transaction = Actions.DoSaleTransaction(full_id, amount, warehouse_id, vatps_bill_type, Conn);
                }
                catch (Exception exc)
                {
                    errmsg = "Сервэрлүү холбох гэж байгаад алдаа гарлаа: " + exc.Message;
                    return;
                }

                Transaction_Output output = null;
                if (ress_transaction.data != null) { output = (Transaction_Output)ress_transaction.data; }

                if (!ress_transaction.is_succeeded)
                {
                    // A failed sale whose status is "error" triggers a ping of the saved port; a
                    // failed ping replaces the sale message with the ping result, otherwise the
                    // sale's own message is used.
                    if (output != null && output.status.ToString().ToLower() == "error")
                    {
                        SetInfoText("Фискийг удирдах сервэрртэй холболт хийж байна түр хүлээнэ үү.", false);
                        DradeTro.Common_Output ress_check_ping = Actions.CheckPing(Actions.EPos_Gallator_Port);
                        if (!ress_check_ping.is_succeeded || !ress_check_ping.bool_result)
                        {
                            errmsg = "Фискийг удирдах сервэр ажиллахгүй байгаа эсэхийг шалгах ажиллагаа явагдсан хариу: " + ress_check_ping.msg;
                            return;
                        }
                    }
                    errmsg = ress_transaction.msg;
                    _is_add_bank_phone_to_msg = ress_transaction.is_add_bank_phone_to_msg;
                    return;
                }

                // From here the sale counts as done, and epos_row_id is taken before bool_result
                // is checked, so both hold even when the reply is negative.
                resp_is_transaction_succeeded = true;
                epos_row_id = ress_transaction.int_data;

                // A negative reply still leaves resp_is_transaction_succeeded true;
                // RunWorkerCompleted closes this case with OK after showing errmsg.
                if (!ress_transaction.bool_result)
                {
                    errmsg = ress_transaction.msg;
                    return;
                }

                // Confirmation runs only when vatDataResult is set, with its billId as prg_name;
                // otherwise the sale is reported done with resp_is_confirm_succeeded left false.
                if (EBarimt_Staffs.Actions.vatDataResult != null)
                {
                    string prg_name = EBarimt_Staffs.Actions.vatDataResult.billId;

                    SetInfoText("\r\nБатприн фискүүдэд баримт үүсгэж чадлаа.", false);

                    //
                    // Төлбөр төлөгдсөнөөр баталгаажуулалт хийнэ
                    DradeTro.Common_Output ress_confirm = null;
                    try
                    {
                        // db_ref_no and trace_no come from the sale reply's response, so output
                        // must be non-null here.
                        ress_confirm = Actions.ConfirmSaleCompleted(output.response.db_ref_no, output.response.trace_no, amount, prg_name);
                    }
                    catch (Exception exc)
                    {
                        errmsg = "Сервэрлүү холбох гэж байгаад алдаа гарлаа: " + exc.Message;
                        return;
                    }
                    if (!ress_confirm.is_succeeded)
                    {
                        errmsg = ress_confirm.msg;
                        _is_add_bank_phone_to_msg = ress_confirm.is_add_bank_phone_to_msg;
                        return;
                    }

                    resp_is_confirm_succeeded = true;
                }

                SetInfoText("Амжилттай дууслаа.", false);
                // A short pause so the success text is visible before RunWorkerCompleted closes
                // the dialog with OK.
                Thread.Sleep(500);
            }

            if (which_action == EPOS_ACTION.VOID)
            {
                DradeTro.Common_Output ress_check_status = Actions.CheckStatus();
                Check_Status_Output output = null;
                if (ress_check_status.data != null) { output = (Check_Status_Output)ress_check_status.data; }
                // Same device pre-check as the sale branch.
                if (!ress_check_status.is_succeeded || (output != null && output.ret.init_mode.ToLower() != "active"))
                {
                    errmsg = "Фискийг удирдах төхөөрөмжтэй ажиллагаат эсэхийг шалгахад алдаа гарлаа: " + ress_check_status.msg + (output != null && output.msg != null && output.msg.code != null && output.msg.body != null ? " " + output.msg.code.ToString() + " - " + output.msg.body : string.Empty);
                    return;
                }

                // Cleared first so an exception leaves null rather than a previous result.
                ress_void = null;
                try
                {
                    ress_void = Actions.VoidTransaction(full_id, db_ref_no_for_void, Conn);
                }
                catch(Exception exc)
                {
                    errmsg = "Сервэрлүү холбох гэж байгаад алдаа гарлаа: " + exc.Message;
                    return;
                }

                // The void counts only when the call succeeded and bool_result is true.
                if (!ress_void.is_succeeded || !ress_void.bool_result)
                {
                    errmsg = ress_void.msg;
                    _is_add_bank_phone_to_msg = ress_void.is_add_bank_phone_to_msg;
                    return;
                }
                SetInfoText("Дууссан байна.ь", false);
            }

            if (which_action == EPOS_ACTION.SETTLEMENT)
            {
                DradeTro.Common_Output ress_check_status = Actions.CheckStatus();
                Check_Status_Output output = null;
                if (ress_check_status.data != null) { output = (Check_Status_Output)ress_check_status.data; }
                if (!ress_check_status.is_succeeded || (output != null && output.ret.init_mode.ToLower() != "active"))
                {
                    errmsg = "Фискийг удирдах төхөөрөмжтэй ажиллагаат эсэхийг шалгахад алдаа гарлаа: " + ress_check_status.msg + (output != null && output.msg != null && output.msg.code != null && output.msg.body != null ? " " + output.msg.code.ToString() + " - " + output.msg.body : string.Empty);
                    return;
                }

                DradeTro.Common_Output ress_settlement = null;
                try { ress_settlement = Actions.DoSettlement(Conn, string.Empty); }
                catch (Exception exc)
                {
                    errmsg = "Сервэрлүү холбох гэж байгаад алдаа гарлаа: " + exc.Message;
                    return;
                }

                // Both the call and its bool_result must be true; the failure message and phone
                // flag come from the result.
                if (!ress_settlement.is_succeeded || !ress_settlement.bool_result)
                {
                    errmsg = ress_settlement.msg;
                    _is_add_bank_phone_to_msg = ress_settlement.is_add_bank_phone_to_msg;
                    return;
                }
                SetInfoText("Дууссан байна.", false);
            }

            if (which_action == EPOS_ACTION.CHECK_STATUS)
            {
                DradeTro.Common_Output ress_check_status = null;
                // Here CheckStatus is inside try, unlike the pre-checks in the other branches, so
                // its exception becomes errmsg.
                try { ress_check_status = Actions.CheckStatus(); }
                catch (Exception exc)
                {
                    errmsg = "Сервэрлүү холбох гэж байгаад алдаа гарлаа: " + exc.Message;
                    return;
                }

                if (!ress_check_status.is_succeeded)
                {
                    // On a fresh run errmsg is empty here, so it becomes just the result's msg.
                    errmsg = errmsg + (errmsg.Trim() == string.Empty ? string.Empty : errmsg.Trim() + "\r\n")  + ress_check_status.msg;
                    _is_add_bank_phone_to_msg = ress_check_status.is_add_bank_phone_to_msg;
                    return;
                }
                // The status reply updates shared settings. The port goes to
                // Actions.EPos_Gallator_Port for later pings. The reader id is copied only when
                // non-blank, so a blank reply keeps the previous one.
                Check_Status_Output output = (Check_Status_Output)ress_check_status.data;

                Actions.EPos_Gallator_Port = output.ret.port_num;
                if (output.ret.reader_id.Trim() != string.Empty) { DefaultSettings.epos_reader_id = output.ret.reader_id.Trim(); }
                // replace is true, so the status summary overwrites the action text in the label.
                SetInfoText("Төрөл: " + output.status_code + " | Төлөв: " + output.ret.init_mode + " | Порт: " + output.ret.port_num + " | Систем цаг: " + output.ret.init_date + " | ТТД: " + output.ret.terminal_id + " | Машины нэр: " + output.ret.terminal_name + " | Уншигч: " + output.ret.reader_id, true);
            }


            if (which_action == EPOS_ACTION.PING)
            {
                // The port is set by a CHECK_STATUS run above; an empty port fails without calling
                // the device.
                if (Actions.EPos_Gallator_Port == string.Empty) { errmsg = "ePOS ажиллах портын тохиргоог шалгах шаардлагатай байна."; return; }

                DradeTro.Common_Output ress_check_ping = null;
                try { ress_check_ping = Actions.CheckPing(Actions.EPos_Gallator_Port); }
                catch (Exception exc)
                {
                    errmsg = "Сервэрлүү холбох гэж байгаад алдаа гарлаа: " + exc.Message;
                    return;
                }

                if (!ress_check_ping.is_succeeded || !ress_check_ping.bool_result)
                {
                    errmsg = errmsg + (errmsg.Trim() == string.Empty ? string.Empty : errmsg.Trim() + "\r\n") +  ress_check_ping.msg;
                    return;
                }
                Check_Ping_Output output = (Check_Ping_Output)ress_check_ping.data;
                // Replaces the label with the ping summary.
                SetInfoText("Төрөл: " + output.status_code + " | Төлөв: " + output.ret.init_mode + " | Систем цаг: " + output.ret.init_date + " | Goconn: " + output.ret.goconn_version + " | ePOS програмын нэр: " + output.ret.term_app_name + " | Уншигч: " + output.ret.reader_id + " | Загвар: " + output.ret.model + " | ТТД: " + output.ret.terminal_id, true);
            }


            if (which_action == EPOS_ACTION.GET_LAST_TRANSACTION)
            {
                DradeTro.Common_Output ress_check_status = Actions.CheckStatus();
                Check_Status_Output output = null;
                if (ress_check_status.data != null) { output = (Check_Status_Output)ress_check_status.data; }
                // Same device pre-check as the sale branch.
                if (!ress_check_status.is_succeeded || (output != null && output.ret.init_mode.ToLower() != "active"))
                {
                    errmsg = "Фискийг удирдах төхөөрөмжтэй ажиллагаат эсэхийг шалгахад алдаа гарлаа: " + ress_check_status.msg + (output != null && output.msg != null && output.msg.code != null && output.msg.body != null ? " " + output.msg.code.ToString() + " - " + output.msg.body : string.Empty);
                    return;
                }

                DradeTro.Common_Output get_info = null;
                try { get_info = Actions.GetLastTransationInfo(full_id, string.Empty, Conn); }
                catch (Exception exc)
                {
                    errmsg = "Сервэрлүү холбох гэж байгаад алдаа гарлаа: " + exc.Message;
                    return;
                }

                if (!get_info.is_succeeded)
                {
                    errmsg = errmsg + (errmsg.Trim() == string.Empty ? string.Empty : errmsg.Trim() + "\r\n") + get_info.msg;
                    _is_add_bank_phone_to_msg = get_info.is_add_bank_phone_to_msg;
                    return;
                }
                // Appended to the label; get_info.msg carries what was found.
                SetInfoText("\r\n1. Байна " + get_info.msg, false);
            }
        }


        /// <summary>
        /// Runs on the UI thread after DoWork returns or throws: unlocks and relabels the button,
        /// stops the timer, then sets the outcome.
        /// </summary>
        private void workerEposDevice_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnCancel.Text = "Дуусгах";
            btnCancel.Enabled = true;
            timerEposGallator.Stop();

            // An uncaught exception, such as one from a pre-check CheckStatus, becomes errmsg only
            // if DoWork had not already set one.
            if (e.Error != null && errmsg == string.Empty)
            {
                errmsg = "Сервэрлүү холбох гэж байгаад алдаа гарлаа: " + e.Error.Message;
            }

            if (errmsg == string.Empty)
            {
                // On success only a sale or void closes by itself with OK; other actions stay open
                // with their results until the button closes them with Cancel.
                if (which_action == EPOS_ACTION.TRANSACTION || which_action == EPOS_ACTION.VOID)
                {
                    this.DialogResult = DialogResult.OK;
                    return;
                }
            }
            else
            {
                // Errors are appended below the action text.
                labelInfoFirst.Text += "\r\n" + errmsg;

                // A message containing "Тусгай код." closes with Cancel after 500 ms and skips the
                // database log.
                if (errmsg.Contains("Тусгай код."))
                {
                    Thread.Sleep(500);
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }

                // Every other error is logged, with full_id on its own first line when set.
                dbLogToWeb((full_id != string.Empty ? full_id + "\r\n" : string.Empty) + errmsg);

                // A sale that went through but returned bool_result false still closes with OK, so
                // DialogResult alone does not tell success; errmsg and the resp flags do.
                if (which_action == EPOS_ACTION.TRANSACTION && ress_transaction != null && ress_transaction.is_succeeded && !ress_transaction.bool_result)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else if (!errmsg.ToLower().Contains("үйлдэл амжилтгүй болсон.") && _is_add_bank_phone_to_msg == true)
                {
                    // Added only when the failing result set the phone flag and the lower-cased
                    // message lacks the "үйлдэл амжилтгүй болсон." phrase.
                    labelInfoFirst.Text += " Утас: ";
                }
            }
        }

        #endregion

        #region IfAnyOtherEvents

        /// <summary>
        /// Also the normal close for actions that don't close by themselves. A busy worker is asked
        /// to cancel and the UI thread waits a second before the result is set to Cancel.
        /// </summary>
        private void labelControlCancel_Click(object sender, EventArgs e)
        {
            if (workerEposDevice.IsBusy)
            {
                workerEposDevice.CancelAsync();
                Thread.Sleep(1000);
            }
            
            this.DialogResult = DialogResult.Cancel;
        }

        private void timerEposGallator_Tick(object sender, EventArgs e)
        {
            counter++;

            // counter / 60 is integer division before the conversion, so Floor changes nothing;
            // for counter 75 the label reads 1 minute 15 seconds.
            labelControlMessage.Text = string.Format("Гүйгээнээс уншиж болох мессеж-н хүлээлт {0} минут {1} сек", Math.Floor(Convert.ToDouble(counter / 60)), (counter % 60));
            // Unlocks the button after _delay_time seconds even if the worker is still running,
            // which also lifts the FormClosing guard.
            if (counter >= _delay_time)
            {
                btnCancel.Enabled = true;
            }
        }

        /// <summary>
        /// Inserts "epos:" plus the message into web_input_value with DefaultSettings.suulgats_id,
        /// using Conn as given. Any failure, including a closed connection, is swallowed, so
        /// logging never changes the dialog's outcome.
        /// </summary>
        private void dbLogToWeb(String errmsg)
        {
            SqlCommand comd = new SqlCommand(@"insert into web_input_value (input_value, suulgas_id) values (@input_value, @suulgas_id)", Conn);

            comd.Parameters.Add("@input_value", SqlDbType.NVarChar, 500).Value = ("epos:" + errmsg);
            comd.Parameters.Add("@suulgas_id", SqlDbType.Int).Value = DefaultSettings.suulgats_id;
            try
            {
                comd.ExecuteNonQuery();
            }
            catch
            {
            }
            comd.Parameters.Clear();
            comd.Dispose();
        }

        /// <summary>
        /// Callable from either thread: off the UI thread it re-invokes itself through Invoke,
        /// which waits for the UI thread. replace true overwrites the label, false appends.
        /// </summary>
        private void SetInfoText(string text, bool replace)
        {
            if (labelInfoFirst.InvokeRequired)
            {
                labelInfoFirst.Invoke(new Action(() => SetInfoText(text, replace)));
                return;
            }
            labelInfoFirst.Text = replace ? text : labelInfoFirst.Text + text;
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The worker allows cancellation, the timer interval is 1000 ms so each
        /// tick is one second of counter, and btnCancel is the form's CancelButton with
        /// DialogResult Cancel, so Esc and clicks both go through labelControlCancel_Click and
        /// FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.workerEposDevice = new System.ComponentModel.BackgroundWorker();
            this.labelControlMessage = new DevExpress.XtraEditors.LabelControl();
            this.timerEposGallator = new System.Windows.Forms.Timer();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelInfoLog = new DevExpress.XtraEditors.LabelControl();
            this.labelInfoFirst = new DevExpress.XtraEditors.LabelControl();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelInfo.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // workerEposDevice
            // 
            this.workerEposDevice.WorkerSupportsCancellation = true;
            this.workerEposDevice.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workerEposDevice_DoWork);
            this.workerEposDevice.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workerEposDevice_RunWorkerCompleted);
            // 
            // labelControlMessage
            // 
            this.labelControlMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControlMessage.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControlMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMessage.Location = new System.Drawing.Point(111, 257);
            this.labelControlMessage.Name = "labelControlMessage";
            this.labelControlMessage.Size = new System.Drawing.Size(228, 13);
            this.labelControlMessage.TabIndex = 7;
            this.labelControlMessage.Text = "labelControlMessage";
            // 
            // timerEposGallator
            // 
            this.timerEposGallator.Interval = 1000;
            this.timerEposGallator.Tick += new System.EventHandler(this.timerEposGallator_Tick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnCancel.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnCancel.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.Appearance.Options.UseBorderColor = true;
            this.btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(188, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Болих";
            this.btnCancel.Click += new System.EventHandler(this.labelControlCancel_Click);
            // 
            // labelInfoLog
            // 
            this.labelInfoLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfoLog.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelInfoLog.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInfoLog.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.labelInfoLog.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelInfoLog.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelInfoLog.Location = new System.Drawing.Point(12, 12);
            this.labelInfoLog.Name = "labelInfoLog";
            this.labelInfoLog.Size = new System.Drawing.Size(428, 24);
            this.labelInfoLog.TabIndex = 38;
            this.labelInfoLog.Text = "labelInfoLog";
            // 
            // labelInfoFirst
            // 
            this.labelInfoFirst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfoFirst.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelInfoFirst.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInfoFirst.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelInfoFirst.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelInfoFirst.Location = new System.Drawing.Point(0, 0);
            this.labelInfoFirst.Name = "labelInfoFirst";
            this.labelInfoFirst.Size = new System.Drawing.Size(428, 16);
            this.labelInfoFirst.TabIndex = 37;
            this.labelInfoFirst.Text = "labelInfoFirst";
            // 
            // panelInfo
            // 
            this.panelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelInfo.AutoScroll = true;
            this.panelInfo.Controls.Add(this.labelInfoFirst);
            this.panelInfo.Location = new System.Drawing.Point(12, 51);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(428, 200);
            this.panelInfo.TabIndex = 39;
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panelMain.Controls.Add(this.panelInfo);
            this.panelMain.Controls.Add(this.labelControlMessage);
            this.panelMain.Controls.Add(this.btnCancel);
            this.panelMain.Controls.Add(this.labelInfoLog);
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(449, 303);
            this.panelMain.TabIndex = 40;
            // 
            // FLoading
            // 
            this.Appearance.BackColor = System.Drawing.Color.LightSeaGreen;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(452, 306);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FLoading";
            this.ShowIcon = false;
            this.Text = "FLoading";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FLoading_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FLoading_FormClosing);
            this.Load += new System.EventHandler(this.FLoading_Load);
            this.Shown += new System.EventHandler(this.FLoading_Shown);
            this.panelInfo.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
