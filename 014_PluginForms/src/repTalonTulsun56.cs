namespace PluginForms
{
    /// <summary>
    /// The 56 mm slips' the payments section: the 75 mm one on 50.8 mm paper.
    /// </summary>
    public class repTalonTulsun56 : repTalonTulsun75
    {
        public repTalonTulsun56()
        {
            ReportWidth.Fit(this, 508, 36, 36);
        }
    }
}
