namespace PluginForms
{
    /// <summary>
    /// The customer copy of the 75 mm bank section: the same lines as the 56 mm one, which fit the
    /// wider slip as they are.
    /// </summary>
    public class repTalonBankSection75Pr : repTalonBankSection56Pr
    {
    }
}
