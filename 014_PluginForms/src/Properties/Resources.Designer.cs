namespace PluginForms.Properties
{
    /// <summary>
    /// Strongly-typed access to Resources.resx, as the designer generates it.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("PluginForms.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }
    }
}
