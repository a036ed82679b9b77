/*
 * Opens the edit dialog that matches a component's type, writes the edited component back to
 * DocumentManager and keeps what undo and redo need. SetState must run before Execute: it clones
 * the component as the before-state and, for an already modified component, records its program
 * file name. When a PLC's program file name changes, Execute walks its ports' cables to connected
 * HG components that have a program file in the working folder and updates the project file for
 * them. Undo and Redo swap the clone and the live object in the document, then remove and recreate
 * program files.
 */
using System;
using System.Windows.Forms;
using GalroRia.Data;
using GalroRia.Common;
using GalroRia.Common.Types;
using GalroRia.ResourceManager;
using GalroRia.CommunicationManager.DataObjects;

namespace GalroRia
{
	/// <summary>
	/// Edit command for editing different components
	/// </summary>
	public class EditCommand : ICommand
	{
		/// <summary>
		/// SetState
		/// </summary>
		/// <param name="component">IComponent</param>
		public void SetState(GalroRia.Common.IComponent component)
		{
			// The clone is taken before the dialog changes the live object. Undo restores it, and
			// Execute and CreateProgramFile compare against it.
			this.state = (IComponent)component.Clone();

			if (component.IsModified)
			{
				// The old program file name stays empty unless the component was already modified
				// when SetState ran.
				oldprogramFileName = component.ProgramFileName;
			}

			this.component = component;
		}

		/// <summary>
		/// Empty implimentation cause the data is stored in one component
		/// </summary>
		/// <param name="lstcomponents">IComponent</param>
		public void SetState(GalroRia.Common.DataComponents<IComponent> lstcomponents)
		{
		}

		/// <summary>
		/// Undo
		/// </summary>
		public void Undo()
		{
			// The edited component's name is the key here, so an undo of a rename puts the old name back
			// in place of the edited entry.
			DocumentManager.GetInstance().UpdateComponent(component.Name, state);
			// Observers are notified after the swap so they see the restored component.
			DocumentManager.GetInstance().NotifyObservers();
			// The program file recorded by Execute is removed, and one is recreated for the
			// snapshot. CreateProgramFile only acts for a modified standard component that has a
			// program file name.
			RemoveProgramFile(newprogramFileName);
			CreateProgramFile(state);
		}

		/// <summary>
		/// Redo
		/// </summary>
		public void Redo()
		{
			// Redo looks the entry up by the snapshot's name, because after Undo the document
			// holds the snapshot under that name.
			DocumentManager.GetInstance().UpdateComponent(state.Name, component);
			DocumentManager.GetInstance().NotifyObservers();
			RemoveProgramFile(oldprogramFileName);
			CreateProgramFile(component);
		}

		/// <summary>
		/// GetState
		/// </summary>
		/// <returns>object</returns>
		public object GetState()
		{

			return state;
		}

		/// <summary>
		/// Edit command method
		/// </summary>
		public void Execute()
		{

			try
			{
				// The name is captured before any dialog runs, because the dialog may rename the
				// component. Every UpdateComponent call below uses this old name as its key.
				string oldName = component.Name;

				if (component is StandardComponent)
				{
					EventHandlers.EditStandardComponentDialogEventHandler eventHandler =
						new GalroRia.EventHandlers.EditStandardComponentDialogEventHandler(this.component);
					// Cancel or NONE returns before the document is touched.
					if (eventHandler.RESULT == GalroRia.EventHandlers.EditStandardComponentDialogEventHandler.STATECODE.CANCEL
						|| eventHandler.RESULT == GalroRia.EventHandlers.EditStandardComponentDialogEventHandler.STATECODE.NONE)
					{
						return;
					}

					// This runs only for a PLC whose program file name is set and differs from the
					// snapshot, for example a change from "a.pm01" to "b.pm01".
					if (((StandardComponent)component).ComponentType.Equals("PLC") && !string.IsNullOrEmpty(component.ProgramFileName) &&
						!state.ProgramFileName.Equals(component.ProgramFileName))
					{
						bool bIsHG = false;
						// Only ports with a cable attached are considered.
						foreach (Port port in ((Component)component).Ports)
						{
							if (!string.IsNullOrEmpty(port.CableComponentName))
							{
								IComponent lstcomponent = DocumentManager.GetInstance().GetComponent(port.CableComponentName);

								if (lstcomponent is CableComponent)
								{
									foreach (string componentName in ((CableComponent)lstcomponent).AttachedComponents)
									{
										if (DocumentManager.GetInstance().GetComponent(componentName) is StandardComponent)
										{
											StandardComponent standardComponent = (StandardComponent)DocumentManager.GetInstance().GetComponent(
												componentName);

											if (standardComponent.ComponentType.Equals("HG") && System.IO.File.Exists(
												DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + standardComponent.ProgramFileName))
											{
												ProjectSettingInformation projectsettingInformation =
													ProjectManager.GetInstance().CreateProjectSetting(standardComponent.Name);

												CommunicationManager.CommunicationManager.Default.UpdateProjectFile(projectsettingInformation);

												// On a single cable, the first matching HG is
												// updated and the inner loop stops.
												bIsHG = true;
												break;
											}
										}
									}
									// With no HG found on this cable, the search moves to the next
									// port. Otherwise the port loop ends.
									if (!bIsHG)
										continue;
									break;
								}
								else if (lstcomponent is MultiCableComponent)
								{
									// On a multi-cable the inner loop does not break, so every
									// matching HG attached to it is updated before the port loop
									// ends.
									foreach (string componentName in ((MultiCableComponent)lstcomponent).AttachedComponents)
									{
										if (DocumentManager.GetInstance().GetComponent(componentName) is StandardComponent)
										{
											StandardComponent standardComponent = (StandardComponent)DocumentManager.GetInstance().GetComponent(
												componentName);

											if (standardComponent.ComponentType.Equals("HG") && System.IO.File.Exists(
												DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + standardComponent.ProgramFileName))
											{
												ProjectSettingInformation projectsettingInformation =
													ProjectManager.GetInstance().CreateProjectSetting(standardComponent.Name);

												CommunicationManager.CommunicationManager.Default.UpdateProjectFile(projectsettingInformation);

												bIsHG = true;
											}
										}
									}
									if (bIsHG)
										break;
								}
							}
						}
					}
				}
				else if (component is CableComponent || component is MultiCableComponent)
				{
					// Cable components only show the dialog here, then fall through to the shared
					// update below.
					EventHandlers.EditCableComponentDialogEventHandler eventHandler =
						new GalroRia.EventHandlers.EditCableComponentDialogEventHandler(this.component);

				}
				else if (component is PictureComponent)
				{
					// Picture and text components return right after their update, skipping the
					// program file handling and the state thread below.
					EditPictureCompoennt(component);
					DocumentManager.GetInstance().UpdateComponent(oldName, component);
					return;
				}
				else if (component is TextComponent)
				{
					EventHandlers.EditTextComponentDialogEventHandler eventHandler =
						new GalroRia.EventHandlers.EditTextComponentDialogEventHandler(this.component);
					DocumentManager.GetInstance().UpdateComponent(oldName, component);
					return;
				}

				// Standard and cable components reach this shared write-back.
				DocumentManager.GetInstance().UpdateComponent(oldName, component);

				if (component is StandardComponent)
				{
					newprogramFileName = component.ProgramFileName;
					// Program files are swapped only when exactly one component uses the new name.
					// If two components share it, nothing is removed or recreated.
					if (DocumentManager.GetInstance().ActiveDocument.GetAssociatedComponent(newprogramFileName).Count == 1)
					{
						RemoveProgramFile(oldprogramFileName);
						CreateProgramFile(component);
						// The CRW window is docked when its container is visible, or when it has a
						// container control that is an auto-hidden bar.
						if (WCFManager.GetInstance().MainForm.crwdockContainerItem.Visible || (WCFManager.GetInstance().MainForm.crwdockContainerItem.ContainerControl != null && 
							((DevComponents.DotNetBar.Bar)WCFManager.GetInstance().MainForm.crwdockContainerItem.ContainerControl).AutoHide))
						{
							WCFManager.GetInstance().MainForm.DockCRWWindow();
						}
					}
				}
				UIManagement.StartThread(Application_State.ComponentSelectedInSystemConfiguration);
			}
			catch (PropertyException BusProp)
			{
				// A PropertyException shows the message and is logged as a warning. Any other
				// exception shows the same message without logging.
				WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_FOU_1"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.Error, WCFMessageBox.DEFAULTBUTTON.First);
				Logger.Default.Log(WCFLogLevel.WARNING, BusProp.ToString());
			}
			catch
			{
				WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_FOU_1"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.Error, WCFMessageBox.DEFAULTBUTTON.First);
			}
		}

		/// <summary>
		/// This method will provide a dialog box to edit the picture component
		/// </summary>
		/// <param name="component">Identifier</param>
		private void EditPictureCompoennt(IComponent component)
		{
			string imageName = string.Empty;
			string imageFile = string.Empty;

			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = MultiLanguage.Default.GetMLString("SELECT_PICTURE_IMAGE"); ;

			openFileDialog.Filter = MultiLanguage.Default.GetMLString("BITMAP_FILES_0") + " (*.bmp)|*.bmp|" + MultiLanguage.Default.GetMLString("JPEG_FILES_0") + " (*.jpg,*.jpeg)|*.jpeg;*.jpg";

			DialogResult diaResult = openFileDialog.ShowDialog();

			//We will check the file will be loaded or not.
			//So if it returns OK then only the file will be loaded.
			if (diaResult == DialogResult.OK)
			{
				// The image is stored under the component name plus the picked extension,
				// replacing any earlier copy. Component "Pic1" with photo.jpeg becomes "Pic1.jpeg"
				// in the working folder.
				imageName = component.Name + System.IO.Path.GetExtension(openFileDialog.FileName);
				imageFile = openFileDialog.FileName;
				System.IO.File.Copy(imageFile, DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + imageName, true);
				System.IO.FileInfo imageInfo = new System.IO.FileInfo(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + imageName);
				// Attributes are reset to Normal, so a read-only source does not produce a
				// read-only copy.
				imageInfo.Attributes = System.IO.FileAttributes.Normal;
				component.ImageName = imageName;
				System.Drawing.Bitmap image = null;
				// If the file cannot be loaded as a bitmap, the error is swallowed: ImageName is
				// already set and the size stays unchanged.
				try
				{
					image = new System.Drawing.Bitmap(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + imageName);
					// The image size is adopted only when both sides exceed 5 pixels. The caps
					// apply either way: a 1200x800 image gives width 1000 and height 700, and a
					// 4x900 image keeps the old width but its height becomes 700.
					if (image.Height > 5 && image.Width > 5)
					{
						component.Height = image.Height;
						component.Width = image.Width;
					}
					if (image.Height > 700)
					{
						component.Height=700;
					}
					if (image.Width>1000)
					{
						component.Width=1000;
					}
				}
				catch
				{
				}
				finally
				{
					// The bitmap is disposed so that the copied file is released.
					if (image != null)
					{
						image.Dispose();
						image = null;
					}
				}
			}
		}

		/// <summary>
		/// This method will remove the program file
		/// </summary>
		/// <param name="programFileName">Name of Program File</param>
		private void RemoveProgramFile(string programFileName)
		{
			WCFManager wcfManager = WCFManager.GetInstance();

			wcfManager.RemoveProgramFile(programFileName);
		}

		/// <summary>
		/// This method will create the file component
		/// </summary>
		/// <param name="component">Identifier</param>
		private void CreateProgramFile(IComponent component)
		{
			//We will create a program file only if this is the standard component
			if (!(component is StandardComponent && component.IsModified))
				return;

			// A standard component without a program file name gets no file.
			if (string.IsNullOrEmpty(component.ProgramFileName))
				return;

			WCFManager wcfManager = WCFManager.GetInstance();

			wcfManager.CreateProgramFile(component.Name);
			
			// The file is reported as modified only when the type number differs from the
			// snapshot.
			if (((StandardComponent)state).TypeNo != ((StandardComponent)component).TypeNo)
			{
				wcfManager.ModifiedProgramFile(component.Name);
			}
		}

		#region variables

		/// <summary>
		/// state of IComponent ex: State
		/// </summary>
		private IComponent state;

		/// <summary>
		/// component of IComponent ex: Edit;
		/// </summary>
		private IComponent component;

		/// <summary>
		/// The program file name before modification
		/// </summary>
		string oldprogramFileName = string.Empty;

		/// <summary>
		/// The program file name after modification
		/// </summary>
		string newprogramFileName = string.Empty;

		#endregion

		/// <summary>
		/// SetState
		/// </summary>
		/// <param name="port">IPort</param>
		public void SetState(GalroRia.Common.IPort port)
		{
		}
	}


}
