/*
 * Declares one delegate type for callbacks that receive a control, a title and a paper size, so
 * code can hand these three values to whatever handler is attached.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.WinExplorer;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraPrinting;
using FOnlineFileStaffs;
using PluginInterface;

namespace PluginForms
{
    /// <summary>
    /// Because control is typed as object, callers may pass any value and handlers must cast it
    /// themselves; pk uses the System.Drawing.Printing paper-size enumeration.
    /// </summary>
    public delegate void TOnShowPrint(object control, string title, System.Drawing.Printing.PaperKind pk);
}
