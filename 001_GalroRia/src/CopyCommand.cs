using System;
using System.Collections.Generic;
using GalroRia.Common;
using GalroRia.Data;

namespace GalroRia
{
    /// <summary>
    /// Copy Command
    /// </summary>
    public class CopyCommand : ICommand
    {
        /// <summary>
        /// The components to place on the shared clipboard. Copy has no undo, so Undo and Redo do
        /// nothing.
        /// </summary>
        protected DataComponents<IComponent> state = null;

        /// <summary>
        /// Set state
        /// </summary>
        /// <param name="component"></param>
        public void SetState(IComponent component)
        {

        }

        /// <summary>
        /// Set state
        /// </summary>
        /// <param name="components"></param>
        public void SetState(DataComponents<IComponent> components)
        {
            // A copy of the selection, so clearing its port data leaves the drawn components as
            // they are.
            this.state = components.clone();
        }

        /// <summary>
        /// Undo
        /// </summary>
        public void Undo()
        {
        }

        /// <summary>
        /// Redo
        /// </summary>
        public void Redo()
        {
        }

        /// <summary>
        /// Get state
        /// </summary>
        /// <returns></returns>
        public object GetState()
        {
            return state;
        }

        /// <summary>
        /// Execute
        /// </summary>
        public void Execute()
        {
                try
                {
                    // The flag is set before Data is assigned, so the clipboard marks this content
                    // as a copy rather than a cut.
                    UndoRedoManager.Default.ClipBoard.IsCopy = true;
                    //So that, if we paste it, the pasted one don't take real Data
                    //from the Port. i.e. clear the port data.
                    foreach (IComponent comp in state.List)
                    {
                        // Port data is cleared on the copies taken in SetState, before they are
                        // placed on the clipboard.
                        if (comp is StandardComponent)
                        {
                            ((StandardComponent)comp).ClearPortData();
                        }
                    }
                    // The clipboard holds the copies taken in SetState.
                    UndoRedoManager.Default.ClipBoard.Data = state;
                                    

                    // This refreshes the UI state for a selected component, which lets paste
                    // become available.
                    UIManagement.StartThread(Application_State.ComponentSelectedInSystemConfiguration);
                }
                catch (PropertyException p)
                {
                    // Both catch branches show the same message. Only the PropertyException is
                    // logged.
                    WCFMessageBox.Show(ResourceManager.MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_FOU_1"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.MESSAGEBOXINFORMATION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                    Logger.Default.Log(p);
                }

                catch (Exception e)
                {
                   
                    WCFMessageBox.Show(ResourceManager.MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_FOU_1"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.MESSAGEBOXINFORMATION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                }
        }

        public void SetState(IPort port) { throw new Exception("The method or operation is not implemented."); }
    }
}
