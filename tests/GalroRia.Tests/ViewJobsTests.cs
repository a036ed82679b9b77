/*
 * Drives the main window through its Home-tab view jobs, the bill-of-materials and error-check
 * jobs, the power check and the Help menu, and turns what each job left behind into one
 * '|'-separated string per scenario that the four facts split and compare. Each scenario method is
 * run by name through MainWindow.Run and installs Answer as the dialog hook. Answer logs every
 * dialog's title and labels into seen, which Seen drains. For dialogs that need input, it runs the
 * next action from the shared work queue, so a scenario must enqueue that action before the click
 * that opens such a dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GalroRia.Data;
using GalroRia.Drawing;
using GalroRia.Drawing.DrawObjects;
using Xunit;
using static GalroRia.Tests.MainWindow;

namespace GalroRia.Tests
{
    /// <summary>Home-tab view jobs and the Help menu, driven through the main window.</summary>
    [Trait("Category", "Jobs")]
    public class ViewJobsTests
    {
        /// <summary>
        /// Dialog log of "title:label/label" entries, appended by Answer and emptied by each Seen
        /// call, so a Seen result covers only the dialogs since the previous call.
        /// </summary>
        static readonly List<string> seen = new List<string>();
        /// <summary>
        /// Per-dialog scripts consumed first in, first out by Answer; one entry must be queued for
        /// each of the four handled dialog kinds that opens, or Dequeue throws on the empty queue.
        /// </summary>
        static readonly Queue<Action<Form>> work = new Queue<Action<Form>>();

        /// <summary>
        /// Hook for every dialog the program shows: records it, then either runs the queued script
        /// for the four scripted dialog types or simply accepts the dialog with OK; returning true
        /// tells the caller it was handled.
        /// </summary>
        static bool Answer(Form f)
        {
            seen.Add(f.Text + ":" + string.Join("/", All(f).OfType<Label>().Select(l => l.Text)));
            if (f.GetType().Name == "DialogForm" || f is GalroRia.ResourceManager.Dialogs.en_US.DlgGridSettings || f is GalroRia.ResourceManager.Dialogs.en_US.DlgEditCableComponent || f is DevComponents.DotNetBar.Ribbon.QatCustomizeDialog)
                work.Dequeue()(f);
            else
                f.DialogResult = DialogResult.OK;
            return true;
        }

        /// <summary>
        /// Pumps pending messages first so dialogs raised by queued UI work are logged before the
        /// log is joined and reset.
        /// </summary>
        static string Seen()
        {
            Application.DoEvents();
            string s = string.Join(";", seen);
            seen.Clear();
            return s;
        }

        /// <summary>
        /// Depth-first, pre-order walk of every descendant control (the control passed in is not
        /// included), used to collect all labels of a dialog wherever they are nested.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>
        /// Pumps messages at least 25 times, 20 ms apart (about half a second); with a ready check
        /// it keeps going until that check is true, for at most 200 rounds (about 4 s), and the
        /// caller reads the state itself afterwards.
        /// </summary>
        static void Settle(Func<bool> ready = null)
        {
            for (int i = 0; i < 25 || (ready != null && !ready() && i < 200); i++)
            {
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
            }
        }

        static void Call(object o, string method, params object[] args)
        {
            // Invokes a possibly private instance method by name; a missing name gives a null
            // method and a NullReferenceException, and overloaded names make GetMethod throw.
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// Error check on an unconnected cable, then the cable wired between a PLC and an operator
        /// interface, the connection diagram, the BOM preview and the three export formats.
        /// </summary>
        static string Bom(frmWCFMain main)
        {
            MainWindow.Dialog = Answer;
            string opened = Opener();
            MainWindow.Click(main, "btnZoom100");
            Drop(main, "PLC", 100, 100);
            Drop(main, "Operator Interface", 400, 100);
            Drop(main, "Cable", 200, 300);
            MainWindow.Click(main, "btnErrCheck");
            string r = Seen() + "|" + string.Join(",", main.errorListView.Items.Cast<ListViewItem>().Select(i => i.Text));
            main.errorListView.Items[0].Selected = true;
            // The handler is called with null event args after the first error row is selected;
            // the count read next is expected to be one selected component.
            Call(main, "errorListView_MouseClick", main.errorListView, null);
            r += "|" + WCFManager.GetInstance().DrawingManager.SelectedComponents.Count;
            DrawingManager drawing = WCFManager.GetInstance().DrawingManager;
            DrawStraightCable cable = drawing.Components.List.OfType<DrawStraightCable>().First();
            DrawStandardComponent[] units = drawing.Components.List.OfType<DrawStandardComponent>().ToArray();
            Mouse(cable.From.Point, units[0].Ports.List[0].MovingPoint.Point);
            Mouse(cable.To.Point, units[1].Ports.List[0].MovingPoint.Point);
            // A press and release in place on the cable's start, after which the
            // connection-diagram item is waited for until it becomes enabled.
            Mouse(cable.From.Point, cable.From.Point);
            Settle(() => main.mnuSysBtnShowConnectionDiagram.Enabled);
            MainWindow.Click(main, "mnuSysBtnShowConnectionDiagram");
            r += "|" + ((CableComponent)cable.GetComponent()).ConnectionTypeName;
            string bom = Path.Combine(Application.StartupPath, "ConfigurationData/BOM.html");
            // Deleting the old preview first means the read below can only succeed on a file the
            // preview wrote anew.
            File.Delete(bom);
            MainWindow.Click(main, "btnPreview");
            r += "|" + File.ReadAllText(bom);
            for (int type = 1; type <= 3; type++)
            {
                string file = Path.Combine(Path.GetTempPath(), "bom" + type + ".txt");
                // A for loop's variable is a single variable shared by all passes, so the export
                // index is copied before the lambda captures it.
                int index = type;
                work.Enqueue(f => Choose(f, file, index));
                MainWindow.Click(main, "btnExport");
                // The fourth line is the first item row; type 1 is read as UTF-16 and types 2 and
                // 3 as code page 932, and the facts expect tab, comma and semicolon separators for
                // types 1, 2 and 3.
                r += "|" + File.ReadAllLines(file, type == 1 ? System.Text.Encoding.Unicode : System.Text.Encoding.GetEncoding(932))[3];
                File.Delete(file);
            }
            // without its stylesheet the preview says it failed and opens no file
            string xsl = Path.Combine(Application.StartupPath, "ConfigurationData/BOM.Xsl");
            // The stylesheet is moved back right after the click so the later preview and other
            // tests find it in place.
            File.Move(xsl, xsl + ".away");
            MainWindow.Click(main, "btnPreview");
            File.Move(xsl + ".away", xsl);
            r += "|" + Seen();
            return r + "|" + string.Join(",", File.ReadAllLines(opened).Select(Path.GetFileName).OrderBy(f => f));
        }

        static string View(frmWCFMain main)
        {
            MainWindow.Dialog = Answer;
            DrawingManager drawing = WCFManager.GetInstance().DrawingManager;
            MainWindow.Click(main, "btnZoom100");
            Drop(main, "PLC", 100, 100);
            // The PLC's rectangle is taken at 100% zoom, before any scrolling or zooming, and
            // reused after zooming to 200%.
            Rectangle plc = drawing.Components.List.OfType<DrawStandardComponent>().First().GetRect();
            // the drawing scrolled down and right with the wheel and the bars, then back: where it moved to, and back where it was
            Control panel = drawing.DrawSite.Parent;
            Point at = panel.Location;
            // Runs a non-public, parameterless step method of the named scroll bar field, as if
            // its arrow or track had been clicked.
            Action<string, string> bar = (name, step) => typeof(ScrollBar).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(MainWindow.Field<ScrollBar>(main, name), null);
            Raise(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            bar("vScrollBarAdv1", "SmallIncrement");
            bar("hScrollBarAdv1", "LargeIncrement");
            // Offset of the drawing panel from where it started; the fact expects -80,-80 after
            // the three forward moves and 0,0 after the three reverse moves.
            string scrolled = (panel.Left - at.X) + "," + (panel.Top - at.Y);
            Raise(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            bar("vScrollBarAdv1", "SmallDecrement");
            bar("hScrollBarAdv1", "LargeDecrement");
            scrolled += " " + (panel.Left - at.X) + "," + (panel.Top - at.Y);
            MainWindow.Click(main, "btnZoom200");
            // a click on the middle of the PLC drawn twice as large selects it; its selection frame is read back from the drawn panel
            Point middle = new Point(plc.X + plc.Right, plc.Y + plc.Bottom);
            Mouse(middle, middle);
            Bitmap drawn = new Bitmap(drawing.DrawSite.Width, drawing.DrawSite.Height);
            drawing.DrawSite.DrawToBitmap(drawn, drawing.DrawSite.ClientRectangle);
            // The pixel is read at the right edge of the doubled rectangle, 2*Right, at
            // mid-height, where the fact expects a fixed frame colour.
            string r = scrolled + "|" + drawing.DrawSite.ScaleZoom + "/" + main.zoomSlider.Value + "/" + drawn.GetPixel(2 * plc.Right, middle.Y).Name;
            Call(main.zoomSlider, "UserChanged", 150);
            r += "|" + drawing.DrawSite.ScaleZoom + "/" + main.CommandZoom.Text;
            // a setting counts as shown when a paint of the whole drawing follows it
            bool repainted = false;
            // Only a paint whose clip covers the whole client area sets the flag; the handler
            // stays attached for the rest of the scenario.
            drawing.DrawSite.Paint += (s, e) => repainted |= e.ClipRectangle.Contains(drawing.DrawSite.ClientRectangle);
            // Clears the flag, then waits up to about 4 s for a full repaint and reports whether
            // one came.
            Func<bool> repaints = () => { repainted = false; Settle(() => repainted); return repainted; };
            Settle();
            string shown = "";
            string[] boxes = { "chkViewSysCfgComponentName", "chkViewSysCfgProgramFileName", "chkViewSysCfgTypeNo", "chkViewBtnGrid" };
            for (int i = 0; i < boxes.Length; i++)
            {
                bool before = MainWindow.Field<CheckBoxItem>(main, boxes[i]).Checked;
                MainWindow.Click(main, boxes[i]);
                // Listed in the same order as boxes, so site[i] is the drawing flag that box i
                // controls.
                bool[] site = { drawing.DrawSite.ShowName, drawing.DrawSite.ShowProgramFileName, drawing.DrawSite.ShowType, drawing.DrawSite.ShowGrid };
                // T only when the drawing's flag differs from the box's state before the click and
                // a full repaint follows; the short-circuit skips the repaint wait when the flag
                // did not change.
                shown += site[i] != before && repaints() ? "T" : "F";
            }
            r += "|" + shown;
            work.Enqueue(f =>
            {
                var d = (GalroRia.ResourceManager.Dialogs.en_US.DlgGridSettings)f;
                d.nudHorizontal.Value = 30;
                d.nudVertical.Value = 40;
                d.rbtnLine.Checked = true;
                d.btnOK.PerformClick();
            });
            MainWindow.Click(main, "btnGridSettings");
            r += "|" + drawing.DrawSite.GridSize + "/" + WCFManager.GetInstance().GridSetting.GridStyle + "/" + repaints();
            // Pairs of menu button and window container; each pair is clicked twice, and the fact
            // expects both hidden and unchecked after the first click and both shown and checked
            // after the second.
            string[] windows = { "mnuViewWindowBtnComponentListWindow", "wcfComponentListContainerItem", "mnuViewWindowBtnProgMgrWindow", "wcfProgramManagerContainerItem",
                "mnuViewWindowBtnSysCfgWindow", "wcfSystemConfigurationContainerItem", "mnuViewWindowBtnTagCommentWindow", "wcfTCEDockContainerItem",
                "btnInfoWindow", "infoWindowDockContainer" };
            r += "|";
            for (int i = 0; i < windows.Length; i += 2)
            {
                for (int click = 0; click < 2; click++)
                {
                    MainWindow.Click(main, windows[i]);
                    r += MainWindow.Field<BaseItem>(main, windows[i + 1]).Visible + "" + MainWindow.Field<ButtonItem>(main, windows[i]).Checked + " ";
                }
            }
            MainWindow.Click(main, "buttonStyleOffice2007Black");
            r += "|" + ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.InitialColorScheme;
            // The custom colour picker opens a dialog form whose "owner" field holds the colour
            // dialog; its colour is set before the form is accepted.
            work.Enqueue(f => { Field<ColorDialog>(f, "owner").Color = Color.Teal; f.DialogResult = DialogResult.OK; });
            MainWindow.Click(main, "buttonStyleCustom");
            r += "/" + MainWindow.Field<ColorPickerDropDown>(main, "buttonStyleCustom").SelectedColor.Name;
            // Drops the dialogs logged so far so the QAT entry below reports only the customize
            // dialog.
            Seen();
            BaseItem qat = MainWindow.Field<BaseItem>(main, "qatCustomizeItem1");
            // The toolbar's popup is opened before its customize entry is looked up and clicked.
            Call(qat, "OnPopupOpen");
            work.Enqueue(f => { ((DevComponents.DotNetBar.Ribbon.QatCustomizeDialog)f).QatCustomizePanel.checkQatBelowRibbon.Checked = true; f.DialogResult = DialogResult.OK; });
            Call(qat.SubItems["sysCustomizeQuickAccessToolbar"], "PerformClick");
            r += "|" + qat.SubItems["sysCustomizeQuickAccessToolbar"].Text + "/" + Seen() + "/" + main.wcfRibbonBar.QatPositionedBelowRibbon;
            MainWindow.Click(main, "btnPowerCheck");
            // With no power supply on the drawing, the check is expected to show a message and
            // leave the consumption tree empty.
            return r + "|" + Seen() + "/" + main.treeElectricityConsumption.Nodes.Count;
        }

        /// <summary>Puts an xdg-open first on the PATH that writes down the files it is given; returns that list's path.</summary>
        static string Opener()
        {
            // A fixed folder under the temp path, so repeated calls reuse the same script and
            // list.
            string dir = Path.Combine(Path.GetTempPath(), "GalroRia.Tests.opener"), opened = Path.Combine(dir, "opened");
            Directory.CreateDirectory(dir);
            // Shell script that appends its first argument, one line per call, to the list file.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            File.Delete(opened);
            // Prepends the folder only once per process, so later calls do not grow PATH; ':' is
            // the Unix list separator.
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(dir))
                Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
            return opened;
        }

        /// <summary>A power supply feeding a PLC and an operator interface through two cables made power cables in their edit dialog.</summary>
        static string Power(frmWCFMain main)
        {
            MainWindow.Dialog = Answer;
            MainWindow.Click(main, "btnZoom100");
            Drop(main, "Power Supply", 100, 100);
            Drop(main, "PLC", 300, 100);
            Drop(main, "Operator Interface", 500, 100);
            Drop(main, "Cable", 100, 300);
            Drop(main, "Cable", 300, 300);
            DrawingManager drawing = WCFManager.GetInstance().DrawingManager;
            // The two cables are taken in list order, and each scripted dialog is queued before
            // its cable is double-clicked at its midpoint, e.g. ends (100,300) and (180,300) give
            // (140,300).
            for (int i = 0; i < 2; i++)
            {
                DrawStraightCable cable = drawing.Components.List.OfType<DrawStraightCable>().ElementAt(i);
                Point middle = new Point((cable.From.Point.X + cable.To.Point.X) / 2, (cable.From.Point.Y + cable.To.Point.Y) / 2);
                work.Enqueue(f =>
                {
                    ((GalroRia.ResourceManager.Dialogs.en_US.DlgEditCableComponent)f).NetworkType.SelectedItem = "PowerCable";
                    ((GalroRia.ResourceManager.Dialogs.en_US.DlgEditCableComponent)f).btnOK.PerformClick();
                });
                Mouse(middle, middle, twice: true);
            }
            Seen();
            string networks = string.Join(",", drawing.Components.List.OfType<DrawStraightCable>().Select(c => ((CableComponent)c.GetComponent()).NetworkType));
            drawing.UpdateData();
            // Connector positions are read after UpdateData; index 0 is the power supply, as the
            // first component dropped, then the PLC and the operator interface.
            GalroRia.Common.IConnector[][] power = drawing.Components.List.OfType<DrawStandardComponent>().Select(u => ((StandardComponent)u.GetComponent()).Connectors.ToArray()).ToArray();
            DrawStraightCable[] cables = drawing.Components.List.OfType<DrawStraightCable>().ToArray();
            for (int i = 0; i < 2; i++)
            {
                // Cable i runs from supply connector i to the first connector of unit i+1.
                Mouse(cables[i].From.Point, power[0][i].ConnectorLocation);
                Mouse(cables[i].To.Point, power[i + 1][0].ConnectorLocation);
            }
            MainWindow.Click(main, "btnPowerCheck");
            DevComponents.AdvTree.Node root = main.treeElectricityConsumption.Nodes[0];
            // The fact expects the supply as root, each unit with its consumption (5 and 8), a
            // Total Amount of 13 as the last node, and that node in gray style.
            return networks + "|" + Seen() + "|" + root.Text + "|" + string.Join(",", root.Nodes.Select(n => n.Text + " " + n.Cells.Last().Text)) + "|" + (root.Nodes.Last().Style == DevComponents.AdvTree.NodeStyles.Gray);
        }

        static string Help(frmWCFMain main)
        {
            MainWindow.Dialog = Answer;
            string updater = Path.Combine(Application.StartupPath, "EditorStandIn.exe"), log = Path.Combine(Application.StartupPath, "EditorStandIn.log");
            string[] shipped = { "EditorStandIn.exe", "Readme.txt", "RevisionHistory.txt", "VersionInfo.txt", "URL/UserRegistration.url", "URL/SoftwareUpgrades.url", "URL/ContactUs.url" };
            bool copied = !File.Exists(updater);
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "URL"));
            foreach (string file in shipped.Where(f => copied))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(Application.StartupPath, file), true);
            string opened = Opener();
            string notify = Path.Combine(Application.StartupPath, "ConfigurationData/UpdateCheck.ini"), setting = File.ReadAllText(notify);
            // Turning NOTIFY on is what the start-up style check is run with; the original text is
            // restored in finally.
            File.WriteAllText(notify, setting.Replace("NOTIFY=F", "NOTIFY=T"));
            File.Delete(log);
            try
            {
                foreach (string item in new[] { "btnHelp", "btnReadme", "btnRevHist", "btnVerInfo", "btnSoftReg", "btnDownloadCenter", "btnContactUS" })
                    MainWindow.Click(main, item);
                Action[] starts = { () => MainWindow.Click(main, "btnUpdateSetting"), () => MainWindow.Click(main, "btnCheckForUpdates"), main.LaunchUpgradeCheck };
                for (int n = 0; n < starts.Length; n++)
                {
                    starts[n]();
                    // Waits up to about 10 s per start for the log to hold one more line than
                    // before, so the three updater command lines are in launch order.
                    for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length <= n); i++)
                        System.Threading.Thread.Sleep(100);
                }
                return Seen() + "|" + string.Join(",", File.ReadAllLines(log)) + "|" + string.Join(",", File.ReadAllLines(opened).Select(Path.GetFileName).OrderBy(f => f));
            }
            finally
            {
                File.WriteAllText(notify, setting);
                // Files are deleted before the non-recursive directory delete, which needs the URL
                // folder to be empty.
                foreach (string file in shipped.Where(f => copied))
                    File.Delete(Path.Combine(Application.StartupPath, file));
                if (copied)
                    Directory.Delete(Path.Combine(Application.StartupPath, "URL"));
                File.Delete(log);
            }
        }

        [Fact]
        public void HelpMenuLinksAndTheUpdaterFromItsButtonsAndAtStartUp()
        {
            string[] r = MainWindow.Run(typeof(ViewJobsTests), "Help").Split('|');
            // No dialogs are expected, then the updater's arguments for settings, manual check and
            // start-up check, then every help target opened.
            Assert.Equal(new[] { "", "/MAINTENANCE,/CHECK /WINDCFG /SHOWMSG,/CHECK /WINDCFG", "ContactUs.url,Help.html,Readme.txt,RevisionHistory.txt,SoftwareUpgrades.url,UserRegistration.url,VersionInfo.txt" }, r);
        }

        [Fact]
        public void ScrollZoomLabelsGridWindowsStyleQatAndPowerCheck()
        {
            string[] r = MainWindow.Run(typeof(ViewJobsTests), "View").Split('|');
            // Scroll offsets after the forward moves, then back at the start.
            Assert.Equal("-80,-80 0,0", r[0]);
            Assert.Equal("2/200/ffff4500", r[1]);
            Assert.Equal("1.5/150%", r[2]);
            Assert.Equal("TTTT", r[3]);
            Assert.Equal("{Width=30, Height=40}/Line/True", r[4]);
            Assert.Equal(string.Concat(Enumerable.Repeat("FalseFalse TrueTrue ", 5)), r[5]);
            Assert.Equal("Black/Teal", r[6]);
            Assert.Equal("Customize Quick Access Toolbar.../Customize Quick Access Toolbar:Choose commands from:/True", r[7]);
            Assert.Equal("Error Check:The system configuration has no power supply./0", r[8]);
        }

        [Fact]
        public void ElectricityConsumptionListsEachSupplysUnitsAndTotal()
        {
            string[] r = MainWindow.Run(typeof(ViewJobsTests), "Power").Split('|');
            Assert.Equal(new[] { "PowerCable,PowerCable", "", "StandardComponent1", "StandardComponent2 5,StandardComponent3 8,Total Amount 13", "True" }, r);
        }

        [Fact]
        public void ErrorCheckConnectionDiagramBomPreviewAndExport()
        {
            string[] r = MainWindow.Run(typeof(ViewJobsTests), "Bom").Split('|');
            // The first part is the error-check dialog, the second the error list row for the
            // unconnected cable.
            Assert.Equal("Error Check:Errors were found. See the information window.", r[0]);
            Assert.Equal("CableComponent1 is not connected to any component.", r[1]);
            Assert.Equal("1", r[2]);
            Assert.Equal("FC2A-KC4C", r[3]);
            Assert.Contains("<td>FC5A-D16RK1</td><td>Slim CPU module 16 I/O</td><td>1</td>", r[4]);
            Assert.Contains("<td>FC2A-KC4C</td>", r[4]);
            Assert.StartsWith("FC5A-D16RK1\tSlim CPU module 16 I/O\t1\t", r[5]);
            Assert.StartsWith("FC5A-D16RK1,Slim CPU module 16 I/O,1,", r[6]);
            Assert.StartsWith("FC5A-D16RK1;Slim CPU module 16 I/O;1;", r[7]);
            Assert.Contains("Invalid configuration. The file cannot be saved.", r[8]);
            Assert.Equal("BOM.html,Serial_PLC_HG.html", r[9]);
        }
    }
}
