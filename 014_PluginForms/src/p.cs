using System.Resources;

namespace PluginForms
{
    /// <summary>
    /// The form resources of this library, looked up by plain key (p.resx).
    /// </summary>
    internal static class p
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager bn()
        {
            if (resourceMan == null)
                resourceMan = new ResourceManager("PluginForms.p", typeof(p).Assembly);
            return resourceMan;
        }
    }
}
