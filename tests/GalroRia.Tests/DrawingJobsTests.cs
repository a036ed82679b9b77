/*
 * Tests of the drawing and the system manager tree, run on a program actually started through
 * MainWindow.Run. Each of the two jobs, Drawing and Tree, works the UI as a user would: palette
 * drops, mouse gestures and menu clicks by index. It records each result as one part of a
 * '|'-joined string. The facts then check those parts by position, so the order of r.Add calls in
 * a job fixes which index each fact reads. A part must not contain '|' itself.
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
    /// <summary>
    /// The drawing and the system manager tree of the started program: palette drops, cables, the right-click menus.
    /// </summary>
    [Trait("Category", "Jobs")]
    public class DrawingJobsTests
    {
        /// <summary>
        /// Lazy starts the program once per job, the first time any fact reads it. Every fact on
        /// that job then shares the one run and its parts.
        /// </summary>
        static readonly Lazy<string[]> drawing = new Lazy<string[]>(() => MainWindow.Run(typeof(DrawingJobsTests), "Drawing").Split('|'));
        static readonly Lazy<string[]> tree = new Lazy<string[]>(() => MainWindow.Run(typeof(DrawingJobsTests), "Tree").Split('|'));


        /// <summary>
        /// Finds the first drawn standard component whose ComponentType is type, such as "PLC" or
        /// "HG", and returns the point of its first port. A cable end is dragged to that point.
        /// </summary>
        static Point Port(string type)
        {
            return Manager.Components.List.OfType<DrawStandardComponent>().First(u => ((StandardComponent)u.GetComponent()).ComponentType == type).Ports.List[0].MovingPoint.Point;
        }

        /// <summary>
        /// Right button down and up at p. The drawing then holds, as its ContextMenuStrip, the menu
        /// for whatever lies under the pointer.
        /// </summary>
        static ContextMenuStrip RightClick(Point p)
        {
            Mouse(p, p, MouseButtons.Right);
            return Manager.DrawSite.ContextMenuStrip;
        }

        /// <summary>
        /// Lists only the available menu items, in order, and marks a disabled one with a trailing
        /// "-". For example, "Paste-" means Paste is shown but disabled.
        /// </summary>
        static string Items(ContextMenuStrip menu)
        {
            return string.Join(",", menu.Items.OfType<ToolStripMenuItem>().Where(i => i.Available).Select(i => i.Text + (i.Enabled ? "" : "-")));
        }

        /// <summary>
        /// The Enabled state of the Cut, Copy and Delete ribbon buttons, such as
        /// "False,False,False" when nothing is selected.
        /// </summary>
        static string Ribbon(frmWCFMain main)
        {
            return string.Join(",", new[] { "mnuEditBtnCut", "mnuEditBtnCopy", "mnuEditBtnDelete" }.Select(n => MainWindow.Field<ButtonItem>(main, n).Enabled));
        }

        /// <summary>
        /// Puts the component's branch count and the drawn cable's branch count side by side, such
        /// as "2/2", so a test sees whether the two agree.
        /// </summary>
        static string Count(DrawMultiCable cable)
        {
            return ((MultiCableComponent)cable.GetComponent()).NoOfComponents + "/" + cable.NoofComponents;
        }

        static string Drawing(frmWCFMain main)
        {
            List<string> r = new List<string>();
            // Each Drop returns the drag effect it ended with, so three accepted drops read
            // "MoveMoveMove".
            r.Add(Drop(main, "PLC", 100, 100) + Drop(main, "Operator Interface", 400, 100) + Drop(main, "Cable", 200, 300));
            DrawStraightCable cable = Manager.Components.List.OfType<DrawStraightCable>().First();
            Mouse(cable.From.Point, Port("PLC"));
            Mouse(cable.To.Point, Port("HG"));
            r.Add(string.Join(",", ((CableComponent)cable.GetComponent()).AttachedComponents.Cast<string>()));

            // (10, 600) lies on empty drawing, while (120, 120) lies inside the PLC dropped at
            // (100, 100). The ribbon state recorded with each menu shows whether the right-click
            // also selected the component.
            r.Add(Items(RightClick(new Point(10, 600))) + " " + Ribbon(main));
            r.Add(Items(RightClick(new Point(120, 120))) + " " + Ribbon(main));

            // the installation's default cable: a 1:N network
            GalroRia.ConfigurationManager.Configuration.Default.Profiles["GalroRia.ini"].SetValue("CABLE_DEFAULT_NETWORK_TYPE", "TYPE", "1:N Communication");
            // With the default set to 1:N, this drop creates a DrawMultiCable. Setting the default
            // back to Serial afterwards leaves the profile as it was for later drops.
            Drop(main, "Cable", 200, 450);
            GalroRia.ConfigurationManager.Configuration.Default.Profiles["GalroRia.ini"].SetValue("CABLE_DEFAULT_NETWORK_TYPE", "TYPE", "Serial");
            DrawMultiCable multi = Manager.Components.List.OfType<DrawMultiCable>().Single();
            // the straight cable is right-clicked while the new 1:N cable is the one selected
            cable = Manager.Components.List.OfType<DrawStraightCable>().Single();
            ContextMenuStrip menu = RightClick(cable.From.Point);
            r.Add(Items(menu));
            // Indexes count every entry in the menu, including ones that Items leaves out, so an
            // index here need not match a position in the recorded text.
            menu.Items[8].PerformClick();
            r.Add(cable.Reshape + " " + cable.GetComponent().Reshape);
            // Switches the palette to one view and records it, then switches back and records
            // again. Settle lets the list view take each change first.
            ContextMenuStrip palette = MainWindow.Field<SideBar>(main, "sideBarComponentList").ContextMenuStrip;
            palette.Items[1].PerformClick();
            Settle();
            string view = MainWindow.Field<SideBar>(main, "sideBarComponentList").Controls.OfType<ListView>().Single().View.ToString();
            palette.Items[0].PerformClick();
            Settle();
            r.Add(view + "," + MainWindow.Field<SideBar>(main, "sideBarComponentList").Controls.OfType<ListView>().Single().View);

            // A point 20 pixels along the multi-cable from its start, on the cable itself, so the
            // right-click brings up the cable menu.
            Point bus = new Point(multi.StartPoint.X + 20, multi.StartPoint.Y);
            menu = RightClick(bus);
            r.Add(Count(multi) + " " + Items(menu));
            menu.Items[6].PerformClick();
            Settle();
            // The multi-cable is looked up again, so the count is read from whatever cable the
            // list holds after the change.
            multi = Manager.Components.List.OfType<DrawMultiCable>().Single();
            r.Add(Count(multi));
            RightClick(bus).Items[7].PerformClick();
            Settle();
            r.Add(Count(Manager.Components.List.OfType<DrawMultiCable>().Single()));
            // Click throws if Undo is disabled. Undoing the decrease brings the count back to 3/3.
            MainWindow.Click(main, "btnUndo");
            Settle();
            r.Add(Count(Manager.Components.List.OfType<DrawMultiCable>().Single()));
            return string.Join("|", r);
        }

        /// <summary>
        /// The path that Answer types into the next file dialog. Tree sets it before each action
        /// that opens a file dialog.
        /// </summary>
        static string file;
        /// <summary>
        /// The type name of every window handed to Answer, in order. It is reported as the last
        /// part of the Tree job.
        /// </summary>
        static readonly List<string> shown = new List<string>();

        /// <summary>Gives the program file name to the component dialog, file to a file dialog, and answers other dialogs Yes.</summary>
        static bool Answer(Form f)
        {
            shown.Add(f.GetType().Name);
            // A file dialog is recognized by its private "owner" field holding a FileDialog, the
            // same field Choose reads.
            if (f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) is FileDialog)
                Choose(f, file);
            else if (f.GetType().Name == "DlgEditStandardComponent")
            {
                MainWindow.Field<ComboBox>(f, "ProgramFileName").Text = "Main";
                MainWindow.Field<Button>(f, "btnOK").PerformClick();
            }
            else
                f.DialogResult = DialogResult.Yes;
            // Returning true tells MainWindow the window was worked, so it is not cancelled and
            // reported as unexpected.
            return true;
        }

        /// <summary>
        /// Raises both the control's click and the node's click at a point 5 pixels inside the
        /// node, then returns the menu the tree gave that node.
        /// </summary>
        static ContextMenuStrip RightClick(TreeView tree, TreeNode node)
        {
            Point p = new Point(node.Bounds.X + 5, node.Bounds.Y + 5);
            tree.Focus();
            Raise(tree, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, p.X, p.Y, 0));
            Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, p.X, p.Y));
            Settle();
            return node.ContextMenuStrip;
        }

        static string Files()
        {
            // The sorted names of the .pjw files in the active document's working folder.
            return string.Join(",", Directory.GetFiles(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder(), "*.pjw").Select(Path.GetFileName).OrderBy(n => n));
        }

        static string Tree(frmWCFMain main)
        {
            List<string> r = new List<string>();
            TreeView tree = WCFManager.GetInstance().ProgramManager.trvProgramManager;
            TreeNode root = tree.Nodes[0], plc = root.Nodes["PLC"];
            // Pump.pjw holds "ladder", the text that the export check later expects to read back.
            string dir = Path.Combine(Path.GetTempPath(), "GalroRia.Tests.tree");
            Directory.CreateDirectory(dir);
            file = Path.Combine(dir, "Pump.pjw");
            File.WriteAllText(file, "ladder");
            MainWindow.Dialog = Answer;
            Drop(main, "PLC", 100, 100);
            // The dialog this opens is answered by Answer, which names the component's program
            // file Main. That is why Main appears under the PLC node.
            RightClick(new Point(120, 120)).Items[4].PerformClick();
            Settle();

            ContextMenuStrip menu = RightClick(tree, root);
            r.Add(Items(menu));
            // Import opens a file dialog that Answer fills with Pump.pjw. The file is copied into
            // the working folder and shown as Pump.
            menu.Items[7].PerformClick();
            Settle();
            r.Add(Files() + " " + string.Join(",", plc.Nodes.Cast<TreeNode>().Select(n => n.Text)));
            TreeNode pump = plc.Nodes.Cast<TreeNode>().First(n => n.Text == "Pump");
            menu = RightClick(tree, pump);
            r.Add(Items(menu));
            // Copy, then paste on the same node, adds "Copy of Pump.pjw" to the working folder.
            menu.Items[2].PerformClick();
            RightClick(tree, pump).Items[3].PerformClick();
            Settle();
            r.Add(Files());
            file = Path.Combine(dir, "Out.pjw");
            // Out.pjw is deleted first, so the text read back can only come from this export.
            File.Delete(file);
            RightClick(tree, pump).Items[6].PerformClick();
            r.Add(File.ReadAllText(file));
            // Deleting the free copy asks for confirmation, and Answer says Yes. That leaves
            // Pump.pjw and the nodes Main and Pump.
            RightClick(tree, plc.Nodes.Cast<TreeNode>().First(n => n.Text == "Copy of Pump")).Items[4].PerformClick();
            Settle();
            r.Add(Files() + " " + string.Join(",", plc.Nodes.Cast<TreeNode>().Select(n => n.Text)));
            menu = RightClick(tree, plc.Nodes.Cast<TreeNode>().First(n => n.Text == "Main"));
            r.Add(Items(menu));
            menu.Items[0].PerformClick();
            CommunicationManager.CommunicationManager.Default.ProgramFileList.Values.First().Editor.WaitForExit();
            r.Add(Path.GetFileName(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EditorStandIn.log")).Last().Replace('\\', '/')));

            RightClick(tree, root).Items[5].PerformClick();
            file = Path.Combine(dir, "Plant.wcf");
            // Plant.wcf is deleted so that its existence after Save As shows the save wrote it.
            // The root node then takes the name Plant.
            File.Delete(file);
            RightClick(tree, root).Items[3].PerformClick();
            Settle();
            Drop(main, "Operator Interface", 400, 100);
            // The drop marks the document modified, and the Save that follows must clear it: hence
            // "True True False".
            bool modified = DocumentManager.GetInstance().ActiveDocument.IsModified;
            RightClick(tree, root).Items[2].PerformClick();
            Settle();
            r.Add(root.Text + " " + File.Exists(file) + " " + modified + " " + DocumentManager.GetInstance().ActiveDocument.IsModified);
            // After Close the root text is empty and no components remain, giving " 0".
            RightClick(tree, root).Items[0].PerformClick();
            Settle();
            r.Add(root.Text + " " + Manager.Components.Count);
            r.Add(string.Join(",", shown));
            return string.Join("|", r);
        }

        [Fact]
        public void ComponentsDroppedFromThePaletteAreJoinedByACableDrawnFromPortToPort()
        {
            Assert.Equal("MoveMoveMove", drawing.Value[0]);
            Assert.Equal("StandardComponent1,StandardComponent2", drawing.Value[1]);
        }

        [Fact]
        public void RightClickShowsTheMenuOfWhatIsUnderThePointerAndTheRibbonFollowsTheSelection()
        {
            Assert.Equal("Paste-,Clear System Configuration,Grid Settings False,False,False", drawing.Value[2]);
            Assert.Equal("Cut,Copy,Delete,Edit Component,Edit Program File- True,True,True", drawing.Value[3]);
            Assert.Equal("Cut,Copy,Delete,Edit Component,Increase No. of Components-,Decrease No. of Components-,Reshape", drawing.Value[4]);
        }

        [Fact]
        public void CableMenuReshapesAStraightCable()
        {
            Assert.Equal("True True", drawing.Value[5]);
        }

        [Fact]
        public void PaletteMenuSwitchesBetweenSmallAndLargeIcons()
        {
            Assert.Equal("SmallIcon,LargeIcon", drawing.Value[6]);
        }

        [Fact]
        public void NetworkCableMenuAddsAndRemovesABranchUndoably()
        {
            Assert.Equal("2/2 Cut,Copy,Delete,Edit Component,Increase No. of Components,Decrease No. of Components-,Reshape-", drawing.Value[7]);
            Assert.Equal(new[] { "3/3", "2/2", "3/3" }, drawing.Value.Skip(8));
        }

        [Fact]
        public void SystemManagerImportsAProgramFileIntoTheWorkingFolder()
        {
            Assert.Equal("Close,Save,Save As,Properties,Import Program Files", tree.Value[0]);
            Assert.Equal("Pump.pjw Main,Pump", tree.Value[1]);
        }

        [Fact]
        public void SystemManagerCopiesAndPastesAProgramFile()
        {
            Assert.Equal("Edit Program File-,Copy,Paste-,Delete,Export", tree.Value[2]);
            Assert.Equal("Copy of Pump.pjw,Pump.pjw", tree.Value[3]);
        }

        [Fact]
        public void SystemManagerExportsAProgramFile()
        {
            Assert.Equal("ladder", tree.Value[4]);
        }

        [Fact]
        public void SystemManagerDeletesAFreeProgramFileAfterExportingIt()
        {
            Assert.Equal("Pump.pjw Main,Pump", tree.Value[5]);
            // Deleting brings up a confirmation message box, which Answer records in this order
            // among the windows shown.
            Assert.Contains("Form,DialogForm,MessageBoxForm", tree.Value[10]);
        }

        [Fact]
        public void SystemManagerEditsTheProgramFileOfAComponent()
        {
            Assert.Equal("Edit Program File,Copy,Paste,Delete-,Export", tree.Value[6]);
            Assert.Equal("Main.pjw", tree.Value[7]);
        }

        [Fact]
        public void SystemManagerRootMenuOpensPropertiesSavesAsSavesAndCloses()
        {
            // Properties opens DlgFileProperties, and the close that ends the job adds one last
            // DialogForm.
            Assert.EndsWith("DlgFileProperties,DialogForm", tree.Value[10]);
            Assert.Equal("Plant True True False", tree.Value[8]);
            Assert.Equal(" 0", tree.Value[9]);
        }
    }
}
