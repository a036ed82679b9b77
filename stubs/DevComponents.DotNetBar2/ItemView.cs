// Stand-in for DevComponents DotNetBar (commercial, not served by any registry): only the members this program uses.
// Shows DotNetBar items as plain Windows Forms tool strip items.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    internal static class ItemView
    {
        internal static void Fill(ToolStripItemCollection target, IEnumerable<BaseItem> items, bool menu)
        {
            foreach (BaseItem it in items)
            {
                if (it is ItemContainer)
                {
                    if (target.Count > 0 && (menu || it.BeginGroup)) target.Add(new ToolStripSeparator());
                    Fill(target, it.SubItems, menu);
                    continue;
                }
                // Items that host a control are left out here, whereas DotNetBar shows the hosted
                // control inside the bar.
                if (it is ControlContainerItem || it is DockContainerItem) continue;
                if (it.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(Create(it, menu));
                if (it is SliderItem) target.Add(Bind(new ToolStripLabel(), it, menu));
            }
        }

        static ToolStripItem Create(BaseItem it, bool menu)
        {
            ToolStripItem v;
            bool sub = it.SubItems.Count > 0 || it is QatCustomizeItem;
            if (it is LabelItem) v = new ToolStripLabel();
            else if (it is SliderItem)
            {
                SliderItem s = (SliderItem)it;
                // The slider shows as a Windows Forms TrackBar, with its text in a separate label
                // after it, where DotNetBar draws its own slider with the label built in.
                TrackBar tb = new TrackBar { AutoSize = false, Height = 22, Width = 110, TickStyle = TickStyle.None };
                tb.Scroll += (o, e) => s.UserChanged(tb.Value);
                v = new ToolStripControlHost(tb);
            }
            else if (it is CheckBoxItem && !menu)
            {
                CheckBox cb = new CheckBox { AutoSize = true, BackColor = Color.Transparent };
                cb.Click += (o, e) => it.PerformClick();
                v = new ToolStripControlHost(cb);
            }
            else if (menu) v = new ToolStripMenuItem();
            else if (sub && (it is Office2007StartButton || it is QatCustomizeItem || ((ButtonItem)it).AutoExpandOnClick)) v = new ToolStripDropDownButton();
            else if (sub) v = new ToolStripSplitButton();
            else v = new ToolStripButton();
            Bind(v, it, menu);
            if (v is ToolStripSplitButton) ((ToolStripSplitButton)v).ButtonClick += (o, e) => it.PerformClick();
            else if (!(v is ToolStripDropDownButton) && !(v is ToolStripControlHost)) v.Click += (o, e) => it.PerformClick();
            v.MouseHover += (o, e) => it.OnHover(true);
            v.MouseLeave += (o, e) => it.OnHover(false);
            ToolStripDropDownItem dd = v as ToolStripDropDownItem;
            if (dd != null && sub)
            {
                if (it is Office2007StartButton) ((Office2007StartButton)it).View = dd;
                dd.DropDownItems.Add(new ToolStripMenuItem());
                dd.DropDownOpening += (o, e) =>
                {
                    if (it is QatCustomizeItem) ((QatCustomizeItem)it).OnPopupOpen();
                    dd.DropDownItems.Clear();
                    Fill(dd.DropDownItems, it.SubItems, true);
                    if (it is ButtonItem) { ((ButtonItem)it).Expanded = true; it.OnExpandChange(); }
                };
                dd.DropDownClosed += (o, e) => { if (it is ButtonItem) { ((ButtonItem)it).Expanded = false; it.OnExpandChange(); } };
            }
            return v;
        }

        static ToolStripItem Bind(ToolStripItem v, BaseItem it, bool menu)
        {
            v.Tag = it;
            Sync(v, it, menu);
            EventHandler h = null;
            h = (o, e) =>
            {
                if (v.Owner == null) it.Changed -= h;
                else if (v.Owner.InvokeRequired) v.Owner.BeginInvoke((MethodInvoker)(() => Sync(v, it, menu)));
                else Sync(v, it, menu);
            };
            it.Changed += h;
            return v;
        }

        static void Sync(ToolStripItem v, BaseItem it, bool menu)
        {
            ButtonItem b = it as ButtonItem;
            v.Available = it.Visible;
            v.Enabled = it.Enabled;
            v.ToolTipText = it.Tooltip;
            if (!menu && it.ItemAlignment == eItemAlignment.Far) v.Alignment = ToolStripItemAlignment.Right;
            ToolStripControlHost host = v as ToolStripControlHost;
            if (host != null && host.Control is TrackBar)
            {
                SliderItem s = (SliderItem)it;
                TrackBar tb = (TrackBar)host.Control;
                tb.Minimum = s.Minimum; tb.Maximum = Math.Max(s.Minimum, s.Maximum); tb.SmallChange = Math.Max(1, s.Step);
                tb.Value = Math.Min(tb.Maximum, Math.Max(tb.Minimum, s.Value));
                return;
            }
            if (host != null) ((CheckBox)host.Control).Checked = ((CheckBoxItem)it).Checked;
            v.Text = it.Text;
            Image img = it.Image ?? (it.Icon != null ? it.Icon.ToBitmap() : null);
            if (!(it is SliderItem)) v.Image = img;
            if (b != null && b.ImagePosition == eImagePosition.Top) v.TextImageRelation = TextImageRelation.ImageAboveText;
            if (v is ToolStripButton) ((ToolStripButton)v).Checked = b != null && b.Checked;
            if (v is ToolStripMenuItem) ((ToolStripMenuItem)v).Checked = b != null ? b.Checked : it is CheckBoxItem && ((CheckBoxItem)it).Checked;
        }

        internal static ToolStrip NewStrip(DockStyle dock)
        {
            return new ToolStrip { Dock = dock, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = true };
        }

        internal static void Rebuild(ToolStrip strip, IEnumerable<BaseItem> items)
        {
            strip.SuspendLayout();
            strip.Items.Clear();
            Fill(strip.Items, items, false);
            strip.ResumeLayout();
        }

        // Runs the rebuild once on the control's thread, after the current batch of changes; hosts also rebuild when their handle is created.
        internal static void Schedule(Control c, ref bool pending, Action rebuild)
        {
            if (pending || !c.IsHandleCreated) return;
            pending = true;
            c.BeginInvoke(rebuild);
        }

        internal static bool Shortcut(Control root, Keys keys)
        {
            foreach (Control c in root.Controls)
            {
                ButtonX bx = c as ButtonX;
                if (bx != null && bx.Enabled && bx.Visible && bx.Shortcuts.Contains((eShortcut)keys)) { bx.PerformClick(); return true; }
                IItemHost h = c as IItemHost;
                if (h != null && Shortcut(ItemsOf(h), keys)) return true;
                if (Shortcut(c, keys)) return true;
            }
            return false;
        }

        static bool Shortcut(IEnumerable<BaseItem> items, Keys keys)
        {
            foreach (BaseItem i in items)
            {
                ButtonItem b = i as ButtonItem;
                if (b != null && b.Enabled && b.Shortcuts.Contains((eShortcut)keys)) { b.PerformClick(); return true; }
                if (Shortcut(i.SubItems, keys)) return true;
            }
            return false;
        }

        static IEnumerable<BaseItem> ItemsOf(IItemHost h)
        {
            if (h is Bar) return ((Bar)h).Items;
            if (h is RibbonBar) return ((RibbonBar)h).Items;
            if (h is ItemPanel) return ((ItemPanel)h).Items;
            return new BaseItem[0];
        }
    }
}
