/*
 * Lays out a fixed insured-person block for a 75.9 mm slip: a centred title with a dotted top
 * border, and four caption–value rows, all in the header band. Nothing is queried: the caller
 * writes into the four public value labels, which start empty.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace PluginForms
{
    /// <summary>
    /// The insured-person section of a slip (a sale on an insurance prescription): the caller fills
    /// the four value labels with the person's names, registration number and prescription number.
    /// </summary>
    public class repTalon75_Daatguulagch : XtraReport
    {
        private IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private XRLabel lbTitle;
        private XRLabel lbLastname;
        private XRLabel lbFirstname;
        private XRLabel lbRegno;
        private XRLabel lbJorno;
        /// <summary>
        /// These are public so the caller can set their Text; each one sits at x 200, beside its
        /// caption.
        /// </summary>
        public XRLabel xr_lastname;
        public XRLabel xr_firstname;
        public XRLabel xr_regno;
        public XRLabel xr_jorno;

        public repTalon75_Daatguulagch()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every label is 7 pt sans-serif, 30 high and left-aligned at the given position. Callers
        /// change the border or alignment afterwards, as the title does.
        /// </summary>
        private XRLabel Label(string name, float x, float y, float width, string text)
        {
            var label = new XRLabel();
            label.Dpi = 254F;
            label.Font = new Font(FontFamily.GenericSansSerif, 7F);
            label.LocationFloat = new DevExpress.Utils.PointFloat(x, y);
            label.Name = name;
            label.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            label.SizeF = new SizeF(width, 30F);
            label.StylePriority.UseFont = false;
            label.Text = text;
            label.TextAlignment = TextAlignment.MiddleLeft;
            return label;
        }

        /// <summary>
        /// Rows are 30 high at y 0, 30, 60, 90 and 120, so the 150-high header holds the title and
        /// four rows exactly. 200 for the caption plus 413.77 for the value gives 613.77, which
        /// fits the 759-wide page less margins of 37 and 101, leaving 621.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.lbTitle = Label("lbTitle", 0F, 0F, 613.77F, "ДААТГУУЛАГЧ");
            this.lbTitle.Borders = BorderSide.Top;
            this.lbTitle.BorderDashStyle = BorderDashStyle.Dot;
            this.lbTitle.TextAlignment = TextAlignment.MiddleCenter;
            this.lbLastname = Label("lbLastname", 0F, 30F, 200F, "Овог:");
            this.xr_lastname = Label("xr_lastname", 200F, 30F, 413.77F, "");
            this.lbFirstname = Label("lbFirstname", 0F, 60F, 200F, "Нэр:");
            this.xr_firstname = Label("xr_firstname", 200F, 60F, 413.77F, "");
            this.lbRegno = Label("lbRegno", 0F, 90F, 200F, "Регистр:");
            this.xr_regno = Label("xr_regno", 200F, 90F, 413.77F, "");
            this.lbJorno = Label("lbJorno", 0F, 120F, 200F, "Жорын №:");
            this.xr_jorno = Label("xr_jorno", 200F, 120F, 413.77F, "");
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
            this.ReportHeader.Controls.AddRange(new XRControl[] {
                this.lbTitle, this.lbLastname, this.xr_lastname, this.lbFirstname, this.xr_firstname,
                this.lbRegno, this.xr_regno, this.lbJorno, this.xr_jorno});
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 150F;
            this.ReportHeader.Name = "ReportHeader";
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin, this.ReportHeader });
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(37, 101, 0, 0);
            this.PageHeight = 3262;
            this.PageWidth = 759;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            this.RequestParameters = false;
            this.ShowPrintMarginsWarning = false;
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
