// Stand-in for DevComponents DotNetBar (commercial, not served by any registry): only the members this program uses.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    internal interface IItemHost { void ItemsChanged(); }

    public class SubItemsCollection : Collection<BaseItem>
    {
        internal readonly object Owner;
        internal SubItemsCollection(object owner) { Owner = owner; }
        public BaseItem this[string name]
        {
            get { foreach (BaseItem i in this) if (i.Name == name) return i; return null; }
        }
        public void AddRange(BaseItem[] items) { foreach (BaseItem i in items) Add(i); }
        public void Remove(int index) { RemoveAt(index); }
        protected override void InsertItem(int index, BaseItem item) { item.Owner = Owner; base.InsertItem(index, item); Notify(); }
        protected override void SetItem(int index, BaseItem item) { item.Owner = Owner; base.SetItem(index, item); Notify(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Notify(); }
        protected override void ClearItems() { base.ClearItems(); Notify(); }
        void Notify() { BaseItem.NotifyHost(Owner); }
    }

    public class ShortcutsCollection : List<eShortcut> { }

    public class BaseItem : Component
    {
        string text = ""; bool enabled = true, visible = true;
        Image image; Icon icon;
        internal object Owner;
        internal event EventHandler Changed;
        public BaseItem() { SubItems = new SubItemsCollection(this); }
        public string Name { get; set; }
        public object Tag { get; set; }
        public SubItemsCollection SubItems { get; private set; }
        public string Text { get { return text; } set { text = value; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public bool Visible { get { return visible; } set { bool c = visible != value; visible = value; OnChanged(); if (c) OnVisibleChanged(); } }
        public Image Image { get { return image; } set { image = value; OnChanged(); } }
        public Icon Icon { get { return icon; } set { icon = value; OnChanged(); } }
        public string Tooltip { get; set; }
        public string AccessibleDescription { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
        public bool BeginGroup { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public event EventHandler Click, MouseHover, MouseLeave, ExpandChange, VisibleChanged;

        internal virtual bool ShapesHost { get { return false; } }
        internal void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
            if (ShapesHost) NotifyHost(Owner);
        }
        internal static object HostOf(object o)
        {
            while (o is BaseItem) o = ((BaseItem)o).Owner;
            return o;
        }
        internal static void NotifyHost(object owner)
        {
            IItemHost h = HostOf(owner) as IItemHost;
            if (h != null) h.ItemsChanged();
        }
        protected virtual void OnVisibleChanged() { if (VisibleChanged != null) VisibleChanged(this, EventArgs.Empty); }
        internal virtual void PerformClick()
        {
            if (Click != null) Click(this, EventArgs.Empty);
            Bar bar = HostOf(Owner) as Bar;
            if (bar != null) bar.OnItemClick(this);
        }
        internal void OnExpandChange() { if (ExpandChange != null) ExpandChange(this, EventArgs.Empty); }
        internal void OnHover(bool enter)
        {
            EventHandler h = enter ? MouseHover : MouseLeave;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    public class ButtonItem : BaseItem
    {
        bool isChecked;
        public ButtonItem() { Shortcuts = new ShortcutsCollection(); }
        public ButtonItem(string name, string text) : this() { Name = name; Text = text; }
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value; OnChanged();
                // checking an item of an option group unchecks the other items of that group
                if (value && !string.IsNullOrEmpty(OptionGroup) && Owner is BaseItem)
                    foreach (BaseItem i in ((BaseItem)Owner).SubItems)
                        if (i != this && i is ButtonItem && ((ButtonItem)i).OptionGroup == OptionGroup) ((ButtonItem)i).Checked = false;
            }
        }
        public ShortcutsCollection Shortcuts { get; private set; }
        public string OptionGroup { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public eButtonColor ColorTable { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public int ImageIndex { get; set; }
        public string KeyTips { get; set; }
        public Point PopupLocation { get; set; }
        public bool Expanded { get; internal set; }
        internal override void PerformClick()
        {
            if (!string.IsNullOrEmpty(OptionGroup))
                Checked = true;
            base.PerformClick();
        }
    }

    public class Office2007StartButton : ButtonItem
    {
        internal ToolStripDropDownItem View;
        public bool CanCustomize { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public bool ShowSubItems { get; set; }
        public void ClosePopup() { if (View != null) View.HideDropDown(); }
        /// <summary>
        /// Pulse does nothing in this stub, whereas in DotNetBar the button plays a pulsing
        /// highlight the given number of times.
        /// </summary>
        public void Pulse(int count) { }
    }

    public class ColorPickerDropDown : ButtonItem
    {
        public Color SelectedColor { get; set; }
        public event EventHandler SelectedColorChanged;
        public event ColorPreviewEventHandler ColorPreview;
        internal override void PerformClick()
        {
            base.PerformClick();
            // the picker counts as dropped down while its colour dialog is open
            Expanded = true;
            OnExpandChange();
            // A click here opens the standard Windows Forms ColorDialog modally, whereas
            // DotNetBar's picker opens its own drop-down colour grid.
            using (ColorDialog d = new ColorDialog { Color = SelectedColor })
                if (d.ShowDialog() == DialogResult.OK)
                {
                    if (ColorPreview != null) ColorPreview(this, new ColorPreviewEventArgs(d.Color));
                    SelectedColor = d.Color;
                    if (SelectedColorChanged != null) SelectedColorChanged(this, EventArgs.Empty);
                }
            Expanded = false;
            OnExpandChange();
        }
    }

    public class RibbonTabItem : ButtonItem
    {
        public RibbonPanel Panel { get; set; }
        internal override void PerformClick()
        {
            if (Owner is RibbonControl) ((RibbonControl)Owner).SelectTab(this);
            base.PerformClick();
        }
    }

    /// <summary>
    /// The layout settings below are only stored: ItemView flattens a container's children into the
    /// surrounding strip or menu, whereas DotNetBar arranges them by these settings.
    /// </summary>
    public class ItemContainer : BaseItem
    {
        public ItemContainer() { BackgroundStyle = new ElementStyle(); }
        public ElementStyle BackgroundStyle { get; private set; }
        public eOrientation LayoutOrientation { get; set; }
        public int ItemSpacing { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
        public Size MinimumSize { get; set; }
        public Rectangle DisplayRectangle { get; internal set; }
        public bool ResizeItemsToFit { get; set; }
    }

    public class GalleryContainer : ItemContainer { }

    public class LabelItem : BaseItem
    {
        public eBorderType BorderType { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public bool DividerStyle { get; set; }
        public int Width { get; set; }
        public bool WordWrap { get; set; }
    }

    public class CheckBoxItem : BaseItem
    {
        bool isChecked;
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value; OnChanged();
                if (CheckedChanged != null) CheckedChanged(this, new CheckBoxChangeEventArgs());
            }
        }
        public event CheckBoxChangeEventHandler CheckedChanged;
        internal override void PerformClick() { Checked = !Checked; base.PerformClick(); }
    }

    public class ControlContainerItem : BaseItem
    {
        public bool AllowItemResize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        public Control Control { get; set; }
    }

    public class DockContainerItem : BaseItem
    {
        Control control;
        public Control Control
        {
            get { return control; }
            set { control = value; if (value != null) { value.Dock = DockStyle.Fill; value.Visible = Visible; } }
        }
        public object ContainerControl { get { return Owner as Bar; } }
        internal override bool ShapesHost { get { return true; } }
        protected override void OnVisibleChanged()
        {
            if (control != null) control.Visible = Visible;
            base.OnVisibleChanged();
        }
    }

    public class SideBarPanelItem : BaseItem
    {
        internal override bool ShapesHost { get { return true; } }
        bool fontBold; eBarImageSize size;
        public bool FontBold { get { return fontBold; } set { fontBold = value; OnChanged(); } }
        public eBarImageSize ItemImageSize { get { return size; } set { size = value; OnChanged(); } }
    }

    public class SliderItem : BaseItem
    {
        int value;
        Command command;
        public int Value { get { return value; } set { this.value = value; OnChanged(); } }
        public int Minimum { get; set; }
        public int Maximum { get; set; }
        public int Step { get; set; }
        public bool TrackMarker { get; set; }
        public Command Command
        {
            get { return command; }
            set { command = value; if (value != null) value.Attach(this); }
        }
        internal void UserChanged(int v) { Value = v; if (command != null) command.Execute(this); }
    }

    public class QatCustomizeItem : BaseItem
    {
        public event DotNetBarManager.PopupOpenEventHandler PopupOpen;
        public QatCustomizeItem()
        {
            SubItems.Add(new LabelItem { Name = "sysCustomizeQuickAccessToolbarLabel", Text = "Customize Quick Access Toolbar" });
            foreach (string n in new[] { "sysCustomizeQuickAccessToolbar", "sysPlaceQuickAccessToolbar", "sysMinimizeRibbon", "sysMaximizeRibbon" })
            {
                ButtonItem b = new ButtonItem(n, n);
                b.Click += (s, e) => { RibbonControl r = Owner as RibbonControl; if (r != null) r.SystemCommand(((BaseItem)s).Name); };
                SubItems.Add(b);
            }
        }
        internal void OnPopupOpen()
        {
            RibbonControl r = Owner as RibbonControl;
            if (r != null) { SubItems["sysMinimizeRibbon"].Visible = r.Expanded; SubItems["sysMaximizeRibbon"].Visible = !r.Expanded; }
            if (PopupOpen != null) PopupOpen(this, new PopupOpenEventArgs());
        }
    }

    public class Command : Component
    {
        string text;
        internal readonly List<BaseItem> Items = new List<BaseItem>();
        public event EventHandler Executed;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public string Text { get { return text; } set { text = value; foreach (BaseItem i in Items) i.Text = value; } }
        public void SetValue(string propertyName, object value)
        {
            values[propertyName] = value;
            foreach (BaseItem i in Items)
                Apply(i, propertyName, value);
        }
        /// <summary>An item bound to the command takes its text and the values set on it so far.</summary>
        internal void Attach(BaseItem item)
        {
            Items.Add(item);
            if (text != null) item.Text = text;
            foreach (KeyValuePair<string, object> v in values)
                Apply(item, v.Key, v.Value);
        }
        static void Apply(BaseItem i, string propertyName, object value)
        {
            PropertyInfo p = i.GetType().GetProperty(propertyName);
            try { p.SetValue(i, Convert.ChangeType(value, p.PropertyType), null); } catch (Exception) { }
        }
        internal void Execute(object sender) { if (Executed != null) Executed(sender, EventArgs.Empty); }
    }

    public class TabItem : Component
    {
        string text = ""; bool visible = true; TabControlPanel panel;
        internal TabControl Owner;
        public TabItem(IContainer container) { if (container != null) container.Add(this); }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Text { get { return text; } set { text = value; if (Owner != null) Owner.TabsChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; if (Owner != null) Owner.TabsChanged(); } }
        public TabControlPanel AttachedControl { get { return panel; } set { panel = value; if (value != null) value.TabItem = this; } }
        public event EventHandler Click;
        internal void OnClick() { if (Click != null) Click(this, EventArgs.Empty); }
    }
}
