using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using GalroRia.Common;
using GalroRia.Common.Enums;
using GalroRia.Common.Types;
using GalroRia.ConfigurationManagement;
using GalroRia.Data.Archieve;

namespace GalroRia.Data
{
    using ConfigurationManager = GalroRia.ConfigurationManagement.ConfigurationManager;

    /// <summary>
    /// One open system configuration: the SystemConfiguration it wraps, its name, working,
    /// save and backup folders, and its open mode.
    /// </summary>
    public class Document
    {
        #region Data Members

        public SystemConfiguration systemConfiguration = new SystemConfiguration();

        /// <summary>
        /// Lock kept on the opened .wcf by DocumentManager.
        /// </summary>
        public FileStream fileStream = null;

        private string name;
        private string systemConfigurationName = string.Empty;
        private Mode mode = Mode.ReadWrite;
        private bool isProgramFileModified = false;
        private string editedProgramFileName = string.Empty;
        private RevisionHistory revision = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Document filled later by Open.
        /// </summary>
        public Document(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// New document: the working folder under the program folder's Temp folder and the backup
        /// folder under the application data folder are created at once.
        /// </summary>
        public Document(string name, string defaultPath)
            : this(name)
        {
            ArchieveManager archieveManager = new ArchieveManager();
            SystemConfigurationName = name + ".wcf";
            FileProperties.FileName = SystemConfigurationName;
            systemConfiguration.WorkingFolder = archieveManager.CreateWorkingDirectory(ConfigurationManager.Default.ApplicationPath + "\\" + ApplicationConstant.TEMPFOLDER);
            SetBackUpWorkingFolder(archieveManager.CreateBackupWorkingDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)));
            CreateRevisionHistory();
        }

        #endregion

        #region Properties

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// File name of the configuration in the working folder, e.g. "Plant.sys"; before the first
        /// save, the .wcf name that Save offers (e.g. "System1.wcf").
        /// </summary>
        public string SystemConfigurationName
        {
            get { return systemConfigurationName; }
            set { systemConfigurationName = value; }
        }

        public DocumentProperties FileProperties
        {
            get { return systemConfiguration.Properties; }
            set { systemConfiguration.Properties = value; }
        }

        public Mode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public bool IsModified
        {
            get { return systemConfiguration.IsModified; }
        }

        public int ComponentCount
        {
            get { return systemConfiguration.Components.Count; }
        }

        public bool IsProgramFileModified
        {
            get { return isProgramFileModified; }
            set { isProgramFileModified = value; }
        }

        public string EditedProgramFileName
        {
            get { return editedProgramFileName; }
            set { editedProgramFileName = value; }
        }

        /// <summary>
        /// Component name to program file name, for every component that has a program file.
        /// </summary>
        public Dictionary<string, string> ComponentProgFileDictionary
        {
            get
            {
                Dictionary<string, string> programFiles = new Dictionary<string, string>();
                foreach (IComponent component in systemConfiguration.Components.Values)
                {
                    if (component is StandardComponent && !string.IsNullOrEmpty(component.ProgramFileName))
                        programFiles.Add(component.Name, component.ProgramFileName);
                }
                return programFiles;
            }
        }

        public DataComponents<IComponent> Components
        {
            get
            {
                DataComponents<IComponent> components = new DataComponents<IComponent>();
                foreach (IComponent component in systemConfiguration.Components.Values)
                    components.Add(component);
                return components;
            }
        }

        #endregion

        #region Folders

        public string GetWorkingFolder()
        {
            return systemConfiguration.WorkingFolder;
        }

        public string GetSaveFolder()
        {
            return systemConfiguration.SaveLocation ?? string.Empty;
        }

        public string GetBackUpWorkingFolder()
        {
            return systemConfiguration.BackUpWorkingFolder;
        }

        /// <summary>
        /// The backup archive written by auto-save, beside the backup folder.
        /// </summary>
        public string GetBackUpWorkingFile()
        {
            return systemConfiguration.BackUpWorkingFile;
        }

        private void SetBackUpWorkingFolder(string backUpWorkingFolder)
        {
            systemConfiguration.BackUpWorkingFolder = backUpWorkingFolder;
            systemConfiguration.BackUpWorkingFile = backUpWorkingFolder + ".wcf";
            FileProperties.BackUpFileName = Path.GetFileName(backUpWorkingFolder) + ".sys";
        }

        #endregion

        #region Save and Open

        /// <summary>
        /// Writes the configuration as "name.sys" into the working folder; the save folder and
        /// name are taken from path (e.g. C:\a\Plant.wcf).
        /// </summary>
        public void Save(string path)
        {
            string configurationName = Path.GetFileNameWithoutExtension(path) + ".sys";
            // Only one .sys stays in the working folder, so the archive reopens under the new name.
            if (configurationName != SystemConfigurationName)
                File.Delete(Path.Combine(GetWorkingFolder(), SystemConfigurationName));

            SystemConfigurationName = configurationName;
            systemConfiguration.SaveLocation = Path.GetDirectoryName(path);
            FileProperties.FileName = configurationName;
            FileProperties.FileLocation = systemConfiguration.SaveLocation;
            FileProperties.ModifiedDateTime = DateTime.Now.ToString();

            if (FileProperties.IsRevisionHistoryEnabled && IsModified && revision != null)
            {
                revision.EndTime = DateTime.Now.ToString();
                if (IsProgramFileModified)
                    revision.ModifiedContents = EditedProgramFileName;
                FileProperties.AddRevisionHistory(revision);
                CreateRevisionHistory();
            }

            systemConfiguration.ResetModifiedFlag();
            File.WriteAllText(Path.Combine(GetWorkingFolder(), SystemConfigurationName), systemConfiguration.Serialize());
        }

        /// <summary>
        /// Writes the configuration to path (the backup .sys) and leaves the modified state as it is.
        /// </summary>
        public void AutoSave(string path)
        {
            File.WriteAllText(path, systemConfiguration.Serialize());
        }

        /// <summary>
        /// Reads sysPath, unpacked from wcfPath into the working folder.
        /// </summary>
        public bool Open(string wcfPath, string sysPath, string backUpWorkingFolder, bool isRecovered, Mode mode)
        {
            if (!File.Exists(sysPath))
                return false;

            systemConfiguration.DeSerialize(File.ReadAllText(sysPath));
            systemConfiguration.WorkingFolder = Path.GetDirectoryName(sysPath);
            SystemConfigurationName = Path.GetFileName(sysPath);
            SetBackUpWorkingFolder(backUpWorkingFolder);
            systemConfiguration.IsRecovered = isRecovered;
            if (isRecovered)
            {
                // A recovered file keeps its unsaved edits and is saved under a new name; its
                // backup goes after that.
                systemConfiguration.BackupDeletePath = wcfPath;
                systemConfiguration.BackupFolderDeletePath = Path.Combine(Path.GetDirectoryName(wcfPath), Path.GetFileNameWithoutExtension(wcfPath));
            }
            else
            {
                systemConfiguration.SaveLocation = Path.GetDirectoryName(wcfPath);
                FileProperties.FileName = SystemConfigurationName;
                FileProperties.FileLocation = systemConfiguration.SaveLocation;
                systemConfiguration.ResetModifiedFlag();
            }
            Mode = mode;
            return true;
        }

        public void CreateRevisionHistory()
        {
            CreateRevisionHistory(string.Empty);
        }

        /// <summary>
        /// Starts the revision that the next save records.
        /// </summary>
        public void CreateRevisionHistory(string fileName)
        {
            revision = new RevisionHistory();
            revision.StartTime = DateTime.Now.ToString();
            revision.Editor = Environment.UserName;
            revision.ModifiedContents = fileName;
        }

        /// <summary>
        /// Size of the file in bytes.
        /// </summary>
        public string GetFileSize(string path)
        {
            return new FileInfo(path).Length.ToString();
        }

        public void Rename(string newName)
        {
            SystemConfigurationName = newName + ".sys";
            FileProperties.FileName = SystemConfigurationName;
        }

        public void ClearComponents()
        {
            systemConfiguration.Components.Clear();
            systemConfiguration.ProgramFiles.Clear();
        }

        /// <summary>
        /// Name and properties go; the folders stay until they are deleted.
        /// </summary>
        public void ResetPropertiesForClose()
        {
            SystemConfigurationName = string.Empty;
            FileProperties = new DocumentProperties();
        }

        #endregion

        #region Components

        public IComponent GetComponent(string componentName)
        {
            return systemConfiguration.FindComponent(componentName);
        }

        public List<IComponent> GetComponnetList()
        {
            return new List<IComponent>(systemConfiguration.Components.Values);
        }

        public bool CheckIfComponentNameAlreadyExists(string componentName)
        {
            return GetComponent(componentName) != null;
        }

        /// <summary>
        /// Creates a component of the given kind ("StandardComponent", "PictureComponent",
        /// "TextComponent" or a network type for cables), names it after its class with the first
        /// free number and adds it.
        /// </summary>
        public IComponent AddComponent(string componentType)
        {
            IComponent component;
            switch (componentType.ToUpper())
            {
                case ComponentTypes.STANDARDCOMPONENT:
                    component = new StandardComponent();
                    break;
                case ComponentTypes.PICTURE:
                    component = new PictureComponent();
                    break;
                case ComponentTypes.TEXTCOMPONENT:
                    component = new TextComponent();
                    break;
                case ComponentTypes.MULTICABLECOMPONENT:
                case ComponentTypes.NETWORKCABLECOMPONENT:
                    component = new MultiCableComponent();
                    break;
                default:
                    if (ComponentTypes.GetCableType(componentType) != ComponentTypes.CABLECOMPONENT)
                        component = new MultiCableComponent();
                    else
                        component = new CableComponent();
                    break;
            }

            int counter = 1;
            while (GetComponent(component.GetType().Name + counter) != null)
                counter++;
            component.Name = component.GetType().Name + counter;
            AddComponent(component.Name, component);
            return component;
        }

        public void AddComponent(string componentName, IComponent component)
        {
            systemConfiguration.Components[componentName] = component;
            component.IsModified = true;
        }

        /// <summary>
        /// A new optional unit; it belongs to a standard component, not to the document.
        /// </summary>
        public IComponent AddOptionalUnit()
        {
            return new OptionalUnit();
        }

        /// <summary>
        /// Replaces the component stored under componentName; the component's own name becomes
        /// its key.
        /// </summary>
        public void UpdateComponent(string componentName, IComponent component)
        {
            RenameComponent(componentName, component);
            component.IsModified = true;
        }

        public void RenameComponent(string componentName, IComponent component)
        {
            systemConfiguration.Components.Remove(componentName);
            systemConfiguration.Components[component.Name] = component;
        }

        public void DeleteComponent(string componentName)
        {
            if (systemConfiguration.Components.Remove(componentName))
                systemConfiguration.IsComponentModified = true;
        }

        #endregion

        #region Program Files

        public List<string> GetProgramFiles()
        {
            return systemConfiguration.ProgramFiles;
        }

        public void AddProgramFile(string programFileName, string oldProgramFileName)
        {
            if (!string.IsNullOrEmpty(oldProgramFileName))
                systemConfiguration.ProgramFiles.Remove(oldProgramFileName);
            if (!string.IsNullOrEmpty(programFileName) && !systemConfiguration.ProgramFiles.Contains(programFileName))
                systemConfiguration.ProgramFiles.Add(programFileName);
        }

        public void DeleteProgramFile(string programFileName)
        {
            systemConfiguration.ProgramFiles.Remove(programFileName);
        }

        /// <summary>
        /// Renames the program file in the list and in every component that uses it.
        /// </summary>
        public void RenameProgramFile(string oldName, string newName)
        {
            int index = systemConfiguration.ProgramFiles.IndexOf(oldName);
            if (index != -1)
                systemConfiguration.ProgramFiles[index] = newName;
            foreach (string componentName in GetAssociatedComponent(oldName))
                GetComponent(componentName).ProgramFileName = newName;
        }

        /// <summary>
        /// Names of the components that use the program file.
        /// </summary>
        public List<string> GetAssociatedComponent(string programFile)
        {
            List<string> componentNames = new List<string>();
            foreach (IComponent component in systemConfiguration.Components.Values)
            {
                if (component is StandardComponent && component.ProgramFileName == programFile)
                    componentNames.Add(component.Name);
            }
            return componentNames;
        }

        public string GetAssociatedComponentName(string programFile)
        {
            List<string> componentNames = GetAssociatedComponent(programFile);
            return componentNames.Count > 0 ? componentNames[0] : string.Empty;
        }

        public bool IsProgramFileAssociated(string programFile)
        {
            return GetAssociatedComponent(programFile).Count > 0;
        }

        /// <summary>
        /// True when a component other than componentName already uses the file name (case is
        /// ignored).
        /// </summary>
        public bool IsProgramFileExist(string fileName, string componentName)
        {
            foreach (IComponent component in systemConfiguration.Components.Values)
            {
                if (component is StandardComponent && component.Name != componentName
                    && string.Compare(Path.GetFileName(component.ProgramFileName), fileName, true) == 0)
                    return true;
            }
            return false;
        }

        #endregion

        #region BOM

        /// <summary>
        /// One row per type number from the catalogue: units, their optional units and
        /// accessories, and the connection cables. An invalid unit raises InvalildConfiguration
        /// after the list is built, except when printing.
        /// </summary>
        public void PrepareBOM(out ArrayList BOMList, out string SysConfigName, bool enablePrint)
        {
            BOMList = new ArrayList();
            SysConfigName = Path.GetFileNameWithoutExtension(SystemConfigurationName);
            bool isValid = true;
            IProperty property;

            foreach (IComponent component in systemConfiguration.Components.Values)
            {
                if (component is StandardComponent)
                {
                    StandardComponent unit = (StandardComponent)component;
                    ComponentProperties componentProperties;
                    ConfigurationManager.Default.GetStandardComponentProperties(unit.ComponentType, out componentProperties);
                    AddBOMItem(BOMList, unit.Property);
                    foreach (OptionalUnit optionalUnit in unit.OptionalUnits)
                    {
                        componentProperties.GetOptionalUnitProperty(optionalUnit.TypeNo, out property);
                        AddBOMItem(BOMList, property);
                    }
                    foreach (Accessory accessory in unit.Accessories)
                    {
                        componentProperties.GetAccessoryProperty(accessory.TypeNo, out property);
                        AddBOMItem(BOMList, property);
                    }
                    isValid &= unit.Validate() == null;
                }
                else if (component is INetwork && !string.IsNullOrEmpty(((INetwork)component).ConnectionTypeName))
                {
                    ConnectionProperty connectionProperty;
                    ConfigurationManager.Default.GetConnectionProperty(((INetwork)component).NetworkType, out connectionProperty);
                    Combination combination = connectionProperty.Combinations.Find(item => item.TypeNo == ((INetwork)component).ConnectionTypeName);
                    if (combination != null)
                        AddBOMItem(BOMList, combination.TypeNo, combination.ProductName, combination.Price, combination.Comment);
                }
            }

            if (!isValid && !enablePrint)
                throw new InvalildConfiguration();
        }

        private void AddBOMItem(ArrayList BOMList, IProperty property)
        {
            if (property != null)
                AddBOMItem(BOMList, property.TypeNo, property.ProductName, property.Price, property.Comment);
        }

        private void AddBOMItem(ArrayList BOMList, string typeNo, string productName, double price, string comment)
        {
            for (int i = 0; i < BOMList.Count; i++)
            {
                BOM item = (BOM)BOMList[i];
                if (item.TypeNo == typeNo)
                {
                    item.Quantity++;
                    item.Total = item.Price * item.Quantity;
                    BOMList[i] = item;
                    return;
                }
            }
            BOM bom = new BOM();
            bom.TypeNo = typeNo;
            bom.ProductName = productName;
            bom.Price = price;
            bom.Quantity = 1;
            bom.Total = price;
            bom.Comment = comment;
            BOMList.Add(bom);
        }

        #endregion
    }
}
