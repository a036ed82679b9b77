/*
 * Holds a whole document in memory: its DocumentProperties, a dictionary of named top-level
 * components, and an ordered list of program file paths, plus working-folder and backup paths that
 * are only stored and returned here. IsModified combines the properties' flag, a separate
 * component-change flag and each top-level component's flag, and ResetModifiedFlag clears those
 * same three. CreateXMLStructure turns the state into an XMLNode tree with a properties node, a
 * System node of component trees and a ProgramFiles node, and Serialize writes that tree as a
 * string. DeSerialize reads such a tree back, picking each component's concrete class from its
 * ObjectType element.
 */
using System;
using System.Collections.Generic;
using GalroRia.Common;
using GalroRia.ConfigurationManager;
namespace GalroRia.Data
{
    /// <summary>
    /// The XMLNode overloads are public alongside the string ones, so callers already holding a
    /// node tree can skip the string step.
    /// </summary>
    public class SystemConfiguration : ISerialize
    {
        private DocumentProperties documentProperties;
        /// <summary>
        /// Keyed by component Name as set during DeSerialize; FindComponent looks here before
        /// searching sub-components.
        /// </summary>
        private Dictionary<string, IComponent> components;
        private String saveLocation;
        /// <summary>
        /// CreateXMLStructure writes entries in list order, numbering their keys from 1.
        /// </summary>
        private List<string> programFiles = new List<string>();
        private string workingFolder;
        private bool isRecovered = false;
        private string backUpWorkingFolder;
        private string backUpWorkingFile;
        private string backupDeletePath;
        private string backupDeleteFolderPath;
        /// <summary>
        /// Backs IsComponentModified; it keeps IsModified true for a change that no component in
        /// the dictionary reports, such as one that is no longer in it.
        /// </summary>
        private bool isComponentDeleted = false;

        /// <summary>
        /// Starts with fresh properties and an empty dictionary; programFiles already has an empty
        /// list from its initializer, so no collection starts null.
        /// </summary>
        public SystemConfiguration()
        {
            documentProperties = new DocumentProperties();
            components = new Dictionary<string, IComponent>();
        }
        public DocumentProperties Properties
        {
            get { return documentProperties; }
            set { this.documentProperties = value; }
        }
        public Dictionary<string, IComponent> Components
        {
            get { return components; }
            set { this.components = value; }
        }
        public String SaveLocation
        {
            get { return saveLocation; }
            set { this.saveLocation = value; }
        }
        public String WorkingFolder
        {
            get { return workingFolder; }
            set { this.workingFolder = value; }
        }
        public bool IsRecovered
        {
            get { return isRecovered; }
            set { this.isRecovered = value; }
        }

        public string BackupDeletePath
        {
            get { return backupDeletePath; }
            set { this.backupDeletePath = value; }
        }

        public string BackupFolderDeletePath
        {
            get { return backupDeleteFolderPath; }
            set { this.backupDeleteFolderPath = value; }
        }
        public string BackUpWorkingFolder
        {
            get { return backUpWorkingFolder; }
            set { this.backUpWorkingFolder = value; }
        }
        public string BackUpWorkingFile
        {
            get { return backUpWorkingFile; }
            set { this.backUpWorkingFile = value; }
        }

        /// <summary>
        /// Computed on every read, so it always reflects the current flags.
        /// </summary>
        public bool IsModified
        {
            get
            {
                return CheckModifiedFlag();
            }
        }

        public bool IsComponentModified
        {
            get{ return isComponentDeleted;}
            set { this.isComponentDeleted = value; }
        }

        public List<string> ProgramFiles
        {
            get
            {
                return programFiles;
            }
            set
            {
                this.programFiles = value;
            }
        }
        /// <summary>
        /// Returns true as soon as one source is set, checked in order: properties, the component
        /// flag, then each top-level component. Any exception, such as a null Properties after the
        /// setter was given null, is swallowed and gives false.
        /// </summary>
        private bool CheckModifiedFlag()
        {
            try
            {
                if (Properties.IsModified)
                {
                    return true;
                }
                if (IsComponentModified)
                {
                    return true;
                }
                // Only the dictionary's values are asked; whether sub-components count depends on
                // each component's own IsModified.
                foreach (KeyValuePair<String, IComponent> component in Components)
                {
                    if (component.Value.IsModified)
                    {
                        return true;
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
            return false;
        }
        /// <summary>
        /// A direct key match wins; otherwise each top-level component is asked in turn through
        /// GetSubComponent and the first non-null answer is returned. With an empty dictionary it
        /// returns null without any lookup.
        /// </summary>
        public IComponent FindComponent(string name)
        {
            IComponent component=null;
            if (components.Count > 0)
            {
                // TryGetValue leaves component null on a miss, and a null name throws
                // ArgumentNullException here.
                if (!components.TryGetValue(name, out component))
                 {
                     // Search follows dictionary enumeration order, so if two components both hold
                     // the same sub-name, the one enumerated first wins.
                     foreach (KeyValuePair<String, IComponent> Components in components)
                     {
                         component=Components.Value.GetSubComponent(name);
                         if (component!=null)
                             return component;
                     }
                 }
               
            }
            // Reached on a direct hit, an empty dictionary, or when every GetSubComponent call
            // gave null, in which case component holds that null.
            return component;
        }
        /// <summary>
        /// Clears the same three sources CheckModifiedFlag reads, each top-level component through
        /// its IsModified setter.
        /// </summary>
        public void ResetModifiedFlag()
        {
            Properties.IsModified = false;
            IsComponentModified = false;
            foreach (KeyValuePair<String, IComponent> component in Components)
            {
                 component.Value.IsModified = false;
            }
        }
        #region ISerialize Members

        /// <summary>
        /// Any exception from building or writing the tree gives String.Empty instead of reaching
        /// the caller.
        /// </summary>
        public string Serialize()
        {
            try
            {
                return CreateXMLStructure().Serialize();
            }
            catch (System.Exception ex)
            {
            }
            return String.Empty;
        }

        /// <summary>
        /// Exceptions in the component and program-file steps are swallowed, so the returned tree
        /// can lack the remaining components and the whole ProgramFiles node.
        /// </summary>
        public XMLNode CreateXMLStructure()
        {
            // Takes the short type name, for example "GalroRia.Data.SystemConfiguration"
            // becomes "SystemConfiguration".
            string strFullName = this.GetType().ToString();
            strFullName = strFullName.Substring(strFullName.LastIndexOf(".") + 1);
            XMLNode returnValue = new XMLNode();
            // Key is fixed while Name follows the runtime type, so a derived class would write its
            // own short name here.
            returnValue.Key=("SystemConfiguration");
            returnValue.Name = (strFullName);
            // Outside the try, so an exception from the properties reaches Serialize, which turns
            // it into String.Empty.
            returnValue.AddNode(Properties.CreateXMLStructure());
            XMLNode childNode = returnValue.AddNode("System");
            try
            {
                foreach (KeyValuePair<String, IComponent> component in components)
                {
                    // Each component must also implement IXMLSerialize; otherwise the cast throws
                    // InvalidCastException and the rest of the loop is skipped.
                    childNode.AddNode(((IXMLSerialize)component.Value).CreateXMLStructure());
                }
                XMLNode programFilenode = new XMLNode();
                programFilenode.Name = "ProgramFiles";
                programFilenode.Key = programFilenode.Name;
                // Keys run from 1, so two files give ProgramFile1 and ProgramFile2 and no two
                // elements share a key.
                int Count = 1;
                foreach (string str in ProgramFiles)
                {
                    programFilenode.AddElement("ProgramFile", str, "ProgramFile" + Count.ToString());
                    Count++;
                }
                returnValue.AddNode(programFilenode);
            }
            catch (System.Exception ex)
            {
            }
            return returnValue;
        }

        /// <summary>
        /// Parses the string into a new node tree and loads from it; any exception is rethrown
        /// unchanged.
        /// </summary>
        public void DeSerialize(string xmlString)
        {

            try
            {
                XMLNode rootNode = new XMLNode();
                rootNode.DeSerialize(xmlString);
                DeSerialize(rootNode);
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Adds to the existing Components and ProgramFiles instead of replacing them, so load into
        /// a fresh instance. A duplicate component name makes Add throw, and the exception is
        /// passed on to the caller, with the load partly done.
        /// </summary>
        public void DeSerialize(XMLNode rootNode)
        {
            try
            {
                XMLNode docPropertyNode = rootNode.FindNode(("DocumentProperties"));
                // Properties is replaced with a new object, not merged into the existing one.
                DocumentProperties docProperty = new DocumentProperties();
                docProperty.DeSerialize(docPropertyNode);
                Properties = docProperty;

                XMLNode systemNode = rootNode.FindNode(("System"));
                // Component nodes are read in the order the System node enumerates them.
                if (systemNode.Nodes.Count > 0)
                {
                    foreach (KeyValuePair<String, XMLNode> cbmNode in systemNode.Nodes)
                    {
                        // A missing ObjectType element or a null value throws here and stops the
                        // load.
                        string objType = ((object)cbmNode.Value.FindElement("ObjectType").ElementValue).ToString();
                        // Each branch compares against the class's short name, the text after the
                        // last dot of its full name, for example CableComponent. An ObjectType
                        // matching none of the five classes is skipped without any error.
                        if (objType == typeof(CableComponent).ToString().Substring(typeof(CableComponent).ToString().LastIndexOf(".") + 1))
                        {
                            CableComponent cableNode = new CableComponent();
                            cableNode.DeSerialize(cbmNode.Value);
                            // Keyed by the Name the component read in its own DeSerialize, not by
                            // the XML node's key.
                            Components.Add(cableNode.Name, cableNode);
                        }
                        else if (objType == typeof(MultiCableComponent).ToString().Substring(typeof(MultiCableComponent).ToString().LastIndexOf(".") + 1))
                        {
                            MultiCableComponent multiCableNode = new MultiCableComponent();
                            multiCableNode.DeSerialize(cbmNode.Value);
                            Components.Add(multiCableNode.Name, multiCableNode);
                        }
                        else if (objType == typeof(StandardComponent).ToString().Substring(typeof(StandardComponent).ToString().LastIndexOf(".") + 1))
                        {
                            StandardComponent standardNode = new StandardComponent();
                            standardNode.DeSerialize(cbmNode.Value);
                            Components.Add(standardNode.Name, standardNode);
                        }
                        else if (objType == typeof(PictureComponent).ToString().Substring(typeof(PictureComponent).ToString().LastIndexOf(".") + 1))
                        {
                            PictureComponent pictureNode = new PictureComponent();
                            pictureNode.DeSerialize(cbmNode.Value);
                            Components.Add(pictureNode.Name, pictureNode);
                        }
                        else if (objType == typeof(TextComponent).ToString().Substring(typeof(TextComponent).ToString().LastIndexOf(".") + 1))
                        {
                            TextComponent textNode = new TextComponent();
                            textNode.DeSerialize(cbmNode.Value);
                            Components.Add(textNode.Name, textNode);
                        }
                    }
                }

                XMLNode proFileNode = rootNode.FindNode("ProgramFiles");
                // Element order decides list order. A missing ProgramFiles node throws here, and
                // the exception is passed on to the caller.
                foreach (KeyValuePair<String, XMLElement> proFileElemenent in proFileNode.Elements)
                {
                    // Each value goes through object.ToString, so a null value throws
                    // NullReferenceException.
                    ProgramFiles.Add(((object)proFileElemenent.Value.ElementValue).ToString());
                }               
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }
        #endregion
    }
}
