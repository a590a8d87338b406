/*
 * Looks up a company name for regno over HTTP on a BackgroundWorker while a borderless form shows
 * a one-second countdown toward timeoutSeconds. Shown starts the worker, which starts timer1 on
 * the UI thread, calls GetCompanyNameFromServer and checks the result against the sentinel strings
 * that method returns on failure. Each failure stops the timer and writes a message to
 * lblResultMessage. On success, and when POSAPI Version_1 is configured only after a merchant TIN
 * lookup also succeeds, the form closes with OK. regno is the input, and company_name and
 * merchantTin are the outputs.
 */
using DevExpress.XtraEditors;
using PluginInterface;
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace PluginForms
{
    public class FGetComnameFromTatvar : FormPlugin
    {
        /// <summary>
        /// timer1 ticks every 1000 ms, so this is roughly the number of seconds waited.
        /// </summary>
        private int elapsedSeconds = 0;
        private int timeoutSeconds = 10;
        /// <summary>
        /// Must be set before Shown; company_name and merchantTin are written from the worker
        /// thread.
        /// </summary>
        public string regno = string.Empty;
        public string company_name = string.Empty;
        public string merchantTin = string.Empty;
        private IContainer components = null;
        private LabelControl lblResultMessage;
        private LabelControl lblTimer;
        private Button btnClose;
        private Timer timer1;
        private BackgroundWorker backgroundWorker1;

        public FGetComnameFromTatvar()
        {
            InitializeComponent();
        }

        private void FGetComnameFromTatvar_Load(object sender, EventArgs e)
        {
        }

        private void FGetComnameFromTatvar_Shown(object sender, EventArgs e)
        {
            // Shown fires after the form is first displayed, so the waiting UI is visible before
            // the request starts.
            backgroundWorker1.RunWorkerAsync();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            elapsedSeconds++;
            lblTimer.Text = j.bg(-587299163) + elapsedSeconds.ToString() + j.bg(-587299156) + timeoutSeconds.ToString() + j.bg(-587299178);
            // With timeoutSeconds 10, the tenth tick stops the timer, and cancellation is
            // requested only while the worker is still busy.
            if (elapsedSeconds >= timeoutSeconds)
            {
                timer1.Stop();
                if (backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.CancelAsync();
                    lblResultMessage.Text = j.bg(-587299175);
                }
            }
        }

        /// <summary>
        /// Stops ticks and requests worker cancellation once the form has closed.
        /// </summary>
        private void FGetComnameFromTatvar_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (timer1.Enabled)
            {
                timer1.Stop();
            }
            if (backgroundWorker1.IsBusy)
            {
                backgroundWorker1.CancelAsync();
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // timer1 is a WinForms timer, so it is started through Invoke on the UI thread; DoWork
            // runs on a pool thread.
            Invoke(new MethodInvoker(timer1.Start));
            company_name = GetCompanyNameFromServer(regno);

            // An empty result means the response parsed but the extracted value was empty.
            if (company_name == string.Empty)
            {
                Invoke((MethodInvoker)delegate { timer1.Stop(); lblResultMessage.Text = regno + j.bg(-587300532); });
                return;
            }
            else if (company_name == j.bg(-587300389))
            {
                // This is the sentinel GetCompanyNameFromServer returns when the request failed
                // and CheckForInternetConnection reported no connection.
                Invoke((MethodInvoker)delegate { timer1.Stop(); lblResultMessage.Text = j.bg(-587300809); });
                return;
            }
            else if (company_name == j.bg(-587300696) || company_name == j.bg(-587300729))
            {
                // These are the sentinels for a read or parse failure and for a request failure
                // while a connection exists.
                Invoke((MethodInvoker)delegate { timer1.Stop(); lblResultMessage.Text = j.bg(-587300619); });
                return;
            }

            // Only Version_1 needs a second lookup of the merchant TIN by regno before success;
            // other versions go straight to OK.
            if (FormPlugin.DefaultSettings.posapi_Version == FormPlugin.DefaultSettings.POSAPI_VERSION.Version_1)
            {
                Invoke((MethodInvoker)delegate { lblResultMessage.Text = j.bg(-587299986); });
                FormPlugin.Common_Output con_out = FormPlugin.GetMerchantTIN_by_regno(regno);
                // Status 200 counts as success, and the TIN is taken from data as trimmed text;
                // any other status shows msg and leaves DialogResult unset.
                if (con_out.status == 200)
                {
                    merchantTin = con_out.data.ToString().Trim();

                }
                else
                {
                    Invoke((MethodInvoker)delegate { timer1.Stop(); lblResultMessage.Text = j.bg(-587299905) + con_out.msg; });
                    return;
                }
            }
            
            // Setting DialogResult on the UI thread closes the modal form with OK.
            Invoke((MethodInvoker)delegate { timer1.Stop(); DialogResult = DialogResult.OK; });
        }

        /// <summary>
        /// Sends a GET to a fixed base address with regno appended. It returns the extracted name
        /// or one of three sentinels: offline, request failed while online, or response could not
        /// be read or parsed.
        /// </summary>
        public static string GetCompanyNameFromServer(string regno)
        {
            WebRequest webRequest = WebRequest.Create(j.bg(-587299878) + regno);
            WebResponse webResponse = null;

            try
            {
                webResponse = webRequest.GetResponse();
            }
            catch (Exception)
            {
                if (webResponse != null)
                {
                    try
                    {
                        webResponse.Close();
                    }
                    catch { }
                }

                // A failed request is classified by checking connectivity, so callers can tell an
                // offline machine from a server error.
                if (!CheckForInternetConnection())
                    return j.bg(-587300389);
                else
                    return j.bg(-587300729);
            }

            string responseText = string.Empty;
            
            try
            {
                var requestReader = new StreamReader(webResponse.GetResponseStream());
                string text = requestReader.ReadToEnd();
                requestReader.Close();
                webResponse.Close();

                // Takes the text from the first occurrence of a marker, splits on ':' and keeps
                // part 1, then splits on '"' and keeps part 1. For marker text followed by ":
                // "Name", ..." this yields Name; a missing marker makes IndexOf return -1, so
                // Substring throws.
                responseText = text.Substring(text.IndexOf(j.bg(-587300334))).Split(new char[]
                {
                    ':'
                })[1].Split(new char[] { '\"' })[1];
            }
            catch
            {
                // Any failure while reading or parsing returns the parse sentinel rather than
                // throwing.
                return j.bg(-587300696);
            }

            return responseText;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// WorkerSupportsCancellation must be true, or CancelAsync throws
        /// InvalidOperationException; btnClose's Cancel result, as CancelButton, also closes the
        /// form on Esc.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblResultMessage = new DevExpress.XtraEditors.LabelControl();
            this.lblTimer = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // lblResultMessage
            // 
            this.lblResultMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblResultMessage.Location = new System.Drawing.Point(62, 45);
            this.lblResultMessage.Name = (j.bg(-587300351));
            this.lblResultMessage.Size = new System.Drawing.Size(202, 26);
            this.lblResultMessage.TabIndex = 1;
            this.lblResultMessage.Text = j.bg(-587300239);
            // 
            // lblTimer
            // 
            this.lblTimer.Location = new System.Drawing.Point(128, 125);
            this.lblTimer.Name = (j.bg(-587300198));
            this.lblTimer.Size = new System.Drawing.Size(36, 13);
            this.lblTimer.TabIndex = 2;
            this.lblTimer.Text = j.bg(-587300214);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(263, 7);
            this.btnClose.Name = j.bg(-587284903);
            this.btnClose.Size = new System.Drawing.Size(25, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = j.bg(-587300102);
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // FGetComnameFromTatvar
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(295, 150);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTimer);
            this.Controls.Add(this.lblResultMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = j.bg(-587300126);
            this.ShowIcon = false;
            this.Text = j.bg(-587300154);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FGetComnameFromTatvar_FormClosed);
            this.Load += new System.EventHandler(this.FGetComnameFromTatvar_Load);
            this.Shown += new System.EventHandler(this.FGetComnameFromTatvar_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
