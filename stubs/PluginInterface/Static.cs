// Stand-in for the ERP host's shared resources (_static): the icon store hands out blank placeholder images.
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace PluginInterface
{
    public static partial class _static
    {
        public static readonly ResourceManager rm = new PlaceholderResources();

        private class PlaceholderResources : ResourceManager
        {
            public override object GetObject(string name) => new Bitmap(16, 16);
            public override object GetObject(string name, CultureInfo culture) => new Bitmap(16, 16);
        }
    }
}
