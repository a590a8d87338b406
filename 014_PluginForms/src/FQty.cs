using PluginInterface;
using System;
using System.Windows.Forms;

namespace PluginForms
{
    /// <summary>
    /// Unit dialog of FEditQty: tbInQty holds how many pieces one unit has (the caller presets
    /// it), tbQty the pieces entered; FEditQty converts them into units after OK.
    /// </summary>
    public partial class FQty : FormPlugin
    {
        public FQty()
        {
            InitializeComponent();
        }
    }
}
