/*
 * Models one standard component placed on a drawing. It holds the component's catalogue identity,
 * its program files, optional units and accessories, and its ports and connectors, whose positions
 * are offsets added to the component's start coordinates. SetDefaultProperty and
 * DeSerialize(XMLNode) both fill Property from the catalogue through SetCatalogueProperty, and
 * SetPortInformation and SetConnectorInformation turn that property's data into absolute
 * positions. CreateXMLStructure and DeSerialize(XMLNode) use the same element and child node
 * names. Validate first loads the catalogue unit for ComponentType and TypeNo into shared fields,
 * then runs the name, program file, current, optional unit and accessory checks in that order and
 * returns the first error; the private checks rely on those fields being loaded.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Runtime;
using System.Collections.Generic;

using GalroRia.Common;
using GalroRia.Common.Types;
using GalroRia.ResourceManager;
using GalroRia.ConfigurationManagement;


namespace GalroRia.Data
{
    using ConfigurationManager = GalroRia.ConfigurationManagement.ConfigurationManager;

    /// <summary>
    /// Represents standard component object.
    /// </summary>
    [Serializable]
    public class StandardComponent : Component, ISerialize, IDisposable
    {
        #region Private Member

        /// <summary>
        /// Trailing character removed from each positioning pattern in ComapreWildCardChar, so a
        /// pattern "AB*" matches any unit type that starts with "AB".
        /// </summary>
        private const char windcard = '*';

        private int programType = 0;
        /// <summary>
        /// Catalogue unit for TypeNo, loaded by Validate before any check runs; the private checks
        /// cast it to ComponentProperty, so they only work after Validate has filled it.
        /// </summary>
        private IProperty stComponentProperty = new ComponentProperty();
        private string componentType = string.Empty;
        private string typeNo = string.Empty;
        private string model = string.Empty;
        private string oiType = string.Empty;
        /// <summary>
        /// Backing field of Property; SetCatalogueProperty replaces it with the catalogue unit, and
        /// the copy constructor gives the copy this same object rather than a clone.
        /// </summary>
        private Property componentProperty = new ComponentProperty();
        private string otherTypeNo = string.Empty;
        
        private List<ProgramFile> programFiles = new List<ProgramFile>();   
        private List<IComponent> optionalUnits = new List<IComponent>();
        private List<IComponent> accessories = new List<IComponent>();
        private Error ComponentError = new Error();
        /// <summary>
        /// Catalogue data for the current ComponentType, reloaded by SetCatalogueProperty and by
        /// Validate; optional unit and accessory property lookups in the checks read from it.
        /// </summary>
        private ComponentProperties standardComponentProperties = new ComponentProperties();
        /// <summary>
        /// Trimmed optional unit type numbers in list order, rebuilt by ValidateOptionalUnit before
        /// its sub-checks; the count and position checks index into it, so its order must match
        /// optionalUnits.
        /// </summary>
        protected List<string> OptionalUnitList = new List<string>();
        /// <summary>
        /// Reused buffer behind OptionalUnitsList; each read clears and refills it, so a list
        /// obtained earlier changes on the next read.
        /// </summary>
        private List<string> optionalUnitsList = new List<string>();
        /// <summary>
        /// Reused buffer behind AccessoryList, cleared and refilled on every read in the same way
        /// as optionalUnitsList.
        /// </summary>
        private List<string> accessoryList = new List<string>();
        /// <summary>
        /// When true, ValidateProgramFile also checks the program file name against the other
        /// components of the active document.
        /// </summary>
        public bool validateProgramFileName = false;
        // The name the edited component has in the document, which a rename has not changed yet.
        public string oldName = string.Empty;
        #endregion
        #region Constructor

        /// <summary>
        /// Represents instance of the StandardComponent class
        /// </summary>
        public StandardComponent()
        {
            // Keeps the type name from its last '.' onward, dot included, for example
            // ".StandardComponent"; CreateXMLStructure writes it without the dot, and DeSerialize
            // reads that dotless form back.
            ObjectType = this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf("."));
        }

        /// <summary>
        /// Creates a copy of the given StandardComponent.
        /// </summary>
        /// <param name="obj">component to copy</param>
        public StandardComponent(StandardComponent obj):base(obj)
        {
            // Scalar values are copied; Property is shared with the source object, while the
            // optional units, accessories and program files below are cloned one by one.
            this.componentType = obj.componentType;
            this.typeNo = obj.typeNo;
            this.model = obj.model;
            this.otherTypeNo = obj.otherTypeNo;
            this.programFileName = obj.programFileName;
            this.componentProperty = obj.componentProperty;
            ImageName = obj.ImageName;
            
            // Each optional unit is cast to ICloneable, so an item that does not implement it
            // makes the cast throw InvalidCastException and the copy fails.
            foreach(IComponent OU in obj.optionalUnits)
            {
                optionalUnits.Add((IComponent)((ICloneable)OU).Clone());
            }

            // Reads the source through its Accessories property and writes through this object's
            // property, which returns the list created by the field initializer.
            foreach (IComponent ACC in obj.Accessories)
            {
                Accessories.Add((IComponent)((ICloneable)ACC).Clone());
            }
            // The list is already empty from its initializer; each program file is cloned so the
            // copy and the source never share a ProgramFile.
            programFiles.Clear();
            foreach (ProgramFile pf in obj.ProgramFiles)
            {
                programFiles.Add((ProgramFile)pf.Clone());
            }
        }
        /// <summary>
        /// Represents instance of the StandardComponent class
        /// </summary>
        /// <param name="name">name of the component</param>
        public StandardComponent(string name)
        {
            this.Name = name;
            // Same ObjectType derivation as the parameterless constructor, including the leading
            // dot.
            ObjectType = this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf("."));
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            
        }

        #endregion      

        #region Public Properties

        /// <summary>
        /// Gets the programtype property
        /// </summary>
        public int ProgramType
        {
            // Only an exact, case-sensitive "HG" gives 1; every other value, including an empty
            // ComponentType, gives 2.
            get { return (ComponentType == "HG") ? 1 : 2; }
        }

        /// <summary>
        /// Gets the programfiles property
        /// </summary>
        public List<ProgramFile> ProgramFiles
        {
            // Returns the live list, so callers that add or remove items change this component
            // directly.
            get { return programFiles;}                        
        }

        
        /// <summary>
        /// Gets a information of the optional units property.
        /// </summary>
        public List<string> OptionalUnitsList
        {
            get
            {
                // Rebuilt from optionalUnits on every read with trimmed type numbers; the foreach
                // casts each item to OptionalUnit, so any other IComponent in the list throws
                // InvalidCastException.
                optionalUnitsList.Clear();
                foreach (OptionalUnit optionalUnit in optionalUnits)
                {
                    optionalUnitsList.Add(optionalUnit.TypeNo.Trim());
                }
                return optionalUnitsList;
            }
        }

        /// <summary>
        /// Gets a information of the accessories property.
        /// </summary>
        public List<string> AccessoryList
        {
            get
            {
                // Unlike OptionalUnitsList, the type numbers are not trimmed here.
                accessoryList.Clear();
                foreach (Accessory accessory in Accessories)
                {
                    accessoryList.Add(accessory.TypeNo);
                }
                return accessoryList;
            }
        }

        /// <summary>
        /// Gets and sets the ComponentType property
        /// </summary>
        public string ComponentType
        {
            get { return componentType; }
            set {componentType = value; }
        }

        /// <summary>
        /// Gets and sets the TypeNo property
        /// </summary>
        public string TypeNo
        {
            get { return typeNo; }
            set 
            {
                typeNo = value;
            }
        }
       
        /// <summary>
        /// Gets and sets the Model property
        /// </summary>
        public string Model
        {
            get { return model; }
            set { model = value; }
        }
                
        /// <summary>
        /// Gets and sets the OI Type property.
        /// </summary>
        public string OIType
        {
            get { return oiType; }
            set { oiType = value; }
        }

        /// <summary>
        /// Gets and sets the component property.
        /// </summary>
        public Property Property
        {
            get { return componentProperty; }
            set { componentProperty = value;}
        }
        
         /// <summary>
        /// Gets and sets Other Typeno.
        /// </summary>
        public string OtherTypeNo
        {
            get { return otherTypeNo; }
            set { otherTypeNo = value; }
        }
        
        /// <summary>
        /// Gets and sets OptionalUnits property.
        /// </summary>
        public List<IComponent> OptionalUnits
        {
            get { return optionalUnits; }
            // The setter replaces the list reference; the caller's list becomes this component's
            // list and is not copied.
            set { optionalUnits = value; }
        }

        /// <summary>
        /// Gets and sets Accessories property.
        /// </summary>
        public List<IComponent> Accessories
        {
            get { return accessories; }
            // Replaces the list reference in the same way as OptionalUnits.
            set { accessories = value; }
        }

        /// <summary>
        /// Gets the Type property.
        /// </summary>
        public string Type
        {
            get 
            {
                // Compares with OTHERS ignoring case, so "others" and "OTHERS" both yield
                // OtherTypeNo; any other TypeNo is returned as it is.
                return (string.Compare(TypeNo, ApplicationConstant.OTHERS, true) == 0) ? OtherTypeNo : TypeNo;
            }
         }
        
        /// <summary>
        /// Sets port information.
        /// </summary> 
        /// <param name="property">IProperty object</param>
        public void SetPortInformation(IProperty property)
        {
            // Any exception, such as a property that is not a Property or is null, is logged and
            // leaves Ports empty or partly filled, because Ports is cleared before the loop.
            try
            {
                // Clearing first means a repeated call rebuilds the ports instead of adding
                // duplicates.
                Ports.Clear();
                foreach (KeyValuePair<string, PortData> data in ((Property)property).Ports)
                {
                    PortData portData = data.Value;
                    // Catalogue offsets are relative to the component's top-left start point: a
                    // start of (100, 50) and an offset of (10, 0) give a port at (110, 50).
                    Point location = new Point(this.StartXCoordinate + portData.StartLocation.X,
                                     this.StartYCoordinate + portData.StartLocation.Y);

                    Port port = new Port(location, portData.Direction, portData.Length);
                    // Keeps the catalogue dictionary key on the port, which CreateXMLStructure
                    // does not use for the node key.
                    port.Key = data.Key;
                    Ports.Add(port);
                }
            }
            catch(Exception ex)
            {
                Logger.Default.Log(ex);
            }
            
        }

        /// <summary>
        /// Sets connector information.
        /// </summary>
        /// <param name="property">IProperty object.</param>
        public void SetConnectorInformation(IProperty property)
        {
            // Works like SetPortInformation, but each connector gets only its absolute location;
            // the catalogue key and any other data are not kept.
            try
            {
                // Cleared first so repeated calls do not add duplicate connectors.
                Connectors.Clear();
                
                foreach (KeyValuePair<string, ConnectorData> data in ((Property)property).Connectors)
                {
                    ConnectorData connectorData = data.Value;
                    Point location = new Point(this.StartXCoordinate + data.Value.Location.X,
                                     this.StartYCoordinate + data.Value.Location.Y);

                    Connector connector = new Connector(location);
                    Connectors.Add(connector);
                }
            }
            catch(Exception ex)
            {
                Logger.Default.Log(ex);
            }           
        }

        /// <summary>
        /// Check wthether the accessory component contains in the standard components accessories.
        /// </summary>
        /// <param name="AccessoryType">Accessory TypeNo of accessory component. </param>
        /// <returns>true if an accessory of the given TypeNo exists.Otherwise returns false.</returns>
        public bool ContainsAccessory(string AccessoryType)
        {
            // Exact, case-sensitive comparison with no trimming; the foreach casts every item to
            // Accessory.
            foreach (Accessory accessory in Accessories)
            {                
                if (accessory.TypeNo == AccessoryType) 
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Check wthether the optional unit component contains in the standard components optionalunits.
        /// </summary>
        /// <param name="OuType">OuType of optional unit component. </param>
        /// <returns>true if an optional unit of the given TypeNo exists.Otherwise returns false.</returns>
        public bool ContainsOptionalUnit(string OuType)
        {
            // Compares the untrimmed TypeNo, whereas OptionalUnitsList and the validation checks
            // use trimmed values, so a type number with surrounding spaces is not found here.
            foreach (OptionalUnit unit in OptionalUnits)
            {   
                if (unit.TypeNo == OuType) 
                    return true;
            }
            return false;
        }
        #endregion
        
        #region Public Functions

        /// <summary>
        /// Serialize function
        /// </summary>
        /// <returns>serializes component object.</returns>
        public string Serialize()
        {
            // Any exception is turned into an empty string; CreateXMLStructure has already logged
            // it before rethrowing.
            try
            {
                return CreateXMLStructure().Serialize();
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }
                
        /// <summary>
        /// Overriden to return a deep copy.
        /// </summary>
        /// <returns>Returns deep copy of the StandardComponent object</returns>
        public override object Clone()
        {
            // Delegates to the copy constructor, which clones the program files, optional units
            // and accessories.
            StandardComponent newComp = new StandardComponent(this);
            return newComp;
        }

        /// <summary>
        /// Create xml structure consist of serialization information.
        /// </summary>
        /// <returns>XMLNode object of XMLStucture.</returns>
        public override XMLNode CreateXMLStructure()
        {            
            // The root node is named after the direct base type without its namespace, which for
            // StandardComponent itself is Component.
            string className = this.GetType().BaseType.ToString();
            
            className = className.Substring(className.LastIndexOf(".") + 1);

            XMLNode xmlNode = new XMLNode();
            try
            {
                xmlNode.Name = className;
                // The component name is the key of the root node.
                xmlNode.Key = this.Name;
                xmlNode.AddElement("Name", this.Name, "Name");
                
                // Strips everything through the last '.', turning ".StandardComponent" into
                // "StandardComponent".
                xmlNode.AddElement("ObjectType", this.ObjectType.ToString().Substring(this.ObjectType.ToString().LastIndexOf(".")+1), "ObjectType");
                
                xmlNode.AddElement("StartXCoordinate", this.StartXCoordinate.ToString(), "StartXCoordinate");

                xmlNode.AddElement("StartYCoordinate", this.StartYCoordinate.ToString(), "StartYCoordinate");

                xmlNode.AddElement("Height", this.Height.ToString(), "Height");

                xmlNode.AddElement("Width", this.Width.ToString(), "Width");

                xmlNode.AddElement("ComponentType", this.ComponentType, "ComponentType");

                xmlNode.AddElement("TypeNo", this.TypeNo, "TypeNo");

                xmlNode.AddElement("Model", this.Model, "Model");

                xmlNode.AddElement("ImageName", this.ImageName, "ImageName");

                xmlNode.AddElement("OtherTypeNo", this.OtherTypeNo, "OtherTypeNo");

                xmlNode.AddElement("ProgramFileName", this.ProgramFileName, "ProgramFileName");

                xmlNode.AddElement("IsModified", this.IsModified.ToString(), "IsModified");

                // Newlines are replaced by a marker character so a multi-line comment fits in one
                // element; DeSerialize puts them back, while any "\r" is left as it is.
                xmlNode.AddElement("Comment", this.Comment.Replace("\n","ﾑ"), "Comment");

                #region ProgramFiles               
                // Child keys are the group name plus a 1-based index, for example "ProgramFiles1"
                // and "ProgramFiles2", which keeps them unique within the node.
                int i = 1;
                XMLNode programFilesNode = new XMLNode();
                programFilesNode.Name = "ProgramFiles";
                programFilesNode.Key = "ProgramFiles";
                foreach (ProgramFile pF in programFiles)
                {
                    XMLNode eachProgramFile = pF.CreateXMLStructure();                    
                    eachProgramFile.Key = programFilesNode.Name + i.ToString();
                    programFilesNode.AddNode(eachProgramFile);
                    i++;
                }
                xmlNode.AddNode(programFilesNode);
                #endregion

                #region OptionalUnits
                XMLNode optionalUnitNode = new XMLNode();
                optionalUnitNode.Name = "OptionalUnits";
                optionalUnitNode.Key = "OptionalUnits";
                i = 1;
                foreach (IComponent oU in this.OptionalUnits)
                {
                    XMLNode optionalUnitXMLNode = ((OptionalUnit)oU).CreateXMLStructure();
                    // The key uses the child node's own Name plus the index, not the group name
                    // used for program files.
                    optionalUnitXMLNode.Key = optionalUnitXMLNode.Name + i.ToString();
                    optionalUnitNode.AddNode(optionalUnitXMLNode);
                    i++;
                }
                xmlNode.AddNode(optionalUnitNode);
                #endregion

                #region Accessories
                XMLNode accessoriesNode = new XMLNode();
                accessoriesNode.Name = "Accessories";
                accessoriesNode.Key = "Accessories";
                i = 1;
                foreach (IComponent accessories in this.Accessories)
                {
                    XMLNode accessoriesXMLNode = ((Accessory)accessories).CreateXMLStructure();
                    // The key is built from the accessory component's Name rather than from the
                    // node name.
                    accessoriesXMLNode.Key = accessories.Name + i.ToString();
                    accessoriesNode.AddNode(accessoriesXMLNode);
                    i++;
                }
                xmlNode.AddNode(accessoriesNode);
                #endregion

                #region Ports
                XMLNode portsNode = new XMLNode();
                portsNode.Name = "Ports";
                portsNode.Key = "Ports";
                // Ports and connectors use their own counters, each starting at 1.
                int j = 1;
                foreach (IPort port in this.Ports)
                {
                    XMLNode portNode = ((Port)port).CreateXMLStructure();
                    portNode.Key = portNode.Name + j.ToString();
                    portsNode.AddNode(portNode);
                    j++;
                }
                xmlNode.AddNode(portsNode);
                #endregion

                #region Connectors
                XMLNode connectorsNode = new XMLNode();
                connectorsNode.Name = "Connectors";
                connectorsNode.Key = "Connectors";
                int k = 1;
                foreach (IConnector connector in this.Connectors)
                {
                    XMLNode connectorNode = ((Connector)connector).CreateXMLStructure();
                    connectorNode.Key = connectorNode.Name + k.ToString();
                    connectorsNode.AddNode(connectorNode);
                    k++;
                }
                xmlNode.AddNode(connectorsNode);
                #endregion
            }
            catch (Exception ex)
            {
                // Logged here and rethrown, so Serialize sees the failure and returns an empty
                // string.
                Logger.Default.Log(ex);
                throw;
            }
            return xmlNode;
        }      

        /// <summary>
        /// DeSerialize xml file.
        /// </summary>
        /// <param name="xmlString">xml file.</param>
        public override void DeSerialize(string xmlString)
        {
            try
            {
                XMLNode newXMLNode = new XMLNode();
                // Parses the text into a node tree and hands it to the node overload, which does
                // the real reading.
                newXMLNode.DeSerialize(xmlString);
                DeSerialize(newXMLNode);
            }
            catch (Exception ex)
            {                
                // Rethrown without logging here, because the node overload logs its own failures.
                throw;
            }            
        }

        /// <summary>
        /// Reads what CreateXMLStructure writes, then takes the unit's property from the catalogue.
        /// A node it cannot read is logged and the exception passed on to the caller.
        /// </summary>
        /// <param name="xmlNode">component node.</param>
        public override void DeSerialize(XMLNode xmlNode)
        {
            try
            {
                // The Convert calls throw on malformed values, such as a non-numeric coordinate;
                // fields set before the failure keep their new values when the exception leaves
                // the method.
                this.Name = Convert.ToString(xmlNode.FindElement("Name").ElementValue);
                this.ObjectType = Convert.ToString(xmlNode.FindElement("ObjectType").ElementValue);
                this.StartXCoordinate = Convert.ToInt32(xmlNode.FindElement("StartXCoordinate").ElementValue);
                this.StartYCoordinate = Convert.ToInt32(xmlNode.FindElement("StartYCoordinate").ElementValue);
                this.Height = Convert.ToInt32(xmlNode.FindElement("Height").ElementValue);
                this.Width = Convert.ToInt32(xmlNode.FindElement("Width").ElementValue);
                this.ComponentType = Convert.ToString(xmlNode.FindElement("ComponentType").ElementValue);
                this.TypeNo = Convert.ToString(xmlNode.FindElement("TypeNo").ElementValue);
                this.Model = Convert.ToString(xmlNode.FindElement("Model").ElementValue);
                this.ImageName = Convert.ToString(xmlNode.FindElement("ImageName").ElementValue);
                this.OtherTypeNo = Convert.ToString(xmlNode.FindElement("OtherTypeNo").ElementValue);
                this.ProgramFileName = Convert.ToString(xmlNode.FindElement("ProgramFileName").ElementValue);
                this.IsModified = Convert.ToBoolean(xmlNode.FindElement("IsModified").ElementValue);
                // Restores the newlines that CreateXMLStructure replaced with the marker
                // character.
                this.Comment = Convert.ToString(xmlNode.FindElement("Comment").ElementValue).Replace("ﾑ", "\n");

                // Items are appended to the existing lists without clearing them, so this expects
                // a freshly constructed component.
                foreach (XMLNode node in xmlNode.FindNode("ProgramFiles").Nodes.Values)
                {
                    // Program files are built from their individual elements rather than through a
                    // DeSerialize call on ProgramFile.
                    ProgramFile programFile = new ProgramFile(Convert.ToString(node.FindElement("Name").ElementValue));
                    programFile.TagFileName = Convert.ToString(node.FindElement("TagFileName").ElementValue);
                    programFile.XRefFileName = Convert.ToString(node.FindElement("XRefFileName").ElementValue);
                    programFile.HostPLCName = Convert.ToString(node.FindElement("HostPLCName").ElementValue);
                    programFile.Section = Convert.ToString(node.FindElement("Section").ElementValue);
                    programFile.Type = Convert.ToInt32(node.FindElement("Type").ElementValue);
                    programFiles.Add(programFile);
                }
                foreach (XMLNode node in xmlNode.FindNode("OptionalUnits").Nodes.Values)
                    optionalUnits.Add(Read(new OptionalUnit(), node));
                foreach (XMLNode node in xmlNode.FindNode("Accessories").Nodes.Values)
                    accessories.Add(Read(new Accessory(), node));
                foreach (XMLNode node in xmlNode.FindNode("Ports").Nodes.Values)
                    Ports.Add(Read(new Port(), node));
                foreach (XMLNode node in xmlNode.FindNode("Connectors").Nodes.Values)
                {
                    Connector connector = new Connector();
                    connector.DeSerialize(node);
                    Connectors.Add(connector);
                }

                // Only the catalogue property and OIType are refreshed; ports and connectors keep
                // the positions read from the XML and are not rebuilt from the catalogue.
                SetCatalogueProperty();
            }
            catch (Exception ex)
            {
                Logger.Default.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Generic helper that fills the given item from the node and returns the same instance.
        /// </summary>
        private static T Read<T>(T item, XMLNode node) where T : IXMLSerialize
        {
            item.DeSerialize(node);
            return item;
        }

        /// <summary>
        /// Gives a newly placed component the type number last chosen for its type (kept in the
        /// ini file by the edit dialog), else the first unit of the catalogue, with that unit's
        /// ports and connectors at the component's position.
        /// </summary>
        public void SetDefaultProperty()
        {
            // The ini key is the component type without spaces in upper case, for example "hg 1"
            // becomes "HG1".
            string type = ComponentType.Replace(" ", "").ToUpper();
            GalroRia.ConfigurationManager.IProfile profile = GalroRia.ConfigurationManager.Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GalroRia.ini")];
            // An empty string is used when the profile holds no stored value for this type.
            TypeNo = profile.GetValue(ConstantStrings.COMPONENT_DEFUALT_TYPE_NO, type, string.Empty);
            // The other type number is read only when TypeNo in upper case equals OTHERS.
            if (TypeNo.ToUpper() == ApplicationConstant.OTHERS)
                OtherTypeNo = profile.GetValue(ConstantStrings.COMPONENT_DEFUALT_OTHER_TYPE_NO, type, string.Empty);

            // When the stored type number has no catalogue unit, the first unit in the catalogue's
            // enumeration order is used; its OtherTypeNo is cleared and the loop stops after that
            // one unit.
            if (SetCatalogueProperty() == null)
            {
                foreach (IProperty unit in standardComponentProperties.Units.Values)
                {
                    TypeNo = unit.TypeNo;
                    OtherTypeNo = string.Empty;
                    SetCatalogueProperty();
                    break;
                }
            }
            // If the catalogue has no unit at all, Property keeps whatever value it held before,
            // and Model is copied only when that value is a ComponentProperty.
            if (Property is ComponentProperty)
                Model = ((ComponentProperty)Property).Model;
            // Positions come from the current start coordinates, so these must be set before this
            // method is called.
            SetPortInformation(Property);
            SetConnectorInformation(Property);
        }

        /// <summary>
        /// Takes the unit of TypeNo (for OTHERS the other unit of OtherTypeNo) from the catalogue
        /// as the component's property; returns null when the catalogue has none.
        /// </summary>
        private IProperty SetCatalogueProperty()
        {
            IProperty property;
            // Reloads the catalogue data for ComponentType on every call, which also refreshes
            // standardComponentProperties for the lookups that follow.
            ConfigurationManager.Default.GetStandardComponentProperties(ComponentType, out standardComponentProperties);
            // OTHERS is matched ignoring case, and the lookup then goes by OtherTypeNo in the
            // catalogue's list of other units.
            if (string.Compare(TypeNo, ApplicationConstant.OTHERS, true) == 0)
                standardComponentProperties.GetOtherUnitProperty(OtherTypeNo, out property);
            else
                standardComponentProperties.GetUnitProperty(TypeNo, out property);
            // A missing unit leaves Property and OIType unchanged, and the null result tells
            // SetDefaultProperty to fall back to the first unit.
            if (property != null)
            {
                // The cast throws InvalidCastException if the catalogue returns an IProperty that
                // is not a Property.
                Property = (Property)property;
                if (property is ComponentProperty)
                    OIType = ((ComponentProperty)property).OIType;
            }
            return property;
        }
        #endregion

        #region Validation
        /// <summary>
        /// Validates the component.
        /// </summary>
        /// <returns>Returns IError.</returns>
        public override IError Validate()
        {
            ComponentError.ErrorList.Clear();

            // These two lookups must run before the checks below, which all read
            // stComponentProperty and standardComponentProperties; unlike SetCatalogueProperty,
            // this always looks up by TypeNo.
            ConfigurationManager.Default.GetStandardComponentProperties(ComponentType, out standardComponentProperties);
            standardComponentProperties.GetUnitProperty(TypeNo, out stComponentProperty);

            // The checks run in a fixed order and the first error ends validation, so only one
            // error is reported per call.
            IError error = ValidateComponentName();
            if (error != null)
            {
                return error;
            }
            
            // The program file checks run only when a program file name is set.
            if (programFileName != string.Empty)
            {
                error = ValidateProgramFile();
                if (error != null)
                {
                    return error;
                }
            }
            
            error = ValidateCurrentFlow();
            if (error != null)
            {
                return error;
            }         
                        
            error = ValidateOptionalUnit();
            if (error != null)
            {
                return error;
            }           
            
            error = ValidateAccessory();
            if (error != null)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// ValidateOptionalUnit.
        /// </summary>
        /// <returns>Returns the first optional unit error, or null.</returns>
        private IError ValidateOptionalUnit()
        {

            // With no optional units, every optional unit check is skipped; otherwise
            // OptionalUnitList is rebuilt first so the later checks see the current units in list
            // order.
            IError error = null;
            if (optionalUnits.Count > 0)
            {
               OptionalUnitList.Clear();
                foreach (IComponent optionalUnit in optionalUnits)
                    OptionalUnitList.Add(((OptionalUnit)optionalUnit).TypeNo.Trim());

            // Sub-checks run in sequence and the first error is returned: total counts, per-type
            // limits, forbidden pairs, neighbour rules, essential pairs, clamp and expansion
            // counts, outward form, current and I/O points.
            error = ValidateMaxOptionalUnitsCount();
            if (error != null)
            return error;

            error = ValidateMaxOptionalUnitforCurrentType();
            if (error != null)
                return error;

            error = ValidateInvalidOptionalUnitCombinatin();
            if (error != null)
                return error;

            error = ValidateOptionalUnitPosition();
            if (error != null)
                return error;            

            error = ValidateEssentialOptionalUnitCombination();
                if (error != null)
                    return error;
            
             error = ValidateMountingClampCount();
                if (error != null)
                    return error;

             error = ValidateExpansionModuleCount();
                if (error != null)
                    return error;

             error = ValidateOutwardFormRange();
                if (error != null)
                    return error;

             error = ValidateInternalCurrentFlow();
                if (error != null)
                    return error;

             error = ValidateInputOutputPoints();
                if (error != null)
                    return error;
            }                           
            return error;
        }

        

        /// <summary>
        /// Checks the essential optional unit combination.
        /// </summary>
        private IError ValidateEssentialOptionalUnitCombination()
        {

            // The combination rule applies only when at least one expansion module or mounting
            // clamp type from the catalogue unit is among the optional units.
            bool has = false;
            string opCode;

            foreach (string exMd in ((ComponentProperty)stComponentProperty).ExpansionModuleTypes)
            {
                opCode = exMd;

                if (this.OptionalUnitsList.Contains(opCode))
                {
                    has = true;
                    break;
                }
            }

            if (!has)
            {
            foreach (string mCl in ((ComponentProperty)this.stComponentProperty).MountingClampTypes)
            {
                opCode = mCl;

                if (this.OptionalUnitsList.Contains(opCode))
                {
                    has = true;
                }
            }
            }


            // A combination is satisfied when each of its listed types is present or its essential
            // type is present; the error is returned only when no combination is satisfied. With
            // types A and B, essential type E and units [A], B and E are both missing, so that
            // combination fails.
            if (((ComponentProperty)this.stComponentProperty).EssentialOptionalUnitCombinations.Count > 0 && has)
            {
                foreach (KeyValuePair<string, EssentialOptionalUnitCombination> optionalUnit in ((ComponentProperty)this.stComponentProperty).EssentialOptionalUnitCombinations)
                {
                    foreach (string op in optionalUnit.Value.OptionalUnitTypes)
                    {
                        if (!this.OptionalUnitsList.Contains(op) && !this.OptionalUnitsList.Contains (optionalUnit.Value.EssentialOptionalUnitType))
                        {
                            has = false;
                            break;                            
                        }
                        else
                        {
                            has = true;                           
                        }
                    }

                    if (has)
                    {
                        break;
                    }
                }

                if (!has)
                    return new Error("4", Name, ResourceManager.MultiLanguage.Default.GetMLString("INVALID_OPTIONAL_UNIT_1"));
             }

            return null;
        }


         /// <summary>
        /// Checks the number of mounting clamps against the limit.
        /// </summary>
        private IError ValidateMountingClampCount()
        {
            // Clamp types are counted in list order and the error comes as soon as the count
            // exceeds the limit: with a limit of 1, the second clamp triggers it.
            int mCount = 0;

            if (((ComponentProperty)this.stComponentProperty).MountingClampTypes.Count > 0)
            {
                foreach (string ou in this.OptionalUnitsList)
                {
                    if (((ComponentProperty)this.stComponentProperty).MountingClampTypes.Contains(ou))
                        mCount++;

                    if (mCount > ((ComponentProperty)this.stComponentProperty).MountingClampLimit)
                    {
                        string strError = ResourceManager.MultiLanguage.Default.GetMLString("INVALID_OPTIONAL_UNIT_2");
                        strError = string.Format(strError, ((ComponentProperty)this.stComponentProperty).TypeNo, ((ComponentProperty)this.stComponentProperty).MountingClampLimit);
                        return new Error("4", Name, strError);
                    }


                }

            }

            return null;
        }

         /// <summary>
        /// Checks the number of expansion modules against the limits.
        /// </summary>
        private IError ValidateExpansionModuleCount()
        {
            // Types with a special limit are checked by their total count across the whole list,
            // while all other expansion modules are counted in list order against the general
            // limit; with a general limit of 2, a third ordinary expansion module triggers the
            // error.
            int eCount = 0;
            int specialExpnCount = 0;

            if (((ComponentProperty)this.stComponentProperty).ExpansionModuleTypes.Count > 0)
            {
                foreach (string ou in this.OptionalUnitsList)
                {

                    // Each unit type with a special limit is compared with the count of that
                    // type alone. They are
                    // not counted toward the general expansion limit.
                    if (((ComponentProperty)this.stComponentProperty).SpecialExpansionModuleLimit.ContainsKey(ou))
                    {
                        specialExpnCount = GetCountOfOptionalUnit(ou);

                        // The special limit is converted with Convert.ToInt32, and the type count
                        // from GetCountOfOptionalUnit ignores case and surrounding spaces.
                        if (specialExpnCount > Convert.ToInt32(((ComponentProperty)this.stComponentProperty).SpecialExpansionModuleLimit[ou]))
                        {
                            string strError = ResourceManager.MultiLanguage.Default.GetMLString("INVALID_OPTIONAL_UNIT_8");
                            strError = string.Format(strError, ((ComponentProperty)this.stComponentProperty).TypeNo, 
                                ((ComponentProperty)this.stComponentProperty).SpecialExpansionModuleLimit[ou],ou );
                            return new Error("4", Name, strError);

                        }   
                    }
                    else
                    {


                    if (((ComponentProperty)this.stComponentProperty).ExpansionModuleTypes.Contains(ou))
                        eCount++;

                    if (eCount > ((ComponentProperty)this.stComponentProperty).ExpansionModuleLimit)
                    {
                        string strError = ResourceManager.MultiLanguage.Default.GetMLString("INVALID_OPTIONAL_UNIT_3");
                        strError = string.Format(strError, ((ComponentProperty)this.stComponentProperty).TypeNo, ((ComponentProperty)this.stComponentProperty).ExpansionModuleLimit);
                        return new Error("4", Name, strError);
                    }
                    }


                }

            }

            return null;
        }

        /// <summary>
        /// Checks the outward form of the expansion modules against the mounting clamp range.
        /// </summary>
        private IError ValidateOutwardFormRange()
        {
            // For each mounting clamp in the list, the outward form values of all expansion
            // modules in the list are summed and compared with that clamp's range, bounds
            // included; modules of 20 and 30 give 50, which passes a 40–60 range and fails a 55–60
            // range.
            double outwardForm = 0;
            bool isExp = false;
            IProperty optionalUnitProperty = null;
            IProperty optionalUnitProperty1 = null;
            List<string> ouList = this.OptionalUnitsList;
            if (((ComponentProperty)this.stComponentProperty).MountingClampTypes.Count > 0)
            {
                foreach (string ou in this.OptionalUnitsList)
                {
                    if (((ComponentProperty)this.stComponentProperty).MountingClampTypes.Contains(ou))
                    {
                        standardComponentProperties.GetOptionalUnitProperty(ou, out optionalUnitProperty);
                        // The outward form sum is reset for each mounting clamp, so each clamp is
                        // checked against the expansion modules' own total.
                        outwardForm = 0;
                        foreach (string ou1 in ouList)
                        {
                            if (((ComponentProperty)this.stComponentProperty).ExpansionModuleTypes.Contains(ou1))
                            {
                                isExp = true;
                                standardComponentProperties.GetOptionalUnitProperty(ou1, out optionalUnitProperty1);

                                outwardForm += ((OptionalUnitProperty)optionalUnitProperty1).OutwardForm;
                            }
                        }
                        // A mounting clamp with no expansion module anywhere in the list gives its
                        // own error before the range is compared.
                        if (!isExp)
                        {
                            return new Error("4", Name, ResourceManager.MultiLanguage.Default.GetMLString("INVALID_OPTIONAL_UNIT_5"));
                        }
                        else if (outwardForm < ((OptionalUnitProperty)optionalUnitProperty).OutwardFormMin ||
                       outwardForm > ((OptionalUnitProperty)optionalUnitProperty).OutwardFormMax)
                        {
                            return new Error("4", Name, ResourceManager.MultiLanguage.Default.GetMLString("INVALID_OPTIONAL_UNIT_4"));
                        }

                    }

                }
            }

            return null;

        }

        /// <summary>
        /// Checks the internal DC5V and DC24V current of the expansion modules.
        /// </summary>
        private IError ValidateInternalCurrentFlow()
        {
            // Runs only when the catalogue unit has mounting clamp types and its
            // ValidateCurrentAndIOPoints flag is set.
            double dC5V = 0;
            double dC24v = 0;

            IProperty optionalUnitProperty = null;

            if (
                ((ComponentProperty)this.stComponentProperty).MountingClampTypes.Count > 0 &&
                ((ComponentProperty)this.stComponentProperty).ValidateCurrentAndIOPoints)
            {
            foreach (string ou in this.OptionalUnitsList)
            {
                if (((ComponentProperty)this.stComponentProperty).ExpansionModuleTypes.Contains(ou))
                {
                    standardComponentProperties.GetOptionalUnitProperty(ou, out optionalUnitProperty);

                    dC5V +=((OptionalUnitProperty )optionalUnitProperty).DC5V ;
                    dC24v += ((OptionalUnitProperty)optionalUnitProperty).DC24V;
                }

                    // Running totals are checked after each unit, so the error appears at the
                    // first unit that pushes either total over its maximum: with MaxDC5V 1.0,
                    // modules of 0.4 and 0.7 fail at the second one with a total of 1.1.
                    if (dC5V > ((ComponentProperty)this.stComponentProperty).MaxDC5V || dC24v > ((ComponentProperty)this.stComponentProperty).MaxDC24V)
                    {
                        return new Error("4", Name, 
                        string.Format( ResourceManager.MultiLanguage.Default.GetMLString("INVALID_OPTIONAL_UNIT_6"),
                        (object)dC5V, (object)((ComponentProperty)this.stComponentProperty).MaxDC5V, (object)dC24v, (object)((ComponentProperty)this.stComponentProperty).MaxDC24V)
                        );
                    }

            }
            }

            return null;
        }

        /// <summary>
        /// Checks the input and output points of the expansion modules.
        /// </summary>
        private IError ValidateInputOutputPoints()
        {
            // Same conditions and running-total pattern as ValidateInternalCurrentFlow, applied to
            // input and output points.
            int input = 0;
            int output = 0;

            IProperty optionalUnitProperty = null;

            if (
                ((ComponentProperty)this.stComponentProperty).MountingClampTypes.Count > 0 &&
                ((ComponentProperty)this.stComponentProperty).ValidateCurrentAndIOPoints)
            {
                foreach (string ou in this.OptionalUnitsList)
                {
                    if (((ComponentProperty)this.stComponentProperty).ExpansionModuleTypes.Contains(ou))
                    {
                        standardComponentProperties.GetOptionalUnitProperty(ou, out optionalUnitProperty);

                        input += ((OptionalUnitProperty)optionalUnitProperty).InputPoints;
                        output += ((OptionalUnitProperty)optionalUnitProperty).OutputPoints;
                    }

                    if (input > ((ComponentProperty)this.stComponentProperty).MaxInputPoints || output > ((ComponentProperty)this.stComponentProperty).MaxOutputPoints)
                    {
                        return new Error("4", Name,
                        string.Format(ResourceManager.MultiLanguage.Default.GetMLString("INVALID_OPTIONAL_UNIT_7"),
                        (object)input, (object)((ComponentProperty)this.stComponentProperty).MaxInputPoints, (object)output,
                        (object)((ComponentProperty)this.stComponentProperty).MaxOutputPoints)
                        );
                    }

                }
            }

            return null;
        }






        #region Optional Unit Rules

      
        /// <summary>
        /// Check Maximum Expension Module,Mounting,Special count
        /// </summary>
        private IError ValidateMaxOptionalUnitsCount()
        {
            // When the catalogue unit has an expansion interface, the list is split into runs:
            // count holds the units since the last interface unit and is reset at each one, and
            // exc counts the interface units. With MaximumOptionalUnits 2, ExpansionLimit 4 and
            // units [A, B, C, X, D], where X is the interface, reaching X gives count 3 and exc 1,
            // so the third check fails with a limit of 2.
            int count = 0;
            int exc = 0;

            int MaximumOptionalUnits = ((ComponentProperty)stComponentProperty).MaximumOptionalUnits;
            int MaximumOptionalUnits2 = 0;


            if (((ComponentProperty)stComponentProperty).ExpansionOptionalUnit != null)
            {
                MaximumOptionalUnits2 = ((ComponentProperty)stComponentProperty).ExpansionOptionalUnit.ExpansionLimit;

                foreach (string opTypeNo in OptionalUnitList)
                {
                    if (((ComponentProperty)stComponentProperty).ExpansionOptionalUnit.OptionalUnits.Contains(opTypeNo))
                    {
                        exc++;

                        if (count > MaximumOptionalUnits2 && exc == 1)
                        {
                            string strError;
                            strError = ResourceManager.MultiLanguage.Default.GetMLString("INVALID_NO_OF_OPTIONAL_U_2");
                            strError = string.Format(strError, Convert.ToString(MaximumOptionalUnits2));
                            return new Error("4", Name, strError);
                        }
                        if (count > MaximumOptionalUnits2 && exc >= 1 &&
                            MaximumOptionalUnits2 == MaximumOptionalUnits)
                        {
                            string strError;
                            strError = ResourceManager.MultiLanguage.Default.GetMLString("INVALID_NO_OF_OPTIONAL_U_1");
                            strError = string.Format(strError, Convert.ToString(MaximumOptionalUnits2));
                            return new Error("4", Name, strError);
                        }

                        if (count > MaximumOptionalUnits &&
                            exc >= 1 && MaximumOptionalUnits2 > MaximumOptionalUnits)
                        {
                            string strError;
                            strError = ResourceManager.MultiLanguage.Default.GetMLString("INVALID_NO_OF_OPTIONAL_U_2");
                            strError = string.Format(strError, Convert.ToString(MaximumOptionalUnits));
                            return new Error("4", Name, strError);
                        }

                        // The run counter restarts after each interface unit, so each run is
                        // checked on its own when the next interface is reached or after the loop.
                        count = 0;
                    }
                    else
                        count++;
                }

                // The final run is checked after the loop; with no interface unit at all and
                // MaximumOptionalUnits 2, three units give count 3 and an error that asks for an
                // interface, formatted with 3.
                if (count > MaximumOptionalUnits && exc == 0)
                {
                    string strError;
                    strError = ResourceManager.MultiLanguage.Default.GetMLString("INCLUDE_EXPANSION_INTERFA_0");
                    strError = string.Format(strError, Convert.ToString(MaximumOptionalUnits + 1));
                    return new Error("4", Name, strError);
                }

                if (count > MaximumOptionalUnits2 && exc == 0)
                {
                    string strError;
                    strError = ResourceManager.MultiLanguage.Default.GetMLString("INCLUDE_EXPANSION_INTERFA_0");
                    strError = string.Format(strError, Convert.ToString(MaximumOptionalUnits2 + 1));
                    return new Error("4", Name, strError);
                }

                if (count > MaximumOptionalUnits2 && exc >= 1)
                {
                    string strError;
                    strError = ResourceManager.MultiLanguage.Default.GetMLString("INVALID_NO_OF_OPTIONAL_U_1");
                    strError = string.Format(strError, Convert.ToString(MaximumOptionalUnits2));
                    return new Error("4", Name, strError);
                }
            }
            else if (optionalUnits.Count > MaximumOptionalUnits)
            {
                string strError;
                strError = ResourceManager.MultiLanguage.Default.GetMLString("INVALID_NO_OF_OPTIONAL_U_0");
                strError = string.Format(strError, ((ComponentProperty)stComponentProperty).MaximumOptionalUnits);
                return new Error("4", Name, strError);
            }

            return null;
        }

       
        /// <summary>
        /// Check Optinal units count  against maximum count in XML file
        /// </summary>
        private IError ValidateMaxOptionalUnitforCurrentType()
        {
            // Mounting clamps and expansion modules are skipped here; every other optional unit
            // must be listed for the catalogue unit and must not exceed its per-type maximum.
            IProperty optionalUnitproperty = new OptionalUnitProperty();
            OptionalUnitInformation optionalUnitInformation = new OptionalUnitInformation();
            string strError;

            foreach (IComponent optionalUnitcomp in optionalUnits)
            {
                if (!((ComponentProperty)this.stComponentProperty).MountingClampTypes.Contains(((OptionalUnit)optionalUnitcomp).TypeNo.Trim()) &&
                    !((ComponentProperty)this.stComponentProperty).ExpansionModuleTypes.Contains(((OptionalUnit)optionalUnitcomp).TypeNo.Trim()))
                {
                    standardComponentProperties.GetOptionalUnitProperty(((OptionalUnit)optionalUnitcomp).TypeNo.Trim(),
                    out optionalUnitproperty);

                    if (!((ComponentProperty)stComponentProperty).OptionalUnits.Contains(((OptionalUnit)optionalUnitcomp).TypeNo.ToString().Trim()))
                    {
                        // If the catalogue unit allows no optional units at all, the component's
                        // optional units are cleared and the check passes instead of reporting an
                        // error.
                        if (((ComponentProperty)stComponentProperty).OptionalUnits.Count == 0)
                        {
                            OptionalUnits.Clear();
                    return null;
                        }
                        else
                        {
                            strError = ResourceManager.MultiLanguage.Default.GetMLString("INVALID_OPTIONAL_UNIT{0}_0");
                            strError = string.Format(strError, "\n");
                            return new Error("4", Name, strError);
                        }
                    }

                    ((ComponentProperty)stComponentProperty).OptionalUnitInformations.TryGetValue(
                    ((OptionalUnit)optionalUnitcomp).TypeNo.Trim(), out optionalUnitInformation);


                    // Counts every unit of the same type, ignoring case and spaces, so a type with
                    // MaxUnit 1 that appears twice fails at the first of those units.
                    if (GetCountOfOptionalUnit(((OptionalUnit)optionalUnitcomp).TypeNo.ToString().Trim()) > optionalUnitInformation.MaxUnit)
                    {
                        strError = ResourceManager.MultiLanguage.Default.GetMLString("INVALID_OPTIONAL_UNIT_0");
                        strError = string.Format(strError, TypeNo.ToString().Trim(), optionalUnitInformation.MaxUnit, optionalUnitproperty.ProductName);
                        return new Error("4", Name, strError);
                    }
                   
                }
            }

            return null;

        }


               

        /// <summary>
        /// check invalid optional unit combination
        /// </summary>
        private IError ValidateInvalidOptionalUnitCombinatin()
        {
            // A single forbidden pair set per catalogue unit: when its trigger type is present,
            // any of its listed units also being present is an error.
            if (((ComponentProperty)stComponentProperty).InvalidCombination != null)
            {
                if (OptionalUnitList.Contains(((ComponentProperty)this.stComponentProperty).InvalidCombination.Type.Trim()))
                {
                    foreach (string op in ((ComponentProperty)this.stComponentProperty).InvalidCombination.OptionalUnits)
                    {
                        if (OptionalUnitList.Contains(op))
                        {
                            return new Error("4", Name, ResourceManager.MultiLanguage.Default.GetMLString("INVALID_COMBINATION_PLEAS_0"));
                        }
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// validate Optional unit Position sequence
        /// </summary>
        private IError ValidateOptionalUnitPosition()
        {
            // Walks OptionalUnitList with each unit's index and applies a neighbour rule only to
            // units whose catalogue property has a PositioningRule.
            IProperty optionalUnitproperty = new OptionalUnitProperty();
            int pos = 0;

            try
            {


            foreach (string op in OptionalUnitList)
            {
                this.standardComponentProperties.OptionalUnits.TryGetValue(op, out optionalUnitproperty);

                if (((OptionalUnitProperty)optionalUnitproperty).PositioningRule != null)
                {
                    IError err = ValidateOptionalUnitPosition(pos, (OptionalUnitProperty)optionalUnitproperty);
                    if (err != null)
                    {
                        return err;
                    }
                }
                pos++;
            }
            }
            catch (Exception e)
            {
                // Any exception in the loop is logged as a warning and the position check then
                // passes.
                Logger.Default.Log(WCFLogLevel.WARN, 
                    "Optional unit Positioning Rule Ignored due to error" + e.Message);
            }
            return null;
        }

        /// <summary>
        /// Validate Optional unit Position with Left and Right
        /// </summary>
        /// <param name="pos">position of the optional unit</param>
        /// <param name="OUProperty">property of the optional unit</param>
        private IError ValidateOptionalUnitPosition(int pos, OptionalUnitProperty OUProperty)
        {
            // The first unit has no left neighbour and the last has no right neighbour, so those
            // sides of the rule are not checked for them; an empty pattern list also disables a
            // side.
            if (pos > 0 && String.IsNullOrEmpty(OUProperty.PositioningRule.Left) == false)
            {
                if (this.ComapreWildCardChar(this.OptionalUnitList[pos - 1],
                    OUProperty.PositioningRule.Left) == false)
                    return new Error("4", Name, ResourceManager.MultiLanguage.Default.GetMLString("AC_INPUT_MODULES_ANALOG_1"));
            }

            if (this.OptionalUnitList.Count > pos + 1 && String.IsNullOrEmpty(OUProperty.PositioningRule.Right) == false)
            {
                if (ComapreWildCardChar(OptionalUnitList[pos + 1],
                    OUProperty.PositioningRule.Right) == false)
                    return new Error("4", Name, ResourceManager.MultiLanguage.Default.GetMLString("AC_INPUT_MODULES_ANALOG_0"));
            }

            return null;
        }

        /// <summary>
        /// Checks whether the optional unit name matches one of the wildcard patterns.
        /// </summary>
        /// <param name="OptionalUnitName">optional unit type</param>
        /// <param name="OptionalUnitDirectionList">comma separated patterns</param>
        private bool ComapreWildCardChar(string OptionalUnitName, string OptionalUnitDirectionList)
        {
            try
            {
            // Patterns are comma-separated and not trimmed, and the trailing '*' is removed from
            // each before a prefix test, so "AB*,CD" matches "AB12" and "CD9"; an empty pattern
            // matches every name, and any exception returns false.
            string[] soptionalUnitDirection = OptionalUnitDirectionList.Split(',');
            foreach (string dir in soptionalUnitDirection)
                {
                    if ((OptionalUnitName).StartsWith(dir.TrimEnd(windcard)))
                        return true;
                }
            }
            catch
            {
            }
            return false;

        }

        #endregion

        /// <summary>
        /// Check the same programfile name within the document.
        /// </summary>
        /// <param name="programFileName">programfilename</param>
        /// <returns>true if duplicate programfile name exist,otherwise false.</returns>
        private bool IsProgramFileExist(string programFileName)
        {
            // The extension is changed to upper case before the document is asked, so "prog.abc"
            // is looked up as "prog.ABC"; this component's Name is passed along with it.
            if (DocumentManager.GetInstance().ActiveDocument.IsProgramFileExist(Path.GetFileNameWithoutExtension(programFileName) +
                                Path.GetExtension(programFileName).ToUpper(), this.Name))
                return true;
            else
                return false;
                        
        }
        ///<summary>
        ///check whether the valid extension is provided for the program file or not
        ///</summary>
        ///<param name="programFileName">The Program File Name which is set in the HG/HP page</param>
        ///<returns> true if proper extension is added, false if improper extension is added</returns>

        private bool IsValideProgramFileExt(string programFileName)
        {
           // Compares the file's extension with the one configured for this type number, ignoring
           // case through ToUpper on both sides.
           return (Path.GetExtension(programFileName).ToUpper() == 
                 (ConfigurationManager.Default.GetProgramFileExt(this.typeNo).ToUpper()));
        }
        /// <summary>
        /// Validation of program file name. 
        /// </summary>
        /// <returns>Returns Error object.</returns>
        private IError ValidateProgramFile()
        {
            IError error = null;
            if(string.IsNullOrEmpty(this.programFileName))
                return error;
            // The name rules run first, so the extension rewrite and the duplicate check see only
            // names that passed them.
            error = ValidateProgramFileName();
            if (error != null)
            {
                return error;
            }
                // Except for OTHERS, the extension is replaced with the one configured for the
                // type number, so "a.txt" becomes "a" plus that extension; validation therefore
                // changes ProgramFileName itself.
                if (this.TypeNo.ToUpper() != ApplicationConstant.OTHERS)
                    this.ProgramFileName = Path.GetFileNameWithoutExtension(this.ProgramFileName) + GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetProgramFileExt(this.typeNo);
            

            // The duplicate check runs only when validateProgramFileName is set, and only when the
            // name differs from the one stored on the document's component named oldName.
            if (validateProgramFileName)
            {
                IComponent oldComp = DocumentManager.GetInstance().ActiveDocument.Components.FindComponent(oldName);
                if (oldComp.ProgramFileName != programFileName)
                    if (IsProgramFileExist(this.ProgramFileName))
                        return new Error("1", Name, ResourceManager.MultiLanguage.Default.GetMLString("SAME_PROGRAM_FILE_NAME_AL_0"));
            }
            return error;            
        }

        /// <summary>
        /// Checks whether the name contains invalid file name characters, ';' or ','.
        /// </summary>
        /// <param name="name">name to check</param>
        /// <returns>true if the name contains an invalid character.</returns>
        private bool ValidateName(string name)
        {
            // Returns true when the name is invalid; it rejects the platform's invalid file name
            // characters plus ';' and ','.
            List<char> invalidChars = new List<char>(Path.GetInvalidFileNameChars());
            invalidChars.Add(';');
            invalidChars.Add(',');
            return name.IndexOfAny(invalidChars.ToArray()) != -1;
        }

        /// <summary>
        /// Gets the byte count of a string, one byte for single byte characters and Unicode bytes for the rest.
        /// </summary>
        /// <param name="str">string to count</param>
        /// <returns>byte count</returns>
        private int GetByteCount(string str)
        {
            // Characters with codes 1 to 254 count one byte through ASCII, all others, including
            // code 0 and 255, count as UTF-16 two-byte units; "ab" counts 2 and "a" plus one kana
            // character counts 3.
            int count = 0;
            try
            {
                Encoding encoding = null;
                foreach (char ch in str)
                {
                    if (Convert.ToInt64(ch) > 0 && Convert.ToInt64(ch) < 255)
                        encoding = Encoding.ASCII;
                    else
                        encoding = Encoding.Unicode;
                    count += encoding.GetByteCount(ch.ToString());
                }
            }
            catch
            {
            }
            return count;
        }

        /// <summary>
        /// Validates the program file name.
        /// </summary>
        /// <returns>Returns Error object, or null.</returns>
        private IError ValidateProgramFileName()
        {
            string validFilename=String.Empty;
            string fileName = this.ProgramFileName;

            try
            {
                // A '/' is rejected unless the name also contains ':', and a leading ':' is always
                // rejected.
                if (fileName.Contains("/") && !fileName.Contains(":") || fileName.StartsWith(":"))
                    return new Error("1", Name, ResourceManager.MultiLanguage.Default.GetMLString("INVALID_PROGRAM_FILE_NAME_0"));
                // The condition holds whenever the name contains any backslash, and such a path
                // must name an existing file on disk.
                if (fileName.Contains("\\\\") || fileName.Contains("\\") && !fileName.Contains("\\\\"))
                {
                    if (!File.Exists(fileName))
                        return new Error("1", Name, ResourceManager.MultiLanguage.Default.GetMLString("THE_PROGRAM_FILE_REGISTER_1"));
                }
                // The remaining rules apply to the file name part only: no invalid characters, not
                // empty (as with a path ending in a separator), and at most 50 counted bytes
                // without the extension.
                validFilename = Path.GetFileName(fileName);

                if ((ValidateName(validFilename)) || string.IsNullOrEmpty(validFilename))
                {
                    return new Error("1", Name, ResourceManager.MultiLanguage.Default.GetMLString("INVALID_PROGRAM_FILE_NAME_0"));
                }
                
                    if (GetByteCount(Path.GetFileNameWithoutExtension(validFilename)) > 50)
                    {                        
                        return new Error("1", Name, ResourceManager.MultiLanguage.Default.GetMLString("INVALID_PROGRAM_FILE_NAME_0"));
                    }

            }
            catch (Exception ex)
            {
                // Any exception, such as from the path methods on malformed input, is reported as
                // an invalid program file name.
                return new Error("1", Name, ResourceManager.MultiLanguage.Default.GetMLString("INVALID_PROGRAM_FILE_NAME_0"));
            }
            return null;  
        }


        /// <summary>
        /// Accessory checks in order: one accessory per category, no duplicates, essential partners
        /// present, no forbidden pair, and every accessory allowed by the catalogue unit; the first
        /// failure is returned.
        /// </summary>
        private IError ValidateAccessory()
        {
            List<string> accessoryList = new List<string>();

            foreach (IComponent accessory in accessories)
            {
                    accessoryList.Add(((Accessory)accessory).TypeNo.ToString().Trim());
            }

           // The category rule applies only when the catalogue enables it and the type number does
           // not start with "FT1A"; any two accessories whose category names match after trimming
           // fail.
           if (this.standardComponentProperties.CategoryValidation)
            {
            if (!this.TypeNo.StartsWith("FT1A"))
            {
                //validate category.
                string categoryName = string.Empty;
                int count = 0;
                for (int outer = 0; outer < this.Accessories.Count; outer++)
                {
                    count = 0;
                    IProperty accessoryProperty = new AccessoryProperty();
                    this.standardComponentProperties.GetAccessoryProperty(((Accessory)this.Accessories[outer]).TypeNo.Trim(), out accessoryProperty);
                    categoryName = ((AccessoryProperty)accessoryProperty).getCategoryName();

                    for (int innner = outer + 1; innner < this.Accessories.Count; innner++)
                    {
                        IProperty accessoryPropertyTemp = new AccessoryProperty();
                        this.standardComponentProperties.GetAccessoryProperty(((Accessory)this.Accessories[innner]).TypeNo.ToString().Trim(), out accessoryPropertyTemp);
                        if (categoryName.Trim() == ((AccessoryProperty)accessoryPropertyTemp).getCategoryName().Trim())
                        {
                            count++;
                        }
                    }
                    if (count > 0)
                    {
                        return new Error("3", Name, ResourceManager.MultiLanguage.Default.GetMLString("INVALID_ACCESSORY_SETTING_2"));
                    }
                }
            }
            }
            // Compares every pair once by trimmed type number; identical type numbers give the
            // duplicate error.
            for (int outer = 0; outer < accessoryList.Count; outer++)
            {
                int count = 0;
                for (int innner = outer + 1; innner < accessoryList.Count; innner++)
                {
                    if (accessoryList[outer].ToString().Trim() == accessoryList[innner].ToString().Trim())
                    {
                        count++;
                    }

                    //check for duplicate acc next row value starting with zero
                    if (TypeNo.StartsWith("FT1A") && !accessoryList[outer].ToString().Trim().Split(' ').Length.Equals(1) && !accessoryList[innner].ToString().Trim().Split(' ').Length.Equals(1) && accessoryList[outer].ToString().Trim().Split(' ').GetValue(1).ToString().Equals(accessoryList[innner].ToString().Trim().Split(' ').GetValue(1).ToString()))
                    {
                        count++;
                        if (count > 0)
                        {
                            return new Error("3", Name, ResourceManager.MultiLanguage.Default.GetMLString("INVALID_ACCESSORY_SETTING_3"));
                        }
                    }

                    if (count > 0)
                    {
                        return new Error("3", Name, ResourceManager.MultiLanguage.Default.GetMLString("INVALID_ACCESSORY_SETTING_1"));
                    }
                }
            }

            // Every accessory that appears in a combination's list requires that combination's
            // essential accessory to be present as well.
            if (((ComponentProperty)stComponentProperty).EssentialAccessoryCombinations.Count > 0)
            {
                foreach (KeyValuePair<string, EssentialAccessoryCombination> accessory in ((ComponentProperty)stComponentProperty).EssentialAccessoryCombinations)
                {
                    foreach (string ac in accessory.Value.AccessoryTypes)
                    {
                        if (accessoryList.Contains(ac) && !accessoryList.Contains(accessory.Value.EssentialAccessoryType))
                        {
                            //Invalid accessory of type {1} mentioned with accessory of Type {0}
                            string strError = ResourceManager.MultiLanguage.Default.GetMLString("INVALID_ACCESSORY_SETTING_0");
                            strError = string.Format(strError, accessory.Value.EssentialAccessoryType,ac );
                            return new Error("3", Name, strError);
                        }
                    }
                }
            }

            // When the trigger accessory is present, any of the listed accessories makes a
            // forbidden pair; this error uses code "4" like the optional unit combination checks.
            if (((ComponentProperty)stComponentProperty).InvalidAccessoryCombination != null)
            {
                if (accessoryList.Contains(((ComponentProperty)this.stComponentProperty).InvalidAccessoryCombination.Type.Trim()))
                {
                    foreach (string ac in ((ComponentProperty)this.stComponentProperty).InvalidAccessoryCombination.Accessories)
                    {
                        if (accessoryList.Contains(ac))
                        {
                            string strError = ResourceManager.MultiLanguage.Default.GetMLString("AND_ARE_INVALID_COMBINATI_0");
                            strError = string.Format(strError, ((ComponentProperty)this.stComponentProperty).InvalidAccessoryCombination.Type.Trim(), ac);
                            return new Error("4", Name, strError);
                        }
                    }
                }
            }

            // Each accessory must appear in the catalogue unit's allowed list, compared after
            // trimming.
            for (int outer = 0; outer < accessoryList.Count; outer++)
            {
                if (!((ComponentProperty)stComponentProperty).Accessorys.Contains(accessoryList[outer].ToString().Trim()))
                    return new Error("3", Name, ResourceManager.MultiLanguage.Default.GetMLString("INVALID_ACCESSORY_ACCESS_0"));
            }

            // When the catalogue unit lists no allowed accessories, the component's accessories
            // are cleared.
            if (((ComponentProperty)stComponentProperty).Accessorys.Count == 0)
            {
                Accessories.Clear();
                return null;
            }
            
            return null;
        }


        /// <summary>
        /// Two components are equal when their name and all four corner coordinates match; the
        /// argument is cast to Component, so an object of another type throws InvalidCastException.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            Component component1 = (Component)obj;
            return component1.Name == this.Name &&
                   component1.StartXCoordinate == this.StartXCoordinate &&
                   component1.StartYCoordinate == this.StartYCoordinate &&
                   component1.EndXCoordinate == this.EndXCoordinate &&
                   component1.EndYCoordinate == this.EndYCoordinate;

        }


        /// <summary>
        /// Rejects invalid characters first, then reports a duplicate when the document's component
        /// with this name is not equal to this one by name and coordinates; any exception from the
        /// lookup is ignored and the name passes.
        /// </summary>
        private IError ValidateComponentName()
        {
            if (ValidateName(this.Name))
            {
                return new Error("2", Name, ResourceManager.MultiLanguage.Default.GetMLString("COMPONENT_NAME_IS_MORE_TH_0"));
            }
            try
            {
                IComponent comp = DocumentManager.GetInstance().GetComponent(Name);
                if (!comp.Equals(this))
                {
                    return new Error("2", Name, ResourceManager.MultiLanguage.Default.GetMLString("COMPONENT_NAME_ALREADY_0"));
                }
            }
            catch (Exception ex)
            { }
            return null;
        }
        
        private IError ValidatePortSettings()
        { 
            return null;    
        }


        /// <summary>
        /// A catalogue maximum of 0 turns the check off; otherwise the summed optional unit current
        /// must not exceed it.
        /// </summary>
        private IError ValidateCurrentFlow()
        {
            double maxcurrentflow = 0.0;
            maxcurrentflow = ((ComponentProperty)stComponentProperty).getCurrentFlow();

            if (maxcurrentflow == 0) 
                return null; 
            
            else if (GetOptionalUnitCurrentFlow() > maxcurrentflow)
            {
                return new Error("5", Name, ResourceManager.MultiLanguage.Default.GetMLString("INVALID_OPTIONAL_UNIT_THE_0"));
                
            }
            return null;

        }


        /// <summary>
        /// Counts optional units whose type number matches, ignoring case and surrounding spaces.
        /// </summary>
        private int GetCountOfOptionalUnit(string UnitTypeNo)
        {
            int count = 0;
            foreach (IComponent component in optionalUnits)
            {
                if (((OptionalUnit)component).TypeNo.Trim().ToUpper() == UnitTypeNo.Trim().ToUpper())
                count++;
            }
            return count;

        }

        /// <summary>
        /// With an expansion interface in the catalogue, only units before the first interface unit
        /// are summed, because the loop stops there: [A 0.1, B 0.2, X, C 0.3] gives 0.3. Without
        /// one, all units are summed.
        /// </summary>
        private double GetOptionalUnitCurrentFlow()
        {
            double maxcurrent = 0.0;
            IProperty property = new OptionalUnitProperty();
            foreach (IComponent component in optionalUnits)
            {
                if (((ComponentProperty)stComponentProperty).ExpansionOptionalUnit != null)
                {
                    if (!((ComponentProperty)stComponentProperty).ExpansionOptionalUnit.OptionalUnits.Contains(((OptionalUnit)component).TypeNo.Trim()))
                    {
                        standardComponentProperties.GetOptionalUnitProperty(((OptionalUnit)component).TypeNo.Trim(), out property);
                        maxcurrent = maxcurrent + Convert.ToDouble(((OptionalUnitProperty)property).CurrentFlow);
                    }
                    else
                        break;
                }

                    else if (((ComponentProperty)stComponentProperty).ExpansionOptionalUnit == null)
                    {
                       standardComponentProperties.GetOptionalUnitProperty(((OptionalUnit)component).TypeNo.Trim(), out property);
                        maxcurrent = maxcurrent + Convert.ToDouble(((OptionalUnitProperty)property).CurrentFlow);
                    }
               
            }
            return maxcurrent;
        }
  
        #endregion
  
        /// <summary>
        /// Gets the accessory or optional unit with the given name.
        /// </summary>
        /// <param name="name">name of the sub component</param>
        /// <returns>the sub component, or null if not found.</returns>
        public override IComponent GetSubComponent(string name)
        {
            // Accessories are searched before optional units, and the first exact, case-sensitive
            // name match is returned.
            foreach (Accessory accessory in Accessories)
            {
                if (accessory.Name == name)
                    return accessory;
            }
            foreach (OptionalUnit optionalUnit in OptionalUnits)
            {
                if (optionalUnit.Name == name)
                    return optionalUnit;
            }
            return null;
        }
        /// <summary>
        /// Clears port data on the component itself and on each of its accessories and optional
        /// units.
        /// </summary>
        public void ClearPortData()
        {
            base.ClearPortInforamtion();
            foreach (Accessory accessory in Accessories)
                accessory.ClearPortInforamtion();
            foreach (OptionalUnit optionalUnit in OptionalUnits)
                optionalUnit.ClearPortInforamtion();
        }
      
    }
}
