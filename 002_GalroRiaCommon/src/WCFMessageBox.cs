/*
 * Shows DotNetBar MessageBoxEx dialogs through application-level enums instead of the WinForms
 * ones. Callers choose buttons, icon and default button from the nested BUTTON, CODE and
 * DEFAULTBUTTON enums. The private Get* switches turn each choice into the MessageBoxButtons,
 * MessageBoxIcon or MessageBoxDefaultButton value that MessageBoxEx takes. Each public Show
 * overload first attaches LocalizationKeys_LocalizeString to DotNetBar's static LocalizeString
 * event, so the dialog's built-in button captions are read from MultiLanguage resources. It then
 * returns the DialogResult from MessageBoxEx unchanged.
 */
using DevComponents.DotNetBar;
using System.Windows.Forms;
using GalroRia.ResourceManager;
namespace GalroRia.Common
{
    /// <summary>
    /// All members are static and the class declares no fields, so it holds no state of its own;
    /// callers invoke Show directly on the type.
    /// </summary>
    public class WCFMessageBox
    {
        /// <summary>
        /// Icon choice passed to GetIcon. Base values run from 0 to 5, and every alias below equals
        /// one of them, so INFORMATION, INFORM and the other information names all show the
        /// Information icon.
        /// </summary>
        public enum CODE
        {
            WARNING,
            ERROR,
            INFO,
            QUESTION,
            EXCLAMATION,
            None,
            INFORMATION = INFO, MESSAGEBOXINFORMATION = INFO, INFORM = INFO, MSGINFORMATION = INFO, MSGBOX_CODE_INFORMATION = INFO,
            Error = ERROR, MSGEXCLAMATION = EXCLAMATION, MSGBOX_CODE_EXCLAMATION = EXCLAMATION
        }
        /// <summary>
        /// Button set passed to GetButton, with values 0 to 3. Aliases such as YESNO or Button_OK
        /// equal a base member and map exactly as that member does.
        /// </summary>
        public enum BUTTON
        {
            OK,
            OKCancel,
            YesNo,
            YesNoCancel,
            YESNO = YesNo, YESNOCANCEL = YesNoCancel, OKCANCEL = OKCancel, YESCANCEL = OKCancel, AllowOk = OK, Button_OK = OK
        }
        /// <summary>
        /// BUTTON0, BUTTON1, First, FIRSTBUTTON, DEFAULT and DEFAPPLMODAL all equal Button1 (0), so
        /// each makes the first button the default; BUTTON2 equals Button2 (1).
        /// </summary>
        public enum DEFAULTBUTTON
        {
            Button1,
            Button2,
            Button3,
            BUTTON0 = Button1, BUTTON1 = Button1, First = Button1, FIRSTBUTTON = Button1, DEFAULT = Button1, DEFAPPLMODAL = Button1,
            BUTTON2 = Button2
        }

        /// <summary>
        /// Handler for DotNetBar's LocalizeString event. For each message-box button key, it
        /// supplies the MultiLanguage string and sets Handled so the library uses that text. Keys
        /// it does not test leave the event arguments untouched. Each if tests a different key
        /// constant.
        /// </summary>
        private static void LocalizationKeys_LocalizeString(object sender, DevComponents.DotNetBar.LocalizeEventArgs e) {
            // The Abort, Cancel, Close, Continue, Ignore, No, OK, Retry and Try Again captions use
            // resource names ending in _0.
            if (e.Key==DevComponents.DotNetBar.LocalizationKeys.MessageBoxAbortButton) {
                e.LocalizedValue=MultiLanguage.Default.GetMLString("ABORT_0");
                e.Handled=true;
            }
            if (e.Key==DevComponents.DotNetBar.LocalizationKeys.MessageBoxCancelButton) {
                 e.LocalizedValue=MultiLanguage.Default.GetMLString("CANCEL_0");
                 e.Handled=true;
            }
            if (e.Key==DevComponents.DotNetBar.LocalizationKeys.MessageBoxCloseButton) {
                 e.LocalizedValue=MultiLanguage.Default.GetMLString("CLOSE_0");
                 e.Handled=true;
            }
            if (e.Key==DevComponents.DotNetBar.LocalizationKeys.MessageBoxContinueButton) {
                 e.LocalizedValue=MultiLanguage.Default.GetMLString("CONTINUE_0");
                 e.Handled=true;
            }
            // Help uses HELP_1 rather than a _0 name, and Yes below likewise uses YES_1.
            if (e.Key==DevComponents.DotNetBar.LocalizationKeys.MessageBoxHelpButton) {
                 e.LocalizedValue=MultiLanguage.Default.GetMLString("HELP_1");
                 e.Handled=true;
            }
            if (e.Key==DevComponents.DotNetBar.LocalizationKeys.MessageBoxIgnoreButton) {
                 e.LocalizedValue=MultiLanguage.Default.GetMLString("IGNORE_0");
                 e.Handled=true;
            }
            if (e.Key==DevComponents.DotNetBar.LocalizationKeys.MessageBoxNoButton) {
                 e.LocalizedValue=MultiLanguage.Default.GetMLString("NO_0");
                 e.Handled=true;
            }
            if (e.Key==DevComponents.DotNetBar.LocalizationKeys.MessageBoxOkButton) {
                 e.LocalizedValue=MultiLanguage.Default.GetMLString("OK_0");
                 e.Handled=true;
            }
            if (e.Key==DevComponents.DotNetBar.LocalizationKeys.MessageBoxRetryButton) {
                 e.LocalizedValue=MultiLanguage.Default.GetMLString("RETRY_0");
                 e.Handled=true;
            }
            if (e.Key==DevComponents.DotNetBar.LocalizationKeys.MessageBoxTryAgainButton) {
                 e.LocalizedValue=MultiLanguage.Default.GetMLString("TRYAGAIN_0");
                 e.Handled=true;
            }
            if (e.Key==DevComponents.DotNetBar.LocalizationKeys.MessageBoxYesButton) {
                 e.LocalizedValue=MultiLanguage.Default.GetMLString("YES_1");
                 e.Handled=true;
            }
        }
        /// <summary>
        /// Translates CODE to MessageBoxIcon one to one; an alias arrives as its base value, so
        /// MSGEXCLAMATION (4) returns Exclamation.
        /// </summary>
        private static MessageBoxIcon GetIcon(CODE icon)
        {
            switch (icon)
            {
                case CODE.WARNING:
                    {
                        return MessageBoxIcon.Warning;
                    }
                case CODE.ERROR:
                    {
                        return MessageBoxIcon.Error;
                    }
                case CODE.INFO:
                    {
                        return MessageBoxIcon.Information;
                    }
                case CODE.QUESTION:
                    {
                        return MessageBoxIcon.Question;
                    }

                case CODE.EXCLAMATION:
                    {
                        return MessageBoxIcon.Exclamation;
                    }
                case CODE.None:
                    return MessageBoxIcon.None;
                // Reached only by a value outside 0 to 5; for example, (CODE)9 shows the Error
                // icon.
                default:
                    {
                        return MessageBoxIcon.Error;
                    }
            }
        }
        /// <summary>
        /// Translates the four declared BUTTON values one to one; for example, YESNOCANCEL is 3 and
        /// returns YesNoCancel.
        /// </summary>
        private static MessageBoxButtons GetButton(BUTTON button)
        {
            switch (button)
            {
                case BUTTON.OK:
                    {
                        return MessageBoxButtons.OK;
                    }
                case BUTTON.OKCancel:
                    {
                        return MessageBoxButtons.OKCancel;
                    }
                case BUTTON.YesNo:
                    {
                        return MessageBoxButtons.YesNo;
                    }
                case BUTTON.YesNoCancel:
                    {
                        return MessageBoxButtons.YesNoCancel;
                    }
                // Any integer cast outside 0 to 3 falls back to OKCancel.
                default:
                    {
                        return MessageBoxButtons.OKCancel;
                    }
            }
        }
        /// <summary>
        /// Maps by position: Button1 (0), Button2 (1) and Button3 (2) select the first, second and
        /// third dialog button as the default.
        /// </summary>
        private static MessageBoxDefaultButton GetDefaultButton(DEFAULTBUTTON defaultButton)
        {
            switch (defaultButton)
            {
                case DEFAULTBUTTON.Button1:
                    {
                        return MessageBoxDefaultButton.Button1;
                    }
                case DEFAULTBUTTON.Button2:
                    {
                        return MessageBoxDefaultButton.Button2;
                    }
                case DEFAULTBUTTON.Button3:
                    {
                        return MessageBoxDefaultButton.Button3;
                    }
                // Any other cast value makes the first button the default.
                default:
                    {
                        return MessageBoxDefaultButton.Button1;
                    }
            }
        }
        /// <summary>
        /// Every overload subscribes the localizer before showing, so the button captions come from
        /// MultiLanguage. Overloads without a caption use the "GALRORIA_0" resource string.
        /// </summary>
        public static DialogResult Show(string message)
        {
            LocalizationKeys.LocalizeString+=new DevComponents.DotNetBar.DotNetBarManager.LocalizeStringEventHandler(LocalizationKeys_LocalizeString);
            // The caption comes from resources here, whereas the overloads that take a caption
            // pass it through as given.
            string caption = MultiLanguage.Default.GetMLString("GALRORIA_0");
            return MessageBoxEx.Show(message, caption);
            
        }
        /// <summary>
        /// Uses the caller's caption as given; no buttons or icon are passed.
        /// </summary>
        public static DialogResult Show(string message, string caption)
        {
            LocalizationKeys.LocalizeString+=new DevComponents.DotNetBar.DotNetBarManager.LocalizeStringEventHandler(LocalizationKeys_LocalizeString);
            return MessageBoxEx.Show(message, caption);
        }
        /// <summary>
        /// Example: Show(msg, BUTTON.YesNo) gives a dialog captioned from GALRORIA_0 with Yes and
        /// No buttons, whose captions are taken from YES_1 and NO_0.
        /// </summary>
        public static DialogResult Show(string message, BUTTON button)
        {
            LocalizationKeys.LocalizeString+=new DevComponents.DotNetBar.DotNetBarManager.LocalizeStringEventHandler(LocalizationKeys_LocalizeString);
            string caption = MultiLanguage.Default.GetMLString("GALRORIA_0");
            return MessageBoxEx.Show(message, caption, GetButton(button));
        }
        /// <summary>
        /// Same as the previous overload, but uses the caller's caption instead of the resource
        /// caption.
        /// </summary>
        public static DialogResult Show(string message, string caption, BUTTON button)
        {
            LocalizationKeys.LocalizeString+=new DevComponents.DotNetBar.DotNetBarManager.LocalizeStringEventHandler(LocalizationKeys_LocalizeString);
            return MessageBoxEx.Show(message, caption, GetButton(button));
        }
        /// <summary>
        /// Adds the icon through GetIcon; no default button is passed.
        /// </summary>
        public static DialogResult Show(string message, BUTTON button, CODE icon)
        {
            LocalizationKeys.LocalizeString+=new DevComponents.DotNetBar.DotNetBarManager.LocalizeStringEventHandler(LocalizationKeys_LocalizeString);
            string caption = MultiLanguage.Default.GetMLString("GALRORIA_0");
            return MessageBoxEx.Show(message, caption, GetButton(button), GetIcon(icon));
        }
        public static DialogResult Show(string message, string caption, BUTTON button, CODE icon)
        {
            LocalizationKeys.LocalizeString+=new DevComponents.DotNetBar.DotNetBarManager.LocalizeStringEventHandler(LocalizationKeys_LocalizeString);
            
            return MessageBoxEx.Show(message, caption, GetButton(button), GetIcon(icon));
        }
        /// <summary>
        /// Example: (msg, YesNo, QUESTION, Button2) shows Yes and No with a question icon and makes
        /// No the default button.
        /// </summary>
        public static DialogResult Show(string message, BUTTON button, CODE icon, DEFAULTBUTTON defaultButton)
        {
            LocalizationKeys.LocalizeString+=new DevComponents.DotNetBar.DotNetBarManager.LocalizeStringEventHandler(LocalizationKeys_LocalizeString);
            string caption = MultiLanguage.Default.GetMLString("GALRORIA_0");
            return MessageBoxEx.Show(message, caption, GetButton(button), GetIcon(icon), GetDefaultButton(defaultButton));
        }
        public static DialogResult Show(string message, string caption, BUTTON button, CODE icon, DEFAULTBUTTON defaultButton)
        {
            LocalizationKeys.LocalizeString+=new DevComponents.DotNetBar.DotNetBarManager.LocalizeStringEventHandler(LocalizationKeys_LocalizeString);
            return MessageBoxEx.Show(message, caption, GetButton(button), GetIcon(icon), GetDefaultButton(defaultButton));
        }
        /// <summary>
        /// This is the only overload that passes an owner window to MessageBoxEx, which shows the
        /// dialog as owned by that window.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string message, string caption, BUTTON button, CODE icon, DEFAULTBUTTON defaultButton, bool topMost)
        {
            LocalizationKeys.LocalizeString+=new DevComponents.DotNetBar.DotNetBarManager.LocalizeStringEventHandler(LocalizationKeys_LocalizeString);
            return MessageBoxEx.Show(owner, message, caption, GetButton(button), GetIcon(icon), GetDefaultButton(defaultButton));
        }
    }
}
