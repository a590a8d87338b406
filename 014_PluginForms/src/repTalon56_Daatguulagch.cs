namespace PluginForms
{
    /// <summary>
    /// The 56 mm slips' the insured-person section: the 75 mm one on 50.8 mm paper.
    /// </summary>
    public class repTalon56_Daatguulagch : repTalon75_Daatguulagch
    {
        public repTalon56_Daatguulagch()
        {
            ReportWidth.Fit(this, 508, 36, 36);
        }
    }
}
