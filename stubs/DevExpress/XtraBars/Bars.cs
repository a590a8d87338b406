// Stand-in for the DevExpress bar manager (menus and toolbars): a manager's bars become ToolStrips in its top dock
// control; buttons, check buttons and edit items (the editor of their repository item) raise the events the code handles.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemLinkAlignment { Default, Left, Right }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    /// <summary>A command of a bar; it is shown as a ToolStrip item once its manager ends initialisation.</summary>
    public abstract class BarItem : Component
    {
        private bool enabled = true;
        internal ToolStripItem Shown;
        public string Caption { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public Image Glyph { get; set; }
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        public bool Enabled { get => enabled; set { enabled = value; if (Shown != null) Shown.Enabled = value; } }
        public event ItemClickEventHandler ItemClick;

        /// <summary>Clicks the item, as the user does.</summary>
        public virtual void PerformClick()
        {
            if (enabled) ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        internal virtual ToolStripItem Create()
        {
            // Every item shows both glyph and caption here, whatever its PaintStyle, and its
            // ItemAppearance is never applied; the real bar draws each link by these settings.
            var b = new ToolStripButton(Caption, Glyph) { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            b.Click += (s, e) => PerformClick();
            return b;
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarCheckItem : BarItem
    {
        private bool isChecked;
        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (Shown is ToolStripButton b) b.Checked = value;
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        /// <summary>A click toggles the check.</summary>
        public override void PerformClick()
        {
            if (!Enabled) return;
            Checked = !Checked;
            base.PerformClick();
        }
    }

    /// <summary>An editor in a bar, made from its repository item (which it shares, as the real bar does).</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;
        private TextEdit editor;
        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                if (editor != null) editor.EditValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override ToolStripItem Create()
        {
            editor = Edit is RepositoryItemLookUpEdit lk ? new LookUpEdit(lk) : Edit is RepositoryItemDateEdit de ? new DateEdit(de) : new TextEdit();
            editor.MinimumSize = new Size(EditWidth, 0);
            editor.EditValue = editValue;
            editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
            return new ToolStripControlHost(editor);
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinksInfo : List<LinkPersistInfo> { }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public Size FloatSize { get; set; }
        /// <summary>
        /// These options, and the dock column, row and float size, are stored but never read here,
        /// so each bar becomes one fixed strip in its dock control.
        /// </summary>
        public BarOptions OptionsBar { get; } = new BarOptions();
        public string Text { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
    }

    /// <summary>The place beside the form where the manager docks its bars.</summary>
    public class BarDockControl : Panel { }

    /// <summary>Holds a form's bars; at EndInit each bar becomes a ToolStrip in the dock control of its side.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (Bar bar in Bars)
            {
                // A Standalone bar is put in the top dock control here, whereas the real manager
                // shows it in a standalone dock control placed on the form.
                var dock = (DockStyle)Enum.Parse(typeof(DockStyle), bar.DockStyle.ToString() == "Standalone" || bar.DockStyle == BarDockStyle.None ? "Top" : bar.DockStyle.ToString());
                BarDockControl place = DockControls.FirstOrDefault(d => d.Dock == dock);
                if (place == null) continue;
                var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, Text = bar.Text, Font = Control.DefaultFont };
                foreach (LinkPersistInfo link in bar.LinksPersistInfo)
                {
                    if (link.BeginGroup) strip.Items.Add(new ToolStripSeparator());
                    if (!string.IsNullOrEmpty(link.Item.Caption) && link.Item is BarEditItem) strip.Items.Add(new ToolStripLabel(link.Item.Caption));
                    ToolStripItem shown = link.Item.Create();
                    shown.Enabled = link.Item.Enabled;
                    if (link.Item.Alignment == BarItemLinkAlignment.Right) shown.Alignment = ToolStripItemAlignment.Right;
                    link.Item.Shown = shown;
                    strip.Items.Add(shown);
                }
                place.Controls.Add(strip);
                place.Height = Math.Max(place.Height, strip.PreferredSize.Height);
            }
        }
    }
}
