/*
 * Prints the lottery text and a QR code for one VAT receipt in a 50.8 mm slip section. The caller
 * sets lottery and qrData. BeforePrint copies the text into the label and, when qrData is
 * non-empty, renders a QR bitmap into the picture box.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ZXing;
using ZXing.QrCode;

namespace PluginForms
{
    /// <summary>
    /// The e-receipt section of a VAT slip: the lottery line and the receipt's QR code, drawn from
    /// qrData (the text the tax system gave the receipt).
    /// </summary>
    public class repTalon_VAT_sugalaa : XtraReport
    {
        private IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private XRLabel xrLottery;
        private XRPictureBox xrQr;
        public string lottery = string.Empty;
        public string qrData = string.Empty;

        public repTalon_VAT_sugalaa()
        {
            InitializeComponent();
        }

        private void repTalon_VAT_sugalaa_BeforePrint(object sender, PrintEventArgs e)
        {
            xrLottery.Text = lottery;
            // When qrData is empty, no code is drawn and the picture box is left as it is.
            if (qrData != string.Empty)
            {
                // The code is a 280-pixel square with a one-module quiet zone, and UTF-8 keeps
                // non-ASCII text intact. The 280-wide box at x 75 is centred in the 430-wide
                // header, because (430 − 280) / 2 = 75.
                var writer = new BarcodeWriter
                {
                    Format = BarcodeFormat.QR_CODE,
                    Options = new QrCodeEncodingOptions { Width = 280, Height = 280, Margin = 1, CharacterSet = "UTF-8" }
                };
                xrQr.Image = writer.Write(qrData);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.xrLottery = new XRLabel();
            this.xrQr = new XRPictureBox();
            ((ISupportInitialize)(this)).BeginInit();
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.xrLottery, this.xrQr });
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 340F;
            this.ReportHeader.Name = "ReportHeader";
            this.xrLottery.Dpi = 254F;
            this.xrLottery.Font = new Font(FontFamily.GenericSansSerif, 8F, FontStyle.Bold);
            this.xrLottery.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLottery.Multiline = true;
            this.xrLottery.Name = "xrLottery";
            this.xrLottery.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLottery.SizeF = new SizeF(430F, 40F);
            this.xrLottery.StylePriority.UseFont = false;
            this.xrLottery.TextAlignment = TextAlignment.MiddleCenter;
            this.xrQr.Dpi = 254F;
            this.xrQr.LocationFloat = new DevExpress.Utils.PointFloat(75F, 50F);
            this.xrQr.Name = "xrQr";
            this.xrQr.SizeF = new SizeF(280F, 280F);
            this.xrQr.Sizing = ImageSizeMode.StretchImage;
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin, this.ReportHeader });
            this.Dpi = 254F;
            this.Margins = new Margins(36, 36, 0, 0);
            this.PageHeight = 3262;
            this.PageWidth = 508;
            this.PaperKind = PaperKind.Custom;
            this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            this.RequestParameters = false;
            this.ShowPrintMarginsWarning = false;
            this.BeforePrint += new PrintEventHandler(this.repTalon_VAT_sugalaa_BeforePrint);
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
