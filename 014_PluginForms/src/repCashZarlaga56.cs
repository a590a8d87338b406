namespace PluginForms
{
    /// <summary>
    /// The 76 mm cash expense voucher on 56 mm paper.
    /// </summary>
    public class repCashZarlaga56 : repCashZarlaga76
    {
        public repCashZarlaga56()
        {
            ReportWidth.Fit(this, 508, 36, 36);
        }
    }
}
