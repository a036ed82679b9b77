/*
 * Names the application's dialogs as enum values numbered 0 to 20 in declaration order. The alias
 * block at the end adds alternate spellings that equal earlier members, so either spelling yields
 * the same value.
 */
namespace GalroRia.Common.Factory {

    public enum WCFDialogs {
        ComponentProperties_Cable,
        ComponentProperties_Standard,
        ComponentProperties_Picture,
        ComponentProperties_Text,
        Save_Confirmation,
        File_Properties,
        EnterPassword,
        GridSettings,
        OptionSettings,
        Password,
        Search_TypeNo,
        About,
        ReadOnly_Confirmation,
        SelectProgramFiles,
        PortSettings,
        SystemTemplate,
        DlgPrint,
        SelectComponents,
        CompletingSystemAssistant,
        OptionsDialog,
        FileRecovery,
        /// <summary>
        /// Aliases create no new values: WCF equals ComponentProperties_Standard (1), while Options
        /// maps to OptionsDialog (19) and dlgOptionSettings maps to OptionSettings (8), which are
        /// two different dialogs.
        /// </summary>
        ABOUT = About, COMPLETING_SYSTEM_ASSISTANT = CompletingSystemAssistant, CONFIRM_FOR_READ_ONLY = ReadOnly_Confirmation,
        Confirmation = Save_Confirmation, DLG_SELECT_COMPONENTS = SelectComponents, Dialog_ML_FILE_RECOVERY = FileRecovery,
        DlgPortSettings = PortSettings, EditPicture = ComponentProperties_Picture, EditText = ComponentProperties_Text,
        Options = OptionsDialog, PRINT_DIALOG = DlgPrint, SELECT_SYSTEM_TEMPLATE = SystemTemplate, WCF = ComponentProperties_Standard,
        dlgEnterPassword = EnterPassword, dlgFileProperties = File_Properties, dlgGridSettings = GridSettings,
        dlgOptionSettings = OptionSettings, dlgPassword = Password
    }
}
