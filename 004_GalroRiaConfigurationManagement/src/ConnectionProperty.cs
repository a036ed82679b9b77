/*
 * Holds a network name, a default communication setting and a list of Combination entries, and
 * converts them to and from the shared XMLNode tree. Serialize builds the tree with
 * CreateXMLStructure and renders it. DeSerialize(string) parses the text into a node and passes it
 * to DeSerialize(XMLNode), which fills the existing object in place. Every method swallows
 * exceptions, so a failure gives an empty string, a partly built node or a partly filled object
 * instead of an error.
 */
using System;
using System.Collections.Generic;

using GalroRia.Common;

namespace GalroRia.ConfigurationManagement
{
    public class ConnectionProperty: IXMLSerialize
    {
        #region Variables
        private string network = string.Empty;
        /// <summary>
        /// DeSerialize appends to this list and never clears it, so reading twice into one object
        /// leaves each combination in it twice.
        /// </summary>
        private List<Combination> combinations = new List<Combination>();
        private CommunicationSetting communicationDefaultSetting = new CommunicationSetting();
        #endregion

        #region Constructor
        public ConnectionProperty()
        {
        }
        #endregion

        #region Properties
        public string Network
        {
            get { return network; }
            set { network = value; }
        }

        public List<Combination> Combinations
        {
            get { return combinations; }
            set { combinations = value; }
        }

        public CommunicationSetting CommunicationDefaultSetting
        {
            get { return communicationDefaultSetting; }
            set { communicationDefaultSetting = value; }
        }
        #endregion

        public string Serialize()
        {
            try
            {
                return CreateXMLStructure().Serialize();
            }
            catch (Exception)
            {
                // An empty string is the only sign that building or rendering the tree failed.
                return string.Empty;
            }
        }

        public XMLNode CreateXMLStructure()
        {
            string name = this.GetType().ToString();
            // Keeps only the simple type name, e.g.
            // "GalroRia.ConfigurationManagement.ConnectionProperty" becomes
            // "ConnectionProperty".
            name = name.Substring(name.LastIndexOf(".") + 1);
            XMLNode tmp = new XMLNode();
            XMLNode combination;

            try
            {
                tmp.Name = name;
                // The network name is both the node's key and its Network element.
                tmp.Key = Network;

                tmp.AddElement("Network", this.Network, "Network");				

                tmp.AddElement("CommunicationDefaultSetting", this.CommunicationDefaultSetting, "CommunicationDefaultSetting");
                
                // The counter starts at 1, so the first combination's key is its node name
                // followed by 1 and the second's by 2, which keeps keys distinct when names
                // repeat.
                int count = 1;
                foreach (Combination obj in this.Combinations)
                {
                    combination = obj.CreateXMLStructure();
                    combination.Key = combination.Name + count.ToString();
                    tmp.AddNode(combination);
                    count++;
                }                
 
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
                // If FindElement yields null, reading ElementValue throws, and the outer catch
                // skips the default setting and every combination.
                this.Network = Convert.ToString(rootNode.FindElement("Network").ElementValue);
                this.CommunicationDefaultSetting.DeSerialize(rootNode.FindNode("CommunicationSetting"));
                Combination tmp = null;
                // Every child node is read as a Combination. The inner try drops only a node that
                // fails, and later nodes are still read.
                foreach (KeyValuePair<string, XMLNode> nodes in rootNode.Nodes)
                {
                    try
                    {
                        tmp = new Combination();
                        tmp.DeSerialize(nodes.Value);
                        this.Combinations.Add(tmp);                        
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
