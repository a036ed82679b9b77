/*
 * Execute constructs a FilePropertiesDialogEventHandler from DocumentManager's file properties;
 * SetState ignores its argument and GetState returns an empty string.
 */
namespace GalroRia.Command
{
    using GalroRia.Common;
    using GalroRia.Data;
    using EventHandlers;
    using System;
    internal class PropertiesFileCommand : IFileCommand
    {
        public void SetState(string component)
        {
        }

        public string GetState()
        {
            return string.Empty;
        }

        public void Execute()
        {
            try
            {
                FilePropertiesDialogEventHandler propsdlg = new FilePropertiesDialogEventHandler(DocumentManager.GetInstance().GetFileProperties());
            }
            catch (Exception exp)
            {
                Logger.Default.Log(WCFLogLevel.WARNING, exp.Message);
            }
        }
    }
}
