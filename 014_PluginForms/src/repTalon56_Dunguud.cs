namespace PluginForms
{
    /// <summary>
    /// The 56 mm slips' the totals block: the 75 mm one on 50.8 mm paper.
    /// </summary>
    public class repTalon56_Dunguud : repTalon75_Dunguud
    {
        public repTalon56_Dunguud()
        {
            ReportWidth.Fit(this, 508, 36, 36);
        }
    }
}
