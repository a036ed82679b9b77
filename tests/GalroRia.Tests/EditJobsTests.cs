/*
 * Runs the started main program through whole editing jobs. MainWindow.Run is given this class and
 * the name of a scenario, Clipboard or Edit. The scenario works the window with palette drops,
 * ribbon clicks, keys and mouse, and returns its findings joined with '|'. Each Lazy runs its
 * scenario once on first use, and each test reads one slot of the split result. During Edit, Work
 * hands every newly opened form to the next action queued in script and records its title and
 * texts. The Enqueue order must therefore match the order in which dialogs open.
 */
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
using static GalroRia.Tests.MainWindow;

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

        /// <summary>
        /// State shared by Edit and Work. script holds the pending dialog actions, seen stops a
        /// form being worked twice, and shown gets one line per form first seen.
        /// </summary>
        static readonly Queue<Action<Form>> script = new Queue<Action<Form>>();
        static readonly HashSet<Form> seen = new HashSet<Form>();
        static readonly List<string> shown = new List<string>();

        static WCFManager Manager { get { return WCFManager.GetInstance(); } }

        static string Names(Func<IComponent, string> text = null)
        {
            // Sorted and comma-joined, so results do not depend on list order. text picks what is
            // shown of each component, the name by default.
            return string.Join(",", DocumentManager.GetInstance().Components.List.Select(text ?? (c => c.Name)).OrderBy(n => n));
        }

        static string Places()
        {
            return Names(c => c.Name + " " + c.StartXCoordinate + " " + c.StartYCoordinate);
        }

        static void Click(frmWCFMain main, string item)
        {
            MainWindow.Click(main, item);
            Settle();
        }

        /// <summary>Works each dialog that opens with the next step of the script, once.</summary>
        static bool Work(Form f)
        {
            // A form already seen returns true at once, so a dialog raised again is not given a
            // second action.
            if (!seen.Add(f))
                return true;
            shown.Add(f.Text + ": " + Texts(f));
            // With the script empty the form is recorded only, and MainWindow gets false.
            if (script.Count == 0)
                return false;
            script.Dequeue()(f);
            return true;
        }

        static void Pick(Form search, string typeNo)
        {
            // Filters the type-number search, selects the first match and confirms.
            Field<TextBox>(search, "txtTypeNo").Text = typeNo;
            Field<ListView>(search, "lstTypeNo").Items[0].Selected = true;
            Field<Button>(search, "btnOK").PerformClick();
        }

        static void Tab(Form f, string tab)
        {
            // The tab is switched by clicking the strip button whose text equals the TabItem's
            // text.
            ToolStrip strip = Field<Control>(f, "tabControl2").Controls.OfType<ToolStrip>().First();
            strip.Items.Cast<ToolStripItem>().First(b => b.Text == Field<TabItem>(f, tab).Text).PerformClick();
        }

        static string Clipboard(frmWCFMain main)
        {
            List<string> r = new List<string>();
            Drop(main, "PLC", 100, 100);
            Drop(main, "Operator Interface", 400, 100);
            // Ctrl+A down and up are raised on the drawing site directly to select every
            // component.
            Raise(Manager.DrawingManager.DrawSite, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.A));
            Raise(Manager.DrawingManager.DrawSite, "OnKeyUp", new KeyEventArgs(Keys.Control | Keys.A));
            Settle();
            r.Add(Manager.DrawingManager.SelectedComponents.Count.ToString());
            Click(main, "mnuEditBtnCopy");
            // Slot 1 holds whether Paste is enabled and how many components the clipboard holds.
            r.Add(main.mnuEditBtnPaste.Enabled + " " + ((DataComponents<IComponent>)UndoRedoManager.Default.ClipBoard.Data).List.Count);
            Click(main, "mnuEditBtnPaste");
            r.Add(Names());
            // Places after the first paste are kept for the last slot, to compare with those after
            // the later redo.
            string pasted = Places();
            Click(main, "btnUndo");
            r.Add(Names());
            // Redo, undo and redo again, so slot 4 shows where a second redo puts the copies.
            Click(main, "btnRedo");
            Click(main, "btnUndo");
            Click(main, "btnRedo");
            r.Add(Places());
            // A click at (110,110), inside the PLC dropped at (100,100), selects only it before
            // the cut.
            Mouse(new Point(110, 110), new Point(110, 110));
            Click(main, "mnuEditBtnCut");
            r.Add(Names());
            Click(main, "mnuEditBtnPaste");
            r.Add(Names());
            // (410,110) lies inside the Operator Interface dropped at (400,100).
            Mouse(new Point(410, 110), new Point(410, 110));
            Click(main, "mnuEditBtnDelete");
            r.Add(Names());
            Click(main, "mnuEditBtnClearSysConfig");
            r.Add(Names());
            // The places after the first paste fill slot 9.
            r.Add(pasted);
            return string.Join("|", r);
        }

        static string Edit(frmWCFMain main)
        {
            List<string> r = new List<string>();
            // From here every dialog the program opens goes to Work.
            MainWindow.Dialog = Work;
            Drop(main, "PLC", 100, 100);
            // Four actions are queued before the double-click. The component dialog takes the
            // first, and the search dialogs its buttons open take the next three in turn.
            script.Enqueue(f =>
            {
                Field<Button>(f, "btnTypeNoSearch").PerformClick();
                Tab(f, "OptionalUnitTab");
                Field<Button>(f, "btnAdd").PerformClick();
                Tab(f, "AccessoryTab");
                Field<Button>(f, "btnAddAccessory").PerformClick();
                Field<TextBox>(f, "ComponentName").Text = "Press";
                Field<ComboBox>(f, "ProgramFileName").Text = "Main";
                Field<Button>(f, "btnOK").PerformClick();
            });
            script.Enqueue(f =>
            {
                // A filter matching nothing leaves the list empty and OK disabled, giving "0
                // False" in slot 0.
                Field<TextBox>(f, "txtTypeNo").Text = "NOSUCH";
                r.Add(Field<ListView>(f, "lstTypeNo").Items.Count + " " + Field<Button>(f, "btnOK").Enabled);
                Pick(f, "D16RK1");
            });
            script.Enqueue(f => Pick(f, "N16B1"));
            script.Enqueue(f => Pick(f, "PC1"));
            // A double-click on the PLC opens its edit dialog, which runs the queued actions.
            Mouse(new Point(110, 110), new Point(110, 110), twice: true);
            StandardComponent plc = (StandardComponent)DocumentManager.GetInstance().Components.List[0];
            r.Add(plc.Name + " " + plc.TypeNo + " " + string.Join(",", plc.OptionalUnits.Cast<OptionalUnit>().Select(u => u.TypeNo)) + " " + string.Join(",", plc.Accessories.Cast<Accessory>().Select(a => a.TypeNo)) + " " + plc.ProgramFileName);
            // undo of the rename puts the old name back in place of the new one, and redo the new one
            Click(main, "btnUndo");
            string undone = Names();
            Click(main, "btnRedo");
            // The names after undo and after redo are added to slot 1 rather than a new slot.
            r[1] += " " + undone + "/" + Names();

            // the undo of the rename draws the PLC anew, so it is clicked again
            Mouse(new Point(110, 110), new Point(110, 110));
            Click(main, "mnuSysBtnEditProgramFile");
            // Waits for the editor started on the program file, then reads its log's last line.
            // The working folder is replaced by a marker so the slot does not depend on where that
            // folder is.
            CommunicationManager.CommunicationManager.Default.ProgramFileList.Values.First().Editor.WaitForExit();
            r.Add(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EditorStandIn.log")).Last().Replace('\\', '/').Replace(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder().Replace('\\', '/'), "<working folder>") + " " + plc.ProgramFiles.Count);

            Drop(main, "Operator Interface", 400, 100);
            Drop(main, "Cable", 200, 300);
            // First port of each unit, by name, the renamed PLC's first.
            IPort[] ports = DocumentManager.GetInstance().Components.List.OfType<StandardComponent>().OrderBy(c => c.Name).Select(c => c.Ports.Cast<IPort>().First()).ToArray();
            // The cable's ends are grabbed at (200,300) and (300,300) and dragged onto the two
            // ports.
            Mouse(new Point(200, 300), ports[0].MovingLocation);
            Mouse(new Point(300, 300), ports[1].MovingLocation);
            script.Enqueue(f =>
            {
                // OK with no port chosen keeps the dialog open with a message
                ComboBox port = Field<ComboBox>(f, "cmbPort");
                port.SelectedIndex = -1;
                Field<Button>(f, "btnOK").PerformClick();
                port.SelectedIndex = port.Items.Count - 1;
                Field<Button>(f, "btnOK").PerformClick();
            });
            // The message raised by the first OK in the port dialog takes this action.
            script.Enqueue(f => f.DialogResult = DialogResult.OK);
            // A double-click on the PLC's first port opens the port dialog queued above.
            Mouse(ports[0].MovingLocation, ports[0].MovingLocation, twice: true);
            r.Add(ports[0].Name + " " + ports[0].Initialized + " " + ports[0].Protocol);
            // a copy of the PLC leaves the port of the PLC itself set
            Mouse(new Point(110, 110), new Point(110, 110));
            Click(main, "mnuEditBtnCopy");
            // Read again after the copy and added to slot 3.
            r[3] += ", after copy " + ports[0].Name + " " + ports[0].Initialized;

            script.Enqueue(f =>
            {
                // A blank name is refused with a message, handled by the next queued action,
                // before "Link" is accepted.
                Field<TextBox>(f, "ComponentName").Text = " ";
                Field<Button>(f, "btnOK").PerformClick();
                Field<TextBox>(f, "ComponentName").Text = "Link";
                Field<Button>(f, "btnOK").PerformClick();
            });
            script.Enqueue(f => f.DialogResult = DialogResult.OK);
            // (270,184) lies on the cable, so the double-click opens the cable's dialog.
            Mouse(new Point(270, 184), new Point(270, 184), twice: true);
            script.Enqueue(f =>
            {
                Field<RichTextBox>(f, "textBox").Text = "Line 1";
                Field<Button>(f, "btnOK").PerformClick();
            });
            // Dropping a Text opens its dialog, which takes the text action queued just before.
            Drop(main, "Text", 100, 400);
            script.Enqueue(f =>
            {
                Choose(f, Path.Combine(Application.StartupPath, "ConfigurationData", "ImageNotFound.jpg"));
            });
            // Dropping a Picture opens a file dialog, which the queued action answers with the
            // shipped ImageNotFound.jpg.
            Drop(main, "Picture", 300, 400);
            // Slot 4: the components that are not units, with the text of a text component and the
            // image name of a picture.
            r.Add(string.Join(",", DocumentManager.GetInstance().Components.List.Where(c => !(c is StandardComponent)).Select(c => c.Name + (c is TextComponent ? " " + ((TextComponent)c).Text : c is PictureComponent ? " " + c.ImageName : "")).OrderBy(n => n)));
            // The dialog records are joined with "; " into one final slot, which the test splits
            // to count them.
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
            // each redo brings the copies back where the paste put them, with the names it gave them
            Assert.Equal(clipboard.Value[9], clipboard.Value[4]);
            // The trailing space ties the match to the name followed by its coordinates.
            Assert.Contains("Copy (1) of StandardComponent1 ", clipboard.Value[4]);
        }

        [Fact]
        public void CutRemovesTheClickedComponentAndPasteBringsItBack()
        {
            // Splitting on commas keeps "StandardComponent1" from matching inside the copy's name.
            Assert.DoesNotContain("StandardComponent1", clipboard.Value[5].Split(','));
            Assert.Contains("Copy (1) of StandardComponent1", clipboard.Value[6].Split(','));
        }

        [Fact]
        public void DeleteRemovesTheClickedComponent()
        {
            // Delete removes only StandardComponent2, the unit clicked at (410,110).
            Assert.Equal(clipboard.Value[6].Replace(",StandardComponent2", ""), clipboard.Value[7]);
        }

        [Fact]
        public void ClearSystemConfigurationEmptiesTheDrawing()
        {
            // An empty string means no components remained.
            Assert.Equal("", clipboard.Value[8]);
        }

        [Fact]
        public void EditComponentSetsUnitsAccessoriesCableTextAndPicture()
        {
            string[] r = edit.Value;
            Assert.Equal("0 False", r[0]);
            // Name, type number, optional unit, accessory and program file as Main.pjw, then the
            // names after undo and after redo of the rename.
            Assert.Equal("Press FC5A-D16RK1 FC4A-N16B1 FC4A-PC1 Main.pjw StandardComponent1/Press", r[1]);
            Assert.Equal("Link,PictureComponent1 PictureComponent1.jpg,TextComponent1 Line 1", r[4]);
            Assert.Contains("The component name must not be blank.", r[5]);
            Assert.Contains("Invalid configuration.", r[5]);
            // Ten forms were first seen, one per queued action: the component dialog and its three
            // searches, the port dialog and its message, the cable dialog and its message, and the
            // text and picture dialogs.
            Assert.Equal(10, r[5].Split(new[] { "; " }, StringSplitOptions.None).Length);
        }

        [Fact]
        public void EditProgramFileStartsTheEditorOnTheComponentsFile()
        {
            // the component keeps one entry for its file however often the file is edited
            Assert.Equal("<working folder>/Main.pjw 1", edit.Value[2]);
        }

        [Fact]
        public void DoubleClickOnAPortSetsItsPort()
        {
            // The port's name, whether it is initialized and its protocol, unchanged after the PLC
            // was copied.
            Assert.Equal("Port 2 True Maintenance, after copy Port 2 True", edit.Value[3]);
        }
    }
}
