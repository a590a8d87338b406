// Stand-in for DevExpress.XtraEditors value editors: a TextBox that keeps an EditValue, with editor buttons and a drop-down list where the real editor has them.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        private object editValue;
        private bool settingText;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        protected TextEdit(RepositoryItem properties)
        {
            PropertiesBase = properties;
            properties.Changed += (s, e) => OnPropertiesChanged();
            properties.Appearance.Bind(this);
            KeyDown += (s, e) => properties.RaiseKeyDown(this, e);
            KeyPress += (s, e) => properties.RaiseKeyPress(this, e);
        }

        internal RepositoryItem PropertiesBase { get; }
        public RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)PropertiesBase;
        public string ToolTip { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) { ShowText(); return; }
                var args = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, args);
                if (args.Cancel) return;
                editValue = value;
                ShowText();
                OnEditValueChanged();
            }
        }

        /// <summary>The text shown for the current EditValue.</summary>
        protected virtual string DisplayText(object value)
        {
            // The DisplayFormat is used here at all times, including while the editor has focus,
            // whereas the real editor shows its EditFormat during editing.
            if (value == null || value == DBNull.Value) return PropertiesBase.NullText ?? "";
            return PropertiesBase.DisplayFormat.Format(value);
        }

        /// <summary>The EditValue that typed text stands for.</summary>
        protected virtual object ParseText(string text) => text;

        protected void ShowText()
        {
            settingText = true;
            try { base.Text = DisplayText(editValue); }
            finally { settingText = false; }
        }

        protected virtual void OnEditValueChanged()
        {
            PropertiesBase.RaiseEditValueChanged(this);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (settingText) return;
            object parsed = ParseText(base.Text);
            if (Equals(parsed, editValue)) return;
            var args = new ChangingEventArgs(editValue, parsed);
            EditValueChanging?.Invoke(this, args);
            if (args.Cancel) { ShowText(); return; }
            editValue = parsed;
            OnEditValueChanged();
        }

        protected virtual void OnPropertiesChanged()
        {
            ReadOnly = PropertiesBase.ReadOnly;
            if (PropertiesBase.MaxLength > 0) MaxLength = PropertiesBase.MaxLength;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit()) { Multiline = true; ScrollBars = ScrollBars.Vertical; }
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)PropertiesBase;
    }

    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };

        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }

        protected ButtonEdit(RepositoryItemButtonEdit properties) : base(properties)
        {
            Controls.Add(buttonPanel);
            CreateButtons();
        }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)PropertiesBase;
        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>Presses an editor button, as a click on it does.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) ShowPopup();
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
            Properties.RaiseButtonClick(this, button);
        }

        public virtual void ShowPopup() { }
        public virtual void ClosePopup() { }
        public virtual bool IsPopupOpen => false;

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            // Any style other than Standard only makes the text read-only here, so HideTextEditor
            // still leaves the text box visible, unlike the real editor.
            if (Properties.TextEditStyle != TextEditStyles.Standard) ReadOnly = true;
            CreateButtons();
        }

        private void CreateButtons()
        {
            if (buttonPanel == null) return;
            buttonPanel.Controls.Clear();
            foreach (EditorButton b in Properties.Buttons.Where(b => b.Visible))
            {
                var button = new Button { Text = b.Glyph, Image = b.Image, Enabled = b.Enabled, Width = 20, Margin = Padding.Empty, Padding = Padding.Empty, FlatStyle = FlatStyle.Flat, TabStop = false, Tag = b };
                button.Click += (s, e) => PerformClick((EditorButton)((Button)s).Tag);
                buttonPanel.Controls.Add(button);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (Properties is RepositoryItemPopupBase p && p.ShowDropDown == ShowDropDown.DoubleClick) ShowPopup();
        }
    }

    /// <summary>An editor with a drop-down window holding a list, a calendar or a calculator.</summary>
    public abstract class PopupBaseEdit : ButtonEdit
    {
        private ToolStripDropDown dropDown;
        protected PopupBaseEdit(RepositoryItemPopupBase properties) : base(properties) { }
        public event ClosedEventHandler Closed;
        public event CancelEventHandler QueryPopUp;

        protected abstract Control CreatePopupControl();

        public override bool IsPopupOpen => dropDown != null && dropDown.Visible;

        public override void ShowPopup()
        {
            if (IsPopupOpen || PropertiesBase.ReadOnly) return;
            var args = new CancelEventArgs();
            QueryPopUp?.Invoke(this, args);
            if (args.Cancel) return;
            Control content = CreatePopupControl();
            var popup = ((RepositoryItemPopupBase)PropertiesBase).PopupWidth;
            content.Width = Math.Max(Width, popup);
            dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
            dropDown.Items.Add(new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size });
            // The content is freed once closed: Mono's X11 driver fails when a finalizer frees its drawing buffer at exit.
            dropDown.Closed += (s, e) => { Closed?.Invoke(this, new ClosedEventArgs(PopupCloseMode.Normal)); content.Dispose(); };
            dropDown.Show(this, new Point(0, Height));
        }

        public override void ClosePopup()
        {
            if (IsPopupOpen) dropDown.Close();
        }
    }

    public class LookUpEdit : PopupBaseEdit
    {
        public LookUpEdit() : base(new RepositoryItemLookUpEdit()) { }
        internal LookUpEdit(RepositoryItemLookUpEdit properties) : base(properties) { }
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)PropertiesBase;

        /// <summary>The rows of the data source, as a DataView where the source is a table.</summary>
        internal IList Rows
        {
            get
            {
                object ds = Properties.DataSource;
                if (ds is DataTable t) return t.DefaultView;
                if (ds is DataView v) return v;
                return ds as IList ?? new object[0];
            }
        }

        internal static object Field(object row, string name)
        {
            if (row == null || string.IsNullOrEmpty(name)) return row;
            if (row is DataRowView rv) return rv.Row.Table.Columns.Contains(name) ? rv[name] : null;
            var p = TypeDescriptor.GetProperties(row)[name];
            return p?.GetValue(row);
        }

        internal static bool SameValue(object a, object b)
        {
            if (a == null || a == DBNull.Value || b == null || b == DBNull.Value) return false;
            if (Equals(a, b)) return true;
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
        }

        /// <summary>The data-source row whose value member equals the EditValue.</summary>
        public object GetSelectedDataRow()
        {
            // For a table source this gives the DataRow behind the view, whereas the real editor
            // gives the DataRowView itself.
            foreach (object row in Rows)
                if (SameValue(Field(row, Properties.ValueMember), EditValue)) return row is DataRowView rv ? rv.Row : row;
            return null;
        }

        public object GetColumnValue(string fieldName)
        {
            object row = GetSelectedDataRow();
            if (row == null) return null;
            return row is DataRow dr ? (dr.Table.Columns.Contains(fieldName) ? dr[fieldName] : null) : Field(row, fieldName);
        }

        protected override string DisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return Properties.NullText ?? "";
            foreach (object row in Rows)
                if (SameValue(Field(row, Properties.ValueMember), value))
                    return Convert.ToString(Field(row, string.IsNullOrEmpty(Properties.DisplayMember) ? Properties.ValueMember : Properties.DisplayMember));
            return Properties.DataSource == null ? Convert.ToString(value) : Properties.NullText ?? "";
        }

        protected override object ParseText(string text)
        {
            foreach (object row in Rows)
                if (string.Equals(Convert.ToString(Field(row, string.IsNullOrEmpty(Properties.DisplayMember) ? Properties.ValueMember : Properties.DisplayMember)), text, StringComparison.CurrentCultureIgnoreCase))
                    return Field(row, Properties.ValueMember);
            return EditValue;
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            ShowText();
        }

        protected override Control CreatePopupControl()
        {
            var grid = new DataGridView
            {
                ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = false,
                ColumnHeadersVisible = Properties.ShowHeader, Height = 160, MultiSelect = false,
                BindingContext = new BindingContext(),
            };
            // Without columns of its own the list shows every field of a table source, as the real editor populates them.
            var columns = Properties.Columns.Count > 0 ? Properties.Columns.Where(c => c.Visible).ToList()
                : Properties.DataSource is DataTable t ? t.Columns.Cast<DataColumn>().Select(c => new LookUpColumnInfo(c.ColumnName, c.ColumnName)).ToList()
                : new[] { new LookUpColumnInfo(Properties.DisplayMember, Properties.DisplayMember) }.ToList();
            foreach (var c in columns)
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = c.FieldName, HeaderText = c.Caption ?? c.FieldName, Width = c.Width > 0 ? c.Width : 100 });
            grid.DataSource = Rows;
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Choose(grid.Rows[e.RowIndex].DataBoundItem); };
            grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && grid.CurrentRow != null) Choose(grid.CurrentRow.DataBoundItem); };
            return grid;
        }

        private void Choose(object row)
        {
            ClosePopup();
            EditValue = Field(row, Properties.ValueMember);
        }
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit() : base(new RepositoryItemComboBox()) { }
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)PropertiesBase;
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get => Properties.Items.IndexOf(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }

        public object SelectedItem { get => SelectedIndex >= 0 ? EditValue : null; set => EditValue = value; }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override object ParseText(string text) => Properties.Items.FirstOrDefault(i => Convert.ToString(i) == text) ?? (object)text;

        protected override Control CreatePopupControl()
        {
            var list = new ListBox { Height = 120, IntegralHeight = false };
            list.Items.AddRange(Properties.Items.ToArray());
            list.SelectedItem = EditValue;
            list.Click += (s, e) => { int i = list.SelectedIndex; ClosePopup(); if (i >= 0) SelectedIndex = i; };
            return list;
        }
    }

    public class DateEdit : PopupBaseEdit
    {
        public DateEdit() : base(new RepositoryItemDateEdit()) { }
        internal DateEdit(RepositoryItemDateEdit properties) : base(properties) { }
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)PropertiesBase;

        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : DateTime.MinValue;
            set => EditValue = value;
        }

        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            string fmt = Properties.EditFormat.FormatString;
            if (!string.IsNullOrEmpty(fmt) && DateTime.TryParseExact(text, fmt, CultureInfo.CurrentCulture, DateTimeStyles.None, out var exact)) return exact;
            return DateTime.TryParse(text, out var d) ? d : EditValue;
        }

        protected override Control CreatePopupControl()
        {
            var cal = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime d && d >= cal.MinDate && d <= cal.MaxDate) cal.SetDate(d);
            cal.DateSelected += (s, e) => { ClosePopup(); EditValue = e.Start.Date; };
            return cal;
        }
    }

    public class CalcEdit : PopupBaseEdit
    {
        public CalcEdit() : base(new RepositoryItemCalcEdit()) { }
        public new RepositoryItemCalcEdit Properties => (RepositoryItemCalcEdit)PropertiesBase;

        public decimal Value
        {
            get => EditValue == null || EditValue == DBNull.Value ? 0m : Convert.ToDecimal(EditValue);
            set => EditValue = value;
        }

        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var v) ? v : EditValue;
        }

        protected override Control CreatePopupControl()
        {
            // The drop-down is a plain text box, committed with Enter, in place of the calculator
            // that the real editor shows.
            var box = new TextBox { Text = Convert.ToString(EditValue) };
            box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { string text = box.Text; ClosePopup(); Text = text; } };
            return box;
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties.Changed += (s, e) => { Text = Properties.Caption; AutoCheck = !Properties.ReadOnly; };
            Properties.Appearance.Bind(this);
        }
        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public string ToolTip { get; set; }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public object EditValue
        {
            // EditValue is always the Boolean Checked here, whereas the real editor gives its
            // ValueChecked or ValueUnchecked object and can hold a grayed state.
            get => Checked;
            set => Checked = value != null && value != DBNull.Value && Convert.ToBoolean(value);
        }

        protected override void OnClick(EventArgs e)
        {
            if (AutoCheck)
            {
                var args = new ChangingEventArgs(Checked, !Checked);
                EditValueChanging?.Invoke(this, args);
                if (args.Cancel) return;
            }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl() { Style = ProgressBarStyle.Marquee; }
        /// <summary>
        /// Settings in Properties are not applied here, so the bar always animates at the
        /// ProgressBar default, unlike the real control.
        /// </summary>
        public RepositoryItemMarqueeProgressBar Properties { get; } = new RepositoryItemMarqueeProgressBar();
        public object EditValue { get; set; }
    }

    public class PictureEdit : PictureBox, ISupportInitialize
    {
        /// <summary>
        /// Every size mode but Clip becomes Zoom here, so Stretch keeps the picture's proportions,
        /// unlike the real editor, which stretches the picture to fill the control.
        /// </summary>
        public PictureEdit() { Properties.Changed += (s, e) => SizeMode = Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.Zoom; }
        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
        public object EditValue { get => Image; set => Image = value as Image; }
        // A picture loaded on a worker thread is shown on the editor's own thread, as the label's text is.
        public new Image Image
        {
            get => base.Image;
            set { if (InvokeRequired) Invoke(new Action(() => base.Image = value)); else base.Image = value; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
