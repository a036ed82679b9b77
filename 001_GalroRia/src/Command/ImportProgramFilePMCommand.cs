/*
 * Copies a program file chosen by the user into the active document's working folder, registers it
 * with the document and refreshes tags from the copied file. SetState ignores its argument and
 * GetState returns an empty string, so the command keeps no state between runs. Any exception is
 * logged as critical and swallowed.
 */
using System;
using System.Windows.Forms;
using System.IO;
using GalroRia.Data;
using GalroRia.Common;
using GalroRia.ResourceManager;

namespace GalroRia.Command
{
	/// <summary>
	/// Class for Importing Project file.
	/// Systemonfiguration with .pm01, .pm02 and .wcf extension.
	/// </summary>
	class ImportProgramFilePMCommand : IFileCommand
	{
		#region IFileCommand Members

		/// <summary>
		/// Implements interface method.
		/// </summary>
		/// <param name="fileName">FileName</param>
		public void SetState(string fileName)
		{
		}

		/// <summary>
		/// Implements interface method.
		/// </summary>
		/// <returns>Returns File Name</returns>
		public string GetState()
		{
			return string.Empty;
		}

		/// <summary>
		/// Implements interface method.
		/// </summary>
		public void Execute()
		{
			try
			{
				WCFManager wcfManager=WCFManager.GetInstance();

				OpenFileDialog openFileDialog = new OpenFileDialog();
				// The file filter comes from the manager rather than being built here.
				openFileDialog.Filter = wcfManager.Filter;
				openFileDialog.Title = MultiLanguage.Default.GetMLString("IMPORT_PROGRAM_FILE_0");

				string path = wcfManager.OptionSetting.DefaultPath;

				if (!string.IsNullOrEmpty(path))
				{
					if (Directory.Exists(path))
					{
						openFileDialog.InitialDirectory = path;
					}
				}
				else
				{
					openFileDialog.InitialDirectory = string.Empty;
				}

				DialogResult diaResult = openFileDialog.ShowDialog();

				if (diaResult == DialogResult.OK)
				{
					// Collisions are matched by file name only. Picking C:\a\main.pm01 when the
					// working folder already holds main.pm01 asks the user, and answering No
					// returns before anything is copied.
					if (File.Exists(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + Path.GetFileName(openFileDialog.FileName)))
					{
						if (WCFMessageBox.Show(MultiLanguage.Default.GetMLString("THE_PROGRAM_FILE_ALREADY_0"), WCFMessageBox.BUTTON.YESNO,
							WCFMessageBox.CODE.Error, WCFMessageBox.DEFAULTBUTTON.First) == DialogResult.No)
							return;
					}

					// Overwrite is true, so once the user confirms, the existing copy is replaced.
					File.Copy(openFileDialog.FileName, DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" +
						Path.GetFileName(openFileDialog.FileName), true);

					// The file is registered under its bare file name, and only after the copy
					// succeeds.
					Data.DocumentManager.GetInstance().AddProgramFile(Path.GetFileName(openFileDialog.FileName), string.Empty);
					// Tags are refreshed from the copy in the working folder, not from the file
					// the user picked.
					wcfManager.TagManager.UpdateTagFiles(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" +
						Path.GetFileName(openFileDialog.FileName));
				}
			}
			catch (Exception exce)
			{
				Logger.Default.Log(WCFLogLevel.CRITICAL, exce.Message);
			}
		}

		#endregion
	}
}
