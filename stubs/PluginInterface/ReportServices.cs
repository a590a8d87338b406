// Stand-in for the host's report printing: FormPlugin.ShowPrint(report) builds a report and opens its preview.
using DevExpress.XtraReports.UI;

namespace PluginInterface
{
    public partial class FormPlugin
    {
        /// <summary>The last report given to ShowPrint or opened with ShowPreviewDialog, built.</summary>
        public static XtraReport LastReport;

        // Every report preview passes through the host: it keeps the report and, in unattended runs, opens no window.
        private static readonly bool reportPreviewHooked = HookReportPreview();

        private static bool HookReportPreview()
        {
            XtraReport.PreviewOpening = report =>
            {
                LastReport = report;
                return !Silent;
            };
            return true;
        }

        /// <summary>Builds the report (its BeforePrint loads the data) and shows the preview, from which it can be printed.</summary>
        public static void ShowPrint(XtraReport report)
        {
            HookReportPreview();
            report.ShowPreviewDialog();
        }
    }
}
