using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GalroRia.Common;
using GalroRia.Data;
using Xunit;

namespace GalroRia.Tests
{
    /// <summary>
    /// The Home tab's editing jobs on the started program: components dropped from the palette and
    /// worked with the ribbon, the keyboard and the mouse on the drawing, and with their dialogs. Two
    /// runs of the program; each test checks its job's part of one of them.
    /// </summary>
    [Trait("Category", "Jobs")]
    public class EditJobsTests
    {
        static readonly Lazy<string[]> clipboard = new Lazy<string[]>(() => MainWindow.Run(typeof(EditJobsTests), "Clipboard").Split('|'));
        static readonly Lazy<string[]> edit = new Lazy<string[]>(() => MainWindow.Run(typeof(EditJobsTests), "Edit").Split('|'));

        static readonly Queue<Action<Form>> script = new Queue<Action<Form>>();
        static readonly HashSet<Form> seen = new HashSet<Form>();
        static readonly List<string> shown = new List<string>();

        static WCFManager Manager { get { return WCFManager.GetInstance(); } }

        static string Names()
        {
            return string.Join(",", DocumentManager.GetInstance().Components.List.Select(c => c.Name).OrderBy(n => n));
        }

        /// <summary>Lets the ribbon take the state the program posts to it, and the drawing paint.</summary>
        static void Settle()
        {
            for (int i = 0; i < 20; i++)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
        }

        static void Raise(string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Manager.DrawingManager.DrawSite, new object[] { e });
        }

        /// <summary>Presses the mouse on the drawing at down, lets it go at up, and double-clicks there when twice.</summary>
        static void Mouse(Point down, Point up, bool twice = false)
        {
            Raise("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, down.X, down.Y, 0));
            Raise("OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, up.X, up.Y, 0));
            Raise("OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, up.X, up.Y, 0));
            if (twice)
                Raise("OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, up.X, up.Y, 0));
            Settle();
        }

        static void Click(frmWCFMain main, string item)
        {
            MainWindow.Click(main, item);
            Settle();
        }

        static void Drop(frmWCFMain main, string text, int x, int y)
        {
            ButtonItem item = MainWindow.Field<SideBar>(main, "sideBarComponentList").Panels.Cast<BaseItem>().SelectMany(p => p.SubItems.Cast<BaseItem>()).OfType<ButtonItem>().First(i => i.Text == text);
            Point screen = Manager.DrawingManager.DrawSite.PointToScreen(new Point(x, y));
            Manager.DrawingManager.DrawingPan_DragDrop(null, new DragEventArgs(new DataObject("DevComponents.DotNetBar.ButtonItem", item), 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move));
            Settle();
        }

        static string Texts(Control c)
        {
            return string.Join(" ", c.Controls.Cast<Control>().Select(x => x is Label ? x.Text : Texts(x)).Where(t => t != ""));
        }

        /// <summary>Works each dialog that opens with the next step of the script, once.</summary>
        static bool Work(Form f)
        {
            if (!seen.Add(f))
                return true;
            shown.Add(f.Text + ": " + Texts(f));
            if (script.Count == 0)
                return false;
            script.Dequeue()(f);
            return true;
        }

        static T Field<T>(object f, string name)
        {
            return (T)f.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f);
        }

        static void Pick(Form search, string typeNo)
        {
            Field<TextBox>(search, "txtTypeNo").Text = typeNo;
            Field<ListView>(search, "lstTypeNo").Items[0].Selected = true;
            Field<Button>(search, "btnOK").PerformClick();
        }

        static void Tab(Form f, string tab)
        {
            ToolStrip strip = Field<Control>(f, "tabControl2").Controls.OfType<ToolStrip>().First();
            strip.Items.Cast<ToolStripItem>().First(b => b.Text == Field<TabItem>(f, tab).Text).PerformClick();
        }

        static string Clipboard(frmWCFMain main)
        {
            List<string> r = new List<string>();
            Drop(main, "PLC", 100, 100);
            Drop(main, "Operator Interface", 400, 100);
            Raise("OnKeyDown", new KeyEventArgs(Keys.Control | Keys.A));
            Raise("OnKeyUp", new KeyEventArgs(Keys.Control | Keys.A));
            Settle();
            r.Add(Manager.DrawingManager.SelectedComponents.Count.ToString());
            Click(main, "mnuEditBtnCopy");
            r.Add(main.mnuEditBtnPaste.Enabled + " " + ((DataComponents<IComponent>)UndoRedoManager.Default.ClipBoard.Data).List.Count);
            Click(main, "mnuEditBtnPaste");
            r.Add(Names());
            Click(main, "btnUndo");
            r.Add(Names());
            Click(main, "btnRedo");
            r.Add(Names());
            Mouse(new Point(110, 110), new Point(110, 110));
            Click(main, "mnuEditBtnCut");
            r.Add(Names());
            Click(main, "mnuEditBtnPaste");
            r.Add(Names());
            Mouse(new Point(410, 110), new Point(410, 110));
            Click(main, "mnuEditBtnDelete");
            r.Add(Names());
            Click(main, "mnuEditBtnClearSysConfig");
            r.Add(Names());
            return string.Join("|", r);
        }

        static string Edit(frmWCFMain main)
        {
            List<string> r = new List<string>();
            MainWindow.Dialog = Work;
            Drop(main, "PLC", 100, 100);
            script.Enqueue(f =>
            {
                Field<Button>(f, "btnTypeNoSearch").PerformClick();
                Tab(f, "OptionalUnitTab");
                Field<Button>(f, "btnAdd").PerformClick();
                Tab(f, "AccessoryTab");
                Field<Button>(f, "btnAddAccessory").PerformClick();
                Field<ComboBox>(f, "ProgramFileName").Text = "Main";
                Field<Button>(f, "btnOK").PerformClick();
            });
            script.Enqueue(f =>
            {
                Field<TextBox>(f, "txtTypeNo").Text = "NOSUCH";
                r.Add(Field<ListView>(f, "lstTypeNo").Items.Count + " " + Field<Button>(f, "btnOK").Enabled);
                Pick(f, "D16RK1");
            });
            script.Enqueue(f => Pick(f, "N16B1"));
            script.Enqueue(f => Pick(f, "PC1"));
            Mouse(new Point(110, 110), new Point(110, 110), true);
            StandardComponent plc = (StandardComponent)DocumentManager.GetInstance().Components.List[0];
            r.Add(plc.TypeNo + " " + string.Join(",", plc.OptionalUnits.Cast<OptionalUnit>().Select(u => u.TypeNo)) + " " + string.Join(",", plc.Accessories.Cast<Accessory>().Select(a => a.TypeNo)) + " " + plc.ProgramFileName);

            Click(main, "mnuSysBtnEditProgramFile");
            CommunicationManager.CommunicationManager.Default.ProgramFileList.Values.First().Editor.WaitForExit();
            r.Add(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EditorStandIn.log")).Last().Replace('\\', '/').Replace(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder().Replace('\\', '/'), "<working folder>"));

            Drop(main, "Operator Interface", 400, 100);
            Drop(main, "Cable", 200, 300);
            IPort[] ports = DocumentManager.GetInstance().Components.List.OfType<StandardComponent>().OrderBy(c => c.Name).Select(c => c.Ports.Cast<IPort>().First()).ToArray();
            Mouse(new Point(200, 300), ports[0].MovingLocation);
            Mouse(new Point(300, 300), ports[1].MovingLocation);
            script.Enqueue(f =>
            {
                ComboBox port = Field<ComboBox>(f, "cmbPort");
                port.SelectedIndex = port.Items.Count - 1;
                Field<Button>(f, "btnOK").PerformClick();
            });
            Mouse(ports[0].MovingLocation, ports[0].MovingLocation, true);
            r.Add(ports[0].Name + " " + ports[0].Initialized + " " + ports[0].Protocol);

            script.Enqueue(f =>
            {
                Field<TextBox>(f, "ComponentName").Text = " ";
                Field<Button>(f, "btnOK").PerformClick();
                Field<TextBox>(f, "ComponentName").Text = "Link";
                Field<Button>(f, "btnOK").PerformClick();
            });
            script.Enqueue(f => f.DialogResult = DialogResult.OK);
            Mouse(new Point(270, 184), new Point(270, 184), true);
            script.Enqueue(f =>
            {
                Field<RichTextBox>(f, "textBox").Text = "Line 1";
                Field<Button>(f, "btnOK").PerformClick();
            });
            Drop(main, "Text", 100, 400);
            script.Enqueue(f =>
            {
                object d = Field<object>(f, "owner");
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d)).Text = Path.Combine(Application.StartupPath, "ConfigurationData", "ImageNotFound.jpg");
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d)).PerformClick();
            });
            Drop(main, "Picture", 300, 400);
            r.Add(string.Join(",", DocumentManager.GetInstance().Components.List.Where(c => !(c is StandardComponent)).Select(c => c.Name + (c is TextComponent ? " " + ((TextComponent)c).Text : c is PictureComponent ? " " + c.ImageName : "")).OrderBy(n => n)));
            return string.Join("|", r) + "|" + string.Join("; ", shown);
        }

        [Fact]
        public void SelectAllSelectsEveryComponentOfTheDrawing()
        {
            Assert.Equal("2", clipboard.Value[0]);
        }

        [Fact]
        public void CopyPutsTheSelectionOnTheClipboardAndOffersPaste()
        {
            Assert.Equal("True 2", clipboard.Value[1]);
        }

        [Fact]
        public void PasteAddsRenamedCopies()
        {
            Assert.Equal("Copy (1) of StandardComponent1,Copy (1) of StandardComponent2,StandardComponent1,StandardComponent2", clipboard.Value[2]);
        }

        [Fact]
        public void UndoTakesThePasteBack()
        {
            Assert.Equal("StandardComponent1,StandardComponent2", clipboard.Value[3]);
        }

        [Fact]
        public void RedoPastesAgain()
        {
            Assert.Equal(4, clipboard.Value[4].Split(',').Length);
        }

        [Fact]
        public void CutRemovesTheClickedComponentAndPasteBringsItBack()
        {
            Assert.DoesNotContain("StandardComponent1", clipboard.Value[5].Split(','));
            Assert.Contains("Copy (1) of StandardComponent1", clipboard.Value[6].Split(','));
        }

        [Fact]
        public void DeleteRemovesTheClickedComponent()
        {
            Assert.Equal(clipboard.Value[6].Replace(",StandardComponent2", ""), clipboard.Value[7]);
        }

        [Fact]
        public void ClearSystemConfigurationEmptiesTheDrawing()
        {
            Assert.Equal("", clipboard.Value[8]);
        }

        [Fact]
        public void EditComponentSetsUnitsAccessoriesCableTextAndPicture()
        {
            string[] r = edit.Value;
            Assert.Equal("0 False", r[0]);
            Assert.Equal("FC5A-D16RK1 FC4A-N16B1 FC4A-PC1 Main.pjw", r[1]);
            Assert.Equal("Link,PictureComponent1 PictureComponent1.jpg,TextComponent1 Line 1", r[4]);
            Assert.Contains("The component name must not be blank.", r[5]);
            Assert.Equal(9, r[5].Split(new[] { "; " }, StringSplitOptions.None).Length);
        }

        [Fact]
        public void EditProgramFileStartsTheEditorOnTheComponentsFile()
        {
            Assert.Equal("<working folder>/Main.pjw", edit.Value[2]);
        }

        [Fact]
        public void DoubleClickOnAPortSetsItsPort()
        {
            Assert.Equal("Port 2 True Maintenance", edit.Value[3]);
        }
    }
}
