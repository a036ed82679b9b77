namespace GalroRia.CommunicationManager.Common
{
    /// <summary>
    /// Ids of the messages exchanged with the editors and the tag and comment editor through the messenger.
    /// </summary>
    public enum Messages
    {
        WM_CREATE_PROJECT = 0x0400,
        WM_SAVE_PROJECT,
        WM_CLOSE_PROJECT,
        WM_OPEN_PROJECT,
        WM_SAVEAS_PROJECT,
        WM_AUTOSAVE_PROJECT,
        WM_SET_AUTOSAVE_BACKUP_PATH,
        WM_UPDATE_PROGRAM_FILE,
        WM_GET_MODEL_TYPE,
        WM_GET_TAG_FILES,
        WM_COMPONENT_TYPE_CHANGED,
        WM_ADD_DEVICE,
        WM_UPDATE_DEVICE,
        WM_REMOVE_DEVICE,
        WM_REPLACE_DEVICE,
        WM_REFRESH_CRW,
        WM_REFRESH_OPERAND_COMBO,
        WM_APPLICATION_LAUNCH,
        WM_SIMULATING_ON,
        WM_SIMULATING_OFF,
        WM_LDR_PROGRAM_FILE_MODIFIED,
        WM_NV_PROGRAM_FILE_MODIFIED
    }
}
