/*
 * Stores a single point position and converts it to and from an XMLNode holding ConnectorPosX and
 * ConnectorPosY elements. Serialize and DeSerialize(string) wrap the node-based methods, and Clone
 * builds a copy through the copy constructor. UpdateLoaction and the ConnectorLocation setter are
 * the two ways to move it.
 */
using System;
using GalroRia.Common;
using System.Xml.XPath;
using System.Drawing;

namespace GalroRia.Data
{
    public class Connector:IConnector
    {
        /// <summary>
        /// Point is a value type, so this class changes the field in place. Code outside gets a
        /// copy from ConnectorLocation and must assign a whole Point back, or call UpdateLoaction,
        /// to move the connector.
        /// </summary>
        Point Location;

        public Connector(Point location)
        {
            Location = location;
        }

        public Connector()
        { }

        public Connector(Connector obj)
        {
            Location.X = obj.Location.X;
            Location.Y = obj.Location.Y;
        }
        #region IXMLSerialize Members

        public void DeSerialize(XMLNode xmlNode)
        {
            try
            {
                // If X converts but Y fails, X keeps the new value and Y the old one, because the
                // exception is swallowed.
                Location.X = Convert.ToInt32(xmlNode.FindElement("ConnectorPosX").ElementValue);
                Location.Y = Convert.ToInt32(xmlNode.FindElement("ConnectorPosY").ElementValue);
            }
            catch (Exception)
            {
            }
        }

        public XMLNode CreateXMLStructure()
        {
            String className = GetType().ToString();
            className = className.Substring(className.LastIndexOf(".") + 1);
            XMLNode node = new XMLNode();
            try
            {
                node.Name = className;
                node.Key = className;
                // DeSerialize reads only the two position elements; this Name element is not read
                // back.
                node.AddElement("Name", className, "Name");
                node.AddElement("ConnectorPosX", ConnectorLocation.X, "ConnectorPosX");
                node.AddElement("ConnectorPosY", ConnectorLocation.Y, "ConnectorPosY");
            }
            catch (Exception ex)
            {
                Logger.Default.Log(ex);
            }
            return node;
        }

        #endregion

        #region ISerialize Members

        public string Serialize()
        {
            try
            {
                // Any failure while building or serializing the node yields an empty string
                // instead of an exception.
                return CreateXMLStructure().Serialize();
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        public void DeSerialize(string xmlString)
        {
            try
            {
                XMLNode rootNode = new XMLNode();
                rootNode.DeSerialize(xmlString);
                DeSerialize(rootNode);
            }
            catch (Exception)
            { }
        }

        #endregion

        #region ISerializable Members

        public object Clone()
        {
            Connector newObj = new Connector(this);
            return newObj;
        }

        #endregion

        #region IConnector Members

        public void UpdateLoaction(int x, int y)
        {
            Location.X = x;
            Location.Y = y;
        }

        #endregion

        #region Properties

        public Point ConnectorLocation
        {
            get
            {
                return Location;
            }
            set
            {
                Location = value;
            }
        }

        #endregion
    }
}
