// Stand-in for DevComponents DotNetBar (commercial, not served by any registry): only the members this program uses.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    public enum eShortcut
    {
        None = 0,
        CtrlA = Keys.Control | Keys.A, CtrlC = Keys.Control | Keys.C, CtrlD = Keys.Control | Keys.D, CtrlF = Keys.Control | Keys.F,
        CtrlV = Keys.Control | Keys.V, CtrlX = Keys.Control | Keys.X, CtrlY = Keys.Control | Keys.Y, CtrlZ = Keys.Control | Keys.Z,
        Del = Keys.Delete, Ins = Keys.Insert, F1 = Keys.F1
    }
    public enum eBarImageSize { Default, Medium, Large }
    public enum eBarType { Toolbar, StatusBar }
    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }
    public enum eBorderType { None, SingleLine, DoubleLine, Etched, Single }
    public enum eButtonColor { Office2007WithBackground, OrangeWithBackground, BlueWithBackground, BlueOrb }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eColorSchemePart
    {
        None, PanelBorder, PanelBackground, PanelBackground2, PanelText, ItemPressedBackground, ItemPressedBackground2, ItemPressedBorder,
        ItemPressedText, ItemHotBackground, ItemHotBackground2, ItemHotBorder, ItemHotText, BarBackground, BarBackground2, BarDockedBorder,
        MenuBorder, DockSiteBackground
    }
    public enum eCornerType { Inherit, Square }
    public enum eDotNetBarStyle { Office2007, StyleManagerControlled }
    public enum eGrabHandleStyle { None, Caption, ResizeHandle }
    public enum eGradientType { Linear, Radial, Vertical }
    public enum eHorizontalItemsAlignment { Left, Center, Right }
    public enum eHotTrackingStyle { Default, Image }
    public enum eImagePosition { Left, Top }
    public enum eItemAlignment { Near, Far }
    public enum eLayoutType { Toolbar, DockContainer }
    public enum eMenuDropShadow { ManagerControlled }
    public enum eMenuVisibility { VisibleAlways }
    public enum eOrientation { Horizontal, Vertical }
    public enum eStyle { Office2007Black }
    public enum eStyleBackgroundImage { TopLeft, Center, Stretch }
    public enum eStyleBorderType { None, Solid, Etched }
    public enum eTabLayoutType { FixedWithNavigationBox, MultilineSizeToFit, SingleLineFit }
    public enum eTabStripAlignment { Top, Bottom }
    public enum eTabStripStyle { Office2007Document, Metro, OneNote }
    public enum eTooltipColor { Yellow }
    public enum eVerticalItemsAlignment { Top, Middle }

    public abstract class StyleBorders
    {
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public eCornerType CornerType { get; set; }
    }

    public class ElementStyle : StyleBorders
    {
        public string Class { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int CornerDiameter { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eGradientType BackColorGradientType { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public Color BorderColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public Color TextColor { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
    }

    public class ItemStyleColor
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ItemPaintStyle : StyleBorders
    {
        public ItemPaintStyle()
        {
            BackColor1 = new ItemStyleColor(); BackColor2 = new ItemStyleColor(); BorderColor = new ItemStyleColor(); ForeColor = new ItemStyleColor();
            BorderTopColor = new ItemStyleColor(); BorderBottomColor = new ItemStyleColor(); BorderLeftColor = new ItemStyleColor(); BorderRightColor = new ItemStyleColor();
        }
        public StringAlignment Alignment { get; set; }
        public ItemStyleColor BackColor1 { get; private set; }
        public ItemStyleColor BackColor2 { get; private set; }
        public ItemStyleColor BorderColor { get; private set; }
        public ItemStyleColor ForeColor { get; private set; }
        public ItemStyleColor BorderTopColor { get; private set; }
        public ItemStyleColor BorderBottomColor { get; private set; }
        public ItemStyleColor BorderLeftColor { get; private set; }
        public ItemStyleColor BorderRightColor { get; private set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }
    }

    public class LocalizeEventArgs : EventArgs
    {
        public LocalizeEventArgs(string key) { Key = key; }
        public string Key { get; private set; }
        public string LocalizedValue { get; set; }
        public bool Handled { get; set; }
    }
    public class ColorPreviewEventArgs : EventArgs
    {
        public ColorPreviewEventArgs(Color color) { Color = color; }
        public Color Color { get; private set; }
    }
    public class QatCustomizeDialogEventArgs : EventArgs
    {
        public QatCustomizeDialogEventArgs(Form dialog) { Dialog = dialog; }
        public Form Dialog { get; private set; }
    }
    public class RibbonCustomizeEventArgs : EventArgs
    {
        public RibbonCustomizeEventArgs(BaseItem popupMenu) { PopupMenu = popupMenu; }
        public BaseItem PopupMenu { get; private set; }
    }
    public class AutoHideDisplayEventArgs : EventArgs { }
    public class BarClosingEventArgs : EventArgs { }
    public class CheckBoxChangeEventArgs : EventArgs { }
    public class PopupOpenEventArgs : EventArgs { }

    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);
    public delegate void ColorPreviewEventHandler(object sender, ColorPreviewEventArgs e);
    public delegate void CustomizeMenuPopupEventHandler(object sender, RibbonCustomizeEventArgs e);
    public delegate void QatCustomizeDialogEventHandler(object sender, QatCustomizeDialogEventArgs e);

    public abstract class DocumentBaseContainer { }
    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer(Bar bar, int width, int height) { }
    }
    public class DocumentDockContainer : DocumentBaseContainer
    {
        public DocumentDockContainer() { }
        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation) { }
    }

    public class DotNetBarManager : Component, ISupportInitialize
    {
        public delegate void AutoHideDisplayEventHandler(object sender, AutoHideDisplayEventArgs e);
        public delegate void BarClosingEventHandler(object sender, BarClosingEventArgs e);
        public delegate void LocalizeStringEventHandler(object sender, LocalizeEventArgs e);
        public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);

        public DotNetBarManager(IContainer container) { AutoDispatchShortcuts = new ShortcutsCollection(); if (container != null) container.Add(this); }
        public ShortcutsCollection AutoDispatchShortcuts { get; private set; }
        public DockSite FillDockSite { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
        public bool EnableFullSizeDock { get; set; }
        public ImageList Images { get; set; }
        public string LicenseKey { get; set; }
        public eMenuDropShadow MenuDropShadow { get; set; }
        public Form ParentForm { get; set; }
        public bool ShowShortcutKeysInToolTips { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool UseGlobalColorScheme { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        DockSite[] Sites { get { return new[] { FillDockSite, TopDockSite, BottomDockSite, LeftDockSite, RightDockSite }; } }

        // The layout file keeps which dock windows are shown.
        public void SaveLayout(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("layout");
            doc.AppendChild(root);
            // Only the visibility of named DockContainerItems is written, and LoadLayout restores
            // only that; bar positions, sizes and docking sides are not kept, unlike DotNetBar's
            // layout file.
            foreach (DockSite site in Sites)
                if (site != null)
                    foreach (Control c in site.Controls)
                        if (c is Bar)
                            foreach (BaseItem i in ((Bar)c).Items)
                                if (i is DockContainerItem && !string.IsNullOrEmpty(i.Name))
                                {
                                    XmlElement e = doc.CreateElement("item");
                                    e.SetAttribute("name", i.Name);
                                    e.SetAttribute("visible", i.Visible.ToString());
                                    root.AppendChild(e);
                                }
            doc.Save(fileName);
        }

        public void LoadLayout(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            foreach (DockSite site in Sites)
                if (site != null)
                    foreach (Control c in site.Controls)
                        if (c is Bar)
                            foreach (BaseItem i in ((Bar)c).Items)
                            {
                                XmlElement e = doc.SelectSingleNode("/layout/item[@name='" + i.Name + "']") as XmlElement;
                                if (i is DockContainerItem && e != null) i.Visible = bool.Parse(e.GetAttribute("visible"));
                            }
        }
    }

    public class StyleManager : Component
    {
        public StyleManager(IContainer container) { if (container != null) container.Add(this); }
        /// <summary>
        /// ManagerStyle and MetroColorParameters are only stored in this stub; setting them
        /// restyles no control, unlike DotNetBar's StyleManager.
        /// </summary>
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    public class DotNetBarToolTip : ToolTip { }

    public class SuperTooltipInfo
    {
        public string BodyText { get; set; }
        public eTooltipColor Color { get; set; }
    }

    public static class RibbonPredefinedColorSchemes
    {
        /// <summary>
        /// This stub only records the scheme on the global renderer's color table; the form
        /// argument is ignored and nothing is repainted.
        /// </summary>
        public static void ChangeOffice2007ColorTable(Control form, eOffice2007ColorScheme scheme)
        {
            ((Office2007Renderer)GlobalManager.Renderer).ColorTable.InitialColorScheme = scheme;
        }
        /// <summary>
        /// baseColor is ignored in this stub, so no tinted color table is made from it.
        /// </summary>
        public static void ChangeOffice2007ColorTable(Control form, eOffice2007ColorScheme scheme, Color baseColor)
        {
            ChangeOffice2007ColorTable(form, scheme);
        }
        /// <summary>
        /// Empty in this stub; nothing is applied to the form.
        /// </summary>
        public static void ApplyOffice2007ColorTable(Control form) { }
    }

    public static class LocalizationKeys
    {
        public const string MessageBoxOkButton = "messageboxokbutton", MessageBoxCancelButton = "messageboxcancelbutton",
            MessageBoxYesButton = "messageboxyesbutton", MessageBoxNoButton = "messageboxnobutton",
            MessageBoxAbortButton = "messageboxabortbutton", MessageBoxRetryButton = "messageboxretrybutton",
            MessageBoxIgnoreButton = "messageboxignorebutton", MessageBoxCloseButton = "messageboxclosebutton",
            MessageBoxHelpButton = "messageboxhelpbutton", MessageBoxContinueButton = "messageboxcontinuebutton",
            MessageBoxTryAgainButton = "messageboxtryagainbutton";
        public static event DotNetBarManager.LocalizeStringEventHandler LocalizeString;
        internal static string Localize(string key, string text)
        {
            LocalizeEventArgs e = new LocalizeEventArgs(key);
            if (LocalizeString != null) LocalizeString(null, e);
            return e.Handled ? e.LocalizedValue : text;
        }
    }

    public static class MessageBoxEx
    {
        public static DialogResult Show(string text) { return Show(null, text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption) { return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return Show(null, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return Show(null, text, caption, buttons, icon, defaultButton); }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            DialogResult[] results;
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: results = new[] { DialogResult.OK, DialogResult.Cancel }; break;
                case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; break;
                case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                case MessageBoxButtons.RetryCancel: results = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
                case MessageBoxButtons.AbortRetryIgnore: results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
                default: results = new[] { DialogResult.OK }; break;
            }
            using (Form f = new Form { Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink })
            {
                Icon sys = icon == MessageBoxIcon.Error ? SystemIcons.Error : icon == MessageBoxIcon.Warning ? SystemIcons.Warning
                    : icon == MessageBoxIcon.Question ? SystemIcons.Question : icon == MessageBoxIcon.Information ? SystemIcons.Information : null;
                FlowLayoutPanel body = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
                FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true };
                if (sys != null) row.Controls.Add(new PictureBox { Image = sys.ToBitmap(), Size = new Size(36, 36) });
                row.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(6, 10, 6, 10) });
                FlowLayoutPanel buttonRow = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.Right };
                foreach (DialogResult r in results)
                {
                    Button b = new Button { DialogResult = r, Text = LocalizationKeys.Localize("messagebox" + r.ToString().ToLowerInvariant() + "button", r.ToString()) };
                    buttonRow.Controls.Add(b);
                    if (r == DialogResult.Cancel || r == DialogResult.No || results.Length == 1) f.CancelButton = b;
                }
                int d = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
                f.AcceptButton = (IButtonControl)buttonRow.Controls[Math.Min(d, results.Length - 1)];
                body.Controls.Add(row);
                body.Controls.Add(buttonRow);
                f.Controls.Add(body);
                f.Shown += (s, e) => ((Control)f.AcceptButton).Focus();
                return f.ShowDialog(owner);
            }
        }
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    public enum eOffice2007ColorScheme { Blue, Black, Silver }
    public class LinearGradientColorTable
    {
        public LinearGradientColorTable(Color start, Color end) { Start = start; End = end; }
        public Color Start { get; private set; }
        public Color End { get; private set; }
    }
    public class Office2007QuickAccessToolbarStateColorTable
    {
        public LinearGradientColorTable TopBackground { get; set; }
        public LinearGradientColorTable BottomBackground { get; set; }
    }
    public class QuickAccessToolbarColors
    {
        public Office2007QuickAccessToolbarStateColorTable Standalone { get; set; }
    }
    public class Office2007ColorTable
    {
        public Office2007ColorTable() { QuickAccessToolbar = new QuickAccessToolbarColors(); }
        public QuickAccessToolbarColors QuickAccessToolbar { get; private set; }
        public eOffice2007ColorScheme InitialColorScheme { get; set; }
    }
    public class Office2007Renderer
    {
        public Office2007Renderer() { ColorTable = new Office2007ColorTable(); }
        public Office2007ColorTable ColorTable { get; private set; }
    }
    public static class GlobalManager
    {
        public static readonly object Renderer = new Office2007Renderer();
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor) : this() { CanvasColor = canvasColor; BaseColor = baseColor; }
        public Color CanvasColor { get; private set; }
        public Color BaseColor { get; private set; }
    }
}
