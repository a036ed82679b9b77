using System;
using System.Collections.Generic;
using GalroRia.ConfigurationManagement;
using GalroRia.ResourceManager;
using GalroRia.Common;
using System.Drawing;

namespace GalroRia.Data
{
	/// <summary>
	/// This class represents all the optional unit in the document
	/// </summary>
	[Serializable]
	public class OptionalUnit : Component, IXMLSerialize, ISerialize
	{
		/// <summary>
		/// Empty by default so the XML elements written for a fresh unit carry an empty value
		/// rather than null.
		/// </summary>
		private string typeNo = string.Empty;
		private string componentType = string.Empty;
		private Point componentPosition;
		private Point optionalUnitPosition;
		private bool docking;
		private string dock;

		/// <summary>
		/// Constructor
		/// </summary>
		public OptionalUnit(): base() {
		}

		/// <summary>
		/// Copy Constructor 
		/// </summary>
		/// <param name="obj">Optional Unit object to be copied</param>
		public OptionalUnit(OptionalUnit obj)
			: base(obj) {

			this.typeNo = obj.typeNo;
			this.componentType = obj.componentType;
			this.componentPosition = obj.componentPosition;
			this.optionalUnitPosition = obj.optionalUnitPosition;
            // The docking state and target are copied here but are never written to or read from
            // XML, so they survive Clone but not a save and reload.
            this.dock = obj.dock;
            this.docking = obj.docking;
            this.Name = obj.Name;
		}

        /// <summary>
        /// Clone a object
        /// </summary>
        /// <returns>Cloned object of OptionalUNit</returns>
        public override object Clone() {
            // Returns a new object built by the copy constructor, so TypeNo, ComponentType,
            // positions, Dock, Docking and Name are carried over.
            OptionalUnit optionalUnit = new OptionalUnit(this);
            return optionalUnit;
        }

		/// <summary>
		/// The Type of the optional unit eg: logicOptionalUnit, 
		/// expandableOptionalUnit, channelInputOptionalUnit
		/// </summary>
		public string ComponentType {
			get { return this.componentType; }
			set { this.componentType = value; }
		}

		/// <summary>
		/// The Type of the optional unit eg: 740, 650 etc
		/// </summary>
		public string TypeNo {
			get { return this.typeNo; }
			set { this.typeNo = value; }
		}

		/// <summary>
		/// The Location of the component for which the
		/// optional unit is drawn
		/// </summary>
		public Point ComponentPosition {
			get { return this.componentPosition; }
			set { this.componentPosition = value; }
		}

		/// <summary>
		/// Absolute Position of the optional unit
		/// </summary>
		public Point OptionalUnitPosition {
			get { return this.optionalUnitPosition; }
			set { this.optionalUnitPosition = value; }
		}

		/// <summary>
		/// True if this optional unit belongs to the component to
		/// be docked
		/// </summary>
		public bool Docking {
			get { return this.docking; }
			set { this.docking = value; }
		}

		/// <summary>
		/// The component to be docked
		/// </summary>
		public string Dock {
			get { return this.dock; }
			set { this.dock = value; }
		}

        /// <summary>
        /// Add the optional unit ports to the machine's component port list
        /// </summary>
        /// <param name="optionalUnitProperty">The IProperty to be checked</param>
        public void SetOptionalUnitDefaultPort(IProperty optionalUnitProperty) {
            List<IPort> defaultPorts = new List<IPort>();
            // The cast assumes the passed IProperty is a Property; any other implementation throws
            // InvalidCastException here, uncaught.
            foreach (KeyValuePair<string, PortData> property in ((Property)optionalUnitProperty).Ports) {
                PortData portDataList = property.Value;
                // Port start points are the unit's own start coordinates plus the configured
                // offset, e.g. start (100, 40) and offset (12, 5) give (112, 45).
                Point portStart = new Point(this.StartXCoordinate + portDataList.StartLocation.X, this.StartYCoordinate + portDataList.StartLocation.Y);
                Port currentPort = new Port(portStart, portDataList.Direction, (int)portDataList.Length);

                // An existing port at the same fixed and moving location replaces the freshly
                // built one, so connections already made on it are kept; if several match, the
                // last one wins.
                foreach (IPort port in this.Ports) {
                    if (port.FixedLocation == currentPort.FixedLocation &&
                        port.MovingLocation == currentPort.MovingLocation) {
                        currentPort = (Port)port;
                    }
                }
                defaultPorts.Add(currentPort);
            }

            // Ports with no matching configured port are dropped, so the list ends up holding
            // exactly one entry per configured port, in configuration order.
            Ports.Clear();
            Ports.AddRange(defaultPorts);
        }

		#region ISerialize Members

		/// <summary>
		/// Converts the optional unit object to an XML string
		/// </summary>
		/// <returns>XML equivalent of the object</returns>
		public new string Serialize() {
			// Any failure while building or writing the XML yields an empty string instead of an
			// exception, so callers must treat empty as failure.
			try {
				return CreateXMLStructure().Serialize();
			} catch (Exception) {
				return string.Empty;
			}
		}

		/// <summary>
        /// Creates a collection of XML nodes from the optional unit object returns
        /// the root node of the collection containing all the child nodes
		/// </summary>
		/// <returns>A collection of XMLNodes</returns>
		public override XMLNode CreateXMLStructure() {
            // The node is named after the runtime type's short name, so a subclass writes its own
            // name, not OptionalUnit.
            string strNodeName = this.GetType().ToString();
            strNodeName = strNodeName.Substring(strNodeName.LastIndexOf(".") + 1);                
            
            XMLNode rootNode = new XMLNode();

			try {
                rootNode.Name = strNodeName;
                rootNode.Key = this.Name;
                rootNode.AddElement("TypeNo", this.TypeNo,"TypeNo");
                rootNode.AddElement("ComponentType", this.ComponentType,"ComponentType");
                rootNode.AddElement("Name", this.Name,"Name");
                XMLNode portsNode = new XMLNode();
                portsNode.Name = "Ports";
                portsNode.Key ="Ports";
                int portKeyCounter = 1;
                foreach (IPort port in this.Ports) {
                    XMLNode portNode = ((Port)port).CreateXMLStructure();
                    // Port keys are numbered from 1 in list order, e.g. Port1, Port2, keeping
                    // sibling keys distinct inside the Ports node.
                    portNode.Key = portNode.Name + portKeyCounter.ToString();
                    portsNode.AddNode(portNode);
                    portKeyCounter++;
                }
                rootNode.AddNode(portsNode);
			} catch (Exception) {
			}
            return rootNode;
        }

		/// <summary>
		/// Initializes the optional unit object with the parameters passed
		/// </summary>
		/// <param name="xmlString">Xml string to be converted as object</param>
		public override void DeSerialize(string xmlString) {
			try {
				XMLNode rootNode = new XMLNode();
				rootNode.DeSerialize(xmlString);
				DeSerialize(rootNode);
			} catch (Exception) {
			}
		}

		/// <summary>
        /// Initializes the optional unit object with the values from the first
        /// XMLNode in the collection
		/// </summary>
		/// <param name="rootNode">XMLNode to be initialized</param>
		public override void DeSerialize(XMLNode rootNode) {
			try {
                this.TypeNo = rootNode.FindElement("TypeNo").ElementValue.ToString();
                this.ComponentType = rootNode.FindElement("ComponentType").ElementValue.ToString();
                this.Name = rootNode.FindElement("Name").ElementValue.ToString();
                XMLNode portsNode = rootNode.FindNode("Ports");

                    // Ports are appended to whatever the list already holds, so deserializing into
                    // a unit that already has ports adds to them.
                    foreach (KeyValuePair<string,XMLNode> portNodes in portsNode.Nodes) {
					// A missing element or a non-numeric value throws and ends the loop; the ports
					// and fields read before it remain set.
					Point portPoint = new Point(Convert.ToInt32(portNodes.Value.FindElement("LocationX").ElementValue),
							Convert.ToInt32(portNodes.Value.FindElement("LocationY").ElementValue));
					string primaryComponent = portNodes.Value.FindElement("PrimaryComponentName").ElementValue.ToString();
					string cableComponent = portNodes.Value.FindElement("CableComponentName").ElementValue.ToString();
					Port port = new Port(portPoint, primaryComponent, cableComponent);
					port.DeSerialize(portNodes.Value);
                    this.Ports.Add(port);
				}
			} catch (Exception) {
				throw;
			}
        }
		#endregion
	}
}
