// Stand-in for DevComponents DotNetBar (commercial, not served by any registry): only the members this program uses.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public TextBoxX() { Border = new ElementStyle(); }
        public ElementStyle Border { get; private set; }
        /// <summary>
        /// FocusHighlightColor, FocusHighlightEnabled and WatermarkText are only stored in this
        /// stub: no watermark is drawn and focus changes no color, unlike DotNetBar's TextBoxX.
        /// </summary>
        public Color FocusHighlightColor { get; set; }
        public bool FocusHighlightEnabled { get; set; }
        public string WatermarkText { get; set; }
    }

    public class ListViewEx : ListView
    {
        public ListViewEx() { Border = new ElementStyle(); }
        public ElementStyle Border { get; private set; }
    }

    public class CheckBoxX : CheckBox
    {
        public object CheckValue { get; set; }
    }

    public class ComboBoxEx : ComboBox
    {
        // the real control draws its own items in owner-draw mode; here the plain ComboBox draws them
        public new DrawMode DrawMode { get; set; }
    }

    public class DataGridViewX : DataGridView { }
}

namespace DevComponents.DotNetBar.ScrollBar
{
    public class HScrollBarAdv : HScrollBar
    {
        public HScrollBarAdv() { BackgroundStyle = new ElementStyle(); }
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
}

namespace DevComponents.Editors
{
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput() { BackgroundStyle = new ElementStyle(); }
        public ElementStyle BackgroundStyle { get; private set; }
        public new int Value { get { return (int)base.Value; } set { base.Value = Math.Min(Maximum, Math.Max(Minimum, value)); } }
        public int MinValue { get { return (int)Minimum; } set { Minimum = value; } }
        public int MaxValue { get { return (int)Maximum; } set { Maximum = value; } }
        /// <summary>
        /// ShowUpDown is stored but ignored: the NumericUpDown spin buttons always show here, while
        /// DotNetBar's IntegerInput shows them only when it is true.
        /// </summary>
        public bool ShowUpDown { get; set; }
    }

    /// <summary>
    /// Value is the raw text of a plain TextBox, with no per-part address editing or format check,
    /// unlike DotNetBar's IP address editor.
    /// </summary>
    public class IpAddressInput : TextBox
    {
        public string Value { get { return Text; } set { Text = value; } }
    }
}

namespace DevComponents.DotNetBar.Ribbon
{
    public class QatCustomizePanel : UserControl
    {
        public LabelX labelCategories = new LabelX { Location = new Point(8, 8), Size = new Size(300, 20), Text = "Choose commands from:" };
        public ButtonX buttonAddToQat = new ButtonX { Location = new Point(8, 36), Size = new Size(100, 24), Text = "Add >>" };
        public ButtonX buttonRemoveFromQat = new ButtonX { Location = new Point(116, 36), Size = new Size(100, 24), Text = "Remove" };
        public DevComponents.DotNetBar.Controls.CheckBoxX checkQatBelowRibbon = new DevComponents.DotNetBar.Controls.CheckBoxX { Location = new Point(8, 70), Size = new Size(320, 24), Text = "Place Quick Access Toolbar below the Ribbon" };
        public QatCustomizePanel()
        {
            buttonAddToQat.Enabled = buttonRemoveFromQat.Enabled = false;
            Controls.AddRange(new Control[] { labelCategories, buttonAddToQat, buttonRemoveFromQat, checkQatBelowRibbon });
        }
    }

    public class QatCustomizeDialog : Form
    {
        public QatCustomizePanel QatCustomizePanel = new QatCustomizePanel { Dock = DockStyle.Top, Height = 100 };
        public QatCustomizeDialog()
        {
            Text = "Customize Quick Access Toolbar";
            ClientSize = new Size(340, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Button ok = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(170, 108) };
            Button cancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(255, 108) };
            Controls.AddRange(new Control[] { QatCustomizePanel, ok, cancel });
            AcceptButton = ok; CancelButton = cancel;
        }
    }
}

namespace DevComponents.AdvTree
{
    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);
    public class TreeNodeMouseEventArgs : EventArgs
    {
        public TreeNodeMouseEventArgs(Node node) { Node = node; }
        public Node Node { get; private set; }
    }
    public enum eExpandButtonType { Rectangle, Triangle }

    public class ColumnWidth { public int Absolute { get; set; } }
    public class ColumnHeader
    {
        public ColumnHeader() { Width = new ColumnWidth(); }
        public string Name { get; set; }
        public string Text { get; set; }
        public ColumnWidth Width { get; private set; }
    }

    public class Cell
    {
        public Cell(string text) { Text = text; }
        public string Text { get; set; }
    }

    public class Node
    {
        public Node() { Nodes = new List<Node>(); Cells = new List<Cell>(); NodesColumns = new List<ColumnHeader>(); }
        public string Text { get; set; }
        public List<Node> Nodes { get; private set; }
        public List<Cell> Cells { get; private set; }
        public List<ColumnHeader> NodesColumns { get; private set; }
        public ElementStyle Style { get; set; }
        public bool Expanded { get; set; }
    }

    public static class NodeStyles
    {
        public static readonly ElementStyle Gray = new ElementStyle { BackColor = Color.LightGray };
        public static readonly ElementStyle OrangeLight = new ElementStyle { BackColor = Color.NavajoWhite };
    }

    /// <summary>
    /// Only inserting and clearing top-level nodes rebuild the shown TreeView here; child lists are
    /// plain lists, so later edits below the top level appear only after the next rebuild, whereas
    /// AdvTree redraws by itself.
    /// </summary>
    public class NodeCollection : Collection<Node>
    {
        readonly AdvTree owner;
        internal NodeCollection(AdvTree owner) { this.owner = owner; }
        protected override void InsertItem(int index, Node item) { base.InsertItem(index, item); owner.Refill(); }
        protected override void ClearItems() { base.ClearItems(); owner.Refill(); }
    }

    public class AdvTree : Control, ISupportInitialize
    {
        readonly TreeView view = new TreeView { Dock = DockStyle.Fill };
        public AdvTree()
        {
            Nodes = new NodeCollection(this);
            Columns = new List<ColumnHeader>();
            Styles = new List<ElementStyle>();
            BackgroundStyle = new ElementStyle();
            view.NodeMouseClick += (s, e) => { if (NodeClick != null) NodeClick(this, new TreeNodeMouseEventArgs((Node)e.Node.Tag)); };
            Controls.Add(view);
        }
        public NodeCollection Nodes { get; private set; }
        public List<ColumnHeader> Columns { get; private set; }
        public List<ElementStyle> Styles { get; private set; }
        public ElementStyle BackgroundStyle { get; private set; }
        public ElementStyle NodeStyle { get; set; }
        public ElementStyle NodeStyleSelected { get; set; }
        public ElementStyle GroupNodeStyle { get; set; }
        public eExpandButtonType ExpandButtonType { get; set; }
        public bool GridColumnLines { get; set; }
        public bool GridRowLines { get; set; }
        public string LicenseKey { get; set; }
        public string PathSeparator { get; set; }
        public event TreeNodeMouseEventHandler NodeClick;
        public void BeginInit() { }
        public void EndInit() { }
        internal void Refill()
        {
            if (InvokeRequired) { BeginInvoke((MethodInvoker)Refill); return; }
            view.Nodes.Clear();
            foreach (Node n in Nodes) view.Nodes.Add(ToView(n));
        }
        static TreeNode ToView(Node n)
        {
            string text = n.Text;
            // Cells are joined onto the node text, four spaces apart, so Columns and NodesColumns
            // change nothing here, unlike AdvTree's grid columns.
            foreach (Cell c in n.Cells) text += "    " + c.Text;
            TreeNode t = new TreeNode(text) { Tag = n };
            if (n.Style != null) t.BackColor = n.Style.BackColor;
            foreach (Node c in n.Nodes) t.Nodes.Add(ToView(c));
            if (n.Expanded) t.Expand();
            return t;
        }
    }
}
