namespace PluginForms
{
    /// <summary>
    /// The item lines of a 56 mm slip in the full receipt format: every item of the sale of
    /// full_id, as the short format lists them.
    /// </summary>
    public class repTalon56_Detail : repTalon56_DetailShort
    {
    }
}
