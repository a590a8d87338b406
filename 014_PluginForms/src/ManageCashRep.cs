/*
 * A dialog that takes one text value; after OK the caller reads the public tb_value. The
 * constructor only adds images to the buttons.
 */
using PluginInterface;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace PluginForms
{
    public partial class ManageCashRep : PluginInterface.FormPlugin
    {
        public ManageCashRep()
        {
            InitializeComponent();
            btnSave.Image = (Image)_static.rm.GetObject("save2_32");
            btnClose.Image = (Image)_static.rm.GetObject("close_32");
        }
    }
}
