namespace PluginForms
{
    /// <summary>
    /// The sale invoice that SharedActions prints for the A5 paper setting: the compact invoice of
    /// the sale. IsEBarimt says whether the sale's e-receipt date was asked first.
    /// </summary>
    public class repZarlagaA5 : repNehemjlehSmall
    {
        public bool IsEBarimt;
    }
}
