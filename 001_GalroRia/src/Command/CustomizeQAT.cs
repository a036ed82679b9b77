/*
 * Prepares the ribbon's quick access toolbar customize dialog for translation. The constructor
 * keeps the dialog from the event arguments. Execute writes a resource key into the Text of the
 * dialog and of several of its controls, puts the same key with a TXT= prefix in each Tag, and
 * then passes the dialog to MultiLanguage.UpdateStrings. SetState and GetState carry no state.
 */
using System;

using GalroRia.Common;
using DevComponents.DotNetBar;

namespace GalroRia.Command
{
    class CustomizeQAT : IFileCommand
    {
        #region Private Variables
        DevComponents.DotNetBar.Ribbon.QatCustomizeDialog qatCustomizeDialog;
        #endregion

        #region IFileCommand Members
        public CustomizeQAT(QatCustomizeDialogEventArgs e)
        {
            // The cast throws InvalidCastException if the event's dialog is not a
            // QatCustomizeDialog.
            qatCustomizeDialog = (DevComponents.DotNetBar.Ribbon.QatCustomizeDialog)e.Dialog;
        }

        /// <summary>
        /// Set State
        /// </summary>
        /// <param name="component"></param>
        public void SetState(string component) { }

        /// <summary>
        /// Get State
        /// </summary>
        /// <returns></returns>
        public string GetState()
        {
            return string.Empty;
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        public void Execute()
        {
            try
            {
                #region Update Qat Strings
                // Every key and tag is written before UpdateStrings runs on the dialog at the end
                // of this block.
                qatCustomizeDialog.Text = "QAT_TEXT";
                qatCustomizeDialog.Tag = "TXT=QAT_TEXT";
                qatCustomizeDialog.QatCustomizePanel.labelCategories.Text = "QAT_CATEGORIES";
                qatCustomizeDialog.QatCustomizePanel.labelCategories.Tag = "TXT=QAT_CATEGORIES";
                qatCustomizeDialog.QatCustomizePanel.buttonAddToQat.Text = "QAT_ADD";
                qatCustomizeDialog.QatCustomizePanel.buttonAddToQat.Tag = "TXT=QAT_ADD";
                qatCustomizeDialog.QatCustomizePanel.buttonRemoveFromQat.Text = "QAT_REMOVE";
                qatCustomizeDialog.QatCustomizePanel.buttonRemoveFromQat.Tag = "TXT=QAT_REMOVE";
                qatCustomizeDialog.QatCustomizePanel.checkQatBelowRibbon.Text = "QAT_BELOW_RIBBON";
                qatCustomizeDialog.QatCustomizePanel.checkQatBelowRibbon.Tag = "TXT=QAT_BELOW_RIBBON";
                // The Cancel and OK buttons are found by control name. If a name is missing, the
                // indexer yields null, and the resulting exception is caught and logged, which
                // leaves the later lines unset.
                qatCustomizeDialog.Controls["buttonCancel"].Text = "QAT_CANCEL";
                qatCustomizeDialog.Controls["buttonCancel"].Tag = "TXT=QAT_CANCEL";                
                qatCustomizeDialog.Controls["buttonOK"].Text = "QAT_OK";
                qatCustomizeDialog.Controls["buttonOK"].Tag = "TXT=QAT_OK";                
                ResourceManager.MultiLanguage.Default.UpdateStrings(qatCustomizeDialog);

                #endregion
            }
            catch (Exception e)
            {
                Logger.Default.Log(e);
            }
        }
        #endregion
    }
}
