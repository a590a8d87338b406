namespace PluginForms
{
    /// <summary>
    /// The 75 mm VAT receipt of a sale to an organisation: the VAT slip, whose buyer line prints
    /// the TIN that SharedActions stored for the sale.
    /// </summary>
    public class repTalon75mmVAT_Org : repTalon75mmVAT
    {
    }
}
