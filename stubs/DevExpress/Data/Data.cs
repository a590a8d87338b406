// Stand-in for DevExpress.Data: summary kinds, the custom-summary event and the data controller switch the plug-ins set.
using System;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public enum CustomSummaryProcess { Start, Calculate, Finalize }

    /// <summary>One step of a custom summary: Start once, Calculate per row (RowHandle, FieldValue), Finalize once.</summary>
    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs(CustomSummaryProcess process, object item, int rowHandle, object fieldValue, object totalValue)
        {
            SummaryProcess = process; Item = item; RowHandle = rowHandle; FieldValue = fieldValue; TotalValue = totalValue;
        }
        public CustomSummaryProcess SummaryProcess { get; }
        public object Item { get; }
        public int RowHandle { get; }
        public object FieldValue { get; }
        public object TotalValue { get; set; }
        public bool TotalValueReady { get; set; }
        public bool IsTotalSummary => true;
        public bool IsGroupSummary => false;
    }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    public class CurrencyDataController
    {
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}
