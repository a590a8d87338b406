// Stand-in for the ERP host's own social-insurance card search (module SheBao_Search, opened by ShowModule): a plain picker over the SheBao cards that returns the chosen card's full_id.
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PluginInterface
{
    public class SheBao_Search : FormPlugin
    {
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        };

        public SheBao_Search()
        {
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (s, e) => Choose();
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Choose(); };
            Text = "SheBao_Search";
            ClientSize = new Size(360, 240);
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { grid, ok });
            Load += (s, e) =>
            {
                // No choice gives an empty result; the caller's card (paramList[0]) is focused.
                resultList = new object[0];
                var ds = new DataSet();
                DBRes.Fill(ds, "SELECT full_id, SB_RegNo FROM SheBao ORDER BY full_id", "SheBao");
                grid.DataSource = ds.Tables["SheBao"];
                var row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Equals(r.Cells[0].Value, paramList?[0]));
                if (row != null) grid.CurrentCell = row.Cells[0];
            };
        }

        /// <summary>Returns the focused card's full_id and closes.</summary>
        private void Choose()
        {
            if (grid.CurrentRow == null) return;
            resultList = new object[] { grid.CurrentRow.Cells[0].Value };
            DialogResult = DialogResult.OK;
        }
    }
}
