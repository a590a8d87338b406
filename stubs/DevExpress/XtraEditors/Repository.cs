// Stand-in for DevExpress.XtraEditors.Repository and .Controls: editor settings objects, editor buttons and their events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Ellipsis, Delete, Combo, Plus, Minus, Glyph, OK, Close, Search, Clear, Undo, Redo, DropDown, Left, Right, Up, Down }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ShowDropDown { SingleClick, DoubleClick, Never }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
    public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey, ButtonClick }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag, object superTip, bool enableImageTransparency)
        {
            // Width, isLeft, imageLocation, shortcut, appearance, superTip and
            // enableImageTransparency are dropped in this stub, whereas the DevExpress constructor
            // keeps every argument on the button.
            Kind = kind; Caption = caption; Enabled = enabled; Visible = visible; Image = image; Tag = tag; ToolTip = toolTip;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;

        /// <summary>The glyph a plain button shows for this kind.</summary>
        internal string Glyph
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Delete: case ButtonPredefines.Clear: case ButtonPredefines.Close: return "x";
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "v";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Glyph: return Image == null ? "" : "";
                    default: return "...";
                }
            }
        }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        internal event EventHandler Changed;
        /// <summary>True while the collection holds only the editor's default button, which the designer's AddRange replaces.</summary>
        internal bool OnlyDefault;
        public new void Add(EditorButton b) { base.Add(b); Changed?.Invoke(this, EventArgs.Empty); }
        public new void AddRange(IEnumerable<EditorButton> items)
        {
            if (OnlyDefault) base.Clear();
            OnlyDefault = false;
            base.AddRange(items);
            Changed?.Invoke(this, EventArgs.Empty);
        }
        public new void Clear() { base.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode mode) { CloseMode = mode; }
        public PopupCloseMode CloseMode { get; }
    }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, 0, caption) { }
        public LookUpColumnInfo(string fieldName, int width, string caption) { FieldName = fieldName; Width = width; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
        {
            // formatType, formatString and alignment are dropped in this stub; DevExpress keeps
            // them on the column.
            FieldName = fieldName; Caption = caption; Width = width; Visible = visible;
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName] => Find(c => c.FieldName == fieldName);
    }

    public class ComboBoxItemCollection : List<object>
    {
        internal event EventHandler Changed;
        public new void Add(object item) { base.Add(item); Changed?.Invoke(this, EventArgs.Empty); }
        public void AddRange(object[] items) { base.AddRange(items); Changed?.Invoke(this, EventArgs.Empty); }
        public new void Clear() { base.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.Utils
{
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
        public Keys Key { get; }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        /// <summary>Formats a value with the format string, as the editors and grid cells show it.</summary>
        public string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable f)
            {
                string fs = FormatString;
                if (fs.Contains("{0")) return string.Format(fs, value);
                return f.ToString(fs, null);
            }
            return value.ToString();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor; the editor that owns it follows ReadOnly and its appearance.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        internal event EventHandler Changed;
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
        public string NullText { get; set; } = "";
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public int MaxLength { get; set; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        /// <summary>
        /// No member raises MouseWheel, and as a field-like event it can be raised only inside this
        /// class, so its handlers never run here; in DevExpress the editor raises it.
        /// </summary>
        public event MouseEventHandler MouseWheel;
        public event EventHandler EditValueChanged;
        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        internal void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) => KeyPress?.Invoke(sender, e);
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemTextEdit : RepositoryItem { }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public bool AcceptsTab { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.Changed += (s, e) => OnChanged(); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnChanged(); } }
        public ShowDropDown ShowDropDown { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object sender, EditorButton b) => ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(b));
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase() { Buttons.Add(new EditorButton(ButtonPredefines.Combo)); Buttons.OnlyDefault = true; }
        public int PopupWidth { get; set; }
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public bool ShowPopupShadow { get; set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        /// <summary>
        /// NullText keeps the empty default of RepositoryItem in this stub, where a DevExpress
        /// lookup editor shows "[EditValue is null]" for a null value.
        /// </summary>
        private object dataSource;
        public object DataSource { get => dataSource; set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
        public AppearanceObject AppearanceDropDownHeader { get; } = new AppearanceObject();
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool AutoComplete { get; set; } = true;
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { DisplayFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = "d"; }
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemCalcEdit : RepositoryItemPopupBase { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;
        public string Caption { get => caption; set { caption = value; OnChanged(); } }
        public bool AutoWidth { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public DevExpress.Utils.Drawing.ProgressAnimationMode ProgressAnimationMode { get; set; }
    }
}
