// Stand-in for the grid's in-place editors: the editor of a column's RepositoryItem, placed over the focused cell while it is edited.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>An editor opened on one cell. The column's repository item gets the editor's key, value and button events.</summary>
    internal class InplaceEditor : IDisposable
    {
        private readonly GridView view;
        private readonly TextEdit edit;
        private readonly RepositoryItem item;

        internal bool Posting, Closing;
        /// <summary>True once the editor's value changed; only a modified editor is posted.</summary>
        internal bool Modified;
        public GridColumn Column { get; }
        public int RowHandle { get; }
        public Control Control => edit;

        public InplaceEditor(GridView view, GridColumn column, int rowHandle, object value)
        {
            this.view = view;
            Column = column;
            RowHandle = rowHandle;
            item = column.ColumnEdit;
            edit = Create(item, view.FieldType(column.FieldName));
            edit.BorderStyle = BorderStyle.FixedSingle;
            edit.EditValue = value == DBNull.Value ? null : value;
            edit.KeyDown += OnKeyDown;
            edit.KeyPress += (s, e) => item?.RaiseKeyPress(edit, e);
            edit.EditValueChanged += (s, e) =>
            {
                Modified = true;
                item?.RaiseEditValueChanged(edit);
                view.RaiseCellValueChanging(Column, RowHandle, edit.EditValue);
            };
            if (edit is ButtonEdit be && item is RepositoryItemButtonEdit bi) be.ButtonClick += (s, e) => bi.RaiseButtonClick(edit, e.Button);
            edit.Leave += (s, e) =>
            {
                if (edit is ButtonEdit b && b.IsPopupOpen) return;
                view.CloseEditor();
            };
        }

        public object Value { get => edit.EditValue; set => edit.EditValue = value; }

        public void Show(Control host, Rectangle bounds, string typed)
        {
            edit.Bounds = bounds;
            host.Controls.Add(edit);
            edit.BringToFront();
            edit.Focus();
            if (typed != null && !edit.ReadOnly) { edit.Text = typed; edit.SelectionStart = edit.Text.Length; }
            else edit.SelectAll();
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            item?.RaiseKeyDown(edit, e);
            if (e.Handled || view.ActiveEditor != edit) return;
            bool popup = edit is ButtonEdit b && b.IsPopupOpen;
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    if (popup || edit is MemoEdit && !e.Control) return;
                    e.Handled = e.SuppressKeyPress = true;
                    view.CloseEditor();
                    break;
                case Keys.Escape:
                    e.Handled = e.SuppressKeyPress = true;
                    view.HideEditor();
                    break;
                case Keys.Tab:
                    e.Handled = e.SuppressKeyPress = true;
                    view.CloseEditor();
                    view.MoveFocus(Keys.Tab);
                    break;
                case Keys.Up:
                case Keys.Down:
                    if (popup || edit is MemoEdit || e.Alt) return;
                    e.Handled = e.SuppressKeyPress = true;
                    view.CloseEditor();
                    view.MoveFocus(e.KeyCode);
                    break;
            }
        }

        /// <summary>An editor of the item's kind with the item's settings (a text editor for a column without one).</summary>
        private static TextEdit Create(RepositoryItem item, Type fieldType)
        {
            TextEdit e;
            switch (item)
            {
                case RepositoryItemLookUpEdit lk:
                    {
                        var x = new LookUpEdit();
                        x.Properties.DataSource = lk.DataSource;
                        x.Properties.DisplayMember = lk.DisplayMember;
                        x.Properties.ValueMember = lk.ValueMember;
                        x.Properties.Columns.AddRange(lk.Columns);
                        x.Properties.ShowHeader = lk.ShowHeader;
                        x.Properties.PopupWidth = lk.PopupWidth;
                        e = x;
                        break;
                    }
                case RepositoryItemComboBox cb:
                    {
                        var x = new ComboBoxEdit();
                        x.Properties.Items.AddRange(cb.Items.ToArray());
                        e = x;
                        break;
                    }
                case RepositoryItemDateEdit _: e = new DateEdit(); break;
                case RepositoryItemCalcEdit _: e = new CalcEdit(); break;
                case RepositoryItemButtonEdit _: e = new ButtonEdit(); break;
                case RepositoryItemMemoEdit _: e = new MemoEdit(); break;
                default:
                    // Without a column editor, DateTime fields get a date editor and every other
                    // field a text editor; DevExpress also picks other defaults by field type,
                    // such as a check editor for bool.
                    e = fieldType == typeof(DateTime) && item == null ? new DateEdit() : new TextEdit();
                    break;
            }
            // Only the settings below are copied from the item; DevExpress assigns the whole item
            // to the editor it creates, so other item settings have no effect in this stub.
            if (item == null) return e;
            var p = e.PropertiesBase;
            p.NullText = item.NullText;
            p.MaxLength = item.MaxLength;
            p.ReadOnly = item.ReadOnly;
            p.DisplayFormat.FormatString = item.EditFormat.FormatType != DevExpress.Utils.FormatType.None ? item.EditFormat.FormatString : item.DisplayFormat.FormatString;
            p.DisplayFormat.FormatType = item.EditFormat.FormatType != DevExpress.Utils.FormatType.None ? item.EditFormat.FormatType : item.DisplayFormat.FormatType;
            p.EditFormat.FormatString = item.EditFormat.FormatString;
            p.EditFormat.FormatType = item.EditFormat.FormatType;
            p.Mask.EditMask = item.Mask.EditMask;
            p.Mask.MaskType = item.Mask.MaskType;
            if (item is RepositoryItemButtonEdit bi && p is RepositoryItemButtonEdit bp)
            {
                bp.Buttons.Clear();
                bp.Buttons.AddRange(bi.Buttons);
                bp.TextEditStyle = bi.TextEditStyle;
                bp.ShowDropDown = bi.ShowDropDown;
            }
            return e;
        }

        public void Dispose()
        {
            edit.Parent?.Controls.Remove(edit);
            edit.Dispose();
        }
    }
}
