/*
 * Declares the operations a communicator offers over program files, cross-references, devices,
 * model type and language. Most methods take a window handle as a string alongside their data;
 * SaveAsProgramFile and SetLanguage do not. The Messenger used for sending is exposed as a
 * settable property rather than a constructor argument.
 */
using System.Collections.Generic;
using ICom;
using GalroRia.CommunicationManager.DataObjects;


namespace GalroRia.CommunicationManager.Interface
{
    public interface ICommunicator
    {
        void CreateProgramFile(ProjectSettingInformation projectSettingInfo, string hwnd);

        void EditProgramFile(string ProgramFilePath,string hwnd);

        void SaveProgramFile(string ProgramFilePath, string hwnd);

        bool AutoSaveProgramFile(string BackupProgramFilePath,string hwnd);

        void SetBackupSavePath(string BackupSaveFilePath, string hwnd);

        void SaveAsProgramFile(string ProgramFilePath);

        void CloseProgramFile(string ProgramFilePath, string hwnd);

        void RefreshCrossReference(string XRefFilePath, string hwnd);

        bool IsProgramFileModified(string hwnd);
        
        /// <summary>
        /// Takes WinForms grid event arguments directly, so any implementation depends on
        /// System.Windows.Forms.
        /// </summary>
        void CRWGridCellClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e, string hwnd);

        void SetLanguage(string language);

        /// <summary>
        /// Has both accessors, so the Messenger can be assigned or replaced after the
        /// implementation is created.
        /// </summary>
        Messenger Msngr
        {
            get;
            set;
        }

        /// <summary>
        /// Returns a list where the other file operations return nothing, so it expects a reply.
        /// </summary>
        List<string> GetTagFiles(string programFileName, string hwnd);

        string GetModelType(string programFileName,string hwnd);

        void UpdateDevice(Device device, string hwnd);
        void UpdateProjectFile(ProjectSettingInformation projectSettingInfo, string hwnd);
        void ReplaceDevice(Device device, Device oldDevice, string hwnd);

        void ComponentTypeChanged(string ModelType, string hwnd);
    }
}
