namespace PluginForms
{
    /// <summary>
    /// The 56 mm VAT receipt of a sale to an organisation: the 56 mm VAT slip of the sale.
    /// </summary>
    public class repTalon56mmVAT_Org : repTalon56mmVAT
    {
    }
}
