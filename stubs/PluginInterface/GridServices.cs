// Stand-in for the ERP host's grid services: printing a grid, export to Excel, focusing a row by key and the mouse check.
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace PluginInterface
{
    public partial class FormPlugin
    {
        /// <summary>The pages of the last grid printed through ShowPrint.</summary>
        public static GridPrintResult LastPrint => GridExport.LastPrint;

        /// <summary>The workbook written by the last ToExcel.</summary>
        public static string LastExcelFile;

        /// <summary>Prints the grid's visible columns and rows under a title (preview window when interactive).</summary>
        public static void ShowPrint(GridControl grid, string title) => ShowPrint(grid, title, PaperKind.A4);

        public static void ShowPrint(GridControl grid, string title, PaperKind paperKind)
        {
            if (!(grid?.MainView is GridView view)) return;
            GridExport.Print(view, title, paperKind, !Silent);
        }

        /// <summary>Writes the grid's visible columns and rows to an .xlsx file named after the title and opens it when interactive.</summary>
        public static void ToExcel(string title, GridControl grid)
        {
            if (!(grid?.MainView is GridView view)) return;
            string name = (string.IsNullOrWhiteSpace(title) ? "grid" : title.Trim().TrimEnd('.')) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xlsx";
            foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
            string dir = Path.Combine(Path.GetTempPath(), "excel");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            try
            {
                GridExport.ToXlsx(view, path, title);
            }
            catch (Exception ex)
            {
                SetOrShowErrMsg(ex.Message);
                return;
            }
            LastExcelFile = path;
            if (Silent) return;
            try { Process.Start(new ProcessStartInfo(path) { UseShellExecute = true }); }
            catch (Exception) { MessageBox.Show(path, title); }
        }

        /// <summary>Focuses the grid row whose keyColumn equals id (quoted as text when valueIsString); focus stays when no row matches.</summary>
        public void SetFocusNewRow_OnGrid(GridView view, DataTable dt, object id, string keyColumn) => SetFocusNewRow_OnGrid(view, dt, id, keyColumn, false);

        public void SetFocusNewRow_OnGrid(GridView view, DataTable dt, object id, string keyColumn, bool valueIsString)
        {
            if (view == null || dt == null || id == null || id == DBNull.Value) return;
            DataRow[] rows;
            try
            {
                rows = valueIsString ? dt.Select(keyColumn + "='" + id.ToString().Replace("'", "''") + "'") : dt.Select(keyColumn + "=" + Convert.ToString(id, System.Globalization.CultureInfo.InvariantCulture));
            }
            catch (Exception) { return; }
            if (rows.Length == 0) return;
            for (int h = 0; h < view.RowCount; h++)
                if (view.GetDataRow(h) == rows[0]) { view.FocusedRowHandle = h; return; }
        }
    }

    public partial class FormPlugin
    {
        /// <summary>A value for a grid filter's LIKE: the wildcard and bracket characters in brackets, quotes doubled.</summary>
        public static string EscapeLikeValue(string value)
        {
            var sb = new System.Text.StringBuilder();
            foreach (char c in value ?? "")
            {
                if (c == '*' || c == '%' || c == '[' || c == ']') sb.Append('[').Append(c).Append(']');
                else if (c == '\'') sb.Append("''");
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }

    public static partial class _static
    {
        /// <summary>True when the mouse event happened on a data row of the view.</summary>
        public static bool _MouseCheck(MouseEventArgs e, GridView view)
        {
            if (e == null || view == null) return false;
            var hit = view.CalcHitInfo(e.Location);
            return hit.InRow && view.IsDataRow(hit.RowHandle);
        }
    }
}
