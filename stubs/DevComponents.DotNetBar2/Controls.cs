// Stand-in for DevComponents DotNetBar (commercial, not served by any registry): only the members this program uses.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form
    {
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Control f = ActiveControl;
            while (f is ContainerControl && ((ContainerControl)f).ActiveControl != null) f = ((ContainerControl)f).ActiveControl;
            if (!(f is TextBoxBase) && ItemView.Shortcut(this, keyData)) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    public class Office2007RibbonForm : Office2007Form { }

    public class ButtonX : Button
    {
        public ButtonX() { Shortcuts = new ShortcutsCollection(); }
        /// <summary>
        /// Stored only; the button paints as a plain WinForms button, where DotNetBar colours it
        /// from this table.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public ShortcutsCollection Shortcuts { get; private set; }
    }

    public class ColorPickerButton : ButtonX
    {
        public Color SelectedColor { get; set; }
        public Rectangle SelectedColorImageRectangle { get; set; }
        /// <summary>
        /// This opens the standard ColorDialog, where DotNetBar drops down its own colour palette.
        /// SelectedColorImageRectangle is never used to draw the chosen colour on the button.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            using (ColorDialog d = new ColorDialog { Color = SelectedColor })
                if (d.ShowDialog(FindForm()) == DialogResult.OK) SelectedColor = d.Color;
            base.OnClick(e);
        }
    }

    public class LabelX : Label
    {
        public LabelX() { BackgroundStyle = new ElementStyle(); }
        public ElementStyle BackgroundStyle { get; private set; }
        public bool WordWrap { get; set; }
        /// <summary>
        /// BorderType and TextLineAlignment are stored only. The label draws no border and keeps
        /// Label's own alignment, while LabelX draws and aligns with these values.
        /// </summary>
        public eBorderType BorderType { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
    }

    public class SuperTooltipControl : Label
    {
        public SuperTooltipControl() { BackColor = SystemColors.Info; BorderStyle = BorderStyle.FixedSingle; }
        /// <summary>
        /// This shows only BodyText and ignores setFocus, while the real control also draws the
        /// tooltip's header and footer.
        /// </summary>
        public void ShowTooltip(SuperTooltipInfo info, int x, int y, bool setFocus)
        {
            Text = info.BodyText;
            Location = new Point(x, y);
            Visible = true;
            BringToFront();
        }
    }

    public class VScrollBarAdv : VScrollBar
    {
        public VScrollBarAdv() { BackgroundStyle = new ElementStyle(); }
        public ElementStyle BackgroundStyle { get; private set; }
        // the real control's Scroll events carry the value scrolled from; mono's carry -1
        int scrolledFrom;
        public new int Value { get { return base.Value; } set { base.Value = value; scrolledFrom = value; } }
        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(new ScrollEventArgs(se.Type, scrolledFrom, se.NewValue, se.ScrollOrientation));
            scrolledFrom = se.NewValue;
        }
    }

    public class PanelEx : Panel
    {
        public PanelEx() { Style = new ItemPaintStyle(); StyleMouseDown = new ItemPaintStyle(); StyleMouseOver = new ItemPaintStyle(); }
        /// <summary>
        /// These styles are stored only; the panel does not paint with them as DotNetBar's PanelEx
        /// does.
        /// </summary>
        public ItemPaintStyle Style { get; private set; }
        public ItemPaintStyle StyleMouseDown { get; private set; }
        public ItemPaintStyle StyleMouseOver { get; private set; }
        public Color CanvasColor { get; set; }
        public bool ThemeAware { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }

    public class TabControlPanel : PanelEx
    {
        public TabItem TabItem { get; set; }
    }

    public class PanelDockContainer : PanelEx { }

    public class RibbonPanel : PanelEx { public RibbonPanel() { AutoScroll = true; } }

    public class ItemPanel : Panel, IItemHost
    {
        readonly ToolStrip strip = ItemView.NewStrip(DockStyle.Fill);
        bool pending;
        public ItemPanel()
        {
            BackgroundStyle = new ElementStyle();
            Items = new SubItemsCollection(this);
            strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            Controls.Add(strip);
        }
        public ElementStyle BackgroundStyle { get; private set; }
        public SubItemsCollection Items { get; private set; }
        /// <summary>
        /// Stored only: items always stack vertically, unlike DotNetBar, which lays them out along
        /// this orientation.
        /// </summary>
        public eOrientation LayoutOrientation { get; set; }
        public string LicenseKey { get; set; }
        public bool ThemeAware { get; set; }
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!BackgroundStyle.BackColor.IsEmpty) BackColor = BackgroundStyle.BackColor;
            Rebuild();
        }
        void IItemHost.ItemsChanged() { ItemView.Schedule(this, ref pending, Rebuild); }
        void Rebuild()
        {
            pending = false;
            strip.Visible = Items.Count > 0;
            strip.Dock = Controls.Count > 1 ? DockStyle.Left : DockStyle.Fill;
            ItemView.Rebuild(strip, Items);
        }
    }

    public class TabsCollection : Collection<TabItem>
    {
        readonly TabControl owner;
        internal TabsCollection(TabControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, TabItem item) { item.Owner = owner; base.InsertItem(index, item); owner.TabsChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.TabsChanged(); }
        protected override void ClearItems() { base.ClearItems(); owner.TabsChanged(); }
    }

    public class TabControl : Panel, ISupportInitialize
    {
        readonly ToolStrip strip = ItemView.NewStrip(DockStyle.Top);
        int selected; bool pending;
        public TabControl() { Tabs = new TabsCollection(this); Controls.Add(strip); }
        public TabsCollection Tabs { get; private set; }
        public int SelectedTabIndex { get { return selected; } set { selected = value; TabsChanged(); } }
        public bool TabsVisible { get { return strip.Visible; } set { strip.Visible = value; } }
        /// <summary>
        /// Stored only; tabs cannot be dragged into a new order as they can in DotNetBar.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control != strip) e.Control.BringToFront(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }
        int Current { get { return selected >= 0 && selected < Tabs.Count ? selected : 0; } }
        internal void TabsChanged()
        {
            for (int i = 0; i < Tabs.Count; i++)
                if (Tabs[i].AttachedControl != null) Tabs[i].AttachedControl.Visible = i == Current;
            ItemView.Schedule(this, ref pending, Rebuild);
        }
        void Rebuild()
        {
            pending = false;
            strip.Items.Clear();
            for (int i = 0; i < Tabs.Count; i++)
            {
                TabItem t = Tabs[i];
                int index = i;
                ToolStripButton b = new ToolStripButton(t.Text) { Available = t.Visible, Checked = i == Current };
                b.Click += (s, e) => { SelectedTabIndex = index; t.OnClick(); };
                strip.Items.Add(b);
                if (t.AttachedControl != null) t.AttachedControl.Visible = i == Current;
            }
        }
    }

    public class DockSite : Control
    {
        static bool Shown(Control c) { return c is Bar ? ((Bar)c).Wanted : c.Visible; }
        public DocumentDockContainer DocumentDockContainer { get; set; }
        public void RecalcLayout() { PerformLayout(); }
        /// <summary>
        /// Every shown child gets the full width and an equal share of the height, where DotNetBar
        /// sizes docked bars one by one and lets the user resize them.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int n = 0, y = 0;
            foreach (Control c in Controls) if (Shown(c)) n++;
            foreach (Control c in Controls)
                if (Shown(c))
                {
                    int h = ClientSize.Height / n;
                    c.SetBounds(0, y, ClientSize.Width, h);
                    y += h;
                }
        }
    }

    public class Bar : Control, ISupportInitialize, IItemHost
    {
        readonly ToolStrip strip = ItemView.NewStrip(DockStyle.Fill);
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
        readonly Button close = new Button { Text = "x", Dock = DockStyle.Right, Width = 20, FlatStyle = FlatStyle.Flat, BackColor = SystemColors.Control, ForeColor = SystemColors.ControlText };
        bool pending;
        internal bool Wanted = true;
        public Bar()
        {
            Items = new SubItemsCollection(this);
            caption.Controls.Add(close);
            close.Click += (s, e) => CloseBar();
            Controls.Add(strip);
            Controls.Add(caption);
        }
        public SubItemsCollection Items { get; private set; }
        public DockSite DockedSite { get { return Parent as DockSite; } }
        /// <summary>
        /// Setting this only raises AutoHideDisplay when the bar is shown; the bar does not
        /// collapse to a tab and slide out as a DotNetBar auto-hide bar does.
        /// </summary>
        public bool AutoHide { get; set; }
        public bool AutoSyncBarCaption { get; set; }
        public bool CanHide { get; set; }
        public bool CloseSingleTab { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool CanCustomize { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public eLayoutType LayoutType { get; set; }
        public bool AlwaysDisplayDockTab { get; set; }
        public eBarType BarType { get; set; }
        /// <summary>
        /// These docking flags are stored only: a bar here cannot be dragged, undocked or redocked.
        /// </summary>
        public bool CanDockBottom { get; set; }
        public bool CanDockDocument { get; set; }
        public bool CanDockLeft { get; set; }
        public bool CanDockRight { get; set; }
        public bool CanDockTab { get; set; }
        public bool CanDockTop { get; set; }
        public bool CanUndock { get; set; }
        public eTabStripAlignment DockTabAlignment { get; set; }
        public DockContainerItem SelectedDockContainerItem { get; set; }
        public int SelectedDockTab { get; set; }
        public bool TabNavigation { get; set; }
        public int VisibleItemCount { get { int n = 0; foreach (BaseItem i in Items) if (i.Visible) n++; return n; } }
        public event DotNetBarManager.AutoHideDisplayEventHandler AutoHideDisplay;
        public event DotNetBarManager.BarClosingEventHandler Closing;
        public event EventHandler ItemClick;
        public void BeginInit() { }
        public void EndInit() { if (!Wanted) foreach (BaseItem i in Items) if (i is DockContainerItem) i.Visible = false; }
        public void RecalcLayout() { PerformLayout(); if (Parent != null) Parent.PerformLayout(); }
        internal void OnItemClick(BaseItem item) { if (ItemClick != null) ItemClick(item, EventArgs.Empty); }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control != strip && e.Control != caption) e.Control.BringToFront(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); ((IItemHost)this).ItemsChanged(); }
        protected override void SetVisibleCore(bool value)
        {
            Wanted = value;
            base.SetVisibleCore(value);
            if (value && AutoHide && AutoHideDisplay != null) AutoHideDisplay(this, new AutoHideDisplayEventArgs());
        }
        void IItemHost.ItemsChanged() { ItemView.Schedule(this, ref pending, Rebuild); }
        void Rebuild()
        {
            pending = false;
            DockContainerItem shown = null; bool dock = false;
            foreach (BaseItem i in Items)
                if (i is DockContainerItem) { dock = true; if (shown == null && i.Visible) shown = (DockContainerItem)i; }
            caption.Visible = dock;
            close.Visible = CanHide;
            strip.Visible = !dock;
            caption.Text = shown != null ? shown.Text : Text;
            if (!dock) ItemView.Rebuild(strip, Items);
        }
        void CloseBar()
        {
            // A handler cannot stop the close here, because the stub never reads the arguments,
            // whereas DotNetBar keeps the bar open when a handler sets Cancel.
            if (Closing != null) Closing(this, new BarClosingEventArgs());
            foreach (BaseItem i in Items) if (i is DockContainerItem) i.Visible = false;
            if (VisibleItemCount == 0) Visible = false;
        }
    }

    public class RibbonBar : Control, IItemHost
    {
        readonly ToolStrip strip = ItemView.NewStrip(DockStyle.Fill);
        readonly Label title = new Label { Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter };
        bool pending;
        public RibbonBar()
        {
            Items = new SubItemsCollection(this);
            BackgroundStyle = new ElementStyle(); BackgroundMouseOverStyle = new ElementStyle();
            TitleStyle = new ElementStyle(); TitleStyleMouseOver = new ElementStyle();
            strip.LayoutStyle = ToolStripLayoutStyle.Flow;
            Controls.Add(strip);
            Controls.Add(title);
        }
        public SubItemsCollection Items { get; private set; }
        public ElementStyle BackgroundStyle { get; private set; }
        public ElementStyle BackgroundMouseOverStyle { get; private set; }
        public ElementStyle TitleStyle { get; private set; }
        public ElementStyle TitleStyleMouseOver { get; private set; }
        /// <summary>
        /// Ignored; Rebuild widens the bar instead of collapsing it into an overflow button as
        /// DotNetBar does when space runs out.
        /// </summary>
        public bool AutoOverflowEnabled { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DialogLauncherVisible { get; set; }
        public string LicenseKey { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool ShowShortcutKeysInToolTips { get; set; }
        public bool ShowToolTips { get; set; }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); title.Text = Text; }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }
        void IItemHost.ItemsChanged() { ItemView.Schedule(this, ref pending, Rebuild); }
        void Rebuild()
        {
            pending = false;
            ItemView.Rebuild(strip, Items);
            int w = Width;
            while (w < 1000 && strip.GetPreferredSize(new Size(w, 0)).Height > Height - title.Height) w += 10;
            Width = w;
        }
    }

    public class RibbonSystemText
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    public class RibbonControl : ContainerControl, IItemHost
    {
        readonly ToolStrip qat = ItemView.NewStrip(DockStyle.Top), tabs = ItemView.NewStrip(DockStyle.Top);
        bool pending, expanded = true; int fullHeight;
        public RibbonControl()
        {
            Items = new SubItemsCollection(this);
            QuickToolbarItems = new SubItemsCollection(this);
            SystemText = new RibbonSystemText();
            BackgroundStyle = new ElementStyle();
            tabs.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) ShowCustomizeMenu(e.Location); };
            Controls.Add(tabs);
            Controls.Add(qat);
        }
        public override bool AutoSize { get { return false; } set { } }
        public SubItemsCollection Items { get; private set; }
        public SubItemsCollection QuickToolbarItems { get; private set; }
        public RibbonSystemText SystemText { get; private set; }
        public ElementStyle BackgroundStyle { get; private set; }
        /// <summary>
        /// Stored only; assigning a layout string does not rearrange the quick access toolbar as it
        /// does in DotNetBar.
        /// </summary>
        public string QatLayout { get; set; }
        public bool QatPositionedBelowRibbon { get; private set; }
        public bool Expanded { get { return expanded; } }
        public bool CaptionVisible { get; set; }
        /// <summary>
        /// Unused, since this stub shows no key tips.
        /// </summary>
        public Font KeyTipsFont { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public int TabGroupHeight { get; set; }
        public event CustomizeMenuPopupEventHandler BeforeCustomizeMenuPopup;
        public event QatCustomizeDialogEventHandler BeforeQatCustomizeDialog;
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control is RibbonPanel) e.Control.BringToFront(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }
        void IItemHost.ItemsChanged() { ItemView.Schedule(this, ref pending, Rebuild); }
        void Rebuild()
        {
            pending = false;
            ItemView.Rebuild(qat, QuickToolbarItems);
            ItemView.Rebuild(tabs, Items);
            ShowPanels();
        }
        void ShowPanels()
        {
            foreach (BaseItem i in Items)
            {
                RibbonTabItem t = i as RibbonTabItem;
                if (t != null && t.Panel != null) t.Panel.Visible = t.Checked && expanded;
            }
        }
        internal void SelectTab(RibbonTabItem tab)
        {
            foreach (BaseItem i in Items) if (i is RibbonTabItem) ((RibbonTabItem)i).Checked = i == tab;
            if (!expanded) SystemCommand("sysMaximizeRibbon");
            ShowPanels();
        }
        internal void SystemCommand(string name)
        {
            switch (name)
            {
                case "sysCustomizeQuickAccessToolbar":
                    using (Ribbon.QatCustomizeDialog d = new Ribbon.QatCustomizeDialog())
                    {
                        d.QatCustomizePanel.checkQatBelowRibbon.Checked = QatPositionedBelowRibbon;
                        if (BeforeQatCustomizeDialog != null) BeforeQatCustomizeDialog(this, new QatCustomizeDialogEventArgs(d));
                        if (d.ShowDialog(FindForm()) == DialogResult.OK && d.QatCustomizePanel.checkQatBelowRibbon.Checked != QatPositionedBelowRibbon)
                            SystemCommand("sysPlaceQuickAccessToolbar");
                    }
                    break;
                case "sysPlaceQuickAccessToolbar":
                    QatPositionedBelowRibbon = !QatPositionedBelowRibbon;
                    qat.Dock = QatPositionedBelowRibbon ? DockStyle.Bottom : DockStyle.Top;
                    break;
                case "sysMinimizeRibbon":
                case "sysMaximizeRibbon":
                    expanded = name == "sysMaximizeRibbon";
                    if (!expanded) fullHeight = Height;
                    Height = expanded ? fullHeight : qat.Height + tabs.Height;
                    ShowPanels();
                    break;
            }
        }
        void ShowCustomizeMenu(Point location)
        {
            ButtonItem popup = new ButtonItem();
            popup.SubItems.Add(new ButtonItem("sysCustomizeQuickAccessToolbar", SystemText.QatCustomizeText));
            popup.SubItems.Add(new ButtonItem("sysPlaceQuickAccessToolbar", QatPositionedBelowRibbon ? SystemText.QatPlaceAboveRibbonText : SystemText.QatPlaceBelowRibbonText));
            popup.SubItems.Add(expanded ? new ButtonItem("sysMinimizeRibbon", SystemText.MinimizeRibbonText) : new ButtonItem("sysMaximizeRibbon", SystemText.MaximizeRibbonText));
            foreach (BaseItem b in popup.SubItems) b.Click += (s, e) => SystemCommand(((BaseItem)s).Name);
            if (BeforeCustomizeMenuPopup != null) BeforeCustomizeMenuPopup(this, new RibbonCustomizeEventArgs(popup));
            ContextMenuStrip menu = new ContextMenuStrip();
            ItemView.Fill(menu.Items, popup.SubItems, true);
            menu.Show(tabs, location);
        }
    }

    public class SideBar : Control, IItemHost
    {
        SideBarPanelItem expandedPanel; bool pending;
        public SideBar() { Panels = new SubItemsCollection(this); }
        public SubItemsCollection Panels { get; private set; }
        public ImageList Images { get; set; }
        public ImageList ImagesMedium { get; set; }
        public eBorderType BorderStyle { get; set; }
        public eDotNetBarStyle Style { get; set; }
        /// <summary>
        /// Ignored: dragging an item always starts a native DoDragDrop with the item as ButtonItem
        /// data.
        /// </summary>
        public bool UseNativeDragDrop { get; set; }
        public SideBarPanelItem ExpandedPanel
        {
            get { return expandedPanel != null && Panels.Contains(expandedPanel) ? expandedPanel : Panels.Count > 0 ? Panels[0] as SideBarPanelItem : null; }
            set { expandedPanel = value; ((IItemHost)this).ItemsChanged(); }
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }
        void IItemHost.ItemsChanged() { ItemView.Schedule(this, ref pending, Rebuild); }
        void Rebuild()
        {
            pending = false;
            while (Controls.Count > 0) Controls[0].Dispose();
            SideBarPanelItem open = ExpandedPanel;
            ListView list = new ListView { Dock = DockStyle.Fill, MultiSelect = false, LargeImageList = ImagesMedium, SmallImageList = Images, ContextMenuStrip = ContextMenuStrip };
            list.View = open != null && open.ItemImageSize == eBarImageSize.Default ? View.SmallIcon : View.LargeIcon;
            if (open != null)
                foreach (BaseItem b in open.SubItems)
                    if (b.Visible) list.Items.Add(new ListViewItem(b.Text, b is ButtonItem ? ((ButtonItem)b).ImageIndex : -1) { Tag = b });
            list.ItemDrag += (s, e) => DoDragDrop(new DataObject(typeof(ButtonItem).FullName, ((ListViewItem)e.Item).Tag), DragDropEffects.Copy | DragDropEffects.Move);
            list.Click += (s, e) =>
            {
                if (list.SelectedItems.Count > 0) ((BaseItem)list.SelectedItems[0].Tag).PerformClick();
                OnClick(EventArgs.Empty);
            };
            Controls.Add(list);
            for (int i = Panels.Count - 1; i >= 0; i--)
            {
                SideBarPanelItem p = Panels[i] as SideBarPanelItem;
                if (p == null || !p.Visible) continue;
                Button head = new Button { Text = p.Text, Dock = DockStyle.Top, Height = 24, FlatStyle = FlatStyle.Flat };
                if (p.FontBold) head.Font = new Font(Font, FontStyle.Bold);
                head.Click += (s, e) => { ExpandedPanel = p; OnClick(EventArgs.Empty); };
                Controls.Add(head);
            }
        }
    }
}
