using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalroRia.Common;
using GalroRia.CommunicationManager.Common;
using Xunit;
using Manager = GalroRia.CommunicationManager.CommunicationManager;

namespace GalroRia.Tests
{
    public class CommunicationManagerTests : IDisposable
    {
        private readonly Manager manager = Manager.Default;
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly string editor = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EditorStandIn.exe");

        public CommunicationManagerTests()
        {
            Directory.CreateDirectory(folder);
            ShippedConfiguration.Load();
            manager.CloseProgramFile();
            // All four app names start EditorStandIn.exe, which appends its arguments to
            // EditorStandIn.log beside it, so a test can read what an editor was asked to open.
            manager.AppList = new[] { "WINDLDR", "TCE", "NV2", "GALRORIA" }.Select(n => new AppData { AppName = n, AppPath = editor }).ToList();
            manager.SetWorkingPath(folder);
        }

        public void Dispose()
        {
            manager.CloseProgramFile();
            Directory.Delete(folder, true);
        }

        private string NewFile(string name)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, "program");
            return path;
        }

        [Fact]
        public void ProgramFileIsAddedRenamedAndRemovedWithItsTagFiles()
        {
            manager.AddProgramFile(NewFile("Main.pjw"), "PLC");
            manager.AddFile(new ProgramFile("Main") { TagFileName = "Main.tag", XRefFileName = "Main.xrf" });
            manager.AssociateTagFile("Main", new TCE.ICore.Data.TagFile { Name = "Panel.Main.tag" });
            manager.SaveTagFile();
            Assert.True(File.Exists(Path.Combine(folder, "Panel.Main.tag")));

            manager.RenameFile("Main", "Pump");
            string renamed = Path.Combine(folder, "Pump.pjw");
            Assert.Equal(new[] { renamed }, manager.ProgramFileList.Keys);
            // Renaming Main to Pump renames both tag files with it: Main.tag becomes Pump.tag, and
            // Panel.Main.tag becomes Panel.Pump.tag. The list is looked up by the full path of the
            // renamed .pjw file.
            Assert.Equal(new List<string> { "Pump.tag", "Panel.Pump.tag" }, manager.getTagFiles(renamed));

            manager.RemoveFile(new ProgramFile("Pump"));
            Assert.Empty(manager.ProgramFileList);
            Assert.Null(manager.getTagFiles(renamed));
        }

        [Fact]
        public void EditorIsChosenByExtensionAndTypeNumber()
        {
            // An editor is chosen only when the extension and the type number match. A .pjw file
            // with an FC5A type gives WINDLDR, and a .N2G file with an HG2G type gives NV2. A
            // mismatched pair or an unknown extension gives an empty string, not null.
            Assert.Equal("WINDLDR", manager.GetAppName("a.pjw", "FC5A-D16RK1"));
            Assert.Equal("NV2", manager.GetAppName("a.N2G", "HG2G-5FT22TF-W"));
            Assert.Equal(string.Empty, manager.GetAppName("a.pjw", "HG2G-5FT22TF-W"));
            Assert.Equal(string.Empty, manager.GetAppName("a.txt", null));
        }

        [Fact]
        public void EditProgramFileStartsTheEditorAndKeepsTheBackupToCopy()
        {
            string file = NewFile("Line.pjw");
            string backup = Path.Combine(folder, "backup", "Line.pjw");
            manager.EditProgramFile(file, backup, true);

            manager.ProgramFileList[file].Editor.WaitForExit();
            Assert.Equal(file, File.ReadAllLines(Path.ChangeExtension(editor, ".log")).Last());
            // The backup path from the call is what lands in the copy list, not the edited file
            // itself.
            Assert.Equal(new[] { backup }, manager.ProgramFileCopyList);
            Assert.True(manager.IsProgramFileOpend(file));
        }

        [Fact]
        public void ProgramFileChangedByItsEditorIsModifiedUntilSaved()
        {
            string file = NewFile("Panel.n2g");
            manager.AddProgramFile(file, "HG");
            // Moving the write time a minute into the future makes the file newer than when it was
            // added, so it counts as modified. After SaveProgramFile it no longer does.
            File.SetLastWriteTimeUtc(file, DateTime.UtcNow.AddMinutes(1));
            Assert.True(manager.IsProgramFileModified(file));
            manager.SaveProgramFile();
            Assert.False(manager.IsProgramFileModified(file));
        }

        [Fact]
        public void FileNoEditorTakesIsRefused()
        {
            string file = NewFile("Notes.txt");
            // A .txt file has no editor, so the call throws and nothing is left in the program
            // file list.
            Assert.Throws<NotSupportedException>(() => manager.EditProgramFile(file, file + ".bak", false));
            Assert.Empty(manager.ProgramFileList);
        }
    }
}
