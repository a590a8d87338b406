namespace PluginForms
{
    /// <summary>
    /// The cash income voucher (the 76 mm one) on A5 paper.
    /// </summary>
    public class repCashOrlogo : repCashOrlogo76
    {
        public repCashOrlogo()
        {
            ReportWidth.Fit(this, 1480, 100, 100);
        }
    }
}
