/*
 * Holds a dialog's display options: type, title, show flags kept as strings, limits on optional
 * units and accessories, group combo items and hidden columns. CreateXMLStructure writes a set of
 * elements under one node whose name and key are both the class's simple name. DeSerialize(string)
 * parses the text and passes the node on. DeSerialize(XMLNode) first reads required elements, then
 * guarded optional ones, then two child lists. Any exception ends the read silently, and values
 * already set are kept.
 */
using System;
using System.Collections.Generic;
using GalroRia.Common;
using GalroRia.Common.Enums;

namespace GalroRia.ConfigurationManagement
{
    public class DialogInfo: IXMLSerialize
    {
        #region Constructors
        public DialogInfo()
        {
        }
        #endregion
        private string groupFilterColumn;
        public string GroupFilterColumn
        {
            get { return groupFilterColumn; }
            set { groupFilterColumn = value; }
        }
        /// <summary>
        /// Stays false unless the input carries a GridItemSelectionValidation element whose text is
        /// true.
        /// </summary>
        private bool gridItemSelectionValidation = false;
        public bool GridItemSelectionValidation
        {
            get { return gridItemSelectionValidation; }
            set { gridItemSelectionValidation = value; }
        }
         
        #region Variables
        private string type;
        private string title;
        private string showProgramFile;
        private string showOptionalUnit;
        private string showAccessory = string.Empty;
        private string showUpDownButtons;
        private int maxOptionalUnits = 0;
        /// <summary>
        /// 20 is kept when the input has no MaxAccessories element, because that read is guarded.
        /// </summary>
        private int maxAccessories = 20;
        private string optionalUnitGroupComboBox;
        private List<string> groupComboItems = new List<string>();
        private List<string> hideColumns = new List<string>();
        /// <summary>
        /// Set only by DeSerialize, and only when a ConfigurePort element is present; it is false
        /// otherwise.
        /// </summary>
        private bool configurePort;

        #endregion

        #region Properties
        
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string ShowProgramFile
        {
            get { return showProgramFile; }
            set { showProgramFile = value; }
        }

        public string ShowOptionalUnit
        {
            get { return showOptionalUnit; }
            set { showOptionalUnit = value; }
        }

        public string ShowAccessory
        {
            get { return showAccessory; }
            set { showAccessory = value; }
        }

        public string ShowUpDownButtons
        {
            get { return showUpDownButtons; }
            set { showUpDownButtons = value; }
        }

        public int MaxOptionalUnits
        {
            get { return maxOptionalUnits; }
            set { maxOptionalUnits = value; }
        }

        public int MaxAccessories
        {
            get { return maxAccessories; }
            set { maxAccessories = value; }
        }

        public string OptionalUnitGroupComboBox
        {
            get { return optionalUnitGroupComboBox; }
            set { optionalUnitGroupComboBox = value; }
        }

        public List<string> GroupComboItems
        {
            get { return groupComboItems; }
            set { groupComboItems = value; }
        }

        public List<string> HideColumns
        {
            get { return hideColumns; }
            set { hideColumns = value; }
        }

        public bool ConfigurePort
        {
            get { return configurePort; }
            set { configurePort = value; }
        }
        #endregion

        public string Serialize()
        {
            try
            {
                return CreateXMLStructure().Serialize();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public XMLNode CreateXMLStructure()
        {
            string name = this.GetType().ToString();
            // Strips the namespace, so the node is named DialogInfo.
            name = name.Substring(name.LastIndexOf(".") + 1);
            XMLNode tmp = new XMLNode();

            try
            {
                tmp.Name = name;
                // The key matches the name, so every DialogInfo node gets the same key.
                tmp.Key = name;
                tmp.AddElement("GroupFilterColumn", this.GroupFilterColumn, "GroupFilterColumn");
                // bool.ToString gives True or False, the same text that the read at the end of
                // DeSerialize compares against after upper-casing.
                tmp.AddElement("GridItemSelectionValidatione", this.GridItemSelectionValidation.ToString(), "GridItemSelectionValidation");
                tmp.AddElement("Type", this.Type, "Type");
                tmp.AddElement("Title", this.Title, "Title");
                tmp.AddElement("ShowProgramFile", this.ShowProgramFile, "ShowProgramFile");
                tmp.AddElement("ShowOptionalUnit", this.ShowOptionalUnit, "ShowOptionalUnit");
                tmp.AddElement("ShowUpDownButtons", this.ShowUpDownButtons, "ShowUpDownButtons");
                tmp.AddElement("MaxOptionalUnits", this.MaxOptionalUnits, "MaxOptionalUnits");
                tmp.AddElement("MaxAccessories", this.MaxAccessories, "MaxAccessories");
                // Reads the field directly; the property returns the same value.
                tmp.AddElement("OptionalUnitComboBox", this.optionalUnitGroupComboBox, "OptionalUnitComboBox");
                tmp.AddElement("Accessory", this.ShowAccessory, "Accessory");

            }
            catch (Exception)
            {
            }
            return tmp;
        }


        public void DeSerialize(string xmlString)
        {
            try
            {
                XMLNode xmlNode = new XMLNode();
                xmlNode.DeSerialize(xmlString);
                DeSerialize(xmlNode);
            }
            catch (Exception)
            {
            }
        }

        public void DeSerialize(XMLNode rootNode)
        {
            try
            {
                // These six reads have no null check. If any element is missing, the exception
                // skips every later step, including the optional elements and both lists.
                this.Type = Convert.ToString(rootNode.FindElement("Type").ElementValue);
                this.Title = Convert.ToString(rootNode.FindElement("Title").ElementValue);
                this.ShowProgramFile = Convert.ToString(rootNode.FindElement("ProgramFile").ElementValue);
                this.ShowOptionalUnit = Convert.ToString(rootNode.FindElement("OptionalUnit").ElementValue);
                this.ShowUpDownButtons = Convert.ToString(rootNode.FindElement("UpDownButtons").ElementValue);
                this.MaxOptionalUnits = Convert.ToInt32(rootNode.FindElement("MaxOptionalUnits").ElementValue);
                // Optional. Without the element, the default of 20 is kept.
                if (rootNode.FindElement("MaxAccessories")!=null)
                {
                    this.MaxAccessories = Convert.ToInt32(rootNode.FindElement("MaxAccessories").ElementValue);
                }
                 if (rootNode.FindElement("ConfigurePort")!=null)
                {
                    // Text other than true or false makes the conversion throw, which ends the
                    // read here.
                    this.ConfigurePort = Convert.ToBoolean(rootNode.FindElement("ConfigurePort").ElementValue);
                }
                 if (rootNode.FindElement("OptionalUnitGroupComboBox") != null)
                     this.OptionalUnitGroupComboBox = Convert.ToString(rootNode.FindElement("OptionalUnitGroupComboBox").ElementValue);
                // Writes the field directly and keeps the empty default when the element is
                // absent.
                if (rootNode.FindElement("Accessory") != null) this.showAccessory = Convert.ToString(rootNode.FindElement("Accessory").ElementValue);
                if (rootNode.FindElement("GridItemSelectionValidation") != null)
                    this.GridItemSelectionValidation = (rootNode.FindElement("GridItemSelectionValidation").ElementValue.ToString().ToUpper() == "TRUE");
                if (rootNode.FindElement("GroupFilterColumn") != null)
                    this.GroupFilterColumn = Convert.ToString(rootNode.FindElement("GroupFilterColumn").ElementValue);
                
                // Each element under GroupComboItems adds its value in the order that Elements
                // yields them. Existing items are kept, so a repeated read duplicates them.
                XMLNode groupComboItemsNode = rootNode.FindNode("GroupComboItems");
                if (groupComboItemsNode != null)
                {
                    foreach (KeyValuePair<string, XMLElement> nodes in groupComboItemsNode.Elements)
                    {
                        this.GroupComboItems.Add(Convert.ToString(nodes.Value.ElementValue));
                    }
                }
                // Same pattern as the combo items: each element value under HideColumns is
                // appended to the list.
                XMLNode hideColumnNode = rootNode.FindNode("HideColumns");
                if (hideColumnNode!=null)
                {
                    foreach (KeyValuePair<string, XMLElement> nodes in hideColumnNode.Elements)
                    {
                        this.HideColumns.Add(Convert.ToString(nodes.Value.ElementValue));
                    }
                }
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Reads only Type and Title and leaves every other member untouched. A missing Type
        /// element also skips Title.
        /// </summary>
        public void DeSerializeCableComponent(XMLNode rootNode)
        {
            try
            {
                this.Type = Convert.ToString(rootNode.FindElement("Type").ElementValue);
                this.Title = Convert.ToString(rootNode.FindElement("Title").ElementValue);
            }
            catch (Exception)
            {
            }
        }
    }
}
