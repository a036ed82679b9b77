/*
 * Holds a cable component's configuration as read from XML: dialog info, network properties keyed
 * by trimmed name, master communication settings and a list of network type strings. Every load
 * path ends in DeSerialize(XMLNode), which reads the sections in a fixed order inside one try. An
 * exception there silently skips the sections after it. GetNetworkProperty trims its key to match
 * the trimmed keys stored during loading. Writing is not supported: Serialize returns an empty
 * string and CreateXMLStructure returns null.
 */
using System;
using System.Collections.Generic;
using GalroRia.Common;

namespace GalroRia.ConfigurationManagement
{
    public class CableComponentProperties : IXMLSerialize
    {
        /// <summary>
        /// Keys are network names with their whitespace trimmed. A second network with the same
        /// trimmed name throws in Add, which ends the load.
        /// </summary>
        Dictionary<string, NetworkProperty> networkProperties = new Dictionary<string, NetworkProperty>();
        private CommunicationSettingProperty masterCommunicationSettings = new CommunicationSettingProperty();
        private DialogInfo dialogInfo;
        List<string> networkTypes = new List<string>();


        #region Getters / Setters

        public DialogInfo CableDialogInfo
        {
            get { return dialogInfo; }
            set { dialogInfo = value; }
        }

        public CommunicationSettingProperty MasterCommunicationSettings
        {
            get { return masterCommunicationSettings; }
        }

        public List<string> NetworkTypes
        {
            get { return networkTypes; }
        }
        #endregion

        /// <summary>
        /// The key is trimmed, so " Net1 " finds "Net1". If no entry matches, the out value is the
        /// type's default. A null key throws at Trim.
        /// </summary>
        public void GetNetworkProperty(string key, out NetworkProperty networkProperty)
        {
            networkProperties.TryGetValue(key.Trim(), out networkProperty);
        }




        #region IXMLSerialize Members

        public string Serialize()
        {
            return string.Empty;
        }

        public XMLNode CreateXMLStructure()
        { return null; }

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
        #endregion



        #region Serialize Methods

        public void DeSerialize(XMLNode rootNode)
        {
            try
            {
                CableDialogInfo = new DialogInfo();

                // The node name is the simple class name of DialogInfo: the full type name cut
                // after its last dot. The section is optional.
                XMLNode sensorDialogInfoNode = rootNode.FindNode(CableDialogInfo.GetType().ToString().Substring(CableDialogInfo.GetType().ToString().LastIndexOf(".") + 1));
                if (sensorDialogInfoNode != null)
                {
                    CableDialogInfo.DeSerializeCableComponent(sensorDialogInfoNode);
                }


                XMLNode networkNodes = null;
                // The result is not checked for null. A missing "Networks" node throws in the
                // foreach, and the catch then skips the communication settings and network types.
                networkNodes = rootNode.FindNode("Networks");
                {
                    foreach (KeyValuePair<string, XMLNode> networkNode in networkNodes.Nodes)
                    {
                        NetworkProperty networkProperty = new NetworkProperty();
                        networkProperty.DeSerialize(networkNode.Value);
                        // Entries are added to the existing dictionary. Loading the same object a
                        // second time re-adds the same names, which throws and ends that load.
                        networkProperties.Add(networkProperty.Name.Trim(), networkProperty);
                    }
                }



                XMLNode communicationSettings = rootNode.FindNode("Communication_Settings");
                // This fills the settings instance created by the field initializer rather than
                // replacing it.
                masterCommunicationSettings.DeSerialize(communicationSettings);

                XMLNode networkTypeNode = rootNode.FindNode("NetworkTypes");
                foreach (KeyValuePair<string, XMLElement> networkTypeNodeElement in networkTypeNode.Elements)
                {
                    // Only element values are kept; the element keys are dropped.
                    NetworkTypes.Add(networkTypeNodeElement.Value.ElementValue.ToString());
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// This overload has no handler of its own. A failure while converting the document, or in
        /// the "Root" lookup, reaches the caller, unlike the string overload.
        /// </summary>
        public void DeSerialize(System.Xml.XmlDocument doc)
        {
            XMLNode xNode = new XMLNode();
            // Uses the document element, so a leading XML declaration or comment is skipped.
            System.Xml.XmlElement rootElement = doc.DocumentElement;
            // The DOM element is converted into xNode. Its child keyed "Root" is then treated as
            // the configuration's root node.
            xNode.DeSerialize(xNode, rootElement);

            this.DeSerialize(xNode.Nodes["Root"]);
        }

        #endregion
    }
}
