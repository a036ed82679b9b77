/*
 * Reads five named settings (BaudRates, DataBits, StopBits, Parities, FlowControls) from an
 * XMLNode tree. DeSerialize(XMLNode) checks each name in turn. If the root holds a single element
 * of that name, its text goes into the matching Show* string. Otherwise a child node of that name
 * is read, and PopulateNetworkProperties appends its element values to the matching list. The
 * string overload parses text into an XMLNode and passes it on, and both overloads catch and drop
 * every exception.
 */
using System;
using GalroRia.Common;
using System.Collections.Generic;

namespace GalroRia.ConfigurationManagement
{
    public class CommunicationSettingProperty : IXMLSerialize, ISerialize
    {
        /// <summary>
        /// Lists of choices, one per setting, filled when the XML holds a node of that name; they
        /// start empty and loading never clears them.
        /// </summary>
        List<string> baudRates = new List<string>();
        List<string> dataBits = new List<string>();
        List<string> stopBits = new List<string>();
        List<string> parities = new List<string>();
        List<string> flowControls = new List<string>();
        /// <summary>
        /// Single values, filled when the XML holds one element of that name; they stay empty when
        /// the list form is read instead.
        /// </summary>
        string showBaudRate = string.Empty;
        string showDataBit = string.Empty;
        string showStopBit = string.Empty;
        string showParity = string.Empty;
        string showFlowControl = string.Empty;
        public CommunicationSettingProperty() 
        {
        }

        /// <summary>
        /// Setting replaces the list object, and DeSerialize appends into whatever list the field
        /// holds at that moment, so a list assigned here receives the loaded values.
        /// </summary>
        public List<string> BaudRates
        {
            get { return baudRates; }
            set { baudRates = value; }
        }

        public List<string> DataBits
        {
            get { return dataBits; }
            set { dataBits = value; }
        }

        public List<string> StopBits
        {
            get { return stopBits; }
            set { stopBits = value; }
        }

        public List<string> Parities
        {
            get { return parities; }
            set { parities = value; }
        }

        public List<string> FlowControls
        {
            get { return flowControls; }
            set { flowControls = value; }
        }

        public string ShowBaudRate
        {
            get { return showBaudRate; }
            set { showBaudRate = value; }
        }

        public string ShowDataBit
        {
            get { return showDataBit; }
            set { showDataBit = value; }
        }

        public string ShowStopBit
        {
            get { return showStopBit; }
            set { showStopBit = value; }
        }

        public string ShowParity
        {
            get { return showParity; }
            set { showParity = value; }
        }

        public string ShowFlowControl
        {
            get { return showFlowControl; }
            set { showFlowControl = value; }
        }
       

        #region IXMLSerialize Members

        public string Serialize()
        {
            return string.Empty;
        }

        public XMLNode CreateXMLStructure()
        {
            return null;
        }

        /// <summary>
        /// A parse or load failure is caught and dropped here, so the caller gets no signal and the
        /// object keeps whatever was filled before the failure.
        /// </summary>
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
                // An element named BaudRates means one current value; without it, the same name is
                // looked up as a child node listing the choices, and each setting below repeats
                // this test.
                if(rootNode.FindElement("BaudRates") == null)
                {
                    // If neither an element nor a node of this name exists, sourceNode is null and
                    // PopulateNetworkProperties throws on it; the catch below then ends the load,
                    // so later settings keep their prior values.
                    XMLNode sourceNode = rootNode.FindNode("BaudRates");
                    PopulateNetworkProperties(sourceNode, baudRates);
                }
                else
                {
                    showBaudRate = rootNode.FindElement("BaudRates").ElementValue.ToString();
                }
                if (rootNode.FindElement("DataBits") == null)
                {
                    XMLNode sourceNode = rootNode.FindNode("DataBits");
                    PopulateNetworkProperties(sourceNode, dataBits);
                }
                else
                {
                    showDataBit = rootNode.FindElement("DataBits").ElementValue.ToString();
                }
                if (rootNode.FindElement("StopBits") == null)
                {
                    XMLNode sourceNode = rootNode.FindNode("StopBits");
                    PopulateNetworkProperties(sourceNode, stopBits);
                }
                else
                {
                    showStopBit = rootNode.FindElement("StopBits").ElementValue.ToString();
                }
                if (rootNode.FindElement("Parities") == null)
                {
                    XMLNode sourceNode = rootNode.FindNode("Parities");
                    PopulateNetworkProperties(sourceNode, parities);
                }
                else
                {
                    ShowParity = rootNode.FindElement("Parities").ElementValue.ToString();
                }
                if (rootNode.FindElement("FlowControls") == null)
                {
                    XMLNode sourceNode = rootNode.FindNode("FlowControls");
                    PopulateNetworkProperties(sourceNode, flowControls);
                }
                else
                {
                    showFlowControl = rootNode.FindElement("FlowControls").ElementValue.ToString();
                }
            }
            catch
            { }
        }

        private void PopulateNetworkProperties(XMLNode sourceNode, List<string> destinationList)
        {
            // Each element value is added as a string in the order Elements yields it; keys are
            // ignored and earlier entries are kept, so loading twice into one instance repeats the
            // entries.
            foreach (KeyValuePair<string, XMLElement> item in sourceNode.Elements)
            {
                destinationList.Add(item.Value.ElementValue.ToString());
            }
        }



        #endregion
    }


}
