using System;
using System.Collections.Generic;
using System.Collections;
using GalroRia.ConfigurationManagement;
using GalroRia.Common;
using GalroRia.ConfigurationManager;
using System.Runtime.InteropServices;
using GalroRia.ResourceManager;
using GalroRia.Data.Enums;


namespace GalroRia.Data
{
    /// <summary>    
    /// Responsible for all functions that need to be performed on a document    
    /// </summary>    
    public class DocumentManager
    {
        #region Constructors and Destructors

        /// <summary>
        /// DocumentManager constructor
        /// </summary>
        /// <returns></returns>
        /// 
        private DocumentManager()
        {
            documents = new Dictionary<string, Document>();
            observers = new List<IObserver>();
            // The application path is set on the configuration manager before the MRU count and
            // profile values are read from it below.
            GalroRia.ConfigurationManagement.ConfigurationManager.Default.ApplicationPath = System.Windows.Forms.Application.StartupPath;
            mruobservers = new List<IMRUObserver>();
            ProfileInfo = MultiLanguage.Default.GetMLString("GALRORIA_INI_0");
            // The MRU capacity is read before GenerateMRUList runs, so the loop there reads
            // FILE1..FILEn using the configured count rather than the field's initial value of 10.
            MRUMaxCount = ConfigurationManagement.ConfigurationManager.Default.getMRUCount(); // Get maximum number of files in MRU List from ini file
            GenerateMRUList();
        }

        /// <summary>
        /// Releases the singleton instance.
        /// </summary>
        /// <returns></returns>
        /// 
        public void Dispose(bool disposing)
        {
            // Clearing Instance makes the next GetInstance build a fresh manager, which re-reads
            // the MRU list from the ini file; observers registered on the old instance are not
            // carried over.
            Instance = null;
        }

        #endregion

        #region Singleton Pattern

        /// <summary>    
        /// An instance of the DocumentManager    
        /// </summary>    
        private static DocumentManager Instance;

        /// <summary>    
        /// Returns an instance of the DocumentManager    
        /// </summary>    
        /// <returns>DocumentManager object.</returns>    
        public static DocumentManager GetInstance()
        {
            // Lazy creation with no locking; this assumes GetInstance is only called from the UI
            // thread.
            if (null == Instance)
            {
                Instance = new DocumentManager();
            }
            return Instance;
        }

        #endregion

        #region Data Members

        /// <summary>
        /// collection of documents
        /// </summary>
        private Dictionary<string, Document> documents;

        /// <summary>
        /// active document
        /// </summary>
        private Document activeDocument;

        /// <summary>
        /// collects all the observers
        /// </summary>
        private List<IObserver> observers;

        /// <summary>
        /// mru observers
        /// </summary>
        private List<IMRUObserver> mruobservers;

        /// <summary>
        /// Delegate for open password dialog
        /// </summary>
        /// <param name="documentProperties"></param>
        public delegate void OpenPasswordDialog(DocumentProperties documentProperties);
        public OpenPasswordDialog openPasswordDialog = null;

        /// <summary>
        /// SYSTEMCONFIGURATION
        /// </summary>
        private const string SYSTEMCONFIGURATION = "SYSTEM_1";
        
        /// <summary>    
        /// Counter for system configuration    
        /// </summary>          
        private static int systemConfiguratioCounter = 1;

        /// <summary>    
        /// Specifies the maximum number of elements in Most Recently Used    
        /// </summary>          
        private static int MRUMaxCount = 10;

        /// <summary>
        /// This field initialiser runs before the constructor body, so the stack's initial capacity
        /// uses MRUMaxCount as it stands then; a later value read from the ini file does not resize
        /// it, and Stack grows on its own anyway.
        /// </summary>
        private Stack MRUList = new Stack(MRUMaxCount); // MRU List.

        // INI file name.
        private string ProfileInfo = string.Empty;

        #endregion

        #region Methods

        #region Document

        #region Save

        /// <summary>    
        /// Method for saving a document.
        /// </summary>          
        public void SaveDocument(string saveFilePath)
        {
            // The document's own file stream is closed first so the archive and its folders can be
            // rewritten while this save runs.
            FlushFileBuffers();
            bool FirstTimeSave = false;

            // Observers push their pending edits into the document before it decides what to
            // write.
            foreach (IObserver observer in observers)
            {
                observer.UpdateData();
            }

            //Find if its first time save, SaveFolder is considered empty only for
            //first time save.
            if (String.IsNullOrEmpty(ActiveDocument.GetSaveFolder()))
            {
                FirstTimeSave = true;
            }

            NotifyObservers();
            activeDocument.Save(saveFilePath);

            //Archieving is performed only once during the first save.
            //During further saves componentXmls are updated in both 
            //working and save folders.
            if (FirstTimeSave)
            {
                Archieve.ArchieveManager archieveManager = new Archieve.ArchieveManager();
                archieveManager.CopyFiles(ActiveDocument.GetSaveFolder(), ActiveDocument.GetWorkingFolder(), ActiveDocument.SystemConfigurationName);
                PushMRUList(saveFilePath);
            }

            bool bSave = true;
            //Check if the drive of the save folder is accessible

            if (!activeDocument.GetSaveFolder().StartsWith("\\"))
            {
                System.IO.DriveInfo driveInfo = new System.IO.DriveInfo(System.IO.Path.GetPathRoot(activeDocument.GetSaveFolder()));

                if (!driveInfo.IsReady)
                {
                    WCFMessageBox.Show("< " + driveInfo.Name + " > " + MultiLanguage.Default.GetMLString("IS_NOT_ACCESSIBLE_0")
                        , WCFMessageBox.BUTTON.YESNO, WCFMessageBox.CODE.ERROR, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                    bSave = false;
                }
            }

            // Only when the drive is reachable is the working folder compressed into the .wcf and
            // the undo history cleared, so an unreachable drive leaves undo intact.
            if (bSave)
            {
                CreateSystemConfiguration(activeDocument.GetSaveFolder() + "\\" + System.IO.Path.GetFileNameWithoutExtension(activeDocument.SystemConfigurationName));

                UndoRedoManager.Default.Clear();
                NotifyObservers();
            }

            // The stream is reopened on the .wcf next to the saved path; for example
            // C:\a\plant.xyz gives C:\a\plant.wcf. ReadOnly documents open it read-only with
            // shared write; otherwise the file is held for writing and others may only read.
            string Filename = System.IO.Path.GetDirectoryName(saveFilePath) + System.IO.Path.DirectorySeparatorChar+ System.IO.Path.GetFileNameWithoutExtension(saveFilePath) + ".wcf";
            if(ActiveDocument.Mode == Common.Enums.Mode.ReadOnly)
                ActiveDocument.fileStream = new System.IO.FileStream(Filename, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            else
                ActiveDocument.fileStream = new System.IO.FileStream(Filename, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read);

            // This runs after the archive is written, so component files removed here are already
            // absent from the saved .wcf.
            DeleteOtherFiles();
        }

        /// <summary>    
        /// Method for autosaving a document    
        /// </summary>          
        public void AutoSaveDocument(string saveFilePath)
        {
            // Autosave runs in the background; any failure is logged as critical and swallowed so
            // it never interrupts editing.
            try
            {
                foreach (IObserver observer in observers)
                {
                    observer.UpdateData();
                }

                NotifyObservers();
                activeDocument.AutoSave(saveFilePath);
                // The backup archive is built from the backup working folder, separate from the
                // user's save location.
                CreateBackupSystemConfiguration(activeDocument.GetBackUpWorkingFolder() + "\\" + System.IO.Path.GetFileNameWithoutExtension(activeDocument.FileProperties.BackUpFileName));
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.CRITICAL, ex.Message);                
            }
        }
       
        /// <summary>    
        /// Deletes xml files of custom components that no longer exist.    
        /// </summary>          
        private void DeleteOtherFiles()
        {
            System.IO.DirectoryInfo workingFolder = new System.IO.DirectoryInfo(activeDocument.GetWorkingFolder());

            // Only files whose name starts with the localized other-component prefix are
            // candidates, and only in the top folder.
            System.IO.FileInfo[] fileInfo = workingFolder.GetFiles(MultiLanguage.Default.GetMLString("OTHER_COMPONENT_0") + "*.*"
                , System.IO.SearchOption.TopDirectoryOnly);

            foreach (System.IO.FileInfo exsistingCustomComponentXml in fileInfo)
            {
                // A file is deleted when no component matches its name without extension.
                if (Components.FindComponent(System.IO.Path.GetFileNameWithoutExtension(exsistingCustomComponentXml.Name)) == null)
                {
                    // delete xml file for this custom component from working folder
                    System.IO.File.Delete(exsistingCustomComponentXml.FullName);
                }
            }
        }

        #endregion

        #region Retrieval
        
        /// <summary>    
        /// Returns a specific component    
        /// </summary>    
        /// <param name="name">string input.</param>    
        /// <returns>a component</returns>    
        public IComponent GetComponent(string name)
        {
            return ActiveDocument.GetComponent(name);
        }

        /// <summary>    
        /// Returns the associated component name for the specified program file   
        /// </summary>    
        /// <param name="programFile">program file name.</param>    
        /// <returns>component name</returns>    
        public string GetAssociatedComponentName(string programFile)
        {
            return ActiveDocument.GetAssociatedComponentName(programFile);
        }

        /// <summary>    
        /// Returns the type no for the specified program file   
        /// </summary>    
        /// <param name="programFile">program file name.</param>    
        /// <returns>type no</returns>    
        public string GetTypeNo(string programFile)
        {
            // Only StandardComponent entries carry a program file; the first match wins, and an
            // empty string means no match.
            List<IComponent> componentList = ActiveDocument.GetComponnetList();

            foreach (IComponent component in componentList)
            {
                if (component is StandardComponent)
                {
                    if (programFile == ((StandardComponent)component).ProgramFileName)
                    {
                        return ((StandardComponent)component).Model;
                    }
                }
            }
            return string.Empty;
        }        
        
        #endregion
        
        #region Utilities

        /// <summary>
        /// Creates a document.
        /// </summary>
        public void Create()
        {
        }
        
        /// <summary>    
        /// This is called when File New is clicked        
        /// </summary>          
        public void NewDocument(string DefaultPath)
        {
            // A new document gets a generated name and becomes active; Dictionary.Add throws if
            // that name is already registered.
            Document document = new Document(GenerateSystemConfigurationName(), DefaultPath);
            activeDocument = document;
            documents.Add(document.Name, document);
            UndoRedoManager.Default.Clear();
            NotifyObservers();
        }

        /// <summary>    
        /// self explanatory    
        /// </summary>          
        public bool IsDocumentAlreadyOpened()
        {
            // True whenever any document is registered, not only the active one.
            return documents.Count > 0;
        }

        #endregion

        #endregion

        #region Unused or empty methods
        /// <summary>
        /// Registers a config observer
        /// </summary>
        public void AddConfigObservers() { }

        /// <summary>
        /// Registers an error observer
        /// </summary>
        public void AddErrorObserver() { }

        /// <summary>
        /// Closes a document.
        /// </summary>
        public void Close() { }

        /// <summary>
        /// Always maintains the ist of unsaved files.
        /// </summary>
        public void GetUnsavedDocumentList() { }

        /// <summary>
        /// Opens the dialog box for document properties.
        /// </summary>
        public void OpenDocumentProperties() { }        

        /// <summary>
        /// Saves the password which is entered.
        /// </summary>
        public void SavePassword() { }

        /// <summary>
        /// Returns a specific component
        /// </summary>
        public void GetComponent() { }

        #endregion
        #region Component
        /// <summary>
        /// Updates/Modifies an existing component.
        /// </summary>
        /// <param name="componentName">mcomponent.</param>
        public void UpdateComponent(string componentName, IComponent component)
        {
            ActiveDocument.UpdateComponent(componentName, component);
            // The component-specific update goes out before the full refresh so observers can
            // react to the single change first.
            NotifyObservers(component);
            NotifyObservers();
        }

        /// <summary>
        /// Renames an existing component (Only for Expert use only)    
        /// </summary>          
        /// <param name="componentName"></param>
        public void RenameComponent(string componentName, IComponent component)
        {
            ActiveDocument.RenameComponent(componentName, component);
        }

        /// <summary>
        /// Return the progam file name of a specific component
        /// </summary>
        public string GetProgamFileName()
        {
            return string.Empty;
        }

        /// <summary>
        /// Deletes an existing component.
        /// </summary>
        /// <param name="componentName">Name of the component.</param>
        public void DeleteComponent(string componentName)
        {
            ActiveDocument.DeleteComponent(componentName);
        }

        #endregion
        #region Property
        /// <summary>    
        /// Returns the whole collection of components    
        /// </summary>    
        /// <returns>List of Components.</returns>    
        public List<IComponent> GetComponnetList()
        {
            return ActiveDocument.GetComponnetList();
        }

        /// <summary>
        /// returns the component structure of System configuration
        /// </summary>
        public DataComponents<IComponent> Components
        {
            get
            {
                return ActiveDocument.Components;
            }
        }

        #endregion
        #region ComponenntAddDelete

        #region Delete

        /// <summary>
        /// Collectively delete a list of components
        /// </summary>
        /// <param name="component">List of components to be deleted</param>
        public void DeleteComponent(IComponent[] component)
        {
        }

        #endregion
        #region Add

        /// <summary>    
        /// This method is used to get a new component.    
        /// </summary>    
        /// <returns>IComponent.</returns>    
        public IComponent AddComponent(string componentType)
        {
            return ActiveDocument.AddComponent(componentType);
        }

        /// <summary>    
        /// This method is used to add a new component.    
        /// </summary>    
        public void AddComponent(string componentName, IComponent component)
        {
            ActiveDocument.AddComponent(componentName, component);
        }

        #endregion
        #endregion
        #region ProgramFile
        /// <summary>    
        /// Clears language files while saving system configuration XML file    
        /// whilse closing the application    
        /// </summary>          
        public void ClearSystemConfiguration()
        {
        }

        /// <summary>
        /// Deletes a Program File to the system configuration.
        /// </summary>
        /// <param name="programfilename"></param>
        public void DeleteProgramFile(string programfilename)
        {
            ActiveDocument.DeleteProgramFile(programfilename);
            NotifyObservers();
        }

        /// <summary>
        /// Returns true if this program file is associated to some other component also in the system configuration
        /// false if it is associated to only one component.
        /// </summary>
        /// <param name="programFile"></param>
        /// <returns></returns>
        public bool IsProgramFileAssociated(string programFile)
        {
            return activeDocument.IsProgramFileAssociated(programFile);
        }

        /// <summary>
        /// Associates a Program File to the system configuration
        /// </summary>
        /// <param name="programfilename"></param>
        /// <param name="oldProgramFileName"></param>
        public void AddProgramFile(string programfilename, string oldProgramFileName)
        {
            ActiveDocument.AddProgramFile(programfilename, oldProgramFileName);
            NotifyObservers();
        }

        #endregion
        
        /// <summary>
        /// Sets revision history mode.
        /// </summary>
        public void SetMode() { }

        /// <summary>
        /// In this function we update the revision history list.
        /// </summary>
        public void UpdateRevisionHistory() { }

        /// <summary>
        /// Returns if the revison history is enabled or not.
        /// </summary>
        /// <returns></returns>
        public bool IsRevisionHistoryEnabled()
        {
            return false;
        }

        /// <summary>
        /// Used to convert the present export data into BOM file to be exported.
        /// </summary>
        public void PrepareBOM(out ArrayList BOMList, out string SysConfigName, bool enablePrint)
        {
            activeDocument.PrepareBOM(out BOMList, out SysConfigName, enablePrint);
        }

        /// <summary>
        /// Opens only the selected program files.
        /// </summary>
        public void OpenProgramFiles() { }

        /// <summary>
        /// Function that maintains the list of most recently used files.
        /// </summary>
        public void UpdateMRUList() { }

        /// <summary>
        /// Saves the archive of the active document and closes it.
        /// </summary>
        public void CloseDocument()
        {
            // Closing saves: working files are copied to the save folder and re-archived before
            // the components and temp folders are discarded.
            FlushFileBuffers();
            Archieve.ArchieveManager archieveManager = new Archieve.ArchieveManager();
            archieveManager.CopyFiles(activeDocument.GetWorkingFolder(), activeDocument.GetSaveFolder(), ActiveDocument.SystemConfigurationName);
            CreateSystemConfiguration(activeDocument.GetSaveFolder() + "\\" + System.IO.Path.GetFileNameWithoutExtension(activeDocument.SystemConfigurationName));
            activeDocument.ClearComponents();
            ActiveDocument.ResetPropertiesForClose();
            NotifyObservers();
            DeleteTempFolder();
            DeleteBackupFolder();
            // This must run before activeDocument is cleared, because ActiveDocument.Name is read
            // here.
            documents.Remove(ActiveDocument.Name);
            UndoRedoManager.Default.Clear();
            activeDocument = null;
        }

        /// <summary>
        /// Function to close the document without saving them.
        /// </summary>
        public void CloseDocumentWithoutSave()
        {
            // Nothing is copied or archived, so unsaved edits are lost; all registered documents
            // are dropped, not only the active one.
            activeDocument.ClearComponents();
            activeDocument.SystemConfigurationName = string.Empty;
            NotifyObservers();
            DeleteTempFolder();
            DeleteBackupFolder();
            UndoRedoManager.Default.Clear();
            documents.Clear();
            FlushFileBuffers();
            activeDocument = null;
        }

        /// <summary>
        /// Adds to the list of most recently used file.
        /// </summary>
        public void AddToMRUList() { }

        /// <summary>
        /// Opens a system configuration from the designated location.
        /// </summary>
        public void opname2() { }

        /// <summary>
        /// Opens a system configuration from the file location.
        /// </summary>
        public bool OpenDocument(string openFilePath, string applicationStartUpPath, bool isRecovered, Common.Enums.Mode fileMode)
        {
            // The new document becomes active before decompression because Decompress and
            // validatePassword work through activeDocument.
            Document document = new Document(GenerateSystemConfigurationName());
            document.CreateRevisionHistory();
            activeDocument = document;

            if (Decompress(openFilePath, applicationStartUpPath, isRecovered, fileMode))
            {
                // On a cancelled password, false is returned; the document stays active but is not
                // registered, and no file stream is opened.
                if (!validatePassword())
                    return false;

                UpdateRevisionHistory(openFilePath);
                // The document is registered under the file name read from its properties; a
                // second open of the same name makes Add throw.
                document.Name = document.FileProperties.FileName;
                documents.Add(document.Name, document);
                NotifyObservers();
                PushMRUList(openFilePath);

                // The opened file is held with a lock matching the mode, as in SaveDocument, so
                // other instances see it as in use.
                if (document.Mode == Common.Enums.Mode.ReadOnly)
                {
                    ActiveDocument.fileStream = new System.IO.FileStream(openFilePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                }
                else
                {
                    ActiveDocument.fileStream = new System.IO.FileStream(openFilePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read);
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        private void UpdateRevisionHistory(string openFilePath)
        {
            // With an empty path the file times and size are left unchanged.
            if (!String.IsNullOrEmpty(openFilePath))
            {
                System.IO.FileInfo openedFileInfo = new System.IO.FileInfo(openFilePath);
                activeDocument.FileProperties.CreatedDateTime = openedFileInfo.CreationTime.ToString();
                activeDocument.FileProperties.ModifiedDateTime = openedFileInfo.LastWriteTime.ToString();
                activeDocument.FileProperties.AccessedDateTime = openedFileInfo.LastAccessTime.ToString();

                activeDocument.FileProperties.Size = activeDocument.GetFileSize(openFilePath);
            }
        }

        private bool validatePassword()
        {
            // An empty password skips the dialog. Otherwise the loop repeats until the status is
            // Valid or Cancel, and any other status shows the dialog again.
            if (activeDocument.FileProperties.Password.Length != 0)
            {
                while (true)
                {
                    // openPasswordDialog must be set by the caller before a protected file is
                    // opened; the dialog writes its result into the FileProperties it is given.
                    openPasswordDialog(activeDocument.FileProperties);

                    if (activeDocument.FileProperties.IsPasswordValid == PasswordStatus.Cancel)
                    {
                        documents.Clear();
                        return false;
                    }

                    if (activeDocument.FileProperties.IsPasswordValid == PasswordStatus.Valid)
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Decompresses the Wcf file and opens the document. Sets the data structure from the data available in sys file.
        /// </summary>
        /// <param name="openFilePath">Path to the file that is being opened.</param>
        /// <param name="applicationStartUpPath">Path to the application.</param>
        /// <param name="isRecovered">Bool value specifying whether the file is recovered.</param>
        /// <param name="FileMode">Open file mode.</param>
        /// <returns></returns>
        private bool Decompress(string openFilePath, string applicationStartUpPath, bool isRecovered, Common.Enums.Mode FileMode)
        {
            bool isDocumentCreated = false;

            try
            {
                Archieve.ArchieveManager archieveManager = new Archieve.ArchieveManager();
                // The archive is unpacked twice: into a temp working folder for editing and into a
                // backup folder under application data for autosave.
                string WorkingFolder = archieveManager.CreateWorkingDirectory(applicationStartUpPath + "\\Temp");
                archieveManager.DecompressFiles(System.IO.Path.GetDirectoryName(openFilePath), WorkingFolder, System.IO.Path.GetFileName(openFilePath));
                string backUpWorkingFolder = archieveManager.CreateBackupWorkingDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                archieveManager.DecompressFiles(System.IO.Path.GetDirectoryName(openFilePath), backUpWorkingFolder, System.IO.Path.GetFileName(openFilePath));
                // The backup .sys file is renamed after its folder, so its name follows the backup
                // folder rather than the opened file.
                System.IO.File.Move(string.Format("{0}\\{1}{2}", backUpWorkingFolder, archieveManager.SysFileName, ".sys"), string.Format("{0}\\{1}{2}", backUpWorkingFolder , (System.IO.Path.GetFileName(backUpWorkingFolder)) , ".sys"));

                // If the .sys name inside the archive differs from the file name, it is renamed to
                // match, so the Open call below finds it. For example, plant.wcf holding old.sys
                // gets plant.sys. openFilePath must contain a dot, or Substring throws and is
                // logged here.
                if (archieveManager.SysFileName != System.IO.Path.GetFileName(openFilePath.Substring(0, openFilePath.LastIndexOf("."))))
                {
                    System.IO.File.Move(WorkingFolder + "\\" + archieveManager.SysFileName + ".sys", WorkingFolder + "\\" + System.IO.Path.GetFileName(openFilePath.Substring(0, openFilePath.LastIndexOf(".")) + ".sys"));
                    System.IO.File.Delete(WorkingFolder + "\\" + archieveManager.SysFileName + ".sys");
                }

                Common.Serialization.SerializationManager serializationManager = new Common.Serialization.SerializationManager();
                
                if (activeDocument.Open(openFilePath, WorkingFolder + "\\" + System.IO.Path.GetFileName(openFilePath.Substring(0, openFilePath.LastIndexOf(".")) + ".sys"), backUpWorkingFolder, isRecovered,FileMode))
                {
                    isDocumentCreated = true;
                }
            }
            catch (Exception ex)
            {
                // Every failure while unpacking or opening is logged and reported only as false.
                Logger.Default.Log(WCFLogLevel.CRITICAL, ex.Message);
            }

            return isDocumentCreated;
        }

        /// <summary>
        /// Opens a system configuration of WCFT
        /// </summary>
        /// <param name="openFilePath">Path to the template file trying to open.</param>
        /// <returns>On Success true.</returns>
        public bool OpenDocumentFromTemplate(string openFilePath)
        {
            try
            {
                Document document = new Document(GenerateSystemConfigurationName());
                activeDocument = document;

                // The Decompress result is ignored, so a failed unpack still goes on and returns
                // true. Revision history is reset and the location cleared, so the template is
                // treated as a new unsaved document.
                Decompress(openFilePath,System.Windows.Forms.Application.StartupPath, false, Common.Enums.Mode.ReadWrite);
                document.FileProperties.RevisionList.Clear();
                document.CreateRevisionHistory();
                document.FileProperties.FileLocation = document.systemConfiguration.SaveLocation = "";

                UpdateRevisionHistory(openFilePath);

                // The counter never increments in the shown code, so this name can equal an
                // already registered one and make Add throw, which is caught and returns false.
                document.Name = GenerateSystemConfigurationName();
                documents.Add(document.Name, document);

                NotifyObservers();
                return true;
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.CRITICAL, ex.Message);
                return false;
            }
        }
        
        /// <summary>
        /// This method is used to register observer for mru update
        /// </summary>
        public void RegisterMRUObserver(IMRUObserver mruobserver)
        {
            mruobservers.Add(mruobserver);
            // A new observer receives the current list at once rather than waiting for the next
            // change.
            mruobserver.UpdateMRUMenu(MRUList);
        }

        /// <summary>
        /// Notifies all the mru observers when mru gets updated.
        /// </summary>
        private void NotifyMRUObservers()
        {
            foreach (IMRUObserver mo in mruobservers)
            {
                mo.UpdateMRUMenu(MRUList);
            }
        }

        /// <summary>
        /// Generates mru list.
        /// </summary>
        private void GenerateMRUList()
        {
            string fileName = string.Empty;

            // Entries are pushed from FILEn down to FILE1, so FILE1 ends on top of the stack as
            // the most recent; empty entries are skipped.
            for (int i = MRUMaxCount; i >= 1; i--)
            {
                fileName = GalroRia.ConfigurationManager.Configuration.Default.Profiles[ProfileInfo].GetValue("RECENT_FILE_LIST", "FILE" + i.ToString(), string.Empty);
                if (fileName != string.Empty && fileName != "")
                {
                    MRUList.Push(fileName);
                }
            }
        }
        
        /// <summary>
        /// Function to update the mru list on galroria.ini file.
        /// </summary>
        public void UpdateMRUINIFile()
        {
            GalroRia.ConfigurationManagement.ConfigurationManager.Default.UpdateMRUList(MRUList, MRUMaxCount);
        }
        
        /// <summary>
        /// Function to push new file into MRU list.
        /// </summary>
        /// <param name="FileName"></param>
        public void PushMRUList(string FileName)
        {
            // An empty name skips reordering, but observers are still notified.
            if(FileName != string.Empty && FileName != "")
            {
                // Arrange the file in MRU order
                Stack TempStack = new Stack(MRUMaxCount);
                TempStack.Push(FileName);
                string FName;

                // Enumerating a Stack goes from top to bottom, so after this loop the new file
                // sits at the bottom of TempStack and the oldest entry at the top.
                foreach (object o in MRUList)
                {   //If the File names are not similar add them to temp list.
                    FName = (string)o;
                    if (FName != FileName)
                    {
                        TempStack.Push(FName);
                    }
                }

                MRUList.Clear();

                // Popping removes from the top, which holds the oldest entries, trimming to
                // MRUMaxCount while keeping the new file. For example, with max 3 and list [b,c,d]
                // plus a, TempStack from top is d,c,b,a; one pop drops d.
                while (TempStack.Count > MRUMaxCount)
                {
                    TempStack.Pop();
                }

                // Pushing TempStack in top-to-bottom order reverses it again, so the new file
                // lands on top of MRUList. Duplicates were removed above, so the file appears only
                // once.
                foreach (object o in TempStack)
                {
                    FName = (string)o;
                    if (FName != "" && FName != string.Empty)
                    {
                        MRUList.Push(FName);
                    }
                }
            }
            NotifyMRUObservers();
        }


        #region Method to Open the Recovered File if Application Crashed

        /// <summary>
        /// Reopens the recovered file.
        /// </summary>
        /// <param name="openFilePath">Path to the file name that is being reopened.</param>
        /// <param name="applicationStartUpPath">Application startup path.</param>
        /// <returns>True if recover was sucessful false otherwise.</returns>
        public bool ReOpenDocument(string openFilePath, string applicationStartUpPath)
        {
            // Unlike OpenDocument, the document is registered under SystemConfigurationName before
            // opening, with no password check. The working folder is the given path itself, not a
            // Temp subfolder, and the result of Open is ignored.
            Document document = new Document(GenerateSystemConfigurationName());
            document.CreateRevisionHistory();
            activeDocument = document;
            documents.Add(document.SystemConfigurationName, document);


            #region Decompress

            Archieve.ArchieveManager archieveManager = new Archieve.ArchieveManager();
            string WorkingFolder = archieveManager.CreateWorkingDirectory(applicationStartUpPath);
            string backUpWorkingFolder = archieveManager.CreateBackupWorkingDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            archieveManager.DecompressFiles(System.IO.Path.GetDirectoryName(openFilePath), WorkingFolder, System.IO.Path.GetFileName(openFilePath));

            Common.Serialization.SerializationManager serializationManager = new Common.Serialization.SerializationManager();
            
            document.Open(openFilePath, WorkingFolder + "\\" + System.IO.Path.GetFileName(openFilePath.Substring(0, openFilePath.LastIndexOf(".")) + ".sys"), backUpWorkingFolder, false, Common.Enums.Mode.ReadWrite);
            NotifyObservers();
            #endregion

            return true;
        }
        #endregion
        
        /// <summary>
        /// Checks if the file is present in network folder.
        /// </summary>
        /// <returns>If the file is within the network true otherwise false.</returns>
        public bool CkeckIfViaNetwork()
        {
            return false;
        }
        
        /// <summary>
        /// Method to delete the temp folder,if folder present.
        /// </summary>
        public void DeleteTempFolder()
        {
            // Failures are logged rather than thrown, so close still goes ahead if a file is
            // locked.
            if (!string.IsNullOrEmpty(ActiveDocument.GetWorkingFolder()))
            {
                try
                {
                    System.IO.Directory.Delete(ActiveDocument.GetWorkingFolder(), true);
                }
                catch (Exception ex)
                {
                    Logger.Default.Log(ex);
                }
            }
        }

        /// <summary>
        /// Method to delete backup folder.
        /// </summary>
        public void DeleteBackupFolder()
        {
            if (!string.IsNullOrEmpty(ActiveDocument.GetBackUpWorkingFolder()))
            {
                try
                {
                    if (System.IO.Directory.Exists(ActiveDocument.GetBackUpWorkingFolder()))
                        System.IO.Directory.Delete(ActiveDocument.GetBackUpWorkingFolder(), true);
                    // The backup working file is removed separately from its folder, since it may
                    // sit outside it.
                    if (System.IO.File.Exists(ActiveDocument.GetBackUpWorkingFile()))
                        System.IO.File.Delete(ActiveDocument.GetBackUpWorkingFile());
                }
                catch (Exception ex)
                {
                    Logger.Default.Log(ex);
                }
            }
        }

        /// <summary>    
        /// Creates the configuration folder.    
        /// </summary>
        public void CreateConfigurationFolder()
        {
        }

        /// <summary>    
        /// Saves the document to the given path and adds it to the MRU list.    
        /// </summary>
        public void SaveDocumentAs(string saveAsFilePath)
        {
            SaveDocument(saveAsFilePath);
            // SaveDocument already pushes on first save; pushing again is harmless because
            // duplicates are removed and the entry moves to the top.
            PushMRUList(saveAsFilePath);
        }

        /// <summary>
        /// Edits the data stored in the component.
        /// </summary>
        public void EditComponent()
        { }

        /// <summary>
        /// This method is used to edit an existing component.
        /// </summary>
        public void EditComponent(IComponent component)
        {
        }

        /// <summary>    
        /// self explanatory    
        /// </summary>          
        public void CheckIfProgramFileExists()
        {
            
        }

        /// <summary>    
        /// Performs error check on the current components    
        /// </summary>          
        public void ErrorCheck()
        {
        }

        /// <summary>    
        /// self explanatory    
        /// </summary>          
        private bool IsSomeDocumentAlreadyOpened()
        {
            return false;
        }

        /// <summary>    
        /// This method is used by a document to register an observer    
        /// </summary>    
        /// <param name="observer">IObserver.</param>          
        public void RegisterObserver(IObserver observer)
        {
            observers.Add(observer);
        }

        /// <summary> 
        /// This method is used to check whether the component name already exists    
        /// </summary>    
        /// <param name="componentName">component name</param>
        /// <returns>True if structure present.</returns>   
        public bool CheckIfComponentNameAlreadyExists(string componentName)
        {
            return ActiveDocument.CheckIfComponentNameAlreadyExists(componentName);
        }

        /// <summary>    
        /// This method is used to add a optional unit    
        /// </summary>    
        /// <returns>IComponent.</returns>    
        public IComponent AddOptionalUnit()
        {
            return ActiveDocument.AddOptionalUnit();
        }

        /// <summary>
        /// Returns all the programfiles in the System Configuration
        /// </summary>
        /// <returns></returns>
        public List<string> GetProgramFiles()
        {
            return ActiveDocument.GetProgramFiles();
        }

        /// <summary>
        /// Returns the path where the document is saved
        /// </summary>
        /// <returns></returns>
        public string GetDocumentSaveFolder()
        {
            return ActiveDocument.GetSaveFolder();
        }

        /// <summary>
        /// Returns the document properties.
        /// </summary>
        /// <returns>DocumentProperties</returns>
        public DocumentProperties GetFileProperties()
        {
            return activeDocument.FileProperties;
        }
        #region Function to Archieve Data
        /// <summary>    
        /// Archives the whole system configuration    
        /// saves it as filename.wcf        
        /// </summary>   
        private bool CreateSystemConfiguration(string filePath)
        {
            Archieve.ArchieveManager archieveManager = new Archieve.ArchieveManager();
            // The filePath argument is not used; the archive name comes from
            // SystemConfigurationName, for example SYS.sys gives SYS.wcf in the save folder.
            archieveManager.CompressFolder(activeDocument.GetWorkingFolder(), activeDocument.GetSaveFolder(), System.IO.Path.GetFileNameWithoutExtension(activeDocument.SystemConfigurationName) + ".wcf");
            return true;
        }

        /// <summary>    
        /// Archives the backup of the system configuration    
        /// saves it as filename.wcf        
        /// </summary>   
        private void CreateBackupSystemConfiguration(string filePath)
        {
            Archieve.ArchieveManager archieveManager = new Archieve.ArchieveManager();
            // Backups are written to a fixed folder under the roaming application data folder,
            // named after BackUpFileName with .wcf.
            archieveManager.CompressFolder(activeDocument.GetBackUpWorkingFolder(), string.Format("{0}{1}", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "\\Talvinia\\WindCFG"), System.IO.Path.GetFileNameWithoutExtension(activeDocument.FileProperties.BackUpFileName) + ".wcf");
            
        }
        #endregion

        #region Function To Notify Observers
        /// <summary>    
        /// self explanatory    
        /// </summary>          
        public void NotifyObservers()
        {
            foreach (IObserver observer in observers)
            {
                // Each observer receives a full snapshot of name, components and program files;
                // activeDocument must not be null here.
                observer.Update(activeDocument.SystemConfigurationName, ActiveDocument.GetComponnetList(), activeDocument.GetProgramFiles());
            }
        }

        private void NotifyObservers(IComponent component)
        {
            foreach (IObserver observer in observers)
            {
                observer.Update(component);
            }
        }
        #endregion
        
        
        private string GenerateSystemConfigurationName()
        {
            // The shown code never increments the counter, so each call gives the same name: the
            // localized prefix followed by 1.
            return MultiLanguage.Default.GetMLString(SYSTEMCONFIGURATION) + systemConfiguratioCounter.ToString();
        }

        /// <summary>    
        /// Function to rename an existing system configuration    
        /// Only for Expert use.         
        /// </summary>          
        /// <param name="NewName"></param>
        public void RenameSystemConfiguration(string NewName)
        {
            string filename = activeDocument.FileProperties.FileName;
            activeDocument.Rename(NewName);
            activeDocument.Name = NewName;

            // Renaming on disk happens only if the old .sys exists in the working folder. Replace
            // changes every "sys" in the name, not just the extension, when it builds the .wcf
            // name.
            if (System.IO.File.Exists(activeDocument.GetWorkingFolder() + "\\" + filename))
            {
                System.IO.File.Move(activeDocument.GetWorkingFolder() + "\\" + filename, activeDocument.GetWorkingFolder() + "\\" + NewName + ".sys");
                System.IO.File.Move(activeDocument.FileProperties.FileLocation + "\\" + filename.Replace("sys", "wcf") , activeDocument.FileProperties.FileLocation + "\\" + NewName + ".wcf");
            }
            NotifyObservers();
        }

        
        /// <summary>    
        /// removes a file from MRUList        
        /// </summary>          
        public void removefromMRUList(string State)
        {
            //Maintain Temp List
            System.Collections.Generic.List<string> temp = new List<string>();

            //Copy Whole Stack to Temp List
            int Count = MRUList.Count;
            // Popping goes from top to bottom, so temp ends up ordered from most to least recent,
            // with every match of State removed.
            for (int i = 0; i < Count; i++)
            {
                string FName = (string)MRUList.Pop();
                if (FName != State)
                {
                    temp.Add(FName);
                }
            }
            MRUList.Clear();

            //Push From Last so that we get the same order
            //as in earlier stack.
            for (int j = temp.Count - 1; j >= 0; j--)
            {
                MRUList.Push(temp[j]);
            }
            NotifyMRUObservers();
        }

        public bool IsProgramFileExist(string programFileName)
        {
            foreach (string path in this.GetProgramFiles())
            {
                // Only the file name part is compared, so the same name in two folders counts as
                // existing; the comparison is case-sensitive.
                if (programFileName == System.IO.Path.GetFileName(path))
                {
                    return true;
                }
            }
            return false;
        }

        #region Members Requried two manage ReadOnly and ReadWrite Files

        [DllImport("kernel32.dll", EntryPoint = "GetFileAttributesA", SetLastError = true)]
        private static extern int GetFileAttributesA(string lpFileName);
        public const uint FILE_ATTRIBUTE_READONLY = 0x00000001;

        #endregion

        #region Helper for FlushBuffers

        private void FlushFileBuffers()
        {
            // After closing, the field is set to null so a second call does nothing and a new
            // stream can be opened.
            if (ActiveDocument.fileStream != null)
            {
                ActiveDocument.fileStream.Close();
                ActiveDocument.fileStream = null;
            }
        }

        #endregion

        /// <summary>
        /// Creates a revision history preperty for the active document.
        /// </summary>
        public void CreateRevisionHistory(string fileName)
        {
            ActiveDocument.CreateRevisionHistory(fileName);
        }

        /// <summary>
        /// Active Document
        /// </summary>
        public Document ActiveDocument
        {
            get
            {
                return activeDocument;
            }
        }

        /// <summary>
        /// Is the document modified
        /// </summary>
        public bool IsDocumentModified
        {
            get
            {
                // This throws if no document is active.
                return activeDocument.IsModified;
            }
        }

        #region Member used to maintain the state of tagcomment modification.

        private bool isTagCommentModified = false;

        /// <summary>
        /// Property to get/set the flag which states whether the comment is modified or not.
        /// </summary>
        public bool IsTagCommentModified
        {
            set
            {
                isTagCommentModified = value;
            }
            get
            {
                return isTagCommentModified;
            }
        }
        #endregion
        #endregion
    }
}
