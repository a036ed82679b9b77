/*
 * Describes a network type read from configuration: name, image, caption, limits on component
 * count, slave ID range, communication settings and drawing settings. Only reading is supported:
 * Serialize returns an empty string and CreateXMLStructure returns null. DeSerialize(XMLNode)
 * reads six required elements, then optional ones, then the child nodes for communication and
 * drawing settings. A failure at any step silently skips everything after it.
 */
using System;
using GalroRia.Common;
using GalroRia.Common.Enums;

namespace GalroRia.ConfigurationManagement
{
    public class NetworkProperty:IXMLSerialize
    {
        #region Variables

        private bool portSettingTab;
        private int minSlaveID;
        private int maxSlaveID;
        private string name = string.Empty;
        private string image = string.Empty;
        private int minNoOfComponents = 0;
        private int maxNoOfComponents = 0;
        private string showCommunicationSettings = string.Empty;
        private string networkType = string.Empty;
        private string caption = string.Empty;
        private CommunicationSettingProperty communicationSettings = new CommunicationSettingProperty();
        private string showConnectedComponent = string.Empty;
        /// <summary>
        /// Exposed only through PenWidth. Its 1.0 default holds when the input has no
        /// Drawing_Settings node.
        /// </summary>
        private NetworkDrawingSettings drawingsettings = new NetworkDrawingSettings();
        #endregion

        public string ShowConnectedComponent
        {
            get { return showConnectedComponent; }
            set { showConnectedComponent = value; }
        }
        #region Properties

        public bool PortSettingTab
        {
            get { return portSettingTab; }
            set { portSettingTab = value; }
        }

        public int MinSlaveID
        {
            get { return minSlaveID; }
            set { minSlaveID = value; }
        }

        public int MaxSlaveID
        {
            get { return maxSlaveID; }
            set { maxSlaveID = value; }
        }
       
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        public string Image
        {
            get { return image; }
            set { image = value; }
        }

        public int MinNoOfComponents
        {
            get { return minNoOfComponents; }
            set { minNoOfComponents = value; }
        }

        public int MaxNoOfComponents
        {
            get { return maxNoOfComponents; }
            set { maxNoOfComponents = value; }
        }

        public string ShowCommunicationSettings
        {
            get { return showCommunicationSettings; }
            set { showCommunicationSettings = value; }
        }

        public string NetworkType
        {
            get { return networkType; }
            set { networkType = value; }
        }


        public CommunicationSettingProperty NetworkCommunicationSettings
        {
            get { return communicationSettings; }
            set { communicationSettings = value; }
        }

        /// <summary>
        /// Read-only pass-through to the drawing settings, with no setter.
        /// </summary>
        public float PenWidth
        {
            get { return drawingsettings.PenWidth; }
        }
        #endregion

        public string Serialize()
        {
            return string.Empty;
        }

        public GalroRia.Common.XMLNode CreateXMLStructure()
        {
            return null;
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

        private const string DRAWING_SETTINGS = "Drawing_Settings";

        public void DeSerialize(XMLNode rootNode)
        {
            try
            {
                // These six reads are required. A missing element throws before the optional
                // elements and the child nodes are reached.
                Name = Convert.ToString(rootNode.FindElement("Name").ElementValue);
                Image = Convert.ToString(rootNode.FindElement("Image").ElementValue);
                minNoOfComponents = Convert.ToInt32(rootNode.FindElement("MinNoOfComponents").ElementValue);
                maxNoOfComponents = Convert.ToInt32(rootNode.FindElement("MaxNoOfComponents").ElementValue);
                // The CommunicationSettings element fills this string flag, while the separate
                // Communication_Settings child node read below fills NetworkCommunicationSettings.
                ShowCommunicationSettings = Convert.ToString(rootNode.FindElement("CommunicationSettings").ElementValue);
                Caption = Convert.ToString(rootNode.FindElement("Caption").ElementValue);
                if (rootNode.FindElement("NetworkType") != null)
                {
                    NetworkType = Convert.ToString(rootNode.FindElement("NetworkType").ElementValue);                    
                }
                // Without the element, PortSettingTab keeps its previous value, false on a fresh
                // object.
                if (rootNode.FindElement("PortSettingTab") != null)
                {
                    PortSettingTab = Convert.ToBoolean(rootNode.FindElement("PortSettingTab").ElementValue);
                }
                // This check depends on PortSettingTab being read just above. When it is false,
                // the slave IDs stay 0 and ShowConnectedComponent stays empty even if their
                // elements are present.
                if (PortSettingTab)
                {
                    if (rootNode.FindElement("MinSlaveID") != null)
                    {
                        // The value goes through ToString before parsing, so non-numeric text
                        // throws and ends the read.
                        MinSlaveID = Convert.ToInt32(rootNode.FindElement("MinSlaveID").ElementValue.ToString());                        
                    }
                    if (rootNode.FindElement("MaxSlaveID") != null)
                    {
                        MaxSlaveID = Convert.ToInt32(rootNode.FindElement("MaxSlaveID").ElementValue.ToString());                        
                    }
                    if (rootNode.FindElement("ConfigurableComponentForMultiplePortSetting") != null)
                    {
                        ShowConnectedComponent = rootNode.FindElement("ConfigurableComponentForMultiplePortSetting").ElementValue.ToString();
                    }
                }
                
                if (rootNode.FindNode("Communication_Settings") != null)
                {
                    XMLNode Communication_Settings = rootNode.FindNode("Communication_Settings");
                    // Fills the existing settings object in place and does not replace it.
                    NetworkCommunicationSettings.DeSerialize(Communication_Settings);
                }
                if (rootNode.FindNode(DRAWING_SETTINGS) != null)
                {
                    XMLNode drawingSettingsNode = rootNode.FindNode(DRAWING_SETTINGS);
                    // Updates the same drawing-settings instance that PenWidth reads.
                    drawingsettings.DeSerialize(drawingSettingsNode);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
