using System;
using System.Diagnostics;

namespace GalroRia.CommunicationManager.Common
{
    /// <summary>
    /// An application the program works with: its name on the messenger and the path it is started from.
    /// </summary>
    public struct AppData
    {
        public string AppName;
        public string AppPath;
    }

    /// <summary>
    /// A program file of the open system configuration and the editor that works on it. SavedTime is the
    /// file's write time when it was registered or last saved; a later write time means the editor changed it.
    /// </summary>
    public class ProgramFileAppInfo
    {
        public string FileName;
        public string AppName;
        public string BackupFile;
        public Process Editor;
        public DateTime SavedTime;
    }
}
