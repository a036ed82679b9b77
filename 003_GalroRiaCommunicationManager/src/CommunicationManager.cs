using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalroRia.Common;
using GalroRia.CommunicationManager.Common;
using GalroRia.CommunicationManager.DataObjects;
using GalroRia.ConfigurationManagement;
using ICom;

namespace GalroRia.CommunicationManager
{
    /// <summary>
    /// Keeps the program files of the open system configuration with their tag files, starts the editor a
    /// program file belongs to and sends the editors the messages about files and devices.
    /// </summary>
    public class CommunicationManager
    {
        /// <summary>
        /// The editors in AppList (WINDLDR, TCE, NV2, GALRORIA) by the application name the catalogue gives
        /// each program file extension.
        /// </summary>
        private static readonly Dictionary<string, int> Editors = new Dictionary<string, int> { { "LDR", 0 }, { "NV", 2 } };

        private static readonly CommunicationManager instance = new CommunicationManager();

        private readonly Dictionary<string, ProgramFileAppInfo> programFileList = new Dictionary<string, ProgramFileAppInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, ProgramFile> files = new Dictionary<string, ProgramFile>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, List<string>> associatedTags = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> languages = new Dictionary<string, string>();
        private string workingPath = string.Empty;
        private string backupWorkingPath = string.Empty;
        private string tcePath;
        private string caption;
        private bool tceState;
        private IntPtr parentHandle;

        public static CommunicationManager Default
        {
            get { return instance; }
        }

        public Messenger Msngr { get; set; }

        public List<AppData> AppList { get; set; } = new List<AppData>();

        /// <summary>
        /// Program files by their full path.
        /// </summary>
        public Dictionary<string, ProgramFileAppInfo> ProgramFileList
        {
            get { return programFileList; }
        }

        /// <summary>
        /// The backup copies of the program files opened with auto-save.
        /// </summary>
        public IEnumerable<string> ProgramFileCopyList
        {
            get { return programFileList.Values.Where(i => i.BackupFile != null).Select(i => i.BackupFile).ToList(); }
        }

        #region Editors

        /// <summary>
        /// The name of the editor that takes the file's extension for a type number starting with the
        /// extension's key; empty when no editor does. A null or empty type number matches every key.
        /// </summary>
        public string GetAppName(string programFile, string typeNo)
        {
            int app = EditorOf(programFile, typeNo);
            return app < 0 ? string.Empty : AppList[app].AppName;
        }

        private int EditorOf(string file, string typeNo)
        {
            string extension = Path.GetExtension(file);
            foreach (AppConfiguration entry in GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetAppConfiguration())
            {
                int app;
                if (string.Equals(entry.Extention, extension, StringComparison.OrdinalIgnoreCase) && Editors.TryGetValue(entry.AppName, out app) && app < AppList.Count
                    && (string.IsNullOrEmpty(typeNo) || typeNo.StartsWith(entry.TypeNo, StringComparison.OrdinalIgnoreCase)))
                    return app;
            }
            return -1;
        }

        /// <summary>
        /// Registers the file and starts its editor with the file's path, unless an editor started for it
        /// still runs. A file whose extension no editor takes is refused with NotSupportedException.
        /// </summary>
        private void Open(string file, string backupFile, bool autoSave)
        {
            int app = EditorOf(file, null);
            if (app < 0)
                throw new NotSupportedException("No editor takes the program file " + Path.GetFileName(file));
            ProgramFileAppInfo info = Register(file, AppList[app].AppName);
            if (!IsProgramFileOpend(file))
                return;
            info.BackupFile = autoSave ? backupFile : null;
            string appPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppList[app].AppPath);
            info.Editor = Process.Start(new ProcessStartInfo(appPath, "\"" + file + "\"") { UseShellExecute = false });
            if (autoSave)
                Send(info.AppName, Messages.WM_SET_AUTOSAVE_BACKUP_PATH, backupFile);
        }

        private ProgramFileAppInfo Register(string file, string appName)
        {
            ProgramFileAppInfo info;
            if (!programFileList.TryGetValue(file, out info))
                programFileList.Add(file, info = new ProgramFileAppInfo { FileName = file, SavedTime = File.GetLastWriteTimeUtc(file) });
            info.AppName = appName;
            return info;
        }

        private string AppOf(string file)
        {
            ProgramFileAppInfo info;
            if (programFileList.TryGetValue(file, out info))
                return info.AppName;
            return GetAppName(file, null);
        }

        private static bool IsNamed(string file, string name)
        {
            return string.Equals(Path.GetFileNameWithoutExtension(file), name, StringComparison.OrdinalIgnoreCase);
        }

        private IComSerialize Send(string appName, Messages message, IComSerialize data, IComSerialize tag = null)
        {
            if (Msngr != null && !string.IsNullOrEmpty(appName))
                Msngr.SendMsg(appName, (int)message, ref data, ref tag);
            return tag;
        }

        private IComSerialize Send(string appName, Messages message, string value)
        {
            return Send(appName, message, new StringCDC { Value = value });
        }

        private void SendToEditors(Messages message, IComSerialize data, IComSerialize tag = null)
        {
            foreach (int app in Editors.Values.Where(a => a < AppList.Count))
                Send(AppList[app].AppName, message, data, tag);
        }

        #endregion

        #region Program files

        public void EditProgramFile(string file, string backupFile, bool autoSave)
        {
            Open(file, backupFile, autoSave);
        }

        public void CreateProgramFile(ProjectSettingInformation projectSetting, string backupFile, bool autoSave)
        {
            Open(projectSetting.FileName, backupFile, autoSave);
            Send(AppOf(projectSetting.FileName), Messages.WM_CREATE_PROJECT, projectSetting.FileName);
        }

        public void UpdateProjectFile(ProjectSettingInformation projectSetting)
        {
            Send(AppOf(projectSetting.FileName), Messages.WM_UPDATE_PROGRAM_FILE, projectSetting.FileName);
        }

        public void AddProgramFile(string file, string componentType)
        {
            Register(file, GetAppName(file, null));
        }

        /// <summary>
        /// False while an editor started for the file still runs, so the component's properties must not
        /// change under it.
        /// </summary>
        public bool IsProgramFileOpend(string file)
        {
            ProgramFileAppInfo info;
            return !(programFileList.TryGetValue(file, out info) && info.Editor != null && !info.Editor.HasExited);
        }

        public bool IsProgramFileModified(string file)
        {
            ProgramFileAppInfo info;
            return programFileList.TryGetValue(file, out info) && File.GetLastWriteTimeUtc(file) != info.SavedTime;
        }

        public void SaveProgramFile()
        {
            foreach (ProgramFileAppInfo info in programFileList.Values)
            {
                Send(info.AppName, Messages.WM_SAVE_PROJECT, info.FileName);
                info.SavedTime = File.GetLastWriteTimeUtc(info.FileName);
            }
        }

        public void SaveAsProgramFile(string path)
        {
            foreach (ProgramFileAppInfo info in programFileList.Values)
            {
                Send(info.AppName, Messages.WM_SAVEAS_PROJECT, path);
                info.SavedTime = File.GetLastWriteTimeUtc(info.FileName);
            }
        }

        public void AutoSaveProgramFile()
        {
            foreach (ProgramFileAppInfo info in programFileList.Values.Where(i => i.BackupFile != null))
                Send(info.AppName, Messages.WM_AUTOSAVE_PROJECT, info.BackupFile);
        }

        /// <summary>
        /// The RPL file of a program is written by its editor when it saves; nothing is left to do here.
        /// </summary>
        public void CreteRPLFile(string file)
        {
        }

        /// <summary>
        /// Asks the editors to close their files and forgets the program and tag files.
        /// </summary>
        public void CloseProgramFile()
        {
            foreach (ProgramFileAppInfo info in programFileList.Values)
            {
                Send(info.AppName, Messages.WM_CLOSE_PROJECT, info.FileName);
                if (info.Editor != null && !info.Editor.HasExited)
                    info.Editor.CloseMainWindow();
            }
            programFileList.Clear();
            files.Clear();
            associatedTags.Clear();
        }

        public void ShutDown()
        {
            CloseProgramFile();
        }

        /// <summary>
        /// Follows a program file renamed in the working folder (names without extension); its tag and
        /// cross-reference names change the same way the files were renamed.
        /// </summary>
        public void RenameFile(string oldName, string newName)
        {
            foreach (ProgramFileAppInfo info in programFileList.Values.Where(i => IsNamed(i.FileName, oldName)).ToList())
            {
                programFileList.Remove(info.FileName);
                string name = Path.GetFileName(info.FileName);
                info.FileName = info.FileName.Substring(0, info.FileName.Length - name.Length) + newName + Path.GetExtension(name);
                programFileList[info.FileName] = info;
            }
            ProgramFile file;
            if (files.TryGetValue(oldName, out file))
            {
                files.Remove(oldName);
                file.Name = newName;
                file.TagFileName = file.TagFileName?.Replace(oldName, newName);
                file.XRefFileName = file.XRefFileName?.Replace(oldName, newName);
                files[newName] = file;
            }
            foreach (string program in associatedTags.Keys.ToList())
            {
                List<string> tags = associatedTags[program].Select(t => t.Replace(oldName, newName)).ToList();
                associatedTags.Remove(program);
                associatedTags[program.Replace(oldName, newName)] = tags;
            }
        }

        /// <summary>
        /// Forgets the program file, its tag files and its entry in the program file list.
        /// </summary>
        public void RemoveFile(ProgramFile file)
        {
            files.Remove(file.Name);
            associatedTags.Remove(file.Name);
            foreach (string path in programFileList.Keys.Where(k => IsNamed(k, file.Name)).ToList())
                programFileList.Remove(path);
        }

        public string GetModelType(string file)
        {
            StringCDC reply = Send(AppOf(file), Messages.WM_GET_MODEL_TYPE, file) as StringCDC;
            return reply == null ? string.Empty : reply.Value;
        }

        public void ChangeComponentType(string file, string model)
        {
            Send(AppOf(file), Messages.WM_COMPONENT_TYPE_CHANGED, model);
        }

        #endregion

        #region Tag files

        public void AddFile(ProgramFile file)
        {
            files[file.Name] = (ProgramFile)file.Clone();
        }

        public void UpdateProgramFile(TCE.ICore.Data.ProgramFile item)
        {
            ProgramFile file;
            if (!files.TryGetValue(item.Name, out file))
                files[item.Name] = file = new ProgramFile(item.Name);
            file.TagFileName = item.TagFileName;
            file.HostPLCName = item.HostPLCName;
            file.Section = item.Section;
            file.Type = item.Type;
        }

        public void AssociateTagFile(string programFile, TCE.ICore.Data.TagFile tag)
        {
            List<string> tags;
            if (!associatedTags.TryGetValue(programFile, out tags))
                associatedTags[programFile] = tags = new List<string>();
            if (!tags.Contains(tag.Name))
                tags.Add(tag.Name);
        }

        /// <summary>
        /// The tag files of a registered program file (its own, then the associated ones); null when the
        /// program file is not registered.
        /// </summary>
        public List<string> getTagFiles(string programFile)
        {
            return TagFilesOf(Path.GetFileNameWithoutExtension(programFile));
        }

        private List<string> TagFilesOf(string name)
        {
            ProgramFile file;
            List<string> associated;
            if (!files.TryGetValue(name, out file))
                return null;
            List<string> tags = new List<string>();
            if (!string.IsNullOrEmpty(file.TagFileName))
                tags.Add(file.TagFileName);
            if (associatedTags.TryGetValue(name, out associated))
                tags.AddRange(associated);
            return tags;
        }

        /// <summary>
        /// Makes sure the tag file is in the working folder; a missing one is created empty.
        /// </summary>
        public void UpdateTagFile(string tagFile)
        {
            string path = Path.Combine(workingPath, Path.GetFileName(tagFile));
            if (!File.Exists(path))
                File.Create(path).Close();
        }

        public void SaveTagFile()
        {
            foreach (string program in files.Keys.ToList())
                SaveTagFile(program);
        }

        public void SaveTagFile(string programName)
        {
            foreach (string tag in TagFilesOf(programName) ?? new List<string>())
                UpdateTagFile(tag);
        }

        #endregion

        #region Devices

        public void UpdateDevice(Device device)
        {
            SendToEditors(Messages.WM_UPDATE_DEVICE, device);
        }

        /// <summary>
        /// Goes only to the editor of the program file the device belongs to.
        /// </summary>
        public void UpdateMainDevice(Device device)
        {
            ProgramFileAppInfo info = programFileList.Values.FirstOrDefault(i => IsNamed(i.FileName, device.ProgramFileName));
            if (info != null)
                Send(info.AppName, Messages.WM_UPDATE_DEVICE, device);
        }

        public void UpdateAssociatedDevice(Device device)
        {
            UpdateDevice(device);
        }

        public void RemoveDevice(Device device, CrossReference crossReference)
        {
            SendToEditors(Messages.WM_REMOVE_DEVICE, device, crossReference);
        }

        public void ReplaceDevice(string file, Device device, Device oldDevice)
        {
            Send(AppOf(file), Messages.WM_REPLACE_DEVICE, device, oldDevice);
        }

        public void RefreshCrossReference(string file, string workingFolder)
        {
            Send(AppOf(file), Messages.WM_REFRESH_CRW, Path.Combine(workingFolder, Path.GetFileNameWithoutExtension(file) + ".xrf"));
        }

        /// <summary>
        /// A click on a cross reference opens its program file in the editor.
        /// </summary>
        public void CRWGridCellClick(string file, object sender, DataGridViewCellMouseEventArgs e)
        {
            if (File.Exists(file))
                Open(file, null, false);
        }

        #endregion

        #region Settings

        /// <summary>
        /// An editor that starts up is told where auto-saved copies go.
        /// </summary>
        public void OnApplicationLaunch(string appName)
        {
            Send(appName, Messages.WM_SET_AUTOSAVE_BACKUP_PATH, backupWorkingPath);
        }

        public void SetWorkingPath(string path)
        {
            workingPath = path;
        }

        public void SetBackupWorkingPath(string path)
        {
            backupWorkingPath = path;
            foreach (string appName in programFileList.Values.Select(i => i.AppName).Distinct())
                Send(appName, Messages.WM_SET_AUTOSAVE_BACKUP_PATH, path);
        }

        public void SetCaption(string text)
        {
            caption = text;
        }

        public void SetLanguage(string appName, string language)
        {
            languages[appName] = language;
        }

        public void SetPath(string path)
        {
            tcePath = path;
        }

        public void SetParentHandle()
        {
            parentHandle = Process.GetCurrentProcess().MainWindowHandle;
        }

        public void SetTCEState(bool state)
        {
            tceState = state;
        }

        #endregion
    }
}
