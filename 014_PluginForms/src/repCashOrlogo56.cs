namespace PluginForms
{
    /// <summary>
    /// The cash income voucher (the 76 mm one) on 56 mm paper.
    /// </summary>
    public class repCashOrlogo56 : repCashOrlogo76
    {
        public repCashOrlogo56()
        {
            ReportWidth.Fit(this, 508, 36, 36);
        }
    }
}
