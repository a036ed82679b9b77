using System;
using System.Collections.Generic;
using GalroRia.Common;
using System.Windows.Forms;
using GalroRia.ResourceManager;

namespace GalroRia.Data
{
    /// <summary>
    /// Serializable.
    /// </summary>
    [Serializable]
    public class Network : INetwork, IXMLSerialize, ISerialize
    {

        #region Contants

        /// <summary>
        /// Network type
        /// </summary>
        public const string SERIAL = "SERIAL";

        /// <summary>
        /// Network type
        /// </summary>
        public const string PARALLEL = "PARALLEL";

        /// <summary>
        /// Network type
        /// </summary>
        public const string USB = "USB";

        /// <summary>
        /// Network type
        /// </summary>
        public const string ETHERNET = "ETHERNET";

        /// <summary>
        /// Network type
        /// </summary>
        public const string OILINK = "O/I LINK";

        /// <summary>
        /// Network type
        /// </summary>
        public const string MODBUS = "MODBUS MASTER/SLAVE";

        /// <summary>
        /// Network type
        /// </summary>
        public const string DATALINK = "DATALINK";

        /// <summary>
        /// Network type
        /// </summary>
        public const string DATALNK = "DATA LINK";

        /// <summary>
        /// Network type
        /// </summary>
        public const string POWERCABLE = "POWERCABLE";

        /// <summary>
        /// Network type for Communication Module
        /// </summary>
        public const string ONETONCOMMUNICATION = "1:N COMMUNICATION";

        /// <summary>
        /// Network type for Ethernet Communication Module
        /// </summary>
        public const string ONETONCOMMUNICATIONETHERNET = "1:N COMMUNICATION (ETHERNET)";

        /// <summary>
        /// Network type
        /// </summary>
        public enum NETWORKTYPE
        {
            /// <summary>
            /// Enum names do not match the string constants: NETWORKTYPE.OILINK.ToString() gives
            /// "OILINK", not "O/I LINK". Do not compare enum text with the constants.
            /// </summary>
            SERIAL,
            PARALLEL,
            USB,
            ETHERNET,
            OILINK,
            MODBUS,
            DATALINK,
            ONETONCOMMUNICATION
        }
        #endregion
        /// <summary>
        /// Name of the network.
        /// </summary>
        private string name = string.Empty;

        /// <summary>
        /// Image of the network.
        /// </summary>
        private string image = string.Empty;

        /// <summary>
        /// Number of components connected to the network.
        /// </summary>
        private int noOfComponents = 0;

        /// <summary>
        /// Communication settings of the network.
        /// </summary>
        private CommunicationSetting communicationSettings = new CommunicationSetting();

        /// <summary>
        /// This field is for internal purpose. This field will individually store the connection type name of the network.
        /// </summary>
        private string connectionTypeName = string.Empty;

        private GalroRia.ConfigurationManagement.NetworkProperty networkProperty = new GalroRia.ConfigurationManagement.NetworkProperty();

        #region For communication module

        /// <summary>
        /// Communication type of the network.
        /// </summary>
        private string networkType = string.Empty;

        #endregion

        /// <summary>
        /// Network class.
        /// </summary>
        public Network() : base()
        {
        }

        /// <summary>
        /// Network class.
        /// </summary>
        public Network(Network obj)
        {
            // Only these fields are carried over. connectionTypeName is not copied, so a copy
            // always starts with an empty ConnectionTypeName.
            name = obj.name;
            image = obj.image;
            noOfComponents = obj.noOfComponents;
            networkType = obj.networkType;
            // The settings are rebuilt through their own copy constructor rather than assigned, so
            // the copy holds a separate CommunicationSetting object.
            communicationSettings = new CommunicationSetting(obj.communicationSettings);
            networkProperty = obj.networkProperty;
        }


        #region ICloneable Members

        /// <summary>
        /// Implement clone.
        /// </summary>
        /// <returns> Cloned object. </returns>
        public object Clone()
        {
            Network clonedObject = new Network(this);
            return clonedObject;
        }

        #endregion

        #region INetwork Members

        /// <summary>
        /// Gets the name of the Network.
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Gets and sets the image of the Network.
        /// </summary>
        public string NetWorkImage
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
            }

        }

        /// <summary>
        /// Gets and sets the no of component connected to the network
        /// </summary>
        public int NoOfComponents
        {
            get
            {
                return noOfComponents;
            }
            set
            {
                noOfComponents = value;
            }

        }

        /// <summary>
        /// Gets and sets defines if the network is Communication module or not.
        /// </summary>
        public string ShowCommunicationSettings
        {
            get
            {
                // This value lives in NWProperty, not in this class. Replacing NWProperty changes
                // what is read here, and a null NWProperty makes both accessors throw.
                return this.NWProperty.ShowCommunicationSettings;
            }
            set
            {
                this.NWProperty.ShowCommunicationSettings = value;
            }

        }

        #region For Communication Module
        /// <summary>
        /// Gets and sets the network type. This defines the communication type of the network.
        /// </summary>
        public string NetworkType
        {
            get
            {
                return networkType;
            }
            set
            {
                networkType = value;
            }
        }
        #endregion

        /// <summary>
        /// Only ShowCommunicationSettings from this object is written to XML; its other contents
        /// are not saved or loaded here.
        /// </summary>
        public GalroRia.ConfigurationManagement.NetworkProperty NWProperty
        {
            get
            {
                return networkProperty;
            }
            set
            {
                networkProperty = value;
            }
        }
        #endregion

        #region ISerialize Members
        public ICommunicationSettings CommunicationSettings
        {
            get
            {
                return communicationSettings;
            }
            set
            {
                // The cast accepts only CommunicationSetting; any other ICommunicationSettings
                // implementation throws InvalidCastException. A null passes the cast, but
                // CreateXMLStructure then fails and returns null.
                communicationSettings = (CommunicationSetting)value;
            }
        }

        /// <summary>
        /// Serialize the network; returns an empty string.
        /// </summary>
        public string Serialize()
        {
            // XML output comes only from CreateXMLStructure.
            return string.Empty;
        }

        /// <summary>
        /// Get information that the connected network to one to N communication component supplies power to all the connected component or not.
        /// </summary>
        public bool GetNeworkFlag()
        {
            // Trimmed and upper-cased first, so " 1:n communication " matches. "1:N COMMUNICATION
            // (ETHERNET)" is a different string and returns false. A null NetworkType throws here,
            // because nothing in this method catches it.
            switch (NetworkType.Trim().ToUpper())
            {
                case Network.ONETONCOMMUNICATION:

                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region IXMLSerialize Members

        /// <summary>
        /// Create an XML structure of the NetWork class.
        /// </summary>
        public XMLNode CreateXMLStructure()
        {
            // The node name is the runtime type name after the last dot, e.g.
            // "GalroRia.Data.Network" gives "Network". A derived type writes its own name.
            // The key equals the name, so every network node gets the same key.
            string className = this.GetType().ToString();
            className = className.Substring(className.LastIndexOf(".") + 1);
            XMLNode rootNode = new XMLNode();
            try
            {
                rootNode.Name = className;
                rootNode.Key = rootNode.Name;

                rootNode.AddElement("Name", this.Name, "Name");
                rootNode.AddElement("Image", this.image, "Image");
                rootNode.AddElement("NoOfComponents", this.NoOfComponents, "NoOfComponents");
                rootNode.AddElement("ShowCommunicationSettings", this.ShowCommunicationSettings, "ShowCommunicationSettings");
                rootNode.AddElement("NetworkType", this.NetworkType, "NetworkType");
                XMLNode parameterNode = this.communicationSettings.CreateXMLStructure();
                rootNode.AddNode(parameterNode);
                
                
            }
            catch (Exception ext)
            {
                // Any failure returns null, not a partly built node, so callers must check for
                // null before adding the result to a parent.
                return null;
            }
            return rootNode;
        }

        /// <summary>
        /// DeSerialize the xml string.
        /// </summary>
        /// <param name="xmlString">XML string</param>
        public void DeSerialize(string xmlString)
        {
            try
            {
                XMLNode rootNode = new XMLNode();
                rootNode.DeSerialize(xmlString);
                this.DeSerialize(rootNode);
            }
            catch (Exception ext)
            {
            }
        }

        /// <summary>
        /// DeSerialize the XML node
        /// </summary>
        /// <param name="rootNode">XML node</param>
        public void DeSerialize(XMLNode rootNode)
        {
            try
            {
                XMLNode node = rootNode.FindNode(this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf(".") + 1));

                // Fields are read in this order inside one try. If a read throws, the fields
                // before it keep the loaded values and the rest, including the communication
                // settings, keep their old values. The error is swallowed.
                Name = Convert.ToString(rootNode.FindElement("Name").ElementValue);
                image = Convert.ToString(rootNode.FindElement("Image").ElementValue);
                // Convert.ToInt32 gives 0 for a null value and throws FormatException for
                // non-numeric text.
                NoOfComponents = Convert.ToInt32(rootNode.FindElement("NoOfComponents").ElementValue);
                ShowCommunicationSettings = Convert.ToString(rootNode.FindElement("ShowCommunicationSettings").ElementValue);
                NetworkType = Convert.ToString(rootNode.FindElement("NetworkType").ElementValue);


                // The child node is located by the settings' own type name, matching the node
                // added in CreateXMLStructure.
                XMLNode parent = rootNode.FindNode(communicationSettings.GetType().ToString().Substring(communicationSettings.GetType().ToString().LastIndexOf(".") + 1));
                this.communicationSettings.DeSerialize(parent);
            }
            catch (Exception ext)
            {
                
            }
        }
        #endregion

        /// <summary>
        /// Appends one string per element in the dictionary's enumeration order. The list is not
        /// cleared first, and a null ElementValue throws.
        /// </summary>
        private void PopulateNetworkProperties(XMLNode sourceNode, List<string> destinationList)
        {
            foreach (KeyValuePair<string, XMLElement> item in sourceNode.Elements)
            {
                destinationList.Add(item.Value.ElementValue.ToString());
            }
        }

        /// <summary>
        /// Get the value of extra vertical line.
        /// </summary>
        public static int GetExtraVerticalLine(string NetworkName)
        {

            // Only "DATA LINK" (with the space), "MODBUS MASTER/SLAVE" and "O/I LINK" return 1.
            // "DATALINK" returns 0. The name is upper-cased but not trimmed, so padded names
            // return 0, and a null name throws.
            if (NetworkName.ToUpper() == DATALNK.ToString() || NetworkName.ToUpper() == MODBUS.ToString() || NetworkName.ToUpper() == OILINK.ToString() )
            {
                return 1;
            }
            else
                return 0;
        }

        /// <summary>
        /// only get- store the connection type name while loading.
        /// </summary>
        public string ConnectionTypeName
        {
            // Not written to XML and not copied by the copy constructor.
            get { return connectionTypeName; }
            set { connectionTypeName = value; }
        }
    } //end of class
}
