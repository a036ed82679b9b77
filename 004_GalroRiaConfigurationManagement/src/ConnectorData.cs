/*
 * Stores one connector position and maps it to and from an XMLNode named ConnectorInformation,
 * with X and Y elements. Unlike the silent catches in similar classes, a failed read here is
 * passed to Logger.
 */
using System;
using System.Drawing;
using GalroRia.Common;

namespace GalroRia.ConfigurationManagement
{
    public class ConnectorData: IXMLSerialize
    {
        #region Variables 
        /// <summary>
        /// Point is a struct, so DeSerialize sets X and Y on this field directly; assigning through
        /// the Location property would change a copy and does not compile.
        /// </summary>
        private Point location; 
        #endregion
        #region Properties
        public Point Location
        {
            get { return location; }
            set { location = value; }
        }
        #endregion
        #region Public Methods
        public string Serialize()
        {
            try
            {
                return CreateXMLStructure().Serialize();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public XMLNode CreateXMLStructure()
        {
  
            XMLNode tmp = new XMLNode();
            try
            {
                tmp.Name = "ConnectorInformation";
                // The key joins the coordinates, so (10, 20) gives PortInformation10,20, and two
                // connectors at the same point get the same key.
                tmp.Key = "PortInformation" + this.Location.X + "," + this.Location.Y;
                tmp.AddElement("ConnectorPosX", this.Location.X, "ConnectorPosX");
                tmp.AddElement("ConnectorPosY", this.Location.Y, "ConnectorPosY");
            }
            catch(Exception)
            {
            }
            return tmp;
        }

        public void DeSerialize(string xmlString)
        {
            try
            {
                XMLNode xmlNode = new XMLNode();
                xmlNode.DeSerialize(xmlString);
                DeSerialize(xmlNode);
            }
            catch (Exception)
            {
            }
        }

        public void DeSerialize(XMLNode rootNode)
        {
            try
            {
                this.location.X =  Convert.ToInt32(rootNode.FindElement("ConnectorPosX").ElementValue); 
                // If X converts and Y fails, X keeps its new value, Y keeps its old one, and the
                // error is logged.
                this.location.Y = Convert.ToInt32(rootNode.FindElement("ConnectorPosY").ElementValue);
            }
            catch (Exception ex)
            {
                GalroRia.Common.Logger.Default.Log(ex);
            }
        } 
        #endregion
    }
}
