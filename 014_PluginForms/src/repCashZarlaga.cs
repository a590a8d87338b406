namespace PluginForms
{
    /// <summary>
    /// The 76 mm cash expense voucher on A5 paper.
    /// </summary>
    public class repCashZarlaga : repCashZarlaga76
    {
        public repCashZarlaga()
        {
            ReportWidth.Fit(this, 1480, 100, 100);
        }
    }
}
