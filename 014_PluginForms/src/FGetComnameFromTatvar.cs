/*
 * Looks up a company's registered name and merchant TIN for regno while showing a small borderless
 * wait window. The Shown event starts a background worker. The worker calls
 * GetCompanyNameFromServer1, which makes an HTTP GET to the host-configured tax info service and
 * parses the JSON reply. It then calls GetMerchantTIN_by_regno and stores the results in
 * company_name and merchantTin. A one-second timer counts up to MAX_ITERATION and shows progress,
 * and every label or timer change from the worker goes through Invoke. The dialog closes with OK
 * only when both the name and the TIN are non-empty.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Threading;
using PluginInterface;

namespace PluginForms
{
    public class FGetComnameFromTatvar : FormPlugin
    {
        /// <summary>
        /// Input read by the worker and passed unchanged to both lookups.
        /// </summary>
        public string regno = String.Empty;

        // form компанийн нэр авч ирнэ
        public string company_name = String.Empty;    // албан болон татвартаа бүртгэгдсэн нэр
        public string merchantTin = String.Empty;

        /// <summary>
        /// Counts clock ticks. With the one-second Interval, MAX_ITERATION of 10 means roughly ten
        /// seconds, shown in the status label as 1/10, 2/10 and so on.
        /// </summary>
        int iteration = 0;
        int MAX_ITERATION = 10;

        public FGetComnameFromTatvar()
        {
            InitializeComponent();
        }


        #region Event handler
        private void Form1_Load(object sender, System.EventArgs e)
        {
            
        }
        private void FormGetComnameFromTatvar_Shown(Object sender, EventArgs e)
        {
            // The worker starts on Shown rather than Load, so the window is already visible while
            // the lookup runs.
            this.bgWorkerLookup.RunWorkerAsync();
        }
        private void clock_Tick(object sender, System.EventArgs e)
        {
            this.iteration++;
            this.lblWebServiceStatus.Text = "Татвараас компаний бүртгэлтэй нэрийг харж байна.. "+this.iteration.ToString()+"/"+this.MAX_ITERATION.ToString()+" сек";

            // Once the count reaches the limit, the timer stops. If the worker is still running,
            // cancellation is requested and an error message replaces the wait text.
            if(this.iteration >= this.MAX_ITERATION)
            {
                this.clock.Stop();
                
                if (this.bgWorkerLookup.IsBusy == true)
                {
                    bgWorkerLookup.CancelAsync();
                    lblMsg.Text = "Компанийн нэр тогтоох үйлчилгээнд алдаа гарсан байна. Логоо салгаад дахин оролдоно уу?";
                }
            }

        }
        /// <summary>
        /// Stops the timer and requests cancellation of the worker when the dialog closes by any
        /// route, including the X button.
        /// </summary>
        private void formClosed(object sender, FormClosedEventArgs e)
        {
            // watch самбарыг зогсоож байна
            if (this.clock.Enabled == true)
            {
                this.clock.Stop();
            }

            if (this.bgWorkerLookup.IsBusy == true)
            {
                bgWorkerLookup.CancelAsync();
            }
        }
        /// <summary>
        /// Runs on a worker thread, so controls and the timer are touched only inside Invoke
        /// delegates. company_name and merchantTin are assigned here and read by the caller after
        /// the dialog returns.
        /// </summary>
        private void bgworker_DoWork(object sender, DoWorkEventArgs e)
        {
           
            string msg = String.Empty;
            
            // Байгуулгаас компаний нэр авч ирнэ
            // компанийн нэр нь татвартаа бүртгэлтэй нэр гэдэг нь баталгаатай
            this.Invoke((MethodInvoker)delegate { this.clock.Start(); });

            Common_Output res = GetCompanyNameFromServer1(this.regno);

            // A failure with bool_result false means the company was not found, so the TIN step is
            // skipped. Any other failure keeps its message and goes on to the TIN lookup. That
            // includes network or parse errors and a company that was found with no name.
            if (res.is_succeeded == false)
            {
                msg = res.msg;
                if (res.bool_result == false)
                {
                    this.Invoke((MethodInvoker)delegate { this.clock.Stop(); });
                    
                    this.Invoke((MethodInvoker)delegate { lblMsg.Text = msg; });
                    return; 
                }
            }
            else
            {
                // A name made only of whitespace trims to empty and falls into the small-business
                // message below.
                this.company_name = res.data.ToString().Trim();
                if (this.company_name == String.Empty)
                {
                    msg = "Компанийн нэр татвартаа бүртгэлтэй боловч жижиг хэмжээгээр бизнес эрхэлдэг бол нэр хаяггүй байх боломжтой гэж харагдаж байна." ;
                }
            }
            
            this.Invoke((MethodInvoker)delegate { lblMsg.Text = "Мерчант ТИН авч байна"; });

            // компаний ТИН-ийг авна
            PluginInterface.FormPlugin.Common_Output res1 = PluginInterface.FormPlugin.GetMerchantTIN_by_regno(this.regno);

            // Only a status of 200 counts as success. Any other status leaves merchantTin empty
            // and adds res1.msg to the message.
            if (res1.status == 200)
            {
                this.merchantTin = res1.data.ToString().Trim();
            }
            else
            {
                // аль алинд нь бичвэл хоёуланг нь бичинэ. 
                msg += (msg == String.Empty ? String.Empty : "<br />") + "Мерчант ТИН авахад алдаа гарсан байна." + " .<br />" + res1.msg;
            }

            this.Invoke((MethodInvoker)delegate
            {
                this.clock.Stop();

                if (msg != String.Empty)
                {
                    lblMsg.Text = msg;
                }

                // Both values are required for OK. A company found without a name leaves
                // company_name empty, so the dialog stays open with the message even if the TIN
                // was found.
                if (this.merchantTin != String.Empty && this.company_name != String.Empty)
                {
                    this.DialogResult = DialogResult.OK;
                }
            });
        }
        #endregion

        #region Forms Designer generated code
        System.Windows.Forms.Timer clock;
        BackgroundWorker bgWorkerLookup;
        System.ComponentModel.IContainer components;
        DevExpress.XtraEditors.LabelControl lblMsg;
        DevExpress.XtraEditors.LabelControl lblWebServiceStatus;
        Button btnCancel;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.lblMsg = new DevExpress.XtraEditors.LabelControl();
            this.lblWebServiceStatus = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new System.Windows.Forms.Button();
            this.clock = new System.Windows.Forms.Timer();
            this.bgWorkerLookup = new System.ComponentModel.BackgroundWorker();

            this.SuspendLayout();

            this.lblMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMsg.Location = new System.Drawing.Point(62, 45);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(202, 26);
            this.lblMsg.TabIndex = 1;
            this.lblMsg.Text = "Компанийн мэдээлэл лавлагаанаас шүүж тооцоолж байна. Түр хүлээнэ үү..";

            this.lblWebServiceStatus.Location = new System.Drawing.Point(128, 125);
            this.lblWebServiceStatus.Name = "lblWebServiceStatus";
            this.lblWebServiceStatus.Size = new System.Drawing.Size(36, 13);
            this.lblWebServiceStatus.TabIndex = 2;
            this.lblWebServiceStatus.Text = "";
            
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(263, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(25, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "X";
            this.btnCancel.UseVisualStyleBackColor = true;

            this.clock.Interval = 1000;
            this.clock.Tick += new EventHandler(this.clock_Tick);
            
            //
            // bgWorkerLookup
            //
            this.bgWorkerLookup.WorkerSupportsCancellation = true;
            this.bgWorkerLookup.DoWork += new DoWorkEventHandler(this.bgworker_DoWork);

            this.Appearance.BackColor = Color.FromArgb(192, 255, 192);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(295, 150);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblWebServiceStatus);
            this.Controls.Add(this.lblMsg);

            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetComnameFromTatvar_v1";
            this.Text = "GetComnameFromTatvar_v1";
            this.ShowIcon = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new EventHandler(FormGetComnameFromTatvar_Shown);


            this.ResumeLayout(false);
            this.PerformLayout();
            

        }
        #endregion

        // Төрийн Санхүү Хяналтын Байгууллагад харилцагч компанийн бүртгэлтэй нэрийг шалгах функц. 
        public static Common_Output GetCompanyNameFromServer1(string regno)
        {
            // The result starts as success, and each failure path below overwrites the flags and
            // returns early.
            Common_Output res_form = new Common_Output();
            res_form.is_succeeded = true;
            res_form.bool_result  = true;
            res_form.msg = String.Empty;
            
            // The base address comes from the host setting TaxAuthority.InfoURL, with a built-in
            // default. regno is appended to the query string as given.
            string tax_url = PluginInterface.HostSettings.Get("TaxAuthority.InfoURL", "https://info.ebarimt.mn") + "/rest/merchant/info?regno=" + regno;

            WebRequest request = WebRequest.Create(tax_url);
   
            WebResponse response = null;

            try
            {
                response = request.GetResponse();
            }
            catch (Exception ex)
            {
                if (response != null)
                {
                    try { response.Close(); }
                    catch {}
                }

                // Check internet connection
                if (!CheckForInternetConnection())
                {
                    res_form.is_succeeded = false;
                    res_form.msg = "Интернэт холболт алга байна";
                    return res_form;
                }
                else
                {
                    res_form.is_succeeded = false;
                    res_form.msg = regno + " Байгууллагын мэдээлэл татаж авахад алдаа гарлаа! - " + ex.Message + "<br /> Логоо устгаад дахин належ оролдоно уу.";
                    return res_form;
                }

            }

            string result = String.Empty;
            try
            {
                StreamReader reader = new StreamReader(response.GetResponseStream());
                result = reader.ReadToEnd();

                reader.Close();
                response.Close();
            }
            catch
            {
                res_form.is_succeeded = false;
                // Shows at most the first 100 characters of any body already read. A 250-character
                // body, for example, contributes characters 0 to 99.
                res_form.msg = regno + " Байгууллагын мэдээлэл татаж авахад алдаа гарлаа! - " + (result.Length > 100 ? result.Substring(0,100) : result) +  "<br /> Логоо устгаад дахин належ оролдоно уу.";
                return res_form;
            }

            // Json хэлбэрээр ирж байгаа тохиолддол

            TaxNameServiceRes res_json = null;
            try
            {
                res_json = JsonConvert.DeserializeObject<TaxNameServiceRes>(result);
            }
            catch (Exception ex)
            {
                // мэдээллийг татаж авахад алдаа гарлаа
                res_form.is_succeeded = false;
                res_form.msg = regno + " Байгууллагын мэдээллийг татаж авахад алдаа гарлаа! - " + ex.Message + "<br /> Логоо устгаад дахин належ оролдоно уу.";
                return res_form;
            }

            // Three outcomes follow. A non-empty name is a success with the trimmed name in data.
            // No name with found false gives both flags false, so the caller stops. No name with
            // found true gives is_succeeded false but bool_result true, so the caller keeps going.
            if (res_json.name != null && res_json.name != String.Empty)
            {
                res_form.data = res_json.name.Trim();
            }
            else
            {
                res_form.data = String.Empty;
                if (res_json.found == false)
                {
                    // өөрөө тодорхойлж байгаа анхааруулгын хэсэг. баталгаатай хэсэг биш
                    res_form.bool_result = false;
                    res_form.is_succeeded = false;
                    res_form.msg = regno + " Компанийн мэдээлэл олдсонгүй!<br />РД оруулахдаа зөвхөн үндсэн 7 цифрээ оруулж байгаа эсэхээ шалгана уу.<br />Харилцагчийн РД асуудлаа харилцагчаасаа бүртгэлтэй РД мөн эсэхийг лавлана уу?<br />Энэ харилцагчийг өөр компани эсхүл ТТД-ээр бүртгэж болно.<br />Татварын удирдлагын системээс баталгаатай лавлана уу. https://e.mta.mn/public/info/easy";
                    return res_form;
                }
                else
                {
                    // Гэнэтийн тохиолдол
                    res_form.bool_result = true;
                    res_form.is_succeeded = false;
                    res_form.msg = regno + " Компани татварын албанд бүртгэлтэй боловч жижигхэн бизнес эрхлэгч гэж annotate байгаа учир нэр хаяггүй байж болох юм. Хэрэв нэрийг харахыг хүсвэл <br />https://e.mta.mn/public/info/company - hаяг руу очиж лавлана уу. Та РД-ээ зөв оруулж байгаа эсэхээ шалгана уу и.д";
                    return res_form;
                }
                
            }

            return res_form;
        }
    }
}
