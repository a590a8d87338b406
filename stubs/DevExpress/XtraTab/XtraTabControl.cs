// Stand-in for DevExpress.XtraTab.XtraTabControl and XtraTabPage: a plain TabControl with its TabPages.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage pendingPage;

        /// <summary>The shown page; a page set before it is added is selected at EndInit.</summary>
        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set
            {
                if (value != null && !TabPages.Contains(value)) { pendingPage = value; return; }
                pendingPage = null;
                SelectedTab = value;
            }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            if (pendingPage != null && TabPages.Contains(pendingPage)) SelectedTab = pendingPage;
            pendingPage = null;
        }
    }
}
