namespace PluginForms
{
    /// <summary>
    /// Reply of the tax authority's merchant look-up by registration number (JSON): the registered
    /// name, and whether the number was found at all.
    /// </summary>
    public class TaxNameServiceRes
    {
        public string name;
        public bool found;
    }
}
