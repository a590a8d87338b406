// Stand-in for the ERP host's editor controls: the lookup picker _btnEdit (rows of its own select on the host connection) and the date editor _dateEdit.
using System;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace PluginInterface
{
    /// <summary>A lookup that lists the rows of _sSQL (first column the id, _sViewValue the shown column); the other buttons open module _moduleName.</summary>
    public class _btnEdit : LookUpEdit
    {
        public delegate void topmost();
        public delegate void valuechanged(object[] param);

        public event topmost _topmost;
        public event valuechanged _valuechanged;

        public string _moduleName = "";
        public int _user_id = -1;
        public bool IsForBarcode;
        public DataSet ds = new DataSet();
        private string sql = "";
        private string viewValue = "";
        private int choosedId = -1;
        private bool setting;

        public _btnEdit()
        {
            ButtonClick += OnButtonClick;
        }

        /// <summary>The select of the rows; setting it runs it on the host connection. A select ending in "WHERE id=" is a
        /// prefix to which the host appends the chosen id: the list is that select without the condition.</summary>
        public string _sSQL
        {
            get => sql;
            set
            {
                sql = value ?? "";
                if (sql.Trim().Length == 0 || FormPlugin.DBRes.conn == null) return;
                FormPlugin.DBRes.Fill(ds, System.Text.RegularExpressions.Regex.Replace(sql, @"\s+WHERE\s+[\w.\[\]]+\s*=\s*$", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase), "rows");
                DataTable rows = ds.Tables["rows"];
                if (rows == null) return;
                Properties.ValueMember = rows.Columns[0].ColumnName;
                if (Properties.DisplayMember == null || !rows.Columns.Contains(Properties.DisplayMember)) Properties.DisplayMember = rows.Columns[rows.Columns.Count > 1 ? 1 : 0].ColumnName;
                Properties.DataSource = rows;
                ShowChoosed();
            }
        }

        /// <summary>The shown column.</summary>
        public string _sViewValue
        {
            get => viewValue;
            set { viewValue = value ?? ""; if (viewValue.Length > 0) { Properties.DisplayMember = viewValue; ShowChoosed(); } }
        }

        /// <summary>The chosen row's id, -1 for none; setting it shows that row and raises _valuechanged.</summary>
        public int _choosed_id
        {
            get => choosedId;
            set
            {
                choosedId = value;
                ShowChoosed();
                _valuechanged?.Invoke(ChoosedRow());
            }
        }

        private void ShowChoosed()
        {
            setting = true;
            try { EditValue = choosedId == -1 ? null : (object)choosedId; }
            finally { setting = false; }
        }

        private object[] ChoosedRow() => GetSelectedDataRow() is DataRow r ? r.ItemArray : new object[0];

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (setting) return;
            int id = EditValue == null || EditValue == DBNull.Value ? -1 : Convert.ToInt32(EditValue);
            if (id != choosedId) _choosed_id = id;
        }

        /// <summary>Delete clears the choice; the other non-list buttons open the module and take the id it returns.</summary>
        private void OnButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Combo || e.Button.Kind == ButtonPredefines.DropDown) return;
            if (e.Button.Kind == ButtonPredefines.Delete) { _choosed_id = -1; return; }
            _topmost?.Invoke();
            FormPlugin module = FormPlugin.ShowModule(_moduleName, new object[] { choosedId, FormPlugin.UserID });
            if (module?.resultList == null || module.resultList.Length == 0 || FormPlugin.NULL.Contains(module.resultList[0])) return;
            if (sql.Trim().Length > 0) _sSQL = sql;
            _choosed_id = Convert.ToInt32(module.resultList[0]);
        }
    }

    /// <summary>The host's date editor.</summary>
    public class _dateEdit : DateEdit { }
}
