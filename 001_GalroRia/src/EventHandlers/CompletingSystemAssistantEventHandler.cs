/*
 * Shows the completing-system-assistant dialog modally from the constructor and records in Result
 * which button closed it. The value is "COMPLETED" or "PREVIOUS", or it stays "NONE" if the window
 * was closed another way or the factory returned null. Unlike the about handler, Init catches
 * nothing, so factory or UI exceptions reach the caller of the constructor.
 */
using System;
using GalroRia.Common;
using GalroRia.ResourceManager;
using GalroRia.ResourceManager.Dialogs;
using GalroRia.ResourceManager.Dialogs.en_US;
using GalroRia.ConfigurationManager;
using System.Drawing;
using System.Windows.Forms;
using GalroRia.Common.Factory;

namespace GalroRia.EventHandlers
{
    internal class CompletingSystemAssistantEventHandler : IEventHandler
    {
        DlgCompletingSystemAssistant CompletingSystemAssistantDlg;
        /// <summary>
        /// Read by the caller after construction returns, because the dialog has already been shown
        /// and closed by then.
        /// </summary>
        string result = "NONE";

        public CompletingSystemAssistantEventHandler()
        {	
            Init();
        }
        public string Result
        {
            get{return result;}
            set{result=value;}
        }
        private void Init()
        {
            // The dialog type has to be set on the shared factory right before CreateMLDialog, or
            // the cast on the next line can receive a different dialog.
            DialogFactory.Default.DialogType = WCFDialogs.COMPLETING_SYSTEM_ASSISTANT;
            CompletingSystemAssistantDlg = (DlgCompletingSystemAssistant)DialogFactory.Default.CreateMLDialog();
            // A null dialog skips showing entirely and leaves Result as "NONE".
            if (CompletingSystemAssistantDlg != null)
            {
                SubscribeEvents();  
                MultiLanguage.Default.UpdateStrings(CompletingSystemAssistantDlg);
                CompletingSystemAssistantDlg.pBoxWCFImage.Image = MultiLanguage.Default.GetMLImage("IMG_INFO_0");
                // Modal: Result is final once this returns.
                CompletingSystemAssistantDlg.ShowDialog();
            }
        }

        private void SubscribeEvents()
        {
            CompletingSystemAssistantDlg.btnCompleted.Click += new EventHandler(btnCompleted_Click);
            CompletingSystemAssistantDlg.btnPrivious.Click += new EventHandler(btnPrivious_Click);
        }

        private void btnPrivious_Click(object sender, EventArgs e)
        {
            Result = "PREVIOUS";
            CompletingSystemAssistantDlg.Close();
        }

        private void btnCompleted_Click(object sender, EventArgs e)
        {
            Result="COMPLETED";
            CompletingSystemAssistantDlg.Close();
        }

        public void SetBackgroudImage()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
