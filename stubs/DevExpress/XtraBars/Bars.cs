// Stand-in for the DevExpress bar manager (menus and toolbars); the plug-ins import its namespace.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    /// <summary>Holds a form's bars; the stand-in keeps none.</summary>
    public class BarManager : Component { }
}
