using System;
using System.Windows.Forms;

using GalroRia.EventHandlers;
using GalroRia.Drawing.Interfaces;
using GalroRia.Common;
using GalroRia.Drawing;
using GalroRia.Data;

namespace GalroRia
{
    /// <summary>
    /// SystemAssistantManager.cs
    /// </summary>
    /// <remarks>
    /// Created Date  : 19-05-2010<br/>
    /// Description   : Manages what alll to do when user menu item clicls
    /// </remarks>
    class SystemAssistantManager
    {
        public SystemAssistantManager()
        {
        }

        /// <summary>
        /// Runs the system assistant and returns false when a dialog ends it or an exception is
        /// caught; an un-OK first dialog still returns true.
        /// </summary>
        public bool ExecuteSystemAssistant()
        {
            try
            { 
                // The selection dialog's Result is read right after construction; anything but OK
                // skips the whole component walk.
                SelectComponentEventHandler systemAssistant = new SelectComponentEventHandler();
                if (systemAssistant.Result == DialogResult.OK)
                {
                    int count = WCFManager.GetInstance().GetComponentCount;
                    for (int i = 0; i < count; i++)
                    {
                        IDrawComponent iComp = WCFManager.GetInstance().GetComponentForEdit(i);
                        iComp.SetSelected(true);
                        // The name is read before the edit dialog is constructed, so
                        // UpdateComponent finds the component under its name as it was before
                        // editing.
                        string cmpName = iComp.GetComponent().Name;
                        EditStandardComponentDialogEventHandler editCompDialogHandler = new EditStandardComponentDialogEventHandler(iComp.GetComponent(), true, i > 0);
                        DocumentManager.GetInstance().UpdateComponent(cmpName, iComp.GetComponent());

                        IComponent comp = iComp.GetComponent();
                        // The program file is written here only when exactly one component in the
                        // active document uses this program file name.
                        if (Data.DocumentManager.GetInstance().ActiveDocument.GetAssociatedComponent(comp.ProgramFileName).Count == 1)
                        {
                            CreateProgramFile(comp);
                        }

                        // Navigation runs by changing i before the loop's own increment: NEXT
                        // leaves i alone and moves to the following component.
                        switch (editCompDialogHandler.RESULT)
                        {
                            case "NEXT":
                                if(i == count-1)
                                {
                                    CompletingSystemAssistantEventHandler completingSystemAssistant = new CompletingSystemAssistantEventHandler();
                                    // On the last index count-1, i-- followed by the loop's i++
                                    // keeps i at count-1, so the last component's dialog comes
                                    // back.
                                    if(completingSystemAssistant.Result == "PREVIOUS")
                                        i--;
                                }
                                break;
                            case "PREVIOUS":
                                // Subtracting two offsets the loop's increment: from i = 3 this
                                // gives 1, then 2, the previous component.
                                i = i - 2;
                                break;
                            default:
                                // Returning here skips deselecting the component and
                                // NotifyObservers.
                                return false;
                        }
                        
                        iComp.SetSelected(false);
                        DocumentManager.GetInstance().NotifyObservers();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not its stack trace.
                Logger.Default.Log(WCFLogLevel.Error, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates the program file at the location specified
        /// for the component 
        /// At the end of the system assistant this method is called for 
        /// each component to create the program file for all other components
        /// </summary>
        /// <param name="component"></param>
        private void CreateProgramFile(IComponent component)
        {
            // A program file is created only for a modified StandardComponent that has a non-empty
            // ProgramFileName; WCFManager then creates it by component name.
            if (component is GalroRia.Data.StandardComponent == false) { return; }
            if (component.IsModified == false) { return; }
            if (string.IsNullOrEmpty(((GalroRia.Data.Component)(component as GalroRia.Data.StandardComponent)).ProgramFileName)) return;
            WCFManager.GetInstance().CreateProgramFile(component.Name);
        }
    }
}
