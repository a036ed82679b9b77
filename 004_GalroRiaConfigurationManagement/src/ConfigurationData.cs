/*
 * Property is a plain container of catalog data for a unit: type number, named unit properties,
 * product text, price, ports, connectors, and electrical and I/O figures. AccessoryProperty
 * extends it with MaxUnits and fills it from XML. It reads scalars from elements, name/value pairs
 * from "UnitProperties" and port data from "PortInformation/Ports", all in one try that logs the
 * first failure. Its category is the "Category" entry of UnitProperties. Its own XML output is
 * built from an empty node.
 */
using System;
using System.Collections.Generic;
using GalroRia.Common;

namespace GalroRia.ConfigurationManagement
{
    public class Property : IProperty
    {
        
        private string typeNo;
        /// <summary>
        /// These are free-form name/value pairs. AccessoryProperty fills them from
        /// "UnitProperties", and getCategoryName reads the "Category" entry.
        /// </summary>
        private Dictionary<string, string> unitProperties = new Dictionary<string, string>();
        private string upDown;
        private string productName;
        private double price;
        private string comment;
        private string image;
        /// <summary>
        /// Keyed by the child node keys found under "Ports".
        /// </summary>
        private Dictionary<string, PortData> ports = new Dictionary<string, PortData>();
        /// <summary>
        /// Read from its own element rather than counted from Ports, so the two can differ.
        /// </summary>
        private int noOfPorts;
        private int noOfConnectors;
        private Dictionary<string, ConnectorData> connectors = new Dictionary<string, ConnectorData>();

        private float electricityConsumption;
        private string ratedVoltage;
        private double maxDC5V;
        private double maxDC24V;
        private int maxInputPoints;
        private int maxOutputPoints;
        private bool validateCurrentAndIOPoints;

        private float electricalCapacity;

        private double outwardForm;
        private double outwardFormMin;
        private double outwardFormMax;
        private double dc5V;
        private double dc24V;
        private int inputPoints;
        private int outputPoints;

        /// <summary>
        /// The collections already get empty instances from their field initializers, so they are
        /// never null unless a setter assigns null.
        /// </summary>
        public Property()
        { }

         

        public string TypeNo
        {
            get { return typeNo; }
            set { typeNo = value; }
        }
        /// <summary>
        /// The setter replaces the whole dictionary, so callers holding the old reference keep
        /// seeing the old entries.
        /// </summary>
        public Dictionary<string, string> UnitProperties
        {
            get { return unitProperties; }
            set { unitProperties = value; }
        }

        public string UpDown
        {
            get { return upDown; }
            set { upDown = value; }
        }

        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        public double Price
        {
            get { return price; }
            set { price = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }
        public string Image
        {
            get { return image; }
            set { image = value; }
        }

        public Dictionary<string, PortData> Ports
        {
            get { return ports; }
            set { ports = value; }
        }

        public int NoOfPorts
        {
            get { return noOfPorts; }
            set { noOfPorts = value; }
        }

        public int NoOfConnectors
        {
            get { return noOfConnectors; }
            set { noOfConnectors = value; }
        }

        public Dictionary<string, ConnectorData> Connectors
        {
            get { return connectors; }
            set { connectors = value; }
        }


        public float ElectricityConsumption
        {
            get { return electricityConsumption; }
            set { electricityConsumption = value; }
        }

        public  string RatedVoltage
        {
            get { return ratedVoltage; }
            set { ratedVoltage = value; }
        }

        public  double MaxDC5V
        {
            get { return maxDC5V; }
            set { maxDC5V = value; }
        }

        public  double MaxDC24V
        {
            get { return maxDC24V; }
            set { maxDC24V = value; }
        }

        public int MaxInputPoints
        {
            get { return maxInputPoints; }
            set { maxInputPoints = value; }
        }

        public int MaxOutputPoints
        {
            get { return maxOutputPoints; }
            set { maxOutputPoints = value; }
        }

        public bool ValidateCurrentAndIOPoints
        {
            get { return validateCurrentAndIOPoints; }
            set { validateCurrentAndIOPoints = value; }
        }

        public float ElectricalCapacity
        {
            get { return electricalCapacity; }
            set { electricalCapacity = value; }
        }

        public double OutwardForm
        {
            get { return outwardForm; }
            set { outwardForm = value; }
        }

        public double DC5V
        {
            get { return dc5V; }
            set { dc5V = value; }
        }

        public double DC24V
        {
            get { return dc24V; }
            set { dc24V = value; }
        }

        public int InputPoints
        {
            get { return inputPoints; }
            set { inputPoints = value; }
        }

        public int OutputPoints
        {
            get { return outputPoints; }
            set { outputPoints = value; }
        }

        public double OutwardFormMax
        {
            get { return outwardFormMax; }
            set { outwardFormMax = value; }
        }

        public double OutwardFormMin
        {
            get { return outwardFormMin; }
            set { outwardFormMin = value; }
        }
    }

    /// <summary>
    /// Adds MaxUnits to Property and reads itself from an XML node.
    /// </summary>
    public class AccessoryProperty : Property, IXMLSerialize
    {

        /// <summary>
        /// This is the UnitProperties key that holds the category.
        /// </summary>
        private const string CATEGORY = "Category";
        private int maxUnits;

        public int MaxUnits
        {
            get { return maxUnits; }
            set { maxUnits = value; }
        }

        #region IXMLSerialize Members

        public AccessoryProperty()
        { }

        /// <summary>
        /// The result is whatever XMLNode.Serialize produces for the empty node from
        /// CreateXMLStructure, or string.Empty if that throws.
        /// </summary>
        public string Serialize()
        {
            try
            {
                return CreateXMLStructure().Serialize();
            }
            catch (Exception ex) { return string.Empty; }
        }

        public XMLNode CreateXMLStructure()
        {
            // Takes the simple name of the base type, e.g.
            // "GalroRia.ConfigurationManagement.Property" becomes "Property".
            string accessoryCategory = GetType().BaseType.ToString();
            accessoryCategory = accessoryCategory.Substring(accessoryCategory.LastIndexOf(".") + 1);

            // The node is returned with no elements or children added.
            XMLNode accessory = new XMLNode();
            try
            { }
            catch (Exception ex) { }
            return accessory;
        }

        public void DeSerialize(string xmlString)
        {
            try
            {
                XMLNode rootNode = new XMLNode();
                rootNode.DeSerialize(xmlString);
                DeSerialize(rootNode);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Fields are read in order. The first exception, such as a MaxUnits value that is not an
        /// integer, logs its message and skips every later field. Fields already set keep their
        /// values. A null element value becomes "" for strings and 0 for numbers through Convert.
        /// </summary>
        public void DeSerialize(XMLNode rootNode)
        {
            try
            {

                TypeNo = Convert.ToString(rootNode.FindElement("TypeNo").ElementValue);

                XMLNode unitProp = rootNode.FindNode("UnitProperties");
                if (unitProp != null)
                {
                    foreach (KeyValuePair<string, XMLElement> unitProperty in unitProp.Elements)
                    {
                        // Element keys become the names. A name already in the dictionary, for
                        // example on a second load, makes Add throw. The load then stops before
                        // ProductName.
                        UnitProperties.Add(unitProperty.Key, unitProperty.Value.ElementValue.ToString());
                    }
                }


                ProductName = Convert.ToString(rootNode.FindElement("ProductName").ElementValue);
                // For example, "12" gives 12, a null value gives 0, and "abc" throws a
                // FormatException into the catch.
                MaxUnits = Convert.ToInt32(rootNode.FindElement("MaxUnits").ElementValue);
                Price = Convert.ToDouble(rootNode.FindElement("Price").ElementValue);
                Comment = Convert.ToString(rootNode.FindElement("Comment").ElementValue);
                Image = Convert.ToString(rootNode.FindElement("Image").ElementValue);

                // "PortInformation" is optional. Without it, NoOfPorts keeps its value and Ports
                // stays as it was.
                XMLNode portInfoNode = rootNode.FindNode("PortInformation");

                if (portInfoNode != null)
                {
                    NoOfPorts = Convert.ToInt32(portInfoNode.FindElement("NoOfPorts").ElementValue);

                    XMLNode portNode = portInfoNode.FindNode("Ports");
                    if (portNode != null)
                        foreach (KeyValuePair<string, XMLNode> portKeyValue in portNode.Nodes)
                        {
                            PortData port = new PortData();
                            port.DeSerialize(portKeyValue.Value);
                            // Port keys mirror the XML child names. A repeated key throws and ends
                            // the load.
                            Ports.Add(portKeyValue.Key, port);
                        }
                }
            }
            catch (Exception ex)
            { Logger.Default.Log(WCFLogLevel.ERROR, " AccessoryProperty Failed to read Config Data ... \n" + ex.Message + "\n"); }

        }

        /// <summary>
        /// Returns null, not string.Empty, when there is no "Category" entry, because TryGetValue
        /// overwrites the out variable with null on a miss.
        /// </summary>
        public string getCategoryName()
        {
            string categoryName = string.Empty;
            UnitProperties.TryGetValue(AccessoryProperty.CATEGORY.Trim(), out categoryName);
            return categoryName;
        }

        #endregion
    }
}
