/*
 * Integration tests of the data layer under the shipped configuration. The constructor resets the
 * DocumentManager singleton to one new empty document. Tests then build components with
 * AddComponent and check saving and reopening, default type numbers, password prompts, autosave
 * recovery, undo/redo and copy/paste. DocumentManager, UndoRedoManager and the configuration
 * profiles are process-wide singletons, so the class joins the ShippedConfiguration collection,
 * which xUnit runs serially. Tests close their document when done. Two small ICommand classes at
 * the end feed the undo stack with adds, deletes and failures.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalroRia.Common;
using GalroRia.Common.Enums;
using GalroRia.ConfigurationManager;
using GalroRia.Data;
using GalroRia.Data.Enums;
using GalroRia.ResourceManager;
using Xunit;

namespace GalroRia.Tests
{
    using ConfigurationManager = GalroRia.ConfigurationManagement.ConfigurationManager;

    [Collection("ShippedConfiguration")]
    public class DataTests
    {
        readonly DocumentManager documentManager;
        readonly string startupPath;

        public DataTests()
        {
            // The returned folder is also the startup path handed to OpenDocument in the tests.
            startupPath = ShippedConfiguration.Load();
            documentManager = DocumentManager.GetInstance();
            // The document manager sets the program folder as application path; the tests keep the shipped copy.
            ConfigurationManager.Default.ApplicationPath = startupPath;
            // A test earlier in the collection may leave a document open. It is dropped unsaved so
            // every test starts from one empty document.
            if (documentManager.ActiveDocument != null)
                documentManager.CloseDocumentWithoutSave();
            documentManager.NewDocument(string.Empty);
        }

        /// <summary>
        /// A controller or display dropped at x, as the drawing does it.
        /// </summary>
        StandardComponent AddUnit(string componentType, int x)
        {
            // The "StandardComponent" key makes AddComponent create a StandardComponent, so the
            // cast holds.
            StandardComponent unit = (StandardComponent)documentManager.AddComponent("StandardComponent");
            unit.ComponentType = componentType;
            unit.StartXCoordinate = x;
            unit.StartYCoordinate = 100;
            // SetDefaultProperty runs after ComponentType is set, because the defaults checked
            // below differ by type: type number, property and ports.
            unit.SetDefaultProperty();
            return unit;
        }

        static string NewFolder()
        {
            // A unique folder per call keeps the saved files of different tests apart.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "GalroRiaData" + Guid.NewGuid().ToString("N"))).FullName;
        }

        Dictionary<string, string> Serialized()
        {
            // Maps each component name to its serialized text, so two such maps compare every
            // serialized field of every component. ToDictionary throws on a duplicate name.
            return documentManager.GetComponnetList().ToDictionary(component => component.Name, component => component.Serialize());
        }

        [Fact]
        public void SavedSystemReopensWithItsComponentsPortsConnectionsAndProperties()
        {
            StandardComponent plc = AddUnit("PLC", 100);
            StandardComponent hg = AddUnit("HG", 400);
            // One optional unit and one accessory give the BOM below a line from each list.
            plc.OptionalUnits.Add(new OptionalUnit { Name = "OptionalUnit1", TypeNo = "FC4A-N16B1" });
            plc.Accessories.Add(new Accessory { Name = "Accessory1", TypeNo = "FC4A-PC1" });
            CableComponent cable = (CableComponent)documentManager.AddComponent("Serial");
            cable.SetDefaultProperty();
            // The cable is wired in the data alone. It lists both units as attached, and each
            // unit's first port names the cable.
            cable.AttachedComponents.AddRange(new[] { plc.Name, hg.Name });
            plc.Ports[0].CableComponentName = hg.Ports[0].CableComponentName = cable.Name;
            TextComponent text = (TextComponent)documentManager.AddComponent("TextComponent");
            text.SetDefaultProperty();
            text.Text = "Line 1\nLine 2";
            plc.Comment = "first\nsecond";
            Assert.True(documentManager.IsDocumentModified);

            // The file name Plant decides both the system configuration name Plant.sys and the BOM
            // name.
            string path = Path.Combine(NewFolder(), "Plant.wcf");
            documentManager.SaveDocument(path);
            // Saving clears the modified flag.
            Assert.False(documentManager.IsDocumentModified);
            Dictionary<string, string> saved = Serialized();
            // The working folder is read before closing, because closing removes it.
            string working = documentManager.ActiveDocument.GetWorkingFolder();
            documentManager.CloseDocument();
            Assert.False(Directory.Exists(working));

            Assert.True(documentManager.OpenDocument(path, startupPath, false, Mode.ReadWrite));
            Document document = documentManager.ActiveDocument;
            Assert.Equal("Plant.sys", document.SystemConfigurationName);
            // The save folder is the folder of the opened file, not the working folder.
            Assert.Equal(Path.GetDirectoryName(path), document.GetSaveFolder());
            Assert.Equal(saved, Serialized());
            StandardComponent reopened = (StandardComponent)document.GetComponent(plc.Name);
            // FC5A-D16RK1 is the type number a PLC gets from the shipped default, which
            // DroppedUnitTakesTheTypeNumberLastChosenForItsType restores.
            Assert.Equal("FC5A-D16RK1", reopened.TypeNo);
            Assert.Equal("PLC.png", reopened.Property.Image);
            // A port position set by the defaults for a PLC at (100,100) must survive the round
            // trip unchanged.
            Assert.Equal(new System.Drawing.Point(160, 169), reopened.Ports[1].FixedLocation);
            Assert.Equal(cable.Name, reopened.Ports[0].CableComponentName);
            Assert.Equal("first\nsecond", reopened.Comment);
            Assert.Equal(new[] { plc.Name, hg.Name }, ((CableComponent)document.GetComponent(cable.Name)).AttachedComponents.Cast<string>());
            // 19200 is the baud rate the Serial cable's defaults gave it.
            Assert.Equal(19200L, ((CableComponent)document.GetComponent(cable.Name)).CommunicationSettings.BaudRate);
            Assert.Equal("Line 1\nLine 2", ((TextComponent)document.GetComponent(text.Name)).Text);
            // a controller that cannot be read fails the read instead of coming back half empty
            string unreadable = document.systemConfiguration.Serialize().Replace("<TypeNo>FC5A-D16RK1</TypeNo>", "");
            // Dropping the controller's TypeNo element is enough to make DeSerialize throw; any
            // exception type passes.
            Assert.ThrowsAny<Exception>(() => new SystemConfiguration().DeSerialize(unreadable));

            ArrayList bom;
            string name;
            documentManager.PrepareBOM(out bom, out name, true);
            Assert.Equal("Plant", name);
            // The BOM lists the controller, then its optional unit and accessory, then the
            // display. The cable and the text add no line.
            Assert.Equal(new[] { "FC5A-D16RK1", "FC4A-N16B1", "FC4A-PC1", "HG2G-5FT22TF" }, bom.Cast<BOM>().Select(item => item.TypeNo));
            documentManager.CloseDocument();
        }

        [Fact]
        public void DroppedUnitTakesTheTypeNumberLastChosenForItsType()
        {
            // The INI profile is looked up under the key MultiLanguage returns for "GalroRia.ini".
            IProfile ini = Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GalroRia.ini")];
            // This changes the shared profile, so the finally block puts the shipped default back
            // for later tests in the collection.
            ini.SetValue("COMPONENT_DEFUALT_TYPE_NO", "PLC", "OTHERS");
            try
            {
                StandardComponent other = AddUnit("PLC", 100);
                // OTHERS makes the unit an other component: type number XC-100, an
                // OtherComponentProperty and a single port.
                Assert.Equal("XC-100", other.OtherTypeNo);
                Assert.IsType<GalroRia.ConfigurationManagement.OtherComponentProperty>(other.Property);
                Assert.Single(other.Ports);
                // A type number the configuration does not know falls back to FC5A-D16RK1.
                ini.SetValue("COMPONENT_DEFUALT_TYPE_NO", "PLC", "NO-SUCH-UNIT");
                Assert.Equal("FC5A-D16RK1", AddUnit("PLC", 300).TypeNo);
            }
            finally
            {
                ini.SetValue("COMPONENT_DEFUALT_TYPE_NO", "PLC", "FC5A-D16RK1");
                documentManager.CloseDocumentWithoutSave();
            }
        }

        [Fact]
        public void ProtectedFileOpensOnlyWithTheRightPassword()
        {
            // A password set before saving makes the saved file ask for it on open.
            documentManager.ActiveDocument.FileProperties.Password = "secret";
            string path = Path.Combine(NewFolder(), "Locked.wcf");
            documentManager.SaveDocument(path);
            documentManager.CloseDocument();

            Queue<string> typed = new Queue<string>(new[] { "wrong", "secret" });
            // The dialog is replaced by a delegate that checks each call against the next typed
            // password. "wrong" is marked InValid, so OpenDocument must ask again and accept
            // "secret".
            documentManager.openPasswordDialog = properties =>
                properties.IsPasswordValid = properties.Password == typed.Dequeue() ? PasswordStatus.Valid : PasswordStatus.InValid;
            Assert.True(documentManager.OpenDocument(path, startupPath, false, Mode.ReadWrite));
            // An empty queue means the prompt was shown exactly twice, since a third Dequeue would
            // throw.
            Assert.Empty(typed);
            documentManager.CloseDocument();

            // Cancel makes OpenDocument return false and leaves no document opened.
            documentManager.openPasswordDialog = properties => properties.IsPasswordValid = PasswordStatus.Cancel;
            Assert.False(documentManager.OpenDocument(path, startupPath, false, Mode.ReadWrite));
            Assert.False(documentManager.IsDocumentAlreadyOpened());
            documentManager.CloseDocumentWithoutSave();
        }

        [Fact]
        public void AutoSaveWritesTheBackupThatRecoveryOpens()
        {
            StandardComponent plc = AddUnit("PLC", 100);
            Document crashed = documentManager.ActiveDocument;
            // The backup is written under the backup working folder with the FileProperties backup
            // name.
            documentManager.AutoSaveDocument(Path.Combine(crashed.GetBackUpWorkingFolder(), crashed.FileProperties.BackUpFileName));
            string backup = crashed.GetBackUpWorkingFile();
            // The backup must appear among the .wcf files in the per-user application data folder
            // plus TALVINIA_WINDCFG_PATH.
            string recoveryFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + GalroRia.Common.Types.ApplicationConstant.TALVINIA_WINDCFG_PATH;
            Assert.Contains(Path.GetFileName(backup), Directory.GetFiles(recoveryFolder, "*.wcf").Select(Path.GetFileName));

            // Opening with true and Mode.RECOVER marks the configuration as recovered and records
            // the backup path to delete.
            Assert.True(documentManager.OpenDocument(backup, startupPath, true, Mode.RECOVER));
            Assert.True(documentManager.ActiveDocument.systemConfiguration.IsRecovered);
            Assert.Equal(backup, documentManager.ActiveDocument.systemConfiguration.BackupDeletePath);
            Assert.Equal(plc.Serialize(), documentManager.GetComponent(plc.Name).Serialize());
            documentManager.CloseDocumentWithoutSave();
            // These folders and the backup still exist after the close, or Directory.Delete and
            // File.Delete would throw, so the test removes them.
            Directory.Delete(crashed.GetWorkingFolder(), true);
            Directory.Delete(crashed.GetBackUpWorkingFolder(), true);
            File.Delete(backup);
        }

        [Fact]
        public void UndoAndRedoAnAddAndADelete()
        {
            IComponent text = documentManager.AddComponent("TextComponent");
            // The text component is already added, so its command is only recorded, not executed.
            // Undoing it deletes the text.
            UndoRedoManager.Default.AddCommand(new AddOrDeleteCommand(text, true));
            StandardComponent plc = AddUnit("PLC", 100);
            ICommand delete = new AddOrDeleteCommand(plc, false);
            // The delete runs before it is recorded, leaving only the text in the document.
            delete.Execute();
            UndoRedoManager.Default.AddCommand(delete);
            Assert.Equal(new[] { text.Name }, Serialized().Keys);

            // Undo takes the newest command first. The PLC returns as the very same object, then
            // the text is removed.
            UndoRedoManager.Default.Undo();
            Assert.Same(plc, documentManager.GetComponent(plc.Name));
            UndoRedoManager.Default.Undo();
            Assert.Equal(new[] { plc.Name }, Serialized().Keys);
            // With both commands undone, nothing is left to undo.
            Assert.False(UndoRedoManager.Default.MenuUndo);

            // Redo replays them in their first order: add the text, then delete the PLC.
            UndoRedoManager.Default.Redo();
            UndoRedoManager.Default.Redo();
            Assert.Equal(new[] { text.Name }, Serialized().Keys);
            Assert.False(UndoRedoManager.Default.MenuRedo);

            // an undo or redo that fails leaves its command where it was
            UndoRedoManager.Default.AddCommand(new FailingCommand(true));
            // Undo throws here, so the command stays on the undo side and redo stays empty.
            UndoRedoManager.Default.Undo();
            Assert.True(UndoRedoManager.Default.MenuUndo && !UndoRedoManager.Default.MenuRedo);
            // Clear starts the second case from an empty history.
            UndoRedoManager.Default.Clear();
            // This command undoes normally and moves to redo. Its Redo throws, so it stays there
            // and undo stays empty.
            UndoRedoManager.Default.AddCommand(new FailingCommand(false));
            UndoRedoManager.Default.Undo();
            UndoRedoManager.Default.Redo();
            Assert.True(!UndoRedoManager.Default.MenuUndo && UndoRedoManager.Default.MenuRedo);
            documentManager.CloseDocumentWithoutSave();
        }

        [Fact]
        public void CopiedUnitPastesAsASeparateComponent()
        {
            StandardComponent plc = AddUnit("PLC", 100);
            DataComponents<IComponent> selection = new DataComponents<IComponent>();
            selection.Add(plc);
            Clipboard clipboard = UndoRedoManager.Default.ClipBoard;
            clipboard.IsCopy = true;
            clipboard.Data = selection;

            // GetData followed by clone gives a separate StandardComponent, and GetData counted
            // one copy.
            StandardComponent copy = (StandardComponent)((DataComponents<IComponent>)clipboard.GetData()).clone().List[0];
            Assert.Equal(1, clipboard.CopyCounter);
            // The name follows the "Copy (n) of" pattern that paste gives in EditJobsTests.
            copy.Name = "Copy (1) of " + plc.Name;
            documentManager.AddComponent(copy.Name, copy);
            // Changing the copy's port must not reach the original, which shows the ports were
            // copied rather than shared.
            copy.Ports[0].CableComponentName = "Cable";

            Assert.Equal(2, documentManager.ActiveDocument.ComponentCount);
            Assert.Equal(plc.TypeNo, copy.TypeNo);
            Assert.Equal(plc.Ports[0].FixedLocation, copy.Ports[0].FixedLocation);
            Assert.NotEqual("Cable", plc.Ports[0].CableComponentName);
            documentManager.CloseDocumentWithoutSave();
        }

        /// <summary>
        /// A command whose Redo fails, and its Undo too when failUndo.
        /// </summary>
        class FailingCommand : ICommand
        {
            /// <summary>
            /// When true, Undo throws as well as Redo.
            /// </summary>
            readonly bool failUndo;

            public FailingCommand(bool failUndo)
            {
                this.failUndo = failUndo;
            }

            public void SetState(IComponent state) { }
            public void SetState(IPort port) { }
            public void SetState(DataComponents<IComponent> components) { }
            public object GetState() { return null; }
            public void Execute() { }
            public void Redo() { throw new InvalidOperationException(); }
            public void Undo() { if (failUndo) throw new InvalidOperationException(); }
        }

        /// <summary>
        /// Adds or deletes a component through DocumentManager; undo does the opposite.
        /// </summary>
        class AddOrDeleteCommand : ICommand
        {
            readonly IComponent component;
            readonly bool add;

            public AddOrDeleteCommand(IComponent component, bool add)
            {
                this.component = component;
                this.add = add;
            }

            public void SetState(IComponent state) { }
            public void SetState(IPort port) { }
            public void SetState(DataComponents<IComponent> components) { }
            /// <summary>
            /// Hands back the component itself, not a copy.
            /// </summary>
            public object GetState() { return component; }
            public void Execute() { Apply(add); }
            public void Redo() { Apply(add); }
            public void Undo() { Apply(!add); }

            /// <summary>
            /// Adds and deletes go through the DocumentManager singleton by name, so the
            /// component's name must not change between the two.
            /// </summary>
            void Apply(bool adding)
            {
                if (adding)
                    DocumentManager.GetInstance().AddComponent(component.Name, component);
                else
                    DocumentManager.GetInstance().DeleteComponent(component.Name);
            }
        }
    }
}
