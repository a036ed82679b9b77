/*
 * Translates the visible text of a Windows Forms UI, including DotNetBar controls, by reading
 * resource keys out of each control's or item's Tag. A Tag holds a semicolon-separated string of
 * parts such as TXT=, TTP=, SBT= and ICO=, each naming a resource key. GetTextPart pulls one key
 * out of a Tag. GetMLString, GetMLIcon and GetMLImage look that key up in a single
 * ResourceManager, using the culture last set through ActiveCulture. UpdateStrings walks a form's
 * control tree or a context menu's items, and UpdateDevControlsText picks, by exact control type,
 * which items to translate, handing button items to UpdateMenuBar or UpdateToolBar. Callers reach
 * the one shared instance through Default and should set ActiveCulture first; the update and
 * parsing methods catch and drop every exception, so a failing item silently ends the rest of its
 * loop.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Drawing;

namespace GalroRia.ResourceManager
{
    /// <summary>
    /// One shared instance holds the culture and the resource manager, and all translation goes
    /// through its instance methods.
    /// </summary>
    public sealed class MultiLanguage
    {
        /// <summary>
        /// Selects which Tag part GetTextPart extracts: DISPLAY_TEXT maps to TXT=, TOOLTIP_TEXT to
        /// TTP=, STATUSBAR_TEXT to SBT= and ICON_PATH to ICO=.
        /// </summary>
        enum TextPart { TOOLTIP_TEXT, DISPLAY_TEXT, STATUSBAR_TEXT, ICON_PATH };

        //Private Vars
        private CultureInfo _CurrentCulture = null;
        /// <summary>
        /// Resources are looked up under the base name "GalroRia.ResourceManager.Resource" in
        /// this class's own assembly. Strings, icons and bitmaps all come from that one table.
        /// </summary>
        private System.Resources.ResourceManager _StringTableManager = new System.Resources.ResourceManager("GalroRia.ResourceManager.Resource", typeof(MultiLanguage).Assembly);
        /// <summary>
        /// Private, so the only instance is the static one returned by Default.
        /// </summary>
        private MultiLanguage()
        { }

        /// <summary>
        /// Current Active Culture
        /// </summary>
        private CultureInfo CurrentCulture
        { get { return _CurrentCulture; } }
       
        /// <summary>
        /// Get/Set the Active Culture, please set the culture before perform any operaiton on the form
        /// </summary>
        public string ActiveCulture
        {
            // The field stays null until the setter runs, so reading this before any set fails
            // with a NullReferenceException.
            get { return _CurrentCulture.ToString(); }
            set
            {
                // Changes the culture of the calling thread only; other threads keep theirs. An
                // unknown culture name makes the CultureInfo constructor throw, and the stored
                // culture then stays as it was.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(value);
                // Reads the culture back from the thread just set, so the stored value is the one
                // used for every lookup. For example, setting "fr-FR" makes later lookups ask for
                // French resources, with the resource manager falling back to neutral ones for
                // keys missing there.
                _CurrentCulture = CultureInfo.CurrentCulture;
            }
        }

        /// <summary>
        ///gets the string resource manager for the specified culture.
        /// </summary>
        private System.Resources.ResourceManager StringResourceManager
        { get { return _StringTableManager; } }

        /// <summary>
        /// This class is static class . use this property to get an instance of the object
        /// </summary>
        public static MultiLanguage Default
        { get { return _MultiLangInst; } }

        /// <summary>
        /// This Function gets the display text from Resource file and 
        /// returns the equivalent display text
        /// </summary>
        /// <param name="ResourceKey"></param>
        /// <returns></returns>
        public string GetMLString(string ResourceKey)
        {
            // Starts as the key itself, so when the resource table can't be found the caller gets
            // the key back as the text.
            string s = ResourceKey;
            // An empty key, which GetTextPart returns when the Tag lacks the requested part,
            // yields an empty string without a lookup.
            if (ResourceKey == string.Empty) return "";
            try
            {
                // Returns null when the table exists but has no such key; a null CurrentCulture
                // makes the manager use the thread's UI culture.
                s = StringResourceManager.GetString(ResourceKey, CurrentCulture);
            }
            catch (MissingManifestResourceException)
            {
            }
            return s;
        }

        /// <summary>
        /// This Function gets the Image Source Icon from Resource file and 
        /// returns the equivalent Icon location in string
        /// </summary>
        /// <param name="ResourceKey"></param>
        /// <returns></returns>
        public Icon GetMLIcon(string ResourceKey)
        {
            // Stays null for an empty key or a missing resource table, and callers assign that
            // null as is.
            Icon IconImage = null; ;
            try
            {
                // The cast throws InvalidCastException if the resource under this key is not an
                // Icon; only MissingManifestResourceException is caught here, so that exception
                // goes to the caller.
                if (ResourceKey != string.Empty)
                    IconImage = (Icon)StringResourceManager.GetObject(ResourceKey, CurrentCulture);
            }
            catch (MissingManifestResourceException)
            {
            }
            return IconImage;
        }

        /// <summary>
        /// This Function gets the Image from Resource file and 
        /// returns the equivalent Image
        /// </summary>
        /// <param name="ResourceKey"></param>
        /// <returns></returns>
        public Bitmap GetMLImage(string ResourceKey)
        {
            // Follows the same pattern as GetMLIcon, but the stored object must be a Bitmap or the
            // cast throws to the caller.
            Bitmap BitmapImage = null;
            try
            {
                if (ResourceKey != string.Empty)
                    BitmapImage = (Bitmap)StringResourceManager.GetObject(ResourceKey, CurrentCulture);
            }
            catch (MissingManifestResourceException)
            {
            }
            return BitmapImage;
        }

        /// <summary>
        /// This Function gets the Display text for items in context menu.
        /// </summary>
        /// <param name="ContextMenu"></param>
        public void UpdateStrings(ContextMenuStrip ContextMenu)
        {
            // One try wraps the whole loop, so an exception on any item leaves that item and all
            // later ones untranslated.
            try
            {
                // Only the strip's top-level items are visited; their drop-down items are not.
                foreach (ToolStripItem item in ContextMenu.Items)
                {
                    // Items without a Tag keep their designer text; for tagged items only the TXT=
                    // part is used.
                    if (item.Tag != null)
                        item.Text = GetMLString(GetTextPart(item.Tag.ToString(), TextPart.DISPLAY_TEXT));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// This Function gets the Display text from Resource manager, it will handle 
        /// different types of custom controls and Windows Controls
        /// </summary>
        /// <param name="MainForm"></param>
        public void UpdateStrings(Form MainForm)
        {
            try
            {
                // The form title is translated first, from the form's own TXT= part.
                if (MainForm.Tag != null)
                    MainForm.Text = GetMLString(GetTextPart(MainForm.Tag.ToString(), TextPart.DISPLAY_TEXT));
                // Each top-level control starts a recursive walk; UpdateControlText swallows its
                // own errors, so one failing control doesn't stop its siblings.
                foreach (Control Ctrl in MainForm.Controls)
                {
                    UpdateControlText(Ctrl);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// This Function gets the Display text from Resource manager for the
        /// controls in the specified control
        /// </summary>
        /// <param name="Ctrl"></param>
        private void UpdateControlText(Control Ctrl)
        {
            try
            {
                // The control itself is handled before its children, so a container's own items
                // are translated before the controls placed inside it.
                UpdateDevControlsText(Ctrl);
                if (Ctrl.Controls.Count > 0)
                {
                    foreach (Control CurrCtrl in Ctrl.Controls)
                    {
                        // Recursion reaches every nested control, whether or not its parent has a
                        // Tag.
                        UpdateControlText(CurrCtrl);
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// This Function gets the Display text from Resource manager for the
        /// controls in Dev Components
        /// </summary>
        /// <param name="Ctrl"></param>
        private void UpdateDevControlsText(Control Ctrl)
        {
            try
            {
                // Every branch below sits inside this check: a control without a Tag gets neither
                // its Text nor any of its items translated, though UpdateControlText still visits
                // its child controls.
                if (Ctrl.Tag != null)
                {
                    // Any tagged control gets its Text set, even when its type matches none of the
                    // branches below; a Tag with no TXT= part sets Text to an empty string.
                    Ctrl.Text = GetMLString(GetTextPart(Ctrl.Tag.ToString(), TextPart.DISPLAY_TEXT));
                    #region Ribbong Control elements
                    // Types are compared exactly here and below, so subclasses of these controls
                    // get only the plain Text update above.
                    if (Ctrl.GetType().Equals(typeof(RibbonControl)))
                    {
                        // Ribbon items are read in fixed shapes. Each typed foreach casts every
                        // element, so an element of another type, or an item whose Tag is null,
                        // throws; the outer catch then leaves the rest of this control as it was.
                        foreach (BaseItem ribbonItem in ((RibbonControl)Ctrl).QuickToolbarItems)
                        {
                            //HOME BUTTON
                            if (ribbonItem.GetType().Equals(typeof(Office2007StartButton)))
                            {
                                // The start button's Tag is read without a null check, so it must
                                // be set, or the whole ribbon update ends here.
                                ribbonItem.Text = GetMLString(GetTextPart((ribbonItem.Tag).ToString(), TextPart.DISPLAY_TEXT));
                                // Assumes every sub item of the start button is an ItemContainer,
                                // and every child of those is one too.
                                foreach (ItemContainer startContainer in ribbonItem.SubItems)
                                {
                                    foreach (ItemContainer menuContainer in startContainer.SubItems)
                                    {
                                        // Containers with the PushButton accessible role are
                                        // treated as plain lists of buttons in the else branch;
                                        // other containers hold nested containers of buttons and
                                        // labels.
                                        if (menuContainer.AccessibleRole != System.Windows.Forms.AccessibleRole.PushButton)
                                        {
                                            foreach (ItemContainer subContainer in menuContainer.SubItems)
                                            {
                                                // The exact type check skips items of any other
                                                // type, including subclasses of ItemContainer.
                                                if (subContainer.GetType().Equals(typeof(ItemContainer)))
                                                {
                                                    foreach (BaseItem menuItem in subContainer.SubItems)
                                                    {
                                                        if (menuItem is DevComponents.DotNetBar.ButtonItem)
                                                            UpdateMenuBar((ButtonItem)menuItem);
                                                        if (menuItem is DevComponents.DotNetBar.LabelItem)
                                                            menuItem.Text = GetMLString(GetTextPart((menuItem.Tag).ToString(), TextPart.DISPLAY_TEXT));
                                                        // Only the first sub item's children are visited
                                                        // here, one level deeper.
                                                        if (menuItem.SubItems.Count > 0)
                                                        {
                                                            foreach (BaseItem subMenuItem in menuItem.SubItems[0].SubItems)
                                                            {
                                                                if (subMenuItem is DevComponents.DotNetBar.ButtonItem)
                                                                    UpdateMenuBar((ButtonItem)subMenuItem);
                                                                if (subMenuItem is DevComponents.DotNetBar.LabelItem)
                                                                    subMenuItem.Text = GetMLString(GetTextPart((subMenuItem.Tag).ToString(), TextPart.DISPLAY_TEXT));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Every sub item of a PushButton-role container must
                                            // be a ButtonItem.
                                            foreach (ButtonItem menuButton in menuContainer.SubItems)
                                            {
                                                UpdateMenuBar(menuButton);
                                            }
                                        }
                                    }
                                    //update the text for the tab group control in Ribbon control
                                    foreach (ItemContainer galleryParent in startContainer.SubItems)
                                    {
                                        // Second pass over the same containers, looking for
                                        // gallery containers nested one level down.
                                        foreach (BaseItem Panel in galleryParent.SubItems)
                                        {
                                            if (Panel.GetType().Equals(typeof(DevComponents.DotNetBar.GalleryContainer)))
                                            {
                                                foreach (BaseItem Item in Panel.SubItems)
                                                {
                                                    if (Item.GetType().Equals(typeof(DevComponents.DotNetBar.LabelItem)))
                                                    {
                                                        Item.Text = GetMLString(GetTextPart((Item.Tag).ToString(), TextPart.DISPLAY_TEXT));
                                                        // Only the first LabelItem of each gallery is
                                                        // translated; the loop stops there.
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Each exact RibbonPanel is expected to contain only RibbonBar controls
                        // whose items are all ItemContainers.
                        foreach (Control ribbonPanels in ((RibbonControl)Ctrl).Controls)
                        {
                            if (ribbonPanels.GetType().Equals(typeof(RibbonPanel)))
                            {
                                foreach (RibbonBar ribbonBar in ribbonPanels.Controls)
                                {
                                    foreach (ItemContainer ribbonItemContainer in ribbonBar.Items)
                                    {
                                        // Buttons may sit up to four container levels deep; each
                                        // level handles its buttons, then descends into what is
                                        // left.
                                        foreach (BaseItem ribbonItem in ribbonItemContainer.SubItems)
                                        {
                                            if (ribbonItem is DevComponents.DotNetBar.ButtonItem)
                                            {
                                                UpdateMenuBar((ButtonItem)ribbonItem);
                                            }
                                            else if (ribbonItem is ItemContainer)
                                            {
                                                foreach (BaseItem ribbonItem1 in ribbonItem.SubItems)
                                                {
                                                    if (ribbonItem1 is DevComponents.DotNetBar.ButtonItem)
                                                    {
                                                        UpdateMenuBar((ButtonItem)ribbonItem1);
                                                    }
                                                    else
                                                    {
                                                        foreach (BaseItem ribbonItem2 in ribbonItem1.SubItems)
                                                        {
                                                            if (ribbonItem2 is DevComponents.DotNetBar.ButtonItem)
                                                            {
                                                                UpdateMenuBar((ButtonItem)ribbonItem2);
                                                            }
                                                            else if (ribbonItem2 is DevComponents.DotNetBar.CheckBoxItem)
                                                            {
                                                                // Check boxes are recognised only at this depth.
                                                                UpdateMenuBar((CheckBoxItem)ribbonItem2);
                                                            }
                                                            else
                                                            {
                                                                // Anything at this level that is neither a button
                                                                // nor a check box is assumed to hold only
                                                                // ButtonItems.
                                                                foreach (ButtonItem ribbonItem3 in ribbonItem2.SubItems)
                                                                {
                                                                    UpdateMenuBar(ribbonItem3);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Among the top-level ribbon items, tab headers get their TXT= text and
                        // plain buttons, matched by exact type, go through UpdateMenuBar; other
                        // item types are skipped.
                        foreach (BaseItem ribbonTabItem in ((RibbonControl)Ctrl).Items)
                        {
                            if (ribbonTabItem.GetType().Equals(typeof(RibbonTabItem)))
                            {
                                ribbonTabItem.Text = GetMLString(GetTextPart((ribbonTabItem.Tag).ToString(), TextPart.DISPLAY_TEXT));
                            }
                            else if (ribbonTabItem.GetType().Equals(typeof(ButtonItem)))
                            {
                                UpdateMenuBar((ButtonItem)ribbonTabItem);
                            }
                        }
                    }
                    #endregion Ribbon Control elements
                    #region Item Panel
                    // Only the panel's direct items are translated, and only their Text, without
                    // tooltips or sub items.
                    if (Ctrl.GetType().Equals(typeof(ItemPanel)))
                    {
                        foreach (BaseItem Item in ((ItemPanel)Ctrl).Items)
                        {
                            // Buttons are matched by exact type, while labels and check boxes also
                            // match subclasses. An item without a tag is skipped.
                            if(Item.Tag != null && (Item.GetType().Equals(typeof(ButtonItem)) ||
                                Item is LabelItem || Item is CheckBoxItem))
                                Item.Text = GetMLString(GetTextPart((Item.Tag).ToString(), TextPart.DISPLAY_TEXT));
                        }
                    }
                    #endregion Item Panel
                    #region TabControl Panel
                    // Each child control of a tab panel must be an ItemPanel; a child of another
                    // type makes the cast throw and ends this control's update.
                    if (Ctrl.GetType().Equals(typeof(TabControlPanel)))
                    {
                        foreach (Control TabPanel in ((TabControlPanel)Ctrl).Controls)
                        {
                            // Child controls of the item panel get only their Text here;
                            // UpdateControlText later reaches them again when it walks down the
                            // tree.
                            foreach (Control itemPanelCtrl in ((ItemPanel)TabPanel).Controls)
                            {
                                if (itemPanelCtrl.Tag != null)
                                    itemPanelCtrl.Text = GetMLString(GetTextPart(itemPanelCtrl.Tag.ToString(), TextPart.DISPLAY_TEXT));
                            }

                            foreach (BaseItem itmPanelitem in ((ItemPanel)TabPanel).Items)
                            {
                                // An exact ItemContainer has its tagged sub items translated one
                                // level down; the container's own Tag is handled just below.
                                if (itmPanelitem.GetType().Equals(typeof(ItemContainer)))
                                {
                                    foreach (BaseItem itmContainer in ((ItemContainer)itmPanelitem).SubItems)
                                    {
                                        if(itmContainer.Tag != null)
                                            itmContainer.Text = GetMLString(GetTextPart((itmContainer.Tag).ToString(), TextPart.DISPLAY_TEXT));
                                    }
                                }
                                if (itmPanelitem.Tag!=null) 
                                    itmPanelitem.Text = GetMLString(GetTextPart((itmPanelitem.Tag).ToString(), TextPart.DISPLAY_TEXT));
                            }
                        }
                    }
                    #endregion TabControl Panel
                    #region TabControl
                    // Every tab of a TabControl must have a Tag; the first untagged tab ends the
                    // loop through the outer catch.
                    if (Ctrl.GetType().Equals(typeof(DevComponents.DotNetBar.TabControl)))
                    {
                        foreach (TabItem TabInTabControl in ((DevComponents.DotNetBar.TabControl)Ctrl).Tabs)
                        {

                            TabInTabControl.Text = GetMLString(GetTextPart((TabInTabControl.Tag).ToString(), TextPart.DISPLAY_TEXT));
                        }
                    }
                    #endregion TabControl
                    #region Side Bar
                    if (Ctrl.GetType().Equals(typeof(SideBar)))
                    {
                        // Side bar panels have the same requirement: every panel must have a Tag.
                        foreach (SideBarPanelItem Item in ((SideBar)Ctrl).Panels)
                        {
                            Item.Text = GetMLString(GetTextPart((Item.Tag).ToString(), TextPart.DISPLAY_TEXT));
                        }
                    }
                    #endregion Side Bar
                    #region List View
                    if (Ctrl.GetType().Equals(typeof(DevComponents.DotNetBar.Controls.ListViewEx)))
                    {
                        // Each column's own Tag supplies the header key and must be set for every
                        // column.
                        foreach (ColumnHeader CurCol in ((DevComponents.DotNetBar.Controls.ListViewEx)Ctrl).Columns)
                        {
                            CurCol.Text = GetMLString(GetTextPart(CurCol.Tag.ToString(), TextPart.DISPLAY_TEXT));
                        }
                    }
                    #endregion List View
                    #region Data Grid View
                    if (Ctrl.GetType().Equals(typeof(DevComponents.DotNetBar.Controls.DataGridViewX)))
                    {
                        // DataGridView columns also take the key from the column's Tag, and the
                        // translation replaces HeaderText.
                        foreach (DataGridViewColumn CurCol in ((DevComponents.DotNetBar.Controls.DataGridViewX)Ctrl).Columns)
                        {
                            CurCol.HeaderText = GetMLString(GetTextPart(CurCol.Tag.ToString(), TextPart.DISPLAY_TEXT));
                        }
                    }
                    #endregion Data Grid View
                    #region Menus Bar
                    if (Ctrl.GetType().Equals(typeof(Bar)))
                    {
                        Bar menuBar = (Bar)Ctrl;
                        // The bar's AccessibleRole decides how its items are read: menu bars hold
                        // ButtonItems, tool bars hold containers of buttons or dock items, and
                        // status bars hold LabelItems.
                        if (menuBar.AccessibleRole == System.Windows.Forms.AccessibleRole.MenuBar)
                        {
                            foreach (ButtonItem mnuButton in menuBar.Items)
                            {
                                UpdateMenuBar(mnuButton);
                            }
                        }
                        if (menuBar.AccessibleRole == System.Windows.Forms.AccessibleRole.ToolBar)
                        {
                            // The kind of tool bar is decided from its first item only; the
                            // remaining items are assumed to be of the same type.
                            if (IsTypeofContainedControl(menuBar, typeof(ItemContainer)))
                            {
                                foreach (ItemContainer ribbonItemContainer in menuBar.Items)
                                {
                                    foreach (ButtonItem mnuButton in ribbonItemContainer.SubItems)
                                    {
                                        // Tool bar buttons go through UpdateToolBar, which also
                                        // loads an icon.
                                        UpdateToolBar(mnuButton);
                                    }
                                }
                            }
                            else
                                if (IsTypeofContainedControl(menuBar, typeof(DockContainerItem)))
                                {
                                    // Dock container items get only their Text.
                                    foreach (DockContainerItem labelItem in menuBar.Items)
                                    {
                                        labelItem.Text = GetMLString(GetTextPart((labelItem.Tag).ToString(), TextPart.DISPLAY_TEXT));
                                    }
                                }
                        }
                        if (menuBar.AccessibleRole == System.Windows.Forms.AccessibleRole.StatusBar)
                        {
                            // Every status bar item must be a LabelItem with a Tag.
                            foreach (LabelItem labelItem in menuBar.Items)
                            {
                                labelItem.Text = GetMLString(GetTextPart((labelItem.Tag).ToString(), TextPart.DISPLAY_TEXT));
                            }
                        }
                    }
                    #endregion Menus Bar
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Check whether the bars contain the control of specified type
        /// </summary>
        /// <param name="barOne"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool IsTypeofContainedControl(Bar barOne, Type type)
        {
            
            try
            {
                // Looks only at the first item's exact type; an empty bar returns false, so
                // neither tool bar branch runs.
                if (barOne.Items.Count > 0)
                    return barOne.Items[0].GetType().Equals(type);
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// This Function gets the Display text from Resource manager for the
        /// Button Items involed in button bar control
        /// </summary>
        /// <param name="mnuButton"></param>
        private void UpdateToolBar(ButtonItem mnuButton)
        {
            try
            {
                // All four parts come from the same Tag. For a Tag of "TXT=Save;TTP=SaveTip" the
                // button gets the Save and SaveTip strings, while the missing ICO= part gives an
                // empty key, GetMLIcon returns null, and any existing icon is replaced by null.
                if (mnuButton.Tag != null)
                {
                    mnuButton.Text = GetMLString(GetTextPart((mnuButton.Tag).ToString(), TextPart.DISPLAY_TEXT));
                    mnuButton.Icon = (Icon)GetMLIcon(GetTextPart((mnuButton.Tag).ToString(), TextPart.ICON_PATH));
                    mnuButton.Tooltip = GetMLString(GetTextPart((mnuButton.Tag).ToString(), TextPart.TOOLTIP_TEXT));
                    // The SBT= string is stored in AccessibleDescription.
                    mnuButton.AccessibleDescription = GetMLString(GetTextPart((mnuButton.Tag).ToString(), TextPart.STATUSBAR_TEXT));
                }
                // Sub buttons are visited even when this button has no Tag; every sub item must be
                // a ButtonItem, or the catch ends the loop.
                foreach (ButtonItem subButtonItem in mnuButton.SubItems)
                    UpdateToolBar(subButtonItem);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// This Function gets the Display text from Resource manager for the
        /// Button Items involed in Menu bar / toolbar control
        /// </summary>
        /// <param name="mnuButton"></param>
        private void UpdateMenuBar(ButtonItem mnuButton)
        {
            try
            {
                // Unlike UpdateToolBar, this overload loads no icon.
                if (mnuButton.Tag != null)
                {
                    mnuButton.Text = GetMLString(GetTextPart((mnuButton.Tag).ToString(), TextPart.DISPLAY_TEXT));
                    mnuButton.Tooltip = GetMLString(GetTextPart((mnuButton.Tag).ToString(), TextPart.TOOLTIP_TEXT));
                    // The SBT= string is stored as AccessibleDescription and, unless it equals the
                    // literal "UNKNOWN_0", also appended to Tag after a 'ｷ' separator, so Tag
                    // changes on each call that passes that check.
                    mnuButton.AccessibleDescription = GetMLString(GetTextPart((mnuButton.Tag).ToString(), TextPart.STATUSBAR_TEXT));
                    //below code is used to update the different width buttons situated under the same position in ribbon bar
                    if (mnuButton.AccessibleDescription != "UNKNOWN_0")
                        mnuButton.Tag = mnuButton.Tag.ToString().Insert(mnuButton.Tag.ToString().Length, "ｷ" + mnuButton.AccessibleDescription);
                }
                // Sub items are processed whether or not this button has a Tag, and each one must
                // be a ButtonItem.
                if (mnuButton.SubItems.Count > 0)
                {
                    foreach (DevComponents.DotNetBar.ButtonItem subButtonItem in mnuButton.SubItems)
                        UpdateMenuBar(subButtonItem);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// This Function gets the Display text from Resource manager for the
        /// Check Box Items involed in Menu bar / toolbar control
        /// </summary>
        /// <param name="mnuChkBox"></param>
        private void UpdateMenuBar(CheckBoxItem mnuChkBox)
        {
            try
            {
                // Works like the ButtonItem overload, including the Tag append, but sub items are
                // not walked.
                if (mnuChkBox.Tag != null)
                {
                    mnuChkBox.Text = GetMLString(GetTextPart((mnuChkBox.Tag).ToString(), TextPart.DISPLAY_TEXT));
                    mnuChkBox.Tooltip = GetMLString(GetTextPart((mnuChkBox.Tag).ToString(), TextPart.TOOLTIP_TEXT));
                    mnuChkBox.AccessibleDescription = GetMLString(GetTextPart((mnuChkBox.Tag).ToString(), TextPart.STATUSBAR_TEXT));
                    //below code is used to update the different width buttons situated under the same position in ribbon bar
                    if (mnuChkBox.AccessibleDescription != "UNKNOWN_0")
                        mnuChkBox.Tag = mnuChkBox.Tag.ToString().Insert(mnuChkBox.Tag.ToString().Length, "ｷ" + mnuChkBox.AccessibleDescription);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// This Function returns the required part of the text.
        /// </summary>
        /// <param name="Source"></param>
        /// <param name="textPart"></param>
        /// <returns></returns>
        private string GetTextPart(string Source, TextPart textPart)
        {
            // Stays empty when the part is absent or parsing fails, and GetMLString turns an empty
            // key into empty text.
            string TagKey = string.Empty;
            string ReturnValue = string.Empty;

            try
            {
                // Every key is four characters long, which the Substring below relies on.
                switch (textPart)
                {
                    case TextPart.DISPLAY_TEXT:
                        TagKey = "TXT=";
                        break;
                    case TextPart.ICON_PATH:
                        TagKey = "ICO=";
                        break;
                    case TextPart.STATUSBAR_TEXT:
                        TagKey = "SBT=";
                        break;
                    case TextPart.TOOLTIP_TEXT:
                        TagKey = "TTP=";
                        break;
                }

                int StartPos, EndPos;
                // LastIndexOf returns at most Length - 1, so a ';' is always appended to this
                // local copy. That terminates the last part; a Tag already ending in ';' just
                // gains an empty part.
                if (Source.LastIndexOf(";") < Source.Length)
                {
                    Source += ";";
                }
                // Finds the key's first occurrence anywhere in the string, so parts may appear in
                // any order.
                StartPos = Source.IndexOf(TagKey);
                if (StartPos < 0)
                {
                    return ReturnValue;
                }
                EndPos = Source.IndexOf(";", StartPos);
                if (EndPos < 0)
                {
                    return ReturnValue;
                }
                // Skips the four-character key and takes the text up to the next ';'. For example,
                // with "TXT=lblName;TTP=tipName" and TOOLTIP_TEXT, the copy becomes
                // "TXT=lblName;TTP=tipName;", StartPos is 12, EndPos is 23, and Substring(16, 7)
                // gives "tipName".
                ReturnValue = Source.Substring(StartPos + 4, EndPos - (StartPos + 4));
            }
            catch (Exception)
            {
            }
            return ReturnValue;
        }
        /// <summary>
        /// Created when the class is first used. Default hands out this one instance, so the
        /// culture set through ActiveCulture is shared by every caller.
        /// </summary>
        private static MultiLanguage _MultiLangInst = new MultiLanguage();
    }
}
