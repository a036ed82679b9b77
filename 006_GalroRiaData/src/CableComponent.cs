/*
 * Models a cable in the design editor: a Component that records the names of the components it
 * joins, a type string, a connection type name, and a Network object that every INetwork member
 * reads and writes through. SetDefaultProperty fills the network type and communication values
 * from configuration. GetSecondaryComponent resolves the component at the other end through the
 * DocumentManager. CreateXMLStructure and DeSerialize use the same element names, so a saved cable
 * loads back. Clone goes through the copy constructor, so a new field must be added there and to
 * both XML methods to survive copying and saving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GalroRia.Common;
using System.Drawing;
using GalroRia.ResourceManager;
using GalroRia.ConfigurationManager;
using GalroRia.ConfigurationManagement;

namespace GalroRia.Data
{
    /// <summary>
    /// Cable Component for design editor
    /// </summary>
    [Serializable]
    public class CableComponent : Component, ISerialize, INetwork
    {
        string type = string.Empty;
        /// <summary>
        /// Holds component names as strings, not component objects. GetSecondaryComponent and the
        /// XML loops cast each entry to string, so any other kind of entry makes those loops throw.
        /// </summary>
        private ArrayList attachedComponents = new ArrayList();
        /// <summary>
        /// Backing object for every INetwork property here. Replacing it through the network setter
        /// or DeSerialize changes what all the delegating properties return.
        /// </summary>
        private Network networkComponent = new Network();

        private string connectionTypeName = string.Empty;


        /// <summary>
        /// Create instance of CableComponent
        /// </summary>
        public CableComponent()
        {
            // Keeps the leading dot: "GalroRia.Data.CableComponent" gives ".CableComponent".
            ObjectType = this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf("."));
        }

        /// <summary>
        /// ConnectionTypeName is copied along with the other settings.
        /// </summary>
        public CableComponent(CableComponent obj)
            : base(obj)
        {
            this.Name = obj.Name;
            this.type = obj.type;
            this.connectionTypeName = obj.connectionTypeName;

            // A new list holding the same names, so adding or removing attachments on the copy
            // leaves the source cable's list unchanged.
            this.attachedComponents = new ArrayList(obj.attachedComponents);

            // A new Network is constructed from the source's, so the copy does not hold the
            // source's network object itself.
            networkComponent = new Network(obj.networkComponent);

            ObjectType = this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf("."));
        }

        /// <summary>
        /// Sets only the name and the type tag, and the network stays a default Network.
        /// SetDefaultProperty can be called afterwards to load the configured defaults.
        /// </summary>
        public CableComponent(string name)
        {
            Name = name;
            ObjectType = this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf("."));
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public ArrayList AttachedComponents
        {
            get { return attachedComponents; }
            set { attachedComponents = value; }
        }

        #region INetwork Members

        public NetworkProperty NWProperty
        {
            get
            {
                return networkComponent.NWProperty;
            }
            set
            {
                networkComponent.NWProperty = value;
            }
        }

        public string NetworkType
        {
            get
            {
                return networkComponent.NetworkType;
            }
            set
            {
                networkComponent.NetworkType = value;
            }
        }

        public int NoOfComponents
        {
            get
            {
                return networkComponent.NoOfComponents;
            }
            set
            {
                networkComponent.NoOfComponents = value;
            }
        }

        public string NetWorkImage
        {
            get
            {
                return networkComponent.NetWorkImage;
            }
            set
            {
                networkComponent.NetWorkImage = value;
            }
        }

        /// <summary>
        /// CommunicationSettings property of the Network component.
        /// This gets the communication settings corresponding to 
        /// the network component supplied.
        /// </summary>
        /// <example>
        /// If the name of the network component were ARCNET, this
        /// property gets the communication parameters value 
        /// supported by this network type.
        /// </example>
        public ICommunicationSettings CommunicationSettings
        {
            get { return networkComponent.CommunicationSettings; }
            set { networkComponent.CommunicationSettings = value; }
        }

        /// <summary>
        /// Exposes the backing Network object itself, so changes made through it show up in
        /// NWProperty, NetworkType and the other delegating properties.
        /// </summary>
        public Network network
        {
            get
            {
                return networkComponent;
            }
            set
            {
                networkComponent = value;
            }
        }

        public Image GetImage()
        {
                return null;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Overrides the base so that a clone is a CableComponent. The base part, with its cloned
        /// ports and connectors, and the cable fields are both filled by the copy constructor.
        /// </summary>
        public override Object Clone()
        {
            CableComponent component = new CableComponent(this);
            return component;
        }

        #endregion

        /// <summary>
        /// NetworkType must be assigned first, because the connection lookup is keyed by it. The
        /// default values are then written field by field into the network's existing
        /// CommunicationSettings object rather than replacing that object.
        /// </summary>
        public void SetDefaultProperty()
        {
            // The multilanguage lookup of "GalroRia.ini" yields the key that selects the
            // configuration profile.
            string strFullPath = GalroRia.ResourceManager.MultiLanguage.Default.GetMLString("GalroRia.ini");

            NetworkType = GalroRia.ConfigurationManager.
                Configuration.Default.Profiles[strFullPath]
                .GetValue("CABLE_DEFAULT_NETWORK_TYPE", "TYPE", "");

            ConnectionProperty connectionProperty;
            GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetConnectionProperty(NetworkType, out connectionProperty);

            network.CommunicationSettings.BaudRate = connectionProperty.CommunicationDefaultSetting.BaudRate;
            network.CommunicationSettings.DataBit = connectionProperty.CommunicationDefaultSetting.DataBit;
            network.CommunicationSettings.StopBit = connectionProperty.CommunicationDefaultSetting.StopBit;
            // Parity and FlowControl are stored as strings on the settings object, so the default
            // values are converted with ToString.
            network.CommunicationSettings.Parity = connectionProperty.CommunicationDefaultSetting.Parity.ToString();
            network.CommunicationSettings.FlowControl = connectionProperty.CommunicationDefaultSetting.FlowControl.ToString();
        }

        /// <summary>
        /// Takes the first attached name that differs from component.Name and reports that
        /// component's type and type number, plus the cable's own NetworkType. Example: with
        /// AttachedComponents {"PLC1", "HMI2"} and a component named PLC1, strName becomes "HMI2".
        /// If the list is empty or every entry equals the given name, both type outputs stay empty
        /// strings, while networkType is set in every case.
        /// </summary>
        public void GetSecondaryComponent(IComponent component, out string networkType, out string SecondaryComponentType, out string SecondaryComponentTypeNo)
        {
            string strName = string.Empty;
            SecondaryComponentType = string.Empty;
            SecondaryComponentTypeNo = string.Empty;
            networkType = NetworkType;
            foreach (string compName in AttachedComponents)
            {
                if (compName != component.Name)
                {
                    strName = compName;
                    break;
                }
            }

            if (strName != string.Empty)
            {
                // Checks StandardComponent, then Accessory, then OptionalUnit. A lookup result of
                // any other type, or null, leaves both outputs empty.
                if (DocumentManager.GetInstance().GetComponent(strName) is StandardComponent)
                {
                    SecondaryComponentType = ((StandardComponent)DocumentManager.GetInstance().GetComponent(strName)).ComponentType;
                    SecondaryComponentTypeNo = ((StandardComponent)DocumentManager.GetInstance().GetComponent(strName)).TypeNo;

                }
                else if (DocumentManager.GetInstance().GetComponent(strName) is Accessory)
                {
                    SecondaryComponentType = ((Accessory)DocumentManager.GetInstance().GetComponent(strName)).ComponentType;
                    SecondaryComponentTypeNo = ((Accessory)DocumentManager.GetInstance().GetComponent(strName)).TypeNo;
                }
                else if (DocumentManager.GetInstance().GetComponent(strName) is OptionalUnit)
                {
                    SecondaryComponentType = ((OptionalUnit)DocumentManager.GetInstance().GetComponent(strName)).ComponentType;
                    SecondaryComponentTypeNo = ((OptionalUnit)DocumentManager.GetInstance().GetComponent(strName)).TypeNo;
                }
            }
 
        }

        public void GetReference()
        { 
        }
        /// <summary>
        /// To create an xml structure for the cable component.
        /// the xml is created for serilizing the various components present
        /// in the class
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            // Any exception while building or writing the XML is swallowed and reported only as an
            // empty string, so callers must treat string.Empty as failure.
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
        /// Builds the layout that DeSerialize(XMLNode) reads back: the fields under the element
        /// names below, an AttachedComponents child node, and a child node produced by the network
        /// itself.
        /// </summary>
        public override XMLNode CreateXMLStructure()
        {
            // The node is named after the base type, so "GalroRia.Data.Component" gives
            // "Component" and every cable is saved under that name, keyed by Name.
            string temp = this.GetType().BaseType.ToString();
            temp = temp.Substring(temp.LastIndexOf(".") + 1);

            XMLNode rootNode = new XMLNode();

            // An exception partway is passed on to the caller rather than returning a partly filled node.
            try
            {
                rootNode.Name = temp;
                rootNode.Key = Name;

                rootNode.AddElement("Name", Name);
                // ObjectType holds ".CableComponent" after construction but "CableComponent" after
                // loading. Taking the text after the last dot writes "CableComponent" in both
                // cases.
                rootNode.AddElement("ObjectType", ObjectType.ToString().Substring(ObjectType.ToString().LastIndexOf(".") + 1));
                rootNode.AddElement("StartXCoordinate", StartXCoordinate.ToString());
                rootNode.AddElement("StartYCoordinate", StartYCoordinate.ToString());
                rootNode.AddElement("EndXCoordinate", EndXCoordinate.ToString());
                rootNode.AddElement("EndYCoordinate", EndYCoordinate.ToString());
                rootNode.AddElement("Type", Type);
                rootNode.AddElement("ConnectionTypeName", ConnectionTypeName);
                rootNode.AddElement("Reshape", Reshape);
                rootNode.AddElement("Middle1X", Middle1.X);
                rootNode.AddElement("Middle1Y", Middle1.Y);
                rootNode.AddElement("Middle2X", Middle2.X);
                rootNode.AddElement("Middle2Y", Middle2.Y);
                // Newlines in the comment are replaced by a marker character so the comment stays
                // in one value. DeSerialize maps the marker back to "\n".
                rootNode.AddElement("Comment", Comment.Replace("\n", "ﾑ"),"Comment");

                XMLNode attachedNode = new XMLNode();
                attachedNode.Name = "AttachedComponents";
                attachedNode.Key = attachedNode.Name;

                rootNode.AddNode(attachedNode);

                int counter = 1;
                foreach (string componentName in attachedComponents)
                {
                    // Each name is written as a ComponentName element whose key is the name
                    // itself.
                    attachedNode.AddElement("ComponentName", componentName, componentName);
                    counter++;
                }



                // The network's node is added after the attached list, and DeSerialize finds it by
                // the Network type's short name.
                rootNode.AddNode(networkComponent.CreateXMLStructure());

            }
            catch (Exception)
            {
                throw;
            }
            return rootNode;
        }

        /// <summary>
        /// Parses the text into a node tree and reads it with the XMLNode overload. Parse or read
        /// failures are swallowed, leaving the cable unchanged or only partly filled.
        /// </summary>
        public override void DeSerialize(string xmlString)
        {
            try
            {
                XMLNode rootNode = new XMLNode();
                rootNode.DeSerialize(xmlString);
                DeSerialize(rootNode);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads back the fields CreateXMLStructure writes. Any failure, such as a required element
        /// being absent, stops reading at that point without being reported. Fields read before it
        /// are already set, and later ones keep their old values.
        /// </summary>
        public override void DeSerialize(XMLNode rootNode)
        {
            try
            {
                #region set cable value

                this.Name = Convert.ToString(rootNode.FindElement("Name").ElementValue);
                // Stored without the leading dot the constructors give, because the saved value
                // was cut after the last dot.
                ObjectType = rootNode.FindElement("ObjectType").ElementValue.ToString();

                StartXCoordinate = Convert.ToInt32(rootNode.FindElement("StartXCoordinate").ElementValue);
                StartYCoordinate = Convert.ToInt32(rootNode.FindElement("StartYCoordinate").ElementValue);
                EndXCoordinate = Convert.ToInt32(rootNode.FindElement("EndXCoordinate").ElementValue);
                EndYCoordinate = Convert.ToInt32(rootNode.FindElement("EndYCoordinate").ElementValue);
                Type = Convert.ToString(rootNode.FindElement("Type").ElementValue);
                // ConnectionTypeName and Comment are read only when present, so a node without
                // them still loads and keeps the current values.
                if (rootNode.FindElement("ConnectionTypeName") != null)
                {
                    ConnectionTypeName = Convert.ToString(rootNode.FindElement("ConnectionTypeName").ElementValue);
                }
                Reshape = Convert.ToBoolean(rootNode.FindElement("Reshape").ElementValue);
                Middle1 = new Point(Convert.ToInt32(rootNode.FindElement("Middle1X").ElementValue), Convert.ToInt32(rootNode.FindElement("Middle1Y").ElementValue));
                Middle2 = new Point(Convert.ToInt32(rootNode.FindElement("Middle2X").ElementValue), Convert.ToInt32(rootNode.FindElement("Middle2Y").ElementValue));
                if (rootNode.FindElement("Comment") != null)
                {
                    Comment = rootNode.FindElement("Comment").ElementValue.ToString().Replace("ﾑ", "\n"); 
                }

                XMLNode attachedNode = rootNode.FindNode("AttachedComponents");


                // Names are appended to the current list, which is not cleared first.
                foreach (KeyValuePair<string, XMLElement> keyElement in attachedNode.Elements)
                {
                    AttachedComponents.Add( keyElement.Value.ElementValue.ToString());
                }

                // Looks for the child named after the Network type's name after its last dot. When
                // no such node is found, the current network object and its settings stay in
                // place.
                XMLNode networkNode = rootNode.FindNode(networkComponent.GetType().ToString().Substring(networkComponent.GetType().ToString().LastIndexOf(".") + 1));
                if (networkNode != null)
                {
                    // A fresh Network is filled from the node, so settings on the previous network
                    // object are not carried over.
                    networkComponent = new Network();
                    networkComponent.DeSerialize(networkNode);
                }

                #endregion
            }
            catch (Exception)
            {
            }
        }

        public string ConnectionTypeName
        {
            get { return connectionTypeName; }
            set { connectionTypeName = value; }
        }
    }
}
