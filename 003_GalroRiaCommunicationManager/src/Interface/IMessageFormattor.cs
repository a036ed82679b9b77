/*
 * Declares how requests are built into IComMessage objects and how replies are read back. Builder
 * methods hand back the message through an out parameter instead of a return value. The Resolve
 * methods take a reply message and extract a tag-file list, a modified flag or a model type. Their
 * return types match ICommunicator.GetTagFiles, IsProgramFileModified and GetModelType.
 */
using System.Collections.Generic;
using ICom.Core;
using GalroRia.CommunicationManager.DataObjects;

namespace GalroRia.CommunicationManager.Interface
{
    public interface IMessageFormattor
    {
        void GetMsgFormatForEditProgramFile(string ProgramFilePath,out IComMessage Msg);

        void GetMsgFormatForSaveProgramFile(string ProgramFilePath, out IComMessage Msg);

        void GetMsgFormatForSetBackupSavePath(string BackupFilePath, out IComMessage Msg);

        void GetMsgFormatForAutoSaveProgramFile(string BackupProgramFilePath, out IComMessage Msg);

        void GetMsgFormatForSaveAsProgramFile(string ProgramFilePath, out IComMessage Msg);

        void GetMsgFormatForCloseProgramFile(string ProgramFilePath, out IComMessage Msg);

        /// <summary>
        /// Takes no input beyond the out message, unlike the other builders, and has no
        /// GetMsgFormat prefix.
        /// </summary>
        void IsProgramFileModified(out IComMessage Msg);

        void GetMsgFormatForRefreshCRW(string XRefFilePath, out IComMessage Msg);

        void GetMsgFormatForCRWGridCellClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e,out IComMessage Msg);
        
        void GetMsgFormatForCreateProgramFile(ProjectSettingInformation MessageData, out IComMessage Msg);

        /// <summary>
        /// Returns List&lt;string&gt;, the same type ICommunicator.GetTagFiles gives its callers.
        /// </summary>
        List<string> ResolveGetTagMsgReply(IComMessage Msg);

        bool ResolveIsProgramFileModified(IComMessage Msg);

        void GetMsgForSetLanguage(string language, out IComMessage Msg);

        void CreateMsgForGetTagFiles(string programFileName , out IComMessage Msg);

        void CreateMsgForGetModelType(string programFileName, out IComMessage Msg);

        /// <summary>
        /// Returns a string, matching ICommunicator.GetModelType.
        /// </summary>
        string ResolveGetModelMsgReply(IComMessage msg);
        void GetMsgFormatForUpdateProjectFile(ProjectSettingInformation projectSettingInfo, out IComMessage msg);

        void GetMsgFormatForComponentTypeChanged(string ModelType, out IComMessage Msg);
    }
}
