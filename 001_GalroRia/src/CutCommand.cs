/*
 * Cuts a selection of components: they go on the clipboard marked as not a copy and are removed
 * from the document. SetState stores the list itself and fills the clipboard at once, so the
 * clipboard holds the same objects. Execute deletes the components through Redo, and Undo adds
 * each component and its program file back under its name. Undo and Redo each notify observers
 * once, after the whole list is done.
 */
using System;
using GalroRia.Common;
using GalroRia.Data;
using System.Collections.Generic;

namespace GalroRia
{
    /// <summary>
    /// Cut command
    /// </summary>
    public class CutCommand : ICommand
    {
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
        public void SetState(DataComponents<IComponent> lstcomponents)
        {
            // No clone is taken here, and the clipboard is filled in SetState rather than in
            // Execute.
            this.state = lstcomponents;
            UndoRedoManager.Default.ClipBoard.IsCopy = false;
            UndoRedoManager.Default.ClipBoard.Data = state;
        }

        /// <summary>
        /// Undo
        /// </summary>
        public void Undo()
        {
            // Needs SetState to have been called with a list first; otherwise state is null.
            foreach (IComponent comp in state.List)
            {
                DocumentManager.GetInstance().AddComponent(comp.Name, comp);
                WCFManager.GetInstance().AddProgramFileforComponent(comp);
            }
            //Notify Observers that components are added.
            DocumentManager.GetInstance().NotifyObservers();
        }

        /// <summary>
        /// Redo
        /// </summary>
        public void Redo()
        {
            // Each component is removed from the document and its program file entry is dropped.
            // There is no catch here, so when Redo is called from Execute, a failure stops the
            // loop and reaches Execute's handlers.
            foreach (IComponent comp in state.List)
            {
                DocumentManager.GetInstance().DeleteComponent(comp.Name);
                WCFManager.GetInstance().RemoveProgramFileforComponent(comp);
            }
            //Notify Observers that components are deleted.
            DocumentManager.GetInstance().NotifyObservers();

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
                    //Delete the components same as in Delete Functionality
                    Redo();
                    //Show / Hide CRW Window
                    UIManagement.StartThread(Application_State.SystemConfigurationWindowSelected);

            }
            catch (PropertyException p)
            {
                // A PropertyException is both shown and logged; any other exception is only shown.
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
