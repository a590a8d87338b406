namespace PluginForms
{
    /// <summary>
    /// The 56 mm slips' the sale-detail section: the 75 mm one on 50.8 mm paper.
    /// </summary>
    public class repTalon56_DetailSale : repTalon75_DetailSale
    {
        public repTalon56_DetailSale()
        {
            ReportWidth.Fit(this, 508, 36, 36);
        }
    }
}
