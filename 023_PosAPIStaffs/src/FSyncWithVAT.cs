/*
 * Runs a POSAPI sync on a background worker while a borderless dialog shows a spinning progress
 * bar, and reports the outcome through public fields. Showing the form starts the worker. The
 * worker checks the connection and a disable flag, then for POSAPI 2.x sends data and parses the
 * JSON reply into VAT_Send_Output. When the worker ends, success closes the dialog with OK, while
 * failure leaves it open with the error text in the status label. The X button closes with Cancel
 * and copies any error into result, so callers read success and result once the dialog returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using PluginInterface;

namespace PosAPI_Staffs
{
    public partial class FSyncWithVAT : FormPlugin
    {
        /// <summary>
        /// Stays false until a 2.x reply reports success; callers read it after the dialog closes.
        /// </summary>
        public bool success;
        public string result = string.Empty;

        /// <summary>
        /// ctor.
        /// </summary>
        public FSyncWithVAT()
        {
            InitializeComponent();
        }

        void FSyncWithVAT_Load(object sender, EventArgs e) { lblStatus.Select(); }
        void FSyncWithVAT_Shown(object sender, EventArgs e) { bw.RunWorkerAsync(); }

        /// <summary>
        /// Failure text set by the worker, shown in the status label, and copied into result only
        /// when the user cancels.
        /// </summary>
        string errmsg = string.Empty;

        #region BACKGROUND WORKER LOGIC

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            if(CheckForInternetConnection())
            {
                if (CheckIfDravonixDisabledVAT())
                {
                    success = false;
                    errmsg = "Байгууллагын мэдээлэл шинэчлээгүй түр хүлээнэ үү";
                    return;
                }

                #region POSAPI 2.x.
                // Only the 2.x branch sends anything; for any other version, success and errmsg
                // keep their current values.
                if (DefaultSettings.posapi_Version == DefaultSettings.POSAPI_VERSION.POSAPI_2X)
                {
                    string resp = Actions.sendData();
                    FSyncWithVAT.VAT_Send_Output VAT_Response=null;
                    try
                    {
                        VAT_Response = Newtonsoft.Json.JsonConvert.DeserializeObject<PosAPI_Staffs.FSyncWithVAT.VAT_Send_Output>(resp);

                    }
                    catch(Exception ex)
                    {
                        success = false;
                        errmsg = "POSAPI ISSUE" + ex.Message;
                        return;
                    }
                    // Convert.ToBoolean accepts the untyped success value: a JSON true or the
                    // string "true" gives true, and null gives false.
                    if (Convert.ToBoolean(VAT_Response.success))
                    {
                        success = true;
                        
                        result = "POSAPI 2 SUCCESS";
                    }
                    else
                    {
                        success = false;

                        string temp = VAT_Response.message;
                        // Long server messages are cut to 30 characters, so a 45-character message
                        // keeps only its first 30.
                        if (temp.Length > 30) temp = temp.Substring(0, 30);

                        errmsg = "POSAPI 2: " + VAT_Response.errorCode.ToString() + "\nMessage:" + temp;
                    }
                }
                #endregion

            }
            else
            {
                success = false;

                errmsg = "Интернерт холболтоо шалгана уу";
            }
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            marqueeProgressBarControl1.Visible = false;
            // An exception thrown in DoWork outside its try block arrives here and becomes a
            // failure carrying that exception's message.
            if (e.Error != null)
            {
                success = false;
                errmsg = e.Error.Message;
            }
            if (!success)
            {
                lblStatus.Text = errmsg;
                return;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        #endregion

        void controlCancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises a pending flag; the dialog then closes with Cancel whether
            // or not the worker has stopped.
            if (bw.IsBusy)
            {
                bw.CancelAsync();
                Thread.Sleep(500);
            }

            if (!success) result = errmsg;
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Its properties are typed object, so the reply may carry success and errorCode as any
        /// JSON type.
        /// </summary>
        public class VAT_Send_Output
        {
            public object success { get; set; }
            public object errorCode { get; set; }
            public string message { get; set; }

        }
    }
}
