/*
 * Holds a DialogInfo plus four keyed groups of IProperty entries (units, optional units, other
 * units, accessories), each with a search title and, except accessories, a count.
 * CreateXMLStructure writes these into an XMLNode tree, and Serialize renders that tree as text,
 * returning an empty string on any failure. The DeSerialize overloads all lead into the XMLNode
 * one: the XmlDocument form converts the document and passes its "Root" child, and the string form
 * parses the text first. Loading builds a concrete property type for each group and keys each
 * entry by TypeNo. The Get*Property methods then look entries up by trimmed key.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using GalroRia.Common;


namespace GalroRia.ConfigurationManagement
{
    public class ComponentProperties : IXMLSerialize, ISerialize
    {
        /// <summary>
        /// Null until assigned or loaded; loading replaces it with a new DialogInfo even when the
        /// XML has none.
        /// </summary>
        DialogInfo dialogInfo;

        string unitSearchTitle;
        /// <summary>
        /// Read and written through the property unitNoOfProperties; it is saved as NoOfProperties
        /// and is not derived from the size of Units.
        /// </summary>
        int UnitNoOfProperties;
        Dictionary<string, IProperty> units = new Dictionary<string, IProperty>();

        string optionalUnitSearchTitle;
        int optionalUnitNoOfProperties;
        Dictionary<string, IProperty> optionalUnits = new Dictionary<string, IProperty>();

        string otherUnitSearchTitle;
        int otherUnitNoOfProperties;
        Dictionary<string, IProperty> otherUnits = new Dictionary<string, IProperty>();

        string accessorySearchTitle;
        Dictionary<string, IProperty> accessories = new Dictionary<string, IProperty>();

        /// <summary>
        /// When true, the Accessories group is written even if it holds no entries.
        /// </summary>
        bool categoryValidation = false;

        public ComponentProperties()
        { }

        public DialogInfo ComponentDialogInfo
        {
            get { return this.dialogInfo; }
            set { this.dialogInfo = value; }
        }

        public Dictionary<string, IProperty> Units
        {
            get { return this.units; }
            set { this.units = value; }
        }

        public Dictionary<string, IProperty> OptionalUnits
        {
            get { return this.optionalUnits; }
            set { this.optionalUnits = value; }
        }

        public Dictionary<string, IProperty> OtherUnits
        {
            get { return this.otherUnits; }
            set { this.otherUnits = value; }
        }

        public Dictionary<string, IProperty> Accessories
        {
            get { return this.accessories; }
            set { this.accessories = value; }
        }

        public string UnitSearchTitle
        {
            get { return this.unitSearchTitle; }
            set { this.unitSearchTitle = value; }
        }

        public string AccessorySearchTitle
        {
            get { return this.accessorySearchTitle; }
            set { this.accessorySearchTitle = value; }
        }

        public bool CategoryValidation
        {
            get { return this.categoryValidation; }
            set { this.categoryValidation = value; }
        }


        public int unitNoOfProperties
        {
            get { return this.UnitNoOfProperties; }
            set { this.UnitNoOfProperties = value; }
        }
        public string OptionalUnitSearchTitle
        {
            get { return this.optionalUnitSearchTitle; }
            set { this.optionalUnitSearchTitle = value; }
        }

        public int OptionalUnitNoOfProperties
        {
            get { return this.optionalUnitNoOfProperties; }
            set { this.optionalUnitNoOfProperties = value; }
        }
        public string OtherUnitSearchTitle
        {
            get { return this.otherUnitSearchTitle; }
            set { this.otherUnitSearchTitle = value; }
        }

        public int OtherUnitNoOfProperties
        {
            get { return this.otherUnitNoOfProperties; }
            set { this.otherUnitNoOfProperties = value; }
        } 

        /// <summary>
        /// The key is trimmed before lookup; on a miss, property comes back null, the default for
        /// an interface type, so callers must test it rather than expect an exception.
        /// </summary>
        public void GetUnitProperty(string key, out IProperty property)
        {
            this.Units.TryGetValue(key.Trim(), out property);
        }

        public void GetOptionalUnitProperty(string key, out IProperty property)
        {
            this.OptionalUnits.TryGetValue(key.Trim(), out property);
        }

        public void GetAccessoryProperty(string key, out IProperty property)
        {
            this.Accessories.TryGetValue(key.Trim(), out property);
        }

        public void GetOtherUnitProperty(string key, out IProperty property)
        {
            this.OtherUnits.TryGetValue(key.Trim(), out property);
        }

        #region IXMLSerialize Members

        public string Serialize()
        {
            try
            {
                return this.CreateXMLStructure().Serialize();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public XMLNode CreateXMLStructure()
        {
            // For a plain ComponentProperties the base type is System.Object: LastIndexOf(".")
            // gives 6 and Substring(7) leaves "Object", which becomes the root's Name and Key; a
            // subclass gets its parent's short name instead.
            string className = this.GetType().BaseType.ToString();
            className = className.Substring(className.LastIndexOf(".") + 1);
            XMLNode rootNode = new XMLNode();

            try
            {
                rootNode.Name = className;
                rootNode.Key = className;

                // If ComponentDialogInfo is null this throws, and the exception is passed on to the
                // caller.
                XMLNode componentDialogInfoNode = this.ComponentDialogInfo.CreateXMLStructure();
                rootNode.AddNode(componentDialogInfoNode);

                // A group is written only when it holds at least one entry.
                if(this.Units.Count > 0)
                {
                    // The reader finds this group again with FindNode("Units"), so the name here
                    // and there must match.
                    XMLNode unitNodes = new XMLNode();
                    unitNodes.Name = "Units";
                    unitNodes.Key = "Units";

                    unitNodes.AddElement("SearchTitle", this.UnitSearchTitle, "SearchTitle");

                    unitNodes.AddElement("NoOfProperties", this.unitNoOfProperties, "NoOfProperties");
                    
                    // Each entry must also implement IXMLSerialize; the cast throws otherwise.
                    foreach (KeyValuePair<string, IProperty> item in this.Units)
                    {
                        unitNodes.AddNode(((IXMLSerialize)item.Value).CreateXMLStructure());
                    }

                    rootNode.AddNode(unitNodes);
                }

                if (this.OptionalUnits.Count > 0)
                {
                    XMLNode optionalUnitNodes = new XMLNode();
                    optionalUnitNodes.Name = "OptionalUnits";
                    optionalUnitNodes.Key = "OptionalUnits";

                    optionalUnitNodes.AddElement("SearchTitle", this.OptionalUnitSearchTitle, "SearchTitle");

                    optionalUnitNodes.AddElement("NoOfProperties", this.OptionalUnitNoOfProperties, "NoOfProperties");

                    foreach (KeyValuePair<string, IProperty> item in this.OptionalUnits)
                    {
                        optionalUnitNodes.AddNode(((IXMLSerialize)item.Value).CreateXMLStructure());
                    }

                    rootNode.AddNode(optionalUnitNodes);
                }

                // Accessories are written with their search title and the CategoryValidation flag.
                if (this.Accessories.Count > 0 || this.CategoryValidation)
                {
                    // This block also runs with an empty Accessories dictionary when
                    // CategoryValidation is true, so the flag survives a save and reload.
                    XMLNode accessoryNodes = new XMLNode();
                    accessoryNodes.Name = "Accessories";
                    accessoryNodes.Key = "Accessories";

                    accessoryNodes.AddElement("SearchTitle", this.AccessorySearchTitle, "SearchTitle");

                    // bool.ToString writes "True" or "False"; the reader upper-cases the text and
                    // compares it with "TRUE", so "true", "True" and "TRUE" all load as true and
                    // any other text as false.
                    accessoryNodes.AddElement("CategoryValidation", this.CategoryValidation.ToString(), "CategoryValidation");

                    foreach (KeyValuePair<string, IProperty> item in this.Accessories)
                    {
                        accessoryNodes.AddNode(((IXMLSerialize)item.Value).CreateXMLStructure());
                    }

                    rootNode.AddNode(accessoryNodes);
                }

                if (this.OtherUnits.Count > 0)
                {
                    XMLNode otherUnitNodes = new XMLNode();
                    // The OtherUnits group is stored under "Others", the name the reader searches
                    // for.
                    otherUnitNodes.Name = "Others";
                    otherUnitNodes.Key = "Others";

                    otherUnitNodes.AddElement("SearchTitle", this.OtherUnitSearchTitle, "SearchTitle");

                    otherUnitNodes.AddElement("NoOfProperties", this.OtherUnitNoOfProperties, "NoOfProperties");

                    foreach (KeyValuePair<string, IProperty> item in this.OtherUnits)
                    {
                        otherUnitNodes.AddNode(((IXMLSerialize)item.Value).CreateXMLStructure());
                    }

                    rootNode.AddNode(otherUnitNodes);
                }
            }
            catch (Exception)
            {
                // Rethrows with the stack trace intact; Serialize catches it and returns an empty
                // string.
                throw;
            }

            return rootNode;
        }

        public void DeSerialize(string xmlString)
        {
            try
            {
                XMLNode xmlNode = new XMLNode();
                xmlNode.DeSerialize(xmlString);
                this.DeSerialize(xmlNode);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Loading adds to the existing dictionaries. A TypeNo that is already present makes Add
        /// throw, and the exception is passed on to the caller, ending the load.
        /// </summary>
        public void DeSerialize(XMLNode rootNode)
        {
            try
            {
                // A fresh DialogInfo replaces the old one before the search, so if the XML lacks
                // that node the result is a default DialogInfo, not the previous value.
                this.ComponentDialogInfo = new DialogInfo();
                // The node is looked up by DialogInfo's type name after its last dot, for example
                // "A.B.DialogInfo" becomes "DialogInfo".
                XMLNode componentDialogInfoNode = rootNode.FindNode(this.ComponentDialogInfo.GetType().ToString().Substring(this.ComponentDialogInfo.GetType().ToString().LastIndexOf(".") + 1));
                if (componentDialogInfoNode != null)
                {
                    this.ComponentDialogInfo.DeSerialize(componentDialogInfoNode);
                }

                XMLNode unitNodes = rootNode.FindNode("Units");
                if (unitNodes != null)
                {
                    // SearchTitle and NoOfProperties must be present in the group; if one is
                    // missing, FindElement returns null and the dereference throws, ending the
                    // load.
                    this.UnitSearchTitle = Convert.ToString(unitNodes.FindElement("SearchTitle").ElementValue);
                    // Writes the field directly; text that is not an integer makes Convert.ToInt32
                    // throw FormatException, which also ends the load.
                    this.UnitNoOfProperties = Convert.ToInt32(unitNodes.FindElement("NoOfProperties").ElementValue);
                    // Only child nodes are entries, since SearchTitle and NoOfProperties were
                    // added as elements and are not visited here; each node becomes a
                    // ComponentProperty.
                    foreach (KeyValuePair<string, XMLNode> item in unitNodes.Nodes)
                    {
                        IProperty property = new ComponentProperty();
                        ((ComponentProperty)property).DeSerialize(item.Value);
                        // Keyed by TypeNo as read, while the other groups store
                        // TypeNo.ToString().Trim().
                        this.Units.Add(property.TypeNo, property);
                    }
                }
                XMLNode optionalUnitNodes = rootNode.FindNode("OptionalUnits");
                if (optionalUnitNodes != null)
                {
                    this.OptionalUnitSearchTitle = Convert.ToString(optionalUnitNodes.FindElement("SearchTitle").ElementValue);
                    this.OptionalUnitNoOfProperties = Convert.ToInt32(optionalUnitNodes.FindElement("NoOfProperties").ElementValue);
                    foreach (KeyValuePair<string, XMLNode> item in optionalUnitNodes.Nodes)
                    {
                        IProperty property = new OptionalUnitProperty();
                        ((OptionalUnitProperty)property).DeSerialize(item.Value);
                        this.OptionalUnits.Add(property.TypeNo.ToString().Trim(), property);
                    }
                }

                XMLNode otherUnitNodes = rootNode.FindNode("Others");
                if (otherUnitNodes != null)
                {
                    this.OtherUnitSearchTitle = Convert.ToString(otherUnitNodes.FindElement("SearchTitle").ElementValue);
                    this.OtherUnitNoOfProperties = Convert.ToInt32(otherUnitNodes.FindElement("NoOfProperties").ElementValue);
                    foreach (KeyValuePair<string, XMLNode> item in otherUnitNodes.Nodes)
                    {
                        IProperty property = new OtherComponentProperty();
                        ((OtherComponentProperty)property).DeSerialize(item.Value);
                        this.OtherUnits.Add(property.TypeNo.ToString().Trim(), property);
                    }
                }

                XMLNode accesoryNodes = rootNode.FindNode("Accessories");
                if (accesoryNodes != null)
                {
                    this.AccessorySearchTitle = Convert.ToString(accesoryNodes.FindElement("SearchTitle").ElementValue);
                    // A missing CategoryValidation element throws here; the writer adds it
                    // alongside SearchTitle whenever it writes the group.
                    this.CategoryValidation = ((accesoryNodes.FindElement("CategoryValidation").ElementValue).ToString().ToUpper() == "TRUE") ? true : false;
                    foreach (KeyValuePair<string, XMLNode> item in accesoryNodes.Nodes)
                    {
                        IProperty property = new AccessoryProperty();
                        ((AccessoryProperty)property).DeSerialize(item.Value);
                        // Goes through the field, the same dictionary the Accessories property
                        // returns.
                        this.accessories.Add(property.TypeNo.ToString().Trim(), property);
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The document element is converted into an XMLNode first; the settings are then read from
        /// its child keyed "Root", so the document must wrap them in such a node.
        /// </summary>
        public void DeSerialize(XmlDocument doc)
        {
            XMLNode node = new XMLNode();
            XmlElement elem = doc.DocumentElement;
            node.DeSerialize(node, elem);

            this.DeSerialize(node.Nodes["Root"]);
        }

        #endregion
    }
}
