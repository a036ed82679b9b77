/*
 * Models a cable built from child cable segments, each kept as a CableComponent in
 * SlaveComponents, plus one Network object. The network's type, component count, image and
 * communication settings are exposed through pass-through properties. The names of components
 * attached to any segment are merged into AttachedComponents and counted by
 * AttachedComponentCount, and GetSecondaryComponent resolves those names into component objects
 * through DocumentManager. CreateXMLStructure renames the segments after the cable and nests them
 * beside the network node. DeSerialize(XMLNode) reads them back by that naming, so the two methods
 * must stay in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.XPath;
using GalroRia.Common;
using GalroRia.ConfigurationManagement;
using GalroRia.ConfigurationManager;
using GalroRia.ResourceManager;


namespace GalroRia.Data
{
    /// <summary>
    /// This class represents a cable made of slave cable components that are attached to a network.
    /// </summary>
    [Serializable]
    public class MultiCableComponent : Component, ISerialize, INetwork
    {


        #region Constant
        private const string CABLECOMPONENT = "CableComponent";
 
        #endregion

        #region DataMember

        /// <summary>
        /// The AttachedComponentCount getter resets and recomputes this on every read, so a stored
        /// value never carries over between reads.
        /// </summary>
        private int attachedComponentCount=0;

        /// <summary>
        /// This datamember Used to Update Port Configration Details
        /// </summary>
        private PortConfigration portConfigration = new PortConfigration();

        /// <summary>
        /// Every entry must be a CableComponent: AttachedComponentCount, AttachedComponents and the
        /// copy constructor each cast items to that type and throw on anything else.
        /// </summary>
        private List<IComponent> slaveComponents = new List<IComponent>();

        /// <summary>
        /// This datamember Used to Update the list of components attached to the network.
        /// </summary>
        private ArrayList attachedComponents = new ArrayList(); 
        private string connectionTypeName=string.Empty;

        /// <summary>
        /// Backing object for NWProperty, NetworkType, NoOfComponents, NetWorkImage and
        /// CommunicationSettings. Replacing it through the network property or DeSerialize changes
        /// what all of them return.
        /// </summary>
        private Network networkComponent = new Network();
        private bool detached = false;
        #endregion



        #region Constructor
        public MultiCableComponent()
        {
            // The Substring starts at the last dot itself, so the stored value keeps a leading
            // dot. For example, "GalroRia.Data.MultiCableComponent" gives ".MultiCableComponent",
            // and CreateXMLStructure strips the dot again when writing.
            ObjectType = this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf("."));
        }
        public MultiCableComponent(MultiCableComponent obj)
            : base(obj)
        {
            slaveComponents = new List<IComponent>();
            // Each segment is cloned, so the copy and the original own separate segment objects.
            foreach (IComponent component in obj.slaveComponents)
            {
                slaveComponents.Add((CableComponent)((ICloneable)component).Clone());
            }
            networkComponent = new Network(obj.networkComponent);
            // The port configuration is built anew from the source cable's name, not copied from
            // the source's portConfigration field.
            portConfigration = new PortConfigration(obj.Name);
            ObjectType = this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf("."));
        }

        public MultiCableComponent(string name)
        {
            Name = name;
            ObjectType = this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf("."));
        }
        #endregion  

        #region Functions

        /// <summary>
        /// This property is used to Update the communication port type of the cable Component
        /// </summary>
        public PortConfigration PortConfigration
        {
            get { return portConfigration; }
            set { portConfigration = value; }
        }

        public List<IComponent> SlaveComponents
        {
            get { return slaveComponents; }
            set { slaveComponents = value; }
        }

        /// <summary>
        /// This property is used to Update the no of components that are attached to the Port. 
        /// </summary>

        public int AttachedComponentCount 
        {
            get
            {
                // Sums the attached names across all segments. For example, segments holding 2 and
                // 3 names give 5, and a name attached to two segments is counted twice.
                attachedComponentCount = 0;
                foreach (CableComponent component in SlaveComponents)
                {
                    attachedComponentCount = attachedComponentCount + component.AttachedComponents.Count;
                }
                return attachedComponentCount;
            }
        }

        /// <summary>
        /// This property is used to Update the list of components attached to the network
        /// </summary>
        public ArrayList AttachedComponents
        {
            get
            {
                // The same ArrayList instance is cleared and refilled on each read, so a list
                // obtained earlier changes when the property is read again.
                attachedComponents.Clear();
                
                
                foreach (CableComponent component in SlaveComponents)
                {
                    foreach (string attachcomp in component.AttachedComponents)
                    {
                        attachedComponents.Add(attachcomp);
                    }
                }

                return attachedComponents;
            }
        }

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



        public ICommunicationSettings CommunicationSettings
        {
            get
            {
                return networkComponent.CommunicationSettings;
            }
            set
            {
                networkComponent.CommunicationSettings = value;
            }
        }

        public Network network
        {
            get { return networkComponent; }
            set { networkComponent = value; }
        }

        public bool Detached
        {
            get
            {
                return detached;
            }
            set
            {
                detached = value;
            }
        }


        #region INetwork Members
        /// <summary>
        /// This function will be used to get the image to be added with the link line between the nodes
        /// </summary>
        /// <returns>Always null; no image is added for this component</returns>
        public Image GetImage()
        {

            return null;
        }
        #endregion

        public override object Clone()
        {
            MultiCableComponent newObj = new MultiCableComponent(this);
            return newObj;
        }

        public void SetDefaultProperty()
        {
            // The profile to read is named by a MultiLanguage lookup. The default network type
            // taken from that profile selects the connection property whose default serial
            // settings are copied below.
            String strFileName = MultiLanguage.Default.GetMLString("GalroRia.ini");

            NetworkType = GalroRia.ConfigurationManager.Configuration.Default.Profiles[strFileName].GetValue("CABLE_DEFAULT_NETWORK_TYPE", "TYPE", "");
            ConnectionProperty objConnectionProperty = new ConnectionProperty();
            ConfigurationManagement.ConfigurationManager.Default.GetConnectionProperty(NetworkType, out objConnectionProperty);

            network.CommunicationSettings.BaudRate = objConnectionProperty.CommunicationDefaultSetting.BaudRate;
            network.CommunicationSettings.DataBit = objConnectionProperty.CommunicationDefaultSetting.DataBit;
            network.CommunicationSettings.StopBit = objConnectionProperty.CommunicationDefaultSetting.StopBit;
            // Parity and FlowControl are stored as text, so the defaults are converted with
            // ToString.
            network.CommunicationSettings.Parity = objConnectionProperty.CommunicationDefaultSetting.Parity.ToString();
            network.CommunicationSettings.FlowControl = objConnectionProperty.CommunicationDefaultSetting.FlowControl.ToString();

        }

        /// <summary>
        /// Sets networkType to this cable's network type and cable to this object. It fills
        /// SecondaryComponents with the components for every attached name except the given
        /// component's own name.
        /// </summary>
        public void GetSecondaryComponent(IComponent component, out string networkType, out MultiCableComponent cable, out List<IComponent> SecondaryComponents)
        {
            networkType = NetworkType;

            cable = this;

            SecondaryComponents = new List<IComponent>();
            // Each access of AttachedComponents rebuilds the merged list from the segments, so the
            // count and each index read the same contents only while the segments stay unchanged.
            for (int i = 0; i < AttachedComponents.Count; i++)
            {
                if (AttachedComponents[i].ToString() != component.Name)
                {
                    try
                    {
                        // Accessory and OptionalUnit are recognised, and anything else is cast to
                        // StandardComponent. Any exception from the lookup or a cast is swallowed,
                        // which leaves that name out of the result.
                        if (DocumentManager.GetInstance().GetComponent(AttachedComponents[i].ToString()) is Accessory)
                        {
                            SecondaryComponents.Add((Accessory)DocumentManager.GetInstance().GetComponent(AttachedComponents[i].ToString()));
                        }
                        else if (DocumentManager.GetInstance().GetComponent(AttachedComponents[i].ToString()) is OptionalUnit)
                        {
                            SecondaryComponents.Add((OptionalUnit)DocumentManager.GetInstance().GetComponent(AttachedComponents[i].ToString()));
                        }
                        else
                        {
                            SecondaryComponents.Add((StandardComponent)DocumentManager.GetInstance().GetComponent(AttachedComponents[i].ToString()));
                        }

                    }
                    catch (Exception)
                    { }
                }
            }
        }

        public void GetReference()
        {

        }

        #endregion

        #region ISerialize Members

        public String Serialize()
        {
            try
            {
                return CreateXMLStructure().Serialize();
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        #endregion

        #region IXMLSerialize Members

        public override XMLNode CreateXMLStructure()
        {
            // The node is named after the base class, giving "Component", while its key is the
            // cable's own name.
            String className = this.GetType().BaseType.ToString();
            className = className.Substring(className.LastIndexOf(".") + 1);
            XMLNode node = new XMLNode();
            try
            {
                node.Name = className;
                node.Key = Name;
                
                node.AddElement("Name", Name);
                // Strips the leading dot kept in ObjectType, so ".MultiCableComponent" is written
                // as "MultiCableComponent".
                node.AddElement("ObjectType", ObjectType.ToString().Substring(ObjectType.ToString().LastIndexOf(".") + 1));
                node.AddElement("ConnectionTypeName", ConnectionTypeName);
                // Line breaks in the comment are swapped for a marker character so the text fits
                // in one element; DeSerialize swaps them back.
                node.AddElement("Comment", Comment.Replace("\n", "ﾑ"), "Comment");

                int nSlaveCnt = 1;
                foreach (IComponent component in SlaveComponents)
                {
                    // The renaming changes the segment objects themselves, not just their XML. For
                    // example, a cable "C1" with two segments names them "C1", marker, "1" and
                    // "C1", marker, "2". DeSerialize relies on that marker to tell segments from
                    // other child nodes.
                    component.Name = Name + "ｷ" + nSlaveCnt.ToString(); //SlaveCable Name is the parent CableName followed by its index
                    node.AddNode(component.CreateXMLStructure());
                    nSlaveCnt++;
                }
                // The network node is added after the segments, as their sibling under the cable
                // node.
                node.AddNode(networkComponent.CreateXMLStructure());

            }
            catch (Exception)
            {
            }
            return node;
        }


        /// <summary>
        /// This overload does nothing; loading goes through DeSerialize(XMLNode).
        /// </summary>
        public override void DeSerialize(String xmlString)
        {

        }

        public override void DeSerialize(XMLNode rootNode)
        {
            try
            {
                Name = (rootNode.FindElement("Name").ElementValue).ToString();
                ObjectType = (rootNode.FindElement("ObjectType").ElementValue).ToString();

                // ConnectionTypeName and Comment are optional, so XML written without them still
                // loads. Name and ObjectType are required, and a missing one ends the load at that
                // point.
                if (rootNode.FindElement("ConnectionTypeName") != null)
                    ConnectionTypeName = Convert.ToString(rootNode.FindElement("ConnectionTypeName").ElementValue);

                if (rootNode.FindElement("Comment") != null)
                    Comment = (rootNode.FindElement("Comment").ElementValue).ToString().Replace("ﾑ", "\n");

                // Every child node, the network node included, is first read as a CableComponent,
                // and only those whose name contains the segment marker are kept. Segments are
                // appended to the existing list, which is not cleared first.
                foreach (KeyValuePair<string, XMLNode> keyNodeValuePair in rootNode.Nodes)
                {
                    IComponent slaveComponent = new CableComponent();
                    slaveComponent.DeSerialize(keyNodeValuePair.Value);
                    if (slaveComponent.Name.Contains("ｷ"))
                    {
                        SlaveComponents.Add(slaveComponent);
                    }
                }

                // The network node is found by the Network class name without its namespace. If
                // that node is absent, the current network object is kept unchanged.
                XMLNode networkNode = rootNode.FindNode(networkComponent.GetType().ToString().Substring(networkComponent.GetType().ToString().LastIndexOf(".") + 1));
                if(networkNode!=null)
                {
                    networkComponent = new Network();
                    networkComponent.DeSerialize(networkNode);
                }
                    
            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region Properties
        public string ConnectionTypeName
        {
            get { return connectionTypeName; }
            set { connectionTypeName = value; }
        }
        #endregion
    }
}
