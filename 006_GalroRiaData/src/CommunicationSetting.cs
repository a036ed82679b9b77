/*
 * Holds one serial-line configuration and moves it to and from an XMLNode tree. CreateXMLStructure
 * writes five elements named after the properties, DeSerialize(XMLNode) reads the same names back,
 * and DeSerialize(string) parses text into a node before handing it to the node overload. Clone
 * goes through the copy constructor, so a clone holds its own values.
 */
using System;
using System.IO.Ports;
using GalroRia.Common;

namespace GalroRia.Data
{
    /// <summary>
    /// This class defines the serial communication settings:
    /// baud rate, data bit, stop bit, parity and flow control.
    /// </summary>
    [Serializable]
    public class CommunicationSetting : ICommunicationSettings
    {
        #region data Member
        /// <summary>
        /// Defaults used until DeSerialize or a setter replaces them: 19200 baud, 7 data bits, 1
        /// stop bit, no parity and no flow control.
        /// </summary>
        private Int64 baudRate=19200;		
		private UInt16 dataBit=7;
		private UInt16 stopBit=1;
        private String parity="None";
        private String flowControl = "None";
		#endregion

        #region constructor
        public CommunicationSetting()
        {

        }

        /// <summary>
        /// Copies all five fields; the two strings are immutable, so the copy shares nothing that
        /// can change under it.
        /// </summary>
        public CommunicationSetting(CommunicationSetting Obj)
        {
            baudRate = Obj.baudRate;
            dataBit = Obj.dataBit;
            stopBit = Obj.stopBit;
            parity = Obj.parity;
            flowControl = Obj.flowControl;
        }

        #endregion

        #region Functions

        public Int64 BaudRate
        {
            get { return baudRate; }
            set { baudRate = value; }
        }

        public UInt16 DataBit
        {
            get { return dataBit; }
            set { dataBit = value; }
        }

        public UInt16 StopBit
        {
            get { return stopBit; }
            set { stopBit = value; }
        }

        public String Parity
        {
            get { return parity; }
            set { parity = value; }
        }

        public String FlowControl
        {
            get { return flowControl; }
            set { flowControl = value; }
        }

        #endregion

        #region ISerialize Members

        public String Serialize()
        {
            // Returns an empty string; the XML form of this object comes from CreateXMLStructure.
            return string.Empty;
        }

        #endregion

        #region IXMLSerialize Members

        /// <summary>
        /// The node name is the bare class name, e.g. "GalroRia.Data.CommunicationSetting"
        /// becomes "CommunicationSetting", and the key equals the name.
        /// </summary>
        public XMLNode CreateXMLStructure()
        {
            XMLNode node = new XMLNode();

            node.Name = this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf(".") + 1);
            node.Key = node.Name;
            // Each element name must match the string DeSerialize(XMLNode) looks up, since that
            // name is the only link between writing and reading a field.
            node.AddElement("BaudRate", this.BaudRate, "BaudRate");
            node.AddElement("DataBit", this.DataBit, "DataBit");
            node.AddElement("StopBit", this.StopBit, "StopBit");
            node.AddElement("Parity", this.Parity, "Parity");
            node.AddElement("FlowControl", this.FlowControl, "FlowControl");

            return node;
        }

        public void DeSerialize(String xmlString)
        {
            try
            {
                XMLNode rootNode = new XMLNode();
                // If parsing throws, the exception is swallowed before the node overload runs, so
                // the object is left unchanged.
                rootNode.DeSerialize(xmlString);
                DeSerialize(rootNode);
            }
            catch (Exception)
            { }
        }

        public void DeSerialize(XMLNode rootNode)
        {
            try
            {
                // Fields are assigned one by one. If an element is missing or fails to convert,
                // for example a DataBit of "70000" overflowing UInt16, the exception is swallowed.
                // Fields set before it keep their new values, and later ones keep their old
                // values.
                this.BaudRate = Convert.ToInt64(rootNode.FindElement("BaudRate").ElementValue);
                this.DataBit = Convert.ToUInt16(rootNode.FindElement("DataBit").ElementValue);
                this.StopBit = Convert.ToUInt16(rootNode.FindElement("StopBit").ElementValue);
                this.Parity = Convert.ToString(rootNode.FindElement("Parity").ElementValue);
                this.FlowControl = Convert.ToString(rootNode.FindElement("FlowControl").ElementValue);
            }
            catch (Exception)
            {
            }
        }


        public object Clone()
        {
            CommunicationSetting newObj = new CommunicationSetting(this);
            return newObj;
        }

        #endregion
    }
}
