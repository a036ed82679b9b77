namespace GalroRia.Common.Factory {

    /// <summary>
    /// Identifies which dialog a factory should build.
    /// </summary>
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
        FileRecovery
    }
}
