using System.Resources;

namespace Minovio_Refresh_Cost
{
    /// <summary>
    /// The form's SQL scripts, kept as text resources (ResourceText.resx) and read by name.
    /// </summary>
    internal static class ResourceText
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager GetResourceManager()
        {
            if (resourceMan == null)
                resourceMan = new ResourceManager("Minovio_Refresh_Cost.ResourceText", typeof(ResourceText).Assembly);
            return resourceMan;
        }
    }
}
