/*
 * Creates localized dialog forms from type names. A single instance, built during static
 * initialization, reads the active culture once and maps each WCFDialogs value to the fully
 * qualified name of a form class in the GalroRia.ResourceManager assembly, with a namespace and
 * suffix that depend on that culture. Callers set DialogType on Default and then call
 * CreateMLDialog, which looks the name up and instantiates it by reflection as an Office2007Form.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalroRia.ResourceManager;

namespace GalroRia.Common.Factory
{
    public sealed class DialogFactory
    {
        /// <summary>
        /// Filled once in the constructor and only read afterwards, so the names stay tied to the
        /// culture that was active at that moment.
        /// </summary>
        private Dictionary<WCFDialogs, string> _DlgDictionary = new Dictionary<WCFDialogs, string>();

        private const string ENGLISH = "en-US";

        private const string JAPANESE = "ja-JP";

        private WCFDialogs _DialogType;

        /// <summary>
        /// Eager creation runs the constructor during static initialization, so a change of
        /// ActiveCulture made later does not change which dialog classes are created.
        /// </summary>
        private static DialogFactory _Default = new DialogFactory();

        public static DialogFactory Default { get { return _Default; } }

        /// <summary>
        /// Private constructor.
        /// </summary>
        private DialogFactory()
        {
            // adding dialogs to dictionary   
            

            string culture = ResourceManager.MultiLanguage.Default.ActiveCulture;
            // For "en-US" the suffix is empty and the namespace is
            // "GalroRia.ResourceManager.Dialogs.en_US", giving "...en_US.DlgAbout". For
            // "ja-JP" the result is "...Dialogs.ja_JP.DlgAbout_ja_JP".
            string language = culture == ENGLISH ? "" : "_" + culture.Replace("-", "_");
            // The culture is compared exactly with "en-US", so any other culture, for example
            // "en-GB", gets both the namespace segment and the suffix, giving
            // "GalroRia.ResourceManager.Dialogs.en_GB.DlgAbout_en_GB".
            string folderpath = string.Format("{0}.{1}", "GalroRia.ResourceManager.Dialogs", culture.Replace("-", "_"));
            // Dictionary.Add throws on a repeated key, so each WCFDialogs value may be added only
            // once; a value never added makes CreateMLDialog throw DialogNotFoundException.
            DlgDictionary.Add(WCFDialogs.About, string.Format("{0}.DlgAbout{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.ComponentProperties_Cable, string.Format("{0}.DlgEditCableComponent{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.ComponentProperties_Standard, string.Format("{0}.DlgEditStandardComponent{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.EnterPassword, string.Format("{0}.DlgEnterPassword{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.File_Properties, string.Format("{0}.DlgFileProperties{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.Password, string.Format("{0}.DlgPassword{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.Save_Confirmation, string.Format("{0}.DlgConfirmationForSaving{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.Search_TypeNo, string.Format("{0}.DlgSearchTypeNo{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.GridSettings, string.Format("{0}.DlgGridSettings{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.OptionSettings, string.Format("{0}.DlgOptionSettings{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.ReadOnly_Confirmation, string.Format("{0}.DlgConfirmationForReadOnly{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.SelectProgramFiles, string.Format("{0}.DlgSelectProgramFile{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.PortSettings, string.Format("{0}.DlgPortSettings{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.SystemTemplate, string.Format("{0}.DlgSystemTemplate{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.DlgPrint, string.Format("{0}.DlgPrint{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.SelectComponents, string.Format("{0}.DlgSelectComponents{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.CompletingSystemAssistant, string.Format("{0}.DlgCompletingSystemAssistant{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.OptionsDialog, string.Format("{0}.DlgOptionsDialog{1}", folderpath, language));

            //Add the picture and text components - F1.2 Feature
            DlgDictionary.Add(WCFDialogs.ComponentProperties_Picture, string.Format("{0}.DlgEditPictureComponent{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.ComponentProperties_Text, string.Format("{0}.DlgEditTextComponent{1}", folderpath, language));
            DlgDictionary.Add(WCFDialogs.FileRecovery, string.Format("{0}.DlgFileRecovery{1}", folderpath, language));



        }

        private Dictionary<WCFDialogs, string> DlgDictionary
        {
            get { return _DlgDictionary; }
        }

        /// <summary>
        /// Gets and setes the dialog type.
        /// </summary>
        public WCFDialogs DialogType
        {
            get { return _DialogType; }
            // The singleton holds one shared DialogType, so the value must be set immediately
            // before CreateMLDialog, and callers on several threads can overwrite each other's
            // choice between the two steps.
            set { _DialogType = value; }
        }

        /// <summary>
        /// Creates type of dialog.
        /// </summary>
        /// <returns>Dialog reference.</returns>
        public Office2007Form CreateMLDialog()
        {
            string className = string.Empty;

            // A missing entry is reported as DialogNotFoundException; a class name that exists in
            // the map but not in the assembly fails later, in the reflection call.
            if (!DlgDictionary.TryGetValue(DialogType, out className))
                throw new DialogNotFoundException();

            // Activator loads the named type from the GalroRia.ResourceManager assembly and runs
            // its public parameterless constructor; a name with no matching class throws
            // TypeLoadException, and Unwrap takes the object out of the returned ObjectHandle.
            object o = Activator.CreateInstance("GalroRia.ResourceManager", className).Unwrap();

            // The cast throws InvalidCastException unless the created form derives from
            // Office2007Form.
            return (Office2007Form)o;
        }
    }
}
