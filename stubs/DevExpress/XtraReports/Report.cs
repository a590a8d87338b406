// Stand-in for DevExpress.XtraReports.UI.XtraReport and its bands: a report keeps its bands and controls, raises BeforePrint,
// repeats its detail band per data row and builds pages that its preview window draws.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter }

    public enum SnappingMode { None, SnapLines, SnapToGrid, SnapToGridAndSnapLines }

    public class BandCollection : Collection<Band>
    {
        private readonly XRControl owner;

        internal BandCollection(XRControl owner) { this.owner = owner; }

        public void AddRange(Band[] bands)
        {
            foreach (Band b in bands) Add(b);
        }

        protected override void InsertItem(int index, Band item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }

        internal T Find<T>() where T : Band => this.OfType<T>().FirstOrDefault();
    }

    /// <summary>A horizontal strip of a report; its sub-bands print right after it.</summary>
    public class Band : XRControl
    {
        private BandCollection subBands;

        public BandCollection SubBands => subBands ?? (subBands = new BandCollection(this));
    }

    public class DetailBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class ReportHeaderBand : Band { }
    public class ReportFooterBand : Band { }
    public class PageFooterBand : Band { }
    public class SubBand : Band { }

    /// <summary>A report. CreateDocument raises BeforePrint (where the reports load their data), then lays out the
    /// report header, the detail band once per row of DataSource/DataMember (once when there is no data source),
    /// the report footer, the margin and page-footer bands on every page, and breaks pages when a page is full.</summary>
    public class XtraReport : Band, ISupportInitialize
    {
        private BandCollection bands;
        private PaperKind paperKind = PaperKind.Letter;
        private bool landscape;
        private ReportUnit reportUnit;

        public XtraReport()
        {
            PrintingSystem = new PrintingSystemBase(new BrickGraphics(() => Dpi, () => Font));
        }

        public BandCollection Bands => bands ?? (bands = new BandCollection(this));
        /// <summary>The report's name: its class name unless one is set.</summary>
        public new string Name { get => base.Name ?? GetType().Name; set => base.Name = value; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public int PageWidth { get; set; } = 850;
        public int PageHeight { get; set; } = 1100;
        public string PaperName { get; set; }
        public bool RequestParameters { get; set; } = true;
        public bool ShowPreviewMarginLines { get; set; } = true;
        public bool ShowPrintMarginsWarning { get; set; } = true;
        public bool ShowPrintStatusDialog { get; set; } = true;
        public float SnapGridSize { get; set; }
        public bool SnapToGrid { get; set; } = true;
        public SnappingMode SnappingMode { get; set; }
        public string Version { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        public PrintingSystemBase PrintingSystem { get; }

        /// <summary>Raised when the report (or a sub-report showing it) is about to be built.</summary>
        public event PrintEventHandler BeforePrint;

        public ReportUnit ReportUnit
        {
            get => reportUnit;
            set { reportUnit = value; Dpi = value == ReportUnit.TenthsOfAMillimeter ? 254f : 100f; }
        }

        /// <summary>A standard paper sets the page size (in report units, turned for Landscape).</summary>
        public PaperKind PaperKind
        {
            get => paperKind;
            set
            {
                paperKind = value;
                Size size;
                if (!PaperSizes.TryGetValue(value, out size)) return;
                float k = Dpi / 100f;
                int w = (int)Math.Round(size.Width * k), h = (int)Math.Round(size.Height * k);
                PageWidth = landscape ? Math.Max(w, h) : Math.Min(w, h);
                PageHeight = landscape ? Math.Min(w, h) : Math.Max(w, h);
            }
        }

        public bool Landscape
        {
            get => landscape;
            set
            {
                if (value != landscape && (PageWidth > PageHeight) != value) { int w = PageWidth; PageWidth = PageHeight; PageHeight = w; }
                landscape = value;
            }
        }

        // Paper sizes in hundredths of an inch.
        private static readonly Dictionary<PaperKind, Size> PaperSizes = new Dictionary<PaperKind, Size>
        {
            { PaperKind.Letter, new Size(850, 1100) }, { PaperKind.A4, new Size(827, 1169) }, { PaperKind.A5, new Size(583, 827) },
            { PaperKind.A4Rotated, new Size(1169, 827) }, { PaperKind.A3, new Size(1169, 1654) },
        };

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The built pages; empty until CreateDocument.</summary>
        public IList<ReportPage> Pages { get; private set; } = new List<ReportPage>();

        /// <summary>Every non-empty text printed, page by page, in the order it was laid out.</summary>
        public IList<string> PrintedTexts => Pages.SelectMany(p => p.Texts).ToList();

        internal void RaiseBeforePrint() => BeforePrint?.Invoke(this, new PrintEventArgs());

        /// <summary>Raises BeforePrint and builds the pages.</summary>
        public void CreateDocument()
        {
            RaiseBeforePrint();
            Pages = new DocumentBuilder(this).Build();
        }

        /// <summary>Set by the host: sees each built report before its preview opens; returning false keeps the
        /// window closed (unattended runs).</summary>
        public static Func<XtraReport, bool> PreviewOpening;

        /// <summary>Builds the report (unless CreateDocument already did) and shows it in a modal preview window.</summary>
        public void ShowPreviewDialog()
        {
            if (Pages.Count == 0) CreateDocument();
            if (PreviewOpening != null && !PreviewOpening(this)) return;
            using (var form = new ReportPreviewForm(this)) form.ShowDialog();
        }

        /// <summary>The rows the detail band repeats for: the list DataSource/DataMember name, or null without one.</summary>
        internal IList DataRows()
        {
            if (DataSource == null) return null;
            return DataLists.GetList(DataSource, DataMember) ?? new object[0];
        }
    }
}
