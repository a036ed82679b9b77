/*
 * Describes one configurable component and converts it to and from the common library's XMLNode
 * tree. CreateXMLStructure builds a node named after the base class, holding the type number, unit
 * properties, optional units with their placement data, price, text fields and electrical values,
 * and Serialize turns that node into a string. DeSerialize reads a wider set than
 * CreateXMLStructure writes: besides those values it fills accessories, essential and invalid
 * combinations, mounting clamp and expansion limits, ports, connectors and the expansion optional
 * unit. Reading adds to the collections the instance already holds rather than replacing them, so
 * a second call on the same object appends to the lists and stops at the first repeated dictionary
 * key. getCurrentFlow reads one entry of UnitProperties back as a number.
 */
using System;
using System.Collections.Generic;

using GalroRia.Common;
using GalroRia.ResourceManager;

namespace GalroRia.ConfigurationManagement
{
    /// <summary>
    /// TypeNo, UnitProperties, ProductName, Price, Comment, Image, UpDown, the electrical values
    /// and the port and connector collections are declared on the base class chain; this class adds
    /// the optional unit, accessory, combination and limit data on top of them.
    /// </summary>
    public class ComponentProperty : Property, IXMLSerialize, ISerialize
    {
        /// <summary>
        /// List of optional units that the component can have
        /// </summary>
        private List<String> optionalUnits = new List<string>();
        /// <summary>
        /// List of accessory that the component can have
        /// </summary>
        private List<String> accessorys = new List<string>();
        /// <summary>
        /// Holds the accessory types of the components
        /// </summary>
        private Dictionary<string, AccessoryProperties> accessoryProperty = new Dictionary<string, AccessoryProperties>();

        /// <summary>
        /// Null on a new instance; DeSerialize creates it only when an InvalidCombination node is
        /// present, otherwise any earlier value is kept.
        /// </summary>
        private InvalidCombination invalidCombination;

        /// <summary>
        /// Same rule as invalidCombination, driven by the InvalidAccessoryCombination node.
        /// </summary>
        private InvalidAccessoryCombination invalidAccessoryCombination;

        /// <summary>
        /// Null until DeSerialize finds an ExpansionOptionalUnit node; CreateXMLStructure does not
        /// write it.
        /// </summary>
        private ExpansionOptionalUnit expansionOptionalUnit;

        /// <summary>
        /// Get or set Invalid Combination
        /// </summary>
        public InvalidCombination InvalidCombination
        {
            get { return invalidCombination; }
            set { invalidCombination = value; }
        }

        /// <summary>
        /// Get or set Invalid Accessory Combination
        /// </summary>
        public InvalidAccessoryCombination InvalidAccessoryCombination
        {
            get { return invalidAccessoryCombination; }
            set { invalidAccessoryCombination = value; }
        }

        public ExpansionOptionalUnit ExpansionOptionalUnit
        {
            get { return expansionOptionalUnit; }
            set { expansionOptionalUnit = value; }
        }

        /// <summary>
        /// Placement and count data per optional unit. CreateXMLStructure looks entries up by the
        /// untrimmed names in optionalUnits, so a listed unit with no entry here is written as an
        /// empty node, and an entry whose name is not listed is not written at all.
        /// </summary>
        private Dictionary<string, OptionalUnitInformation> optionalUnitInformations = new Dictionary<string, OptionalUnitInformation>();

        /// <summary>
        /// Filled only by DeSerialize, keyed by the child node key under
        /// EssentialAccessoryCombinations; CreateXMLStructure writes nothing for it.
        /// </summary>
        private Dictionary<string, EssentialAccessoryCombination> essentialAccessoryCombinations = new Dictionary<string, EssentialAccessoryCombination>();
        /// <summary>
        /// Filled only by DeSerialize, keyed by the child node key under
        /// EssentialOptionalUnitCombinations.
        /// </summary>
        private Dictionary<string, EssentialOptionalUnitCombination> essentialOptionalUnitCombinations =
            new Dictionary<string, EssentialOptionalUnitCombination>();

        public Dictionary<string, EssentialOptionalUnitCombination> EssentialOptionalUnitCombinations
        {
            get { return essentialOptionalUnitCombinations; }
            set { essentialOptionalUnitCombinations = value; }
        }

        /// <summary>
        /// Stays 0 unless an ExpansionModuleLimit element is read.
        /// </summary>
        private int expansionModuleLimit = 0;
        public int ExpansionModuleLimit
        {
            get { return expansionModuleLimit; }
            set { expansionModuleLimit = value; }
        }

        /// <summary>
        /// Stays 0 unless a MountingClampLimit element is read.
        /// </summary>
        private int mountingClampLimit = 0;
        public int MountingClampLimit
        {
            get { return mountingClampLimit; }
            set { mountingClampLimit = value; }
        }

        /// <summary>
        /// Holds the values of the elements under MountingClampOptionalUnitLimit; their keys are
        /// dropped, so only the values in enumeration order remain.
        /// </summary>
        private List<String> mountingClampTypes = new List<string>();
        public List<String> MountingClampTypes
        {
            get { return mountingClampTypes; }
            set { mountingClampTypes = value; }
        }

        /// <summary>
        /// Holds the values of the elements under ExpansionOptionalUnitLimit, again without their
        /// keys.
        /// </summary>
        private List<String> expansionModuleTypes = new List<string>();
        public List<String> ExpansionModuleTypes
        {
            get { return expansionModuleTypes; }
            set { expansionModuleTypes = value; }
        }


        /// <summary>
        /// Maps each element key under SpecialExpansionModuleLimit to its value kept as text; no
        /// number is parsed from it here.
        /// </summary>
        private Dictionary<string, String> specialExpansionModuleLimit = new Dictionary<string, string>();
        public Dictionary<string, String> SpecialExpansionModuleLimit
        {
            get { return specialExpansionModuleLimit; }
            set { specialExpansionModuleLimit = value; }
        }

        /// <summary>
        /// Get or set the EssentialAccessoryCombinations
        /// </summary>
        public Dictionary<string, EssentialAccessoryCombination> EssentialAccessoryCombinations
        {
            get { return essentialAccessoryCombinations; }
            set { essentialAccessoryCombinations = value; }
        }

        /// <summary>
        /// Gets or Sets the List of Optional Units
        /// </summary>
        public List<String> OptionalUnits
        {
            get { return optionalUnits; }
            set { optionalUnits = value; }
        }

        /// <summary>
        /// Gets or Sets the List of Accessory
        /// </summary>
        public List<String> Accessorys
        {
            get { return accessorys; }
            set { accessorys = value; }
        }

        /// <summary>
        /// Gets or sets the AccessoryProperty
        /// </summary>
        public Dictionary<string, AccessoryProperties> AccessoryProperty
        {
            get { return accessoryProperty; }
            set { accessoryProperty = value; }
        }

        /// <summary>
        /// Get or Set Model
        /// </summary>
        private String model;

        public String Model
        {
            get { return model; }
            set { model = value; }
        }

        /// <summary>
        /// Read from an OIType element when one exists, but never written by CreateXMLStructure.
        /// </summary>
        private String oiType;

        public String OIType
        {
            get { return oiType; }
            set { oiType = value; }
        }

        /// <summary>
        /// Holds the code
        /// </summary>
        private string code = string.Empty;
        /// <summary>
        /// Gets or Sets the Code
        /// </summary>
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// Holds the Program File Type
        /// </summary>
        private string programFileType;
        /// <summary>
        /// Gets or Sets the ProgramFileType
        /// </summary>
        public string ProgramFileType
        {
            get
            {
                return programFileType;
            }
            set
            {
                programFileType = value;
            }
        }

        /// <summary>
        /// Get or Set the Optional Unit Information
        /// </summary>
        public Dictionary<string, OptionalUnitInformation> OptionalUnitInformations
        {
            get { return optionalUnitInformations; }
            set { optionalUnitInformations = value; }
        }

        /// <summary>
        /// Always written by CreateXMLStructure, while DeSerialize sets it only when the element
        /// exists, so it otherwise keeps its previous value.
        /// </summary>
        private int maximumOptionalUnits;

        public int MaximumOptionalUnits
        {
            get { return maximumOptionalUnits; }
            set { maximumOptionalUnits = value; }
        }

        /// <summary>
        /// Serialize the ComponentProperty
        /// </summary>
        public string Serialize()
        {

            // Any exception thrown while building or converting the tree makes the result an empty
            // string instead.
            try
            {
                return CreateXMLStructure().Serialize();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Create XMLNode
        /// </summary>
        public XMLNode CreateXMLStructure()
        {
            // The root is named after the runtime type's base class with the namespace removed,
            // e.g. a full name ending in ".Property" becomes "Property"; an instance of a class
            // derived from ComponentProperty would be named "ComponentProperty" instead.
            string bTypeName = this.GetType().BaseType.ToString();
            bTypeName = bTypeName.Substring(bTypeName.LastIndexOf(".") + 1);

            XMLNode rootNode = new XMLNode();

            // Exceptions in this block are swallowed, so a failure part-way returns a root holding
            // only the elements added before it; a null TypeNo makes Trim throw, leaving just the
            // name and key.
            try
            {
                rootNode.Name = bTypeName;
                rootNode.Key = bTypeName;

                rootNode.AddElement("TypeNo", TypeNo.Trim(), "TypeNo");

                // The child node is written only when there are entries, and DeSerialize skips it
                // when it is absent.
                if (UnitProperties.Count > 0)
                {
                    XMLNode unitPropertyNode = new XMLNode();
                    unitPropertyNode.Name = "UnitProperties";
                    unitPropertyNode.Key = "UnitProperties";
                    foreach (KeyValuePair<string, string> property in UnitProperties)
                    {
                        // Each entry is written under its dictionary key, which DeSerialize reads
                        // back as the key.
                        unitPropertyNode.AddElement(property.Key, property.Value.Trim(),
                        property.Key);
                    }
                    rootNode.AddNode(unitPropertyNode);
                }

                // ProgramFileType and Model are written even when null; on reading each is
                // assigned only if its element is found.
                rootNode.AddElement("ProgramFileType", ProgramFileType, "ProgramFileType");
                rootNode.AddElement("Model", Model, "Model");

                // The section is written when there is at least one optional unit.
                if (OptionalUnits.Count > 0)
                {
                    XMLNode optionalUnitNode = new XMLNode();
                    optionalUnitNode.Name = "OptionalUnits";
                    optionalUnitNode.Key = "OptionalUnits";
                    foreach (String optionalUnit in OptionalUnits)
                    {
                        // Each unit is a child node keyed by its type number, holding its
                        // information as the catalogue does, which is what DeSerialize reads.
                        XMLNode unitNode = new XMLNode();
                        unitNode.Name = "OptionalUnit";
                        // The key is trimmed but the lookup below uses the untrimmed name, so " A1
                        // " is written under key "A1" yet looked up as " A1 ".
                        unitNode.Key = optionalUnit.Trim();
                        OptionalUnitInformation information;
                        // A unit without an information entry still gets a node, just with no
                        // child elements.
                        if (optionalUnitInformations.TryGetValue(optionalUnit, out information))
                        {
                            unitNode.AddElement("MaxUnit", information.MaxUnit.ToString(), "MaxUnit");
                            // Positions are written as "X,Y" text, e.g. a point at (10, 20)
                            // becomes "10,20".
                            unitNode.AddElement("ComponentPos", information.ComponentPosition.X + "," + information.ComponentPosition.Y, "ComponentPos");
                            unitNode.AddElement("OptionalUnitPos", information.OptionalUnitPosition.X + "," + information.OptionalUnitPosition.Y, "OptionalUnitPos");
                            unitNode.AddElement("Docking", information.Docking.ToString(), "Docking");
                            unitNode.AddElement("Dock", information.Dock, "Dock");
                        }
                        optionalUnitNode.AddNode(unitNode);
                    }
                    rootNode.AddNode(optionalUnitNode);
                }

                // Beyond these elements nothing else is written: accessories, combinations,
                // limits, ports, connectors, OIType, UpDown, MaxDC5V, MaxDC24V and the I/O point
                // counts are read by DeSerialize but have no element here.
                rootNode.AddElement("ProductName", ProductName, "ProductName");
                rootNode.AddElement("Price", Price.ToString(), "Price");
                rootNode.AddElement("Comment", Comment, "Comment");
                rootNode.AddElement("Image", Image, "Image");
                rootNode.AddElement("MaximumOptionalUnits", maximumOptionalUnits, "MaximumOptionalUnits");

                rootNode.AddElement("Code", Code, "Code");


                rootNode.AddElement("RatedVoltage", RatedVoltage, "RatedVoltage");
                rootNode.AddElement("ElectricityConsumption", ElectricityConsumption, "ElectricityConsumption");
                rootNode.AddElement("ElectricalCapacity", ElectricalCapacity, "ElectricalCapacity");
            }
            catch (System.Exception)
            {
            }

            return rootNode;
        }

        /// <summary>
        /// DeSerialize the String
        /// </summary>
        /// <param name="xmlString">xmlString</param>
        public void DeSerialize(string xmlString)
        {
            // Everything that reaches this catch comes from building or parsing the XMLNode and is
            // dropped without logging; the node overload catches and logs its own failures.
            try
            {
                XMLNode xNode = new XMLNode();
                xNode.DeSerialize(xmlString);

                DeSerialize(xNode);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// DeSerialize the System.Xml
        /// </summary>
        /// <param name="rootNode">rootNode</param>
        public void DeSerialize(XMLNode rootNode)
        {
            // One try block covers the whole read, so the first failure is logged and ends it;
            // fields assigned before that point keep their new values and those after it keep
            // their old ones.
            try
            {
                // TypeNo, ProductName, Comment, Image and UpDown have no presence check, unlike
                // the optional fields below, so whenever FindElement returns null for one of them
                // the read ends in the outer catch.
                TypeNo = Convert.ToString(rootNode.FindElement("TypeNo").ElementValue).Trim();

                XMLNode unitPropertyNode = rootNode.FindNode("UnitProperties");
                if (unitPropertyNode != null)
                {
                    // Entries are added under the element's own Key, not the Elements dictionary
                    // key; Dictionary.Add throws on a key already in UnitProperties, which ends
                    // the read.
                    foreach (KeyValuePair<string, XMLElement> property in unitPropertyNode.Elements)
                    {
                        UnitProperties.Add(property.Value.Key, property.Value.ElementValue.ToString());

                    }
                }

                ProductName = Convert.ToString(rootNode.FindElement("ProductName").ElementValue);
                try
                {
                    Price = Convert.ToDouble(rootNode.FindElement("Price").ElementValue);
                }
                catch (System.Exception)
                {
                    Price = 0;
                }
                // Unlike the other optional fields, Code is reset to string.Empty when its element
                // is absent rather than keeping its previous value.
                if (rootNode.Elements.ContainsKey("Code"))
                    Code = rootNode.FindElement("Code").ElementValue.ToString();
                else
                    Code = string.Empty;

                // Convert.ToInt32 throws on non-numeric text such as "x", which ends the read.
                if (rootNode.FindElement("MaximumOptionalUnits") != null)
                    MaximumOptionalUnits = Convert.ToInt32(rootNode.FindElement("MaximumOptionalUnits").ElementValue);

                Comment = Convert.ToString(rootNode.FindElement("Comment").ElementValue);
                Image = Convert.ToString(rootNode.FindElement("Image").ElementValue);

                if (rootNode.FindElement("ProgramFileType") != null)
                    ProgramFileType = Convert.ToString(rootNode.FindElement("ProgramFileType").ElementValue);

                if (rootNode.FindElement("Model") != null)
                    Model = Convert.ToString(rootNode.FindElement("Model").ElementValue);

                if (rootNode.FindElement("OIType") != null)
                    OIType = Convert.ToString(rootNode.FindElement("OIType").ElementValue);

                XMLNode optionalUnitNode = rootNode.FindNode("OptionalUnits");
                if (optionalUnitNode != null)
                {
                    // The information map is keyed by the child node's Key, while OptionalUnits
                    // gets the Nodes dictionary key; the two are read from different places.
                    foreach (KeyValuePair<string, XMLNode> XMLNode in optionalUnitNode.Nodes)
                    {
                        OptionalUnitInformation optionalUnit = new OptionalUnitInformation();
                        optionalUnit.DeSerialize(XMLNode.Value);
                        optionalUnitInformations.Add(XMLNode.Value.Key, optionalUnit);
                        OptionalUnits.Add(XMLNode.Key.ToString());
                    }
                }

                XMLNode accessoryNode = rootNode.FindNode("Accessories");
                if (accessoryNode != null)
                {
                    foreach (KeyValuePair<string, XMLNode> XMLNode in accessoryNode.Nodes)
                    {

                        AccessoryProperties accessoryProperties = new AccessoryProperties();
                        accessoryProperties.DeSerialize(XMLNode.Value);
                        // Accessory properties are keyed by the TypeNo read from the accessory
                        // itself, while Accessorys records the node key; two accessories with the
                        // same TypeNo make Add throw.
                        this.AccessoryProperty.Add(accessoryProperties.TypeNo, accessoryProperties);
                        Accessorys.Add(XMLNode.Key.ToString());
                    }
                }

                XMLNode accessoryCombinationsNode = rootNode.FindNode("EssentialAccessoryCombinations");
                if (accessoryCombinationsNode != null)
                {
                    foreach (KeyValuePair<string, XMLNode> XMLNode in accessoryCombinationsNode.Nodes)
                    {
                        EssentialAccessoryCombination eac = new EssentialAccessoryCombination();
                        eac.DeSerialize(XMLNode.Value);
                        // Keyed by the child node key; this section and those after it, down to
                        // ExpansionOptionalUnit, never appear in CreateXMLStructure output.
                        EssentialAccessoryCombinations.Add(XMLNode.Key, eac);
                    }
                }

                XMLNode optionalUnitCombinationsNode = rootNode.FindNode("EssentialOptionalUnitCombinations");
                if (optionalUnitCombinationsNode != null)
                {
                    foreach (KeyValuePair<string, XMLNode> XMLNode in optionalUnitCombinationsNode.Nodes)
                    {
                        EssentialOptionalUnitCombination eac = new EssentialOptionalUnitCombination();
                        eac.DeSerialize(XMLNode.Value);
                        EssentialOptionalUnitCombinations.Add(XMLNode.Key, eac);
                    }
                }

                XMLNode mountingClampOptionalNode = rootNode.FindNode("MountingClampOptionalUnitLimit");
                if (mountingClampOptionalNode != null)
                {
                    foreach (KeyValuePair<string, XMLElement> XMLNode in mountingClampOptionalNode.Elements)
                    {
                        // Only the element values are kept, in the order Elements enumerates them.
                        MountingClampTypes.Add(XMLNode.Value.ElementValue.ToString());
                    }
                }

                XMLNode expansionOptionalNode = rootNode.FindNode("ExpansionOptionalUnitLimit");
                if (expansionOptionalNode != null)
                {
                    foreach (KeyValuePair<string, XMLElement> XMLNode in expansionOptionalNode.Elements)
                    {
                        ExpansionModuleTypes.Add(XMLNode.Value.ElementValue.ToString());
                    }
                }

                XMLNode specialExpansionLimit = rootNode.FindNode("SpecialExpansionModuleLimit");
                if (specialExpansionLimit != null)
                {
                    foreach (KeyValuePair<string, XMLElement> XMLNode in specialExpansionLimit.Elements)
                    {
                        // Values stay text, so a limit of "3" is stored as the string "3".
                        SpecialExpansionModuleLimit.Add(XMLNode.Key, XMLNode.Value.ElementValue.ToString());
                    }
                }

                // Both limits are converted from text and keep their previous value, 0 on a new
                // instance, when the element is absent.
                if (rootNode.FindElement("MountingClampLimit") != null)
                    MountingClampLimit = Convert.ToInt32(rootNode.FindElement("MountingClampLimit").ElementValue.ToString());
                if (rootNode.FindElement("ExpansionModuleLimit") != null)
                    ExpansionModuleLimit = Convert.ToInt32(rootNode.FindElement("ExpansionModuleLimit").ElementValue.ToString());

                XMLNode invalidCombinationNode = rootNode.FindNode("InvalidCombination");
                if (invalidCombinationNode != null)
                {
                    // A new object replaces any earlier one only when the node exists.
                    invalidCombination = new InvalidCombination();
                    invalidCombination.DeSerialize(invalidCombinationNode);
                }

                XMLNode invalidAccessoryCombinationNode = rootNode.FindNode("InvalidAccessoryCombination");
                if (invalidAccessoryCombinationNode != null)
                {
                    invalidAccessoryCombination = new InvalidAccessoryCombination();
                    invalidAccessoryCombination.DeSerialize(invalidAccessoryCombinationNode);
                }

                XMLNode partInformation = rootNode.FindNode("PortInformation");
                // NoOfPorts is required inside PortInformation, while the Ports child node is
                // optional; each port is keyed by its child node key.
                if (partInformation != null)
                {
                    //Populate the port Information Node
                    NoOfPorts = Convert.ToInt32(partInformation.FindElement("NoOfPorts").ElementValue);
                    XMLNode portNode = partInformation.FindNode("Ports");
                    if (portNode != null)
                    {
                        foreach (KeyValuePair<string, XMLNode> XMLNode in portNode.Nodes)
                        {
                            PortData portPara = new PortData();
                            portPara.DeSerialize(XMLNode.Value);
                            Ports.Add(XMLNode.Key, portPara);
                        }
                    }
                }
                XMLNode connectorInformation = rootNode.FindNode("Connectors");
                if (connectorInformation != null)
                {
                    // Same shape as the port section, but the section is named Connectors and its
                    // list node Connector.
                    NoOfConnectors = Convert.ToInt32(connectorInformation.FindElement("NoOfConnectors").ElementValue);
                    XMLNode connectorNode = connectorInformation.FindNode("Connector");
                    if (connectorNode != null)
                    {
                        foreach (KeyValuePair<string, XMLNode> XMLNode in connectorNode.Nodes)
                        {
                            ConnectorData portPara = new ConnectorData();
                            portPara.DeSerialize(XMLNode.Value);
                            Connectors.Add(XMLNode.Key, portPara);
                        }
                    }
                }

                XMLNode expansionOptionalUnitNode = rootNode.FindNode("ExpansionOptionalUnit");
                if (expansionOptionalUnitNode != null)
                {
                    expansionOptionalUnit = new ExpansionOptionalUnit();
                    expansionOptionalUnit.DeSerialize(expansionOptionalUnitNode);
                }

                // Each of these electrical values is optional: RatedVoltage stays text, MaxDC5V
                // and MaxDC24V become doubles, the point counts become ints, and
                // ValidateCurrentAndIOPoints uses Convert.ToBoolean, which accepts "True" or
                // "False" in any letter case.
                if (rootNode.FindElement("RatedVoltage") != null)
                    RatedVoltage = rootNode.FindElement("RatedVoltage").ElementValue.ToString();
                if (rootNode.FindElement("MaxDC5V") != null)
                    MaxDC5V = Convert.ToDouble(rootNode.FindElement("MaxDC5V").ElementValue);
                if (rootNode.FindElement("MaxDC24V") != null)
                    MaxDC24V = Convert.ToDouble(rootNode.FindElement("MaxDC24V").ElementValue);
                if (rootNode.FindElement("MaxInputPoints") != null)
                    MaxInputPoints = Convert.ToInt32(rootNode.FindElement("MaxInputPoints").ElementValue);
                if (rootNode.FindElement("MaxOutputPoints") != null)
                    MaxOutputPoints = Convert.ToInt32(rootNode.FindElement("MaxOutputPoints").ElementValue);
                if (rootNode.FindElement("ValidateCurrentAndIOPoints") != null)
                    ValidateCurrentAndIOPoints = Convert.ToBoolean(rootNode.FindElement("ValidateCurrentAndIOPoints").ElementValue);
                // float.Parse uses the current culture, so the decimal separator in the input has
                // to match it.
                if (rootNode.FindElement("ElectricityConsumption") != null)
                    ElectricityConsumption = float.Parse(rootNode.FindElement("ElectricityConsumption").ElementValue.ToString());
                if (rootNode.FindElement("ElectricalCapacity") != null)
                    ElectricalCapacity = float.Parse(rootNode.FindElement("ElectricalCapacity").ElementValue.ToString());

                // Read last and unconditionally, so any earlier failure leaves UpDown unchanged.
                UpDown = Convert.ToString(rootNode.FindElement("UpDown").ElementValue);
            }
            catch (System.Exception ex)
            {
                // Failures are logged and not rethrown, so callers get a partly filled object
                // rather than an exception.
                Logger.Default.Log(ex);
            }
        }

        /// <summary>
        /// Gets CurrentFlow
        /// </summary>
        public double getCurrentFlow()
        {
            // The lookup key comes from MultiLanguage, so which UnitProperties entry is read
            // depends on the text returned for CURRENTFLOW_0.
            string sCurrentFlow = string.Empty;
            UnitProperties.TryGetValue(MultiLanguage.Default.GetMLString("CURRENTFLOW_0"), out sCurrentFlow);
            if (sCurrentFlow != string.Empty)
            {
                // A stored "2.5" returns 2.5 under a culture using "." as decimal separator; text
                // that is not a number throws FormatException to the caller, since nothing here
                // catches it.
                return Convert.ToDouble(sCurrentFlow);
            }
            else
                return 0.0;
        }

        private const string CURRENTFLOW = "Currentflow";

    }
}
