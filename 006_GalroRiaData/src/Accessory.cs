/*
 * Accessory is a Component that carries a type number, a component type and a list of ports, and
 * converts itself to and from the XMLNode tree used for saving. SetAccessoryDefaultPort rebuilds
 * the port list from a configuration property, with each configured offset placed relative to the
 * accessory's start coordinates. CreateXMLStructure writes TypeNo, ComponentType, Name and a
 * "Ports" child node, and DeSerialize(XMLNode) reads those same entries back. Serialize and the
 * string overload of DeSerialize wrap the node-based methods. Every serialization method catches
 * exceptions, so a failure leaves a partial node or a partially loaded object instead of an error.
 */
using System.Drawing;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalroRia.Data
{
    #region Accessory

    /// <summary>
    /// Marked [Serializable] and implements both the XML serialization and the general
    /// serialization interfaces of the Common namespace.
    /// </summary>
    [Serializable()]
    public class Accessory : Component, Common.IXMLSerialize, Common.ISerialize
    {
        private string typeNo = string.Empty;
        public string TypeNo
        {
            get { return typeNo; }
            set { typeNo = value; }
        }

       
        private string accessoryName = string.Empty;
        private string componentType = string.Empty;

        /// <summary>
        /// Coponent Postion from base
        /// </summary>
        private Point componentPosition;
        /// <summary>
        /// Option Unit Commponent Postion from base
        /// </summary>
        private Point optionalUnitPosition;

        /// <summary>
        /// Flag to indicate docking Model 1 Or Model 2
        /// </summary>
        private bool docking;
        /// <summary>
        /// Docking status Left Or Right 
        /// </summary>
        private string dock;

        /// <summary>
        /// Constructor 
        /// </summary>
        public Accessory()
        {

        }

        /// <summary>
        /// Constructor Call When Accessory Objcet Dragged
        /// </summary>
        /// <param name="obj"></param>
        public Accessory(Accessory obj)
            : base(obj)
        {
            // These fields are copied after base(obj) has run. Point is a struct, so the two
            // positions are independent values in the copy.
            typeNo = obj.typeNo;
            componentType = obj.componentType;
            this.IsModified = obj.IsModified;
            componentPosition = obj.componentPosition;
            optionalUnitPosition=obj.optionalUnitPosition;
            dock = obj.dock;
            docking = obj.docking;
            Name = obj.Name;
        }

        /// <summary>
        /// Returns a new Accessory made by the copy constructor, so the clone holds exactly the
        /// state that constructor copies.
        /// </summary>
        public override object Clone()
        {
            Accessory access = new Accessory(this);
            return access;
        }

        public string ComponentType
        {
            get { return componentType; }
            set { componentType = value; }
        }

        #region Common.IXMLSerialise Members
        public string Serialize()
        {
            try
            {
                // Any exception while the tree is built or converted to text makes this return
                // string.Empty.
                return CreateXMLStructure().Serialize();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Throws InvalidCastException if accessoryProperty is not the concrete Property type,
        /// because its Ports dictionary is read through that cast.
        /// </summary>
        public void SetAccessoryDefaultPort(GalroRia.ConfigurationManagement.IProperty accessoryProperty)
        {
            List<GalroRia.Common.IPort> temp_ports = new List<GalroRia.Common.IPort>();
            foreach (KeyValuePair<string, GalroRia.ConfigurationManagement.PortData> conPort in ((GalroRia.ConfigurationManagement.Property)accessoryProperty).Ports)
            {
                GalroRia.ConfigurationManagement.PortData port = conPort.Value;
                // Configured locations are offsets from the accessory's start point. For example,
                // a start of (100,50) and an offset of (10,0) give an absolute point of (110,50).
                Point p = new Point(StartXCoordinate + port.StartLocation.X, StartYCoordinate + port.StartLocation.Y);
                Port configPort = new Port(p, port.Direction, port.Length);
                foreach (GalroRia.Common.IPort prt in Ports)
                {
                    // An existing port at the same fixed and moving location replaces the newly
                    // built one, so its own data is kept. If several existing ports match, the
                    // last one found wins.
                    if (prt.FixedLocation == configPort.FixedLocation && prt.MovingLocation == configPort.MovingLocation)
                    {
                        configPort = (Port)prt;
                    }
                }
                temp_ports.Add((GalroRia.Common.IPort)configPort);
            }
            // The list is replaced only after the loop, because the loop enumerates Ports.
            // Existing ports with no matching configured port are dropped.
            Ports.Clear();
            Ports.AddRange(temp_ports);
        }
        public override GalroRia.Common.XMLNode CreateXMLStructure()
        {

            // Strips the namespace from the runtime type name, for example
            // "GalroRia.Data.Accessory" becomes "Accessory", so a subclass is written under its
            // own name. With no dot, LastIndexOf returns -1 and the whole name is kept.
            string myName = this.GetType().ToString();
            myName = myName.Substring(myName.LastIndexOf(".") + 1);
            GalroRia.Common.XMLNode nod = new GalroRia.Common.XMLNode();
            try
            {
                nod.Name = myName;
                nod.Key = Name;

                nod.AddElement("TypeNo", TypeNo, "TypeNo");
                nod.AddElement("ComponentType", ComponentType, "ComponentType");
                nod.AddElement("Name", Name, "Name");
                GalroRia.Common.XMLNode portNods = new GalroRia.Common.XMLNode();
                portNods.Name = "Ports";
                portNods.Key = "Ports";
                // Every port node gets the port node's name plus a 1-based index as its key, for
                // example a name followed by 1, 2, 3, so the keys inside "Ports" stay distinct.
                int i = 1;
                foreach (GalroRia.Common.IPort prt in Ports)
                {
                    GalroRia.Common.XMLNode prtNode = ((Port)prt).CreateXMLStructure();
                    prtNode.Key = prtNode.Name + i.ToString();
                    portNods.AddNode(prtNode);
                    i++;
                }
                nod.AddNode(portNods);
            }
            catch (Exception)
            {
            }
            // If an exception occurred above, this node holds only what was added before it.
            return nod;
        }

        /// <summary>
        /// Parses the text into a node tree and delegates to the node overload. A parse failure is
        /// swallowed and leaves the object unchanged.
        /// </summary>
        public override void DeSerialize(string xmlString)
        {
            try
            {
                GalroRia.Common.XMLNode root = new GalroRia.Common.XMLNode();
                root.DeSerialize(xmlString);
                DeSerialize(root);
            }
            catch (Exception)
            {

            }
        }

        public override void DeSerialize(GalroRia.Common.XMLNode rootNode)
        {

            try
            {

                // An exception at any step below silently stops the load, and the values assigned
                // before it stay in place.
                TypeNo = rootNode.FindElement("TypeNo").ElementValue.ToString();
                ComponentType = rootNode.FindElement("ComponentType").ElementValue.ToString();
                Name = rootNode.FindElement("Name").ElementValue.ToString();
              
                
                // Ports read here are appended to whatever Ports already holds.
                GalroRia.Common.XMLNode portNodes = rootNode.FindNode("Ports");
                foreach (KeyValuePair<string, GalroRia.Common.XMLNode> nd in portNodes.Nodes)
                {
                    // The port is built from its stored location and owner and cable names, and
                    // the Port's own DeSerialize then reads its remaining data from the same node.
                    Point st_point = new Point(Convert.ToInt32(nd.Value.FindElement("LocationX").ElementValue), Convert.ToInt32(nd.Value.FindElement("LocationY").ElementValue));
                    string primaryName = nd.Value.FindElement("PrimaryComponentName").ElementValue.ToString();
                    string cablename = nd.Value.FindElement("CableComponentName").ElementValue.ToString();
                    Port p = new Port(st_point, primaryName, cablename);
                    p.DeSerialize(nd.Value);
                    Ports.Add((GalroRia.Common.IPort)p);
                }

                // Reached only when every element and port was read without an exception.
                IsModified = true;
                
            }
            catch (Exception)
            {

            }
        }

        #endregion
    }
    
    #endregion
}
