/*
 * Deletes a list of components from the system configuration and keeps the list so the components
 * can be put back. SetState stores the list. Execute runs Redo, which for each component clears
 * its master and slave settings, removes its tag files from the working folder, and drops its
 * document entry and its program file entry; Redo then clears the selection and notifies observers
 * once. Execute then docks or hides the CRW window depending on the components that remain. Undo
 * adds each stored component and its program file back and notifies observers.
 */
using System;

using System.IO;
using GalroRia.Data;
using GalroRia.Common;
using System.Collections.Generic;

namespace GalroRia
{
    /// <summary>
    /// Delete command
    /// </summary>
    public class DeleteCommand : ICommand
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
            this.state = lstcomponents;
        }

        /// <summary>
        /// Undo
        /// </summary>
        public void Undo()
        {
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
            // Used only as the out target of TryGetValue; the value found is never read.
            WCFManager.MasterSlaveData masterSlaveDataToBeRemoved;
            foreach (IComponent comp in state.List)
            {
                // Any failure on one component, such as the cast to Component failing, is
                // swallowed. The rest of that component's steps are skipped and the loop moves on
                // to the others.
                try
                {
                    //Reset master / slave settings of the component
                    WCFManager.GetInstance().ResetMasterSlaveOnComponentDelete(((Component)comp));
                    //Remove any DataElement added for masters or slaves in the component list
                    if (WCFManager.GetInstance().MasterSlaveDictionary.TryGetValue(comp.Name, out masterSlaveDataToBeRemoved))
                    {
                        WCFManager.GetInstance().MasterSlaveDictionary.Remove(comp.Name);
                    }

                    // Tag files are deleted only for standard components that have a program file
                    // name. Each is looked for as the working folder, a backslash, and
                    // TagFileName.
                    if (comp is StandardComponent && string.IsNullOrEmpty(comp.ProgramFileName) == false)
                    {
                        foreach (ProgramFile pf in (comp as StandardComponent).ProgramFiles)
                        {
                            if (File.Exists(GalroRia.Data.DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + @"\" + pf.TagFileName))
                                File.Delete(GalroRia.Data.DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + @"\" + pf.TagFileName);
                        }
                    }

                    //Remove Component from Document Manager
                    DocumentManager.GetInstance().DeleteComponent(comp.Name);                    
                    WCFManager.GetInstance().RemoveProgramFileforComponent(comp);
                }
                catch
                {
                }
            }
            // The selection is cleared once, after every component in the list has been processed.
            WCFManager.GetInstance().DrawingManager.SelectedEntity = null;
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
        /// Method to Show / Hide CRW Window
        /// </summary>
        public void ShowHideCRWWindow()
        {
            //Show / Hide CRW Window
            WCFManager wcfManager = WCFManager.GetInstance();
            // This runs after Redo, so only the remaining components are checked. The window is
            // docked as soon as one of them has a program file while the container is visible or
            // its bar is set to auto-hide. If the loop ends without docking, the window is hidden
            // and the container is made invisible.
            foreach (Component comp in wcfManager.DrawingManager.Components.DataComponents.List)
            {
                if (string.IsNullOrEmpty(comp.ProgramFileName) == false)
                {
                    // Example: a component with a program file but a hidden container that is not
                    // set to auto-hide does not trigger docking. The loop moves on, and if no
                    // other component docks, the window is hidden.
                    if (wcfManager.MainForm.crwdockContainerItem.Visible ||
                        (wcfManager.MainForm.crwdockContainerItem.ContainerControl != null && ((DevComponents.DotNetBar.Bar)wcfManager.MainForm.crwdockContainerItem.ContainerControl).AutoHide))
                    {
                        wcfManager.MainForm.DockCRWWindow();
                        return;
                    }
                }
            }
            wcfManager.tceManager.CRWWindow.Hide();
            wcfManager.MainForm.crwdockContainerItem.Visible = false;
        }
        /// <summary>
        /// Execute
        /// </summary>
        public void Execute()
        {
            try
            {
                    //Delete Command
                    Redo();
                    //Show / Hide CRW Window
                    ShowHideCRWWindow();
                    UIManagement.StartThread(Application_State.SystemConfigurationWindowSelected);
            }
            catch (PropertyException p)
            {
                WCFMessageBox.Show(ResourceManager.MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_FOU_1"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.MESSAGEBOXINFORMATION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                // The PropertyException is logged in full; other exceptions are shown but not
                // logged.
                Logger.Default.Log(WCFLogLevel.ERROR, p.ToString());
            }

            catch (Exception e)
            {
                WCFMessageBox.Show(ResourceManager.MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_FOU_1"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.MESSAGEBOXINFORMATION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
            }
        }

        public void SetState(IPort port) { throw new Exception("The method or operation is not implemented."); }
    }
}
