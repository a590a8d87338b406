namespace PluginForms
{
    /// <summary>
    /// The 76 mm cash income voucher: the cash voucher's form, filled from the income document's
    /// line.
    /// </summary>
    public class repCashOrlogo76 : repCashZarlaga76
    {
    }
}
