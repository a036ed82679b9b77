using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using GalroRia.Common;

namespace GalroRia.Data
{
    /// <summary>
    /// Provides the properties which are used for switchports.
    /// </summary>
    public class Port : IPort, ICloneable, IXMLSerialize, ISerialize
    {


        #region Properties

        #region Varibales
       
        /// <summary>
        /// To get or set the name of the properties.
        /// </summary>
        private string name = string.Empty;

        /// <summary>
        /// To get or set the IPAddress of the properties.
        /// </summary>
        private string iPAddress = "0.0.0.0";
        /// <summary>
        /// movingLocation is saved as LocationX/Y and set by UpdateToLoaction. fixedLocation is
        /// saved as FromLocationX/Y and set by UpdateFromLoaction.
        /// </summary>
        private Point movingLocation;
        private Point fixedLocation;

        /// <summary>
        /// To get or set the master or slave of the properties.
        /// </summary>
        private string masterSlave = string.Empty;

        /// <summary>
        /// To Get or set the protocol of the property.
        /// </summary>
        private string protocol = string.Empty;

        /// <summary>
        /// Name of the primary component.
        /// </summary>
        private string primaryComponentName = string.Empty;

        /// <summary>
        /// Name of the cable component.
        /// </summary>
        private string cableComponentName = string.Empty;

        /// <summary>
        /// Gets and Sets the unique key of the switchport.
        /// </summary>
        private string key = string.Empty;

        /// <summary>
        /// To get or set the initialized flag
        /// </summary>
        private bool initialized = false;

        #endregion
        /// <summary>
        /// To Get or set the fixed location of the port.
        /// </summary>
        public Point FixedLocation
        {
            get { return fixedLocation; }
            set { fixedLocation = value; }
        }

        

        /// <summary>
        /// To get or set the name of the properties.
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
        /// To get or set the unique key of the port.
        /// </summary>
        public string Key
        {
            get
            {
                return this.key;
            }
            set
            {
                this.key = value;
            }
        }

        public bool Initialized
        {
            get
            {
                return this.initialized;
            }
            set
            {
                this.initialized = value;
            }
        }

        /// <summary>
        /// To get or set the IPAddress of the properties.
        /// </summary>
        public string IPAddress
        {
            get
            {
                return this.iPAddress;
            }
            set
            {
                this.iPAddress = value;
            }
        }

        /// <summary>
        /// To get or set the master or slave of the properties.
        /// </summary>
        public string MasterSlave
        {
            get
            {
                return this.masterSlave;
            }
            set
            {
                this.masterSlave = value;
            }
        }

        /// <summary>
        /// To Get or set the protocol of the property.
        /// </summary>
        public string Protocol
        {
            get
            {
                return this.protocol;
            }
            set
            {
                this.protocol = value;
            }
        }
        /// <summary>
        /// To Get or set the moving location of the port.
        /// </summary>
        public Point MovingLocation
        {
            get
            {
                return this.movingLocation;
            }
            set
            {
                this.movingLocation = value;
            }
        }
        /// <summary>
        /// To Get or set the name of the primary component.
        /// </summary>
        public string PrimaryComponentName
        {
            get
            {
                return this.primaryComponentName;
            }
            set
            {
                this.primaryComponentName = value;
            }
        }
        /// <summary>
        /// To Get or set the name of the cable component.
        /// </summary>
        public string CableComponentName
        {
            get
            {
                return this.cableComponentName;
            }
            set
            {
                this.cableComponentName = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Port"/> class.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <param name="primaryComponentName">Name of the primary component.</param>
        /// <param name="CableComponentName">Name of the cable component.</param>
        public Port(Point location, string primaryComponentName, string CableComponentName)
        {
            movingLocation = location;
            this.primaryComponentName = primaryComponentName;
            this.cableComponentName = CableComponentName;
        }

        public Port() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Port"/> class.
        /// </summary>
        /// <param name="fixLocation">The fix location.</param>
        /// <param name="portDirection">The port direction.</param>
        /// <param name="length">The length.</param>
        public Port(Point fixLocation, string portDirection, int length)
        {
            this.fixedLocation = fixLocation;
            this.movingLocation = fixLocation;

            // The moving end is offset from the fixed end by length along one axis. System.Drawing
            // Y grows downward, so fixed (100,50), "UP", 20 gives moving (100,30). Matching is
            // case-sensitive. Any other direction leaves both ends equal, and a negative length
            // reverses the direction.
            switch (portDirection)
            {
                case "UP":
                    this.movingLocation.Y = this.fixedLocation.Y - length;
                    break;
                case "DOWN":
                    this.movingLocation.Y = this.fixedLocation.Y + length;
                    break;
                case "LEFT":
                    this.movingLocation.X = this.fixedLocation.X - length;
                    break;
                case "RIGHT":
                    this.movingLocation.X = this.fixedLocation.X + length;
                    break;
            }
        }

       

        /// <summary>
        /// Copies every field except key, so a copy or clone starts with an empty Key.
        /// </summary>
        public Port(Port obj)
            : base()
        {
            this.name = obj.Name;
            this.masterSlave = obj.MasterSlave;
            this.iPAddress = obj.IPAddress;
            this.protocol = obj.Protocol;
            // Point is a value type, so these assignments copy the coordinates; later moves of
            // either port do not affect the other.
            this.movingLocation.X = obj.movingLocation.X;
            this.movingLocation.Y = obj.movingLocation.Y;
            this.fixedLocation.X = obj.fixedLocation.X;
            this.fixedLocation.Y = obj.fixedLocation.Y;
            this.primaryComponentName = obj.PrimaryComponentName;
            this.cableComponentName = obj.CableComponentName;
            this.initialized = obj.Initialized;
        }
        #endregion

        #region Methods

        #region IXMLSerialize Members

        /// <summary>
        /// Reads in this order and swallows any failure. Fields before the failing element keep the
        /// loaded values, the rest keep their old ones. Key is not read back.
        /// </summary>
        public void DeSerialize(XMLNode xmlNode)
        {
            try
            {
                // ToString() on a null ElementValue throws and ends the load here. The Convert
                // calls below turn null into 0 or false instead.
                name = ((XMLElement)xmlNode.FindElement("Name")).ElementValue.ToString();
                masterSlave = ((XMLElement)xmlNode.FindElement("MasterSlave")).ElementValue.ToString();
                iPAddress = ((XMLElement)xmlNode.FindElement("IPAddress")).ElementValue.ToString();
                protocol = ((XMLElement)xmlNode.FindElement("Protocol")).ElementValue.ToString();
                movingLocation.X = Convert.ToInt32(((XMLElement)xmlNode.FindElement("LocationX")).ElementValue);
                movingLocation.Y = Convert.ToInt32(((XMLElement)xmlNode.FindElement("LocationY")).ElementValue);
                fixedLocation.X = Convert.ToInt32(((XMLElement)xmlNode.FindElement("FromLocationX")).ElementValue);
                fixedLocation.Y = Convert.ToInt32(((XMLElement)xmlNode.FindElement("FromLocationY")).ElementValue);
                primaryComponentName = ((XMLElement)xmlNode.FindElement("PrimaryComponentName")).ElementValue.ToString();
                cableComponentName = ((XMLElement)xmlNode.FindElement("CableComponentName")).ElementValue.ToString();
                initialized = Convert.ToBoolean(((XMLElement)xmlNode.FindElement("Initialized")).ElementValue);
            }
            catch (Exception)
            {
            }
        }

        public XMLNode CreateXMLStructure()
        {
            string className = this.GetType().ToString();
            className = className.Substring(className.LastIndexOf(".") + 1);
            XMLNode rootNode = new XMLNode();
            try
            {
                rootNode.Name = className;
                // The node key is the port name, so ports with the same name produce nodes with
                // the same key.
                rootNode.Key = this.Name;

                rootNode.AddElement("Name", Name, "Name");
                rootNode.AddElement("MasterSlave", this.masterSlave, "MasterSlave");
                rootNode.AddElement("IPAddress", this.iPAddress, "IPAddress");
                rootNode.AddElement("Protocol", this.Protocol, "Protocol");
                rootNode.AddElement("LocationX", movingLocation.X, "LocationX");
                rootNode.AddElement("LocationY", movingLocation.Y, "LocationY");
                rootNode.AddElement("PrimaryComponentName", primaryComponentName, "PrimaryComponentName");
                rootNode.AddElement("CableComponentName", cableComponentName, "CableComponentName");
                rootNode.AddElement("Initialized", Initialized, "Initialized");
                rootNode.AddElement("FromLocationX", fixedLocation.X, "FromLocationX");
                rootNode.AddElement("FromLocationY", fixedLocation.Y, "FromLocationY");
            }
            catch (Exception exc)
            {
                // Unlike Network, a failure is logged and the partly filled node is still
                // returned, so missing elements can reach the output.
                Logger.Default.Log(exc);
            }

            return rootNode;
        }

        public string Serialize()
        {
            try
            {
                // Any failure gives an empty string rather than an exception.
                return CreateXMLStructure().Serialize();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public void DeSerialize(string xmlString)
        {
            // Parse or load errors are swallowed; the port keeps whatever values were set before
            // the failure.
            try
            {
                XMLNode rootNode = new XMLNode();
                rootNode.DeSerialize(xmlString);
                this.DeSerialize(rootNode);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        public object Clone()
        {
            Port clonedObject = new Port(this);
            return clonedObject;
        }
        #endregion
        /// <summary>
        /// Updates from loaction.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        public void UpdateFromLoaction(int x, int y)
        {
            // Only the fixed end moves; the moving end keeps its coordinates, so the port's length
            // and direction change.
            fixedLocation.X = x;
            fixedLocation.Y = y;
        }
        /// <summary>
        /// Updates to loaction.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        public void UpdateToLoaction(int x, int y)
        {
            movingLocation.X = x;
            movingLocation.Y = y;
        }

        /// <summary>
        /// Clears the port.
        /// </summary>
        public void ClearPort()
        {
            this.PrimaryComponentName = string.Empty;
            this.CableComponentName = string.Empty;
            this.IPAddress = "0.0.0.0";
            this.MasterSlave = string.Empty;
            this.Name = string.Empty;
            this.Protocol = string.Empty;
            this.Initialized = false;
        }
        #endregion
    }
}
