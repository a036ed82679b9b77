/*
 * Builds a tree of available-port settings from XML, one class per level. The levels run
 * PrimaryComponentAvailablePort, then PrimaryTypeNoAvailablePort, CableComponentAvailablePort,
 * SecondaryComponentAvailablePort and finally SecondaryTypeNoAvailablePort. The last level holds a
 * PortsAvailable (port names plus default, protocol, min, max, master and slave) and
 * ConnectionRules (rule strings). Each level walks its node's children, creates and deserializes a
 * child object, sets the child's type from the node key and stores it under that key.
 * PrimaryComponentAvailablePort, CableComponentAvailablePort and SecondaryTypeNoAvailablePort
 * swallow failures from their XMLNode loops, so one bad child keeps the siblings read before it
 * and drops those after. Serialize and CreateXMLStructure throw on every class.
 */
using System;
using System.Collections.Generic;
using GalroRia.Common;
using GalroRia.ConfigurationManagement.ConfigurationDataObjects.AvailablePortSettingsgs;

namespace GalroRia.ConfigurationManagement.ConfigurationDataObjects.AvailablePortSettings
{
    /// <summary>
    /// Third level of the tree: its children are secondary components, keyed by their node names.
    /// </summary>
    public class CableComponentAvailablePort : IXMLSerialize
    {
        /// <summary>
        /// The parent assigns this from the node key after DeSerialize returns, so it is still null
        /// while DeSerialize runs.
        /// </summary>
        public string Type = null;
        string Name = null;
        /// <summary>
        /// Reused on each loop pass; afterwards it refers to the last child read.
        /// </summary>
        SecondaryComponentAvailablePort secondaryComponentAvailablePort;

        Dictionary<String, SecondaryComponentAvailablePort> secondaryComponent = new Dictionary<String, SecondaryComponentAvailablePort>();

        public Dictionary<String, SecondaryComponentAvailablePort> SecondaryComponent
        {
            get { return secondaryComponent; }
        }



        /// <summary>
        /// Failures raised in nested levels that have no handler of their own end up in this catch.
        /// They stop this loop but keep the entries already added. A repeated load re-adds the same
        /// keys, which throws here and is swallowed.
        /// </summary>
        public void DeSerialize(XMLNode xmlNode)
        {
            try
            {
                foreach (KeyValuePair<string, XMLNode> secondaryComponents in xmlNode.Nodes)
                {
                    secondaryComponentAvailablePort = new SecondaryComponentAvailablePort();
                    secondaryComponentAvailablePort.DeSerialize(secondaryComponents.Value);
                    secondaryComponentAvailablePort.Type = secondaryComponents.Key.ToString();
                    this.secondaryComponent.Add(secondaryComponents.Key, secondaryComponentAvailablePort);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Throws, so no level of this tree can be written back to XML.
        /// </summary>
        public XMLNode CreateXMLStructure()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string Serialize()
        {
            throw new Exception("The method or operation is not implemented.");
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
    }

    /// <summary>
    /// Holds the rule strings of one secondary type number, one per element value.
    /// </summary>
    public class ConnectionRules : IXMLSerialize
    {

        /// <summary>
        /// The public field and the Rules property share one list. Assigning Rules replaces it for
        /// both.
        /// </summary>
        public List<string> rules = new List<string>();


        public List<string> Rules
        {
            get { return rules; }
            set { rules = value; }
        }





        /// <summary>
        /// Element keys are dropped. A null element value throws at ToString, and the catch then
        /// skips the remaining rules.
        /// </summary>
        public void DeSerialize(XMLNode xmlNode)
        {
            try
            {
                foreach (KeyValuePair<string, XMLElement> rule in xmlNode.Elements)
                {
                    this.rules.Add(rule.Value.ElementValue.ToString());
                }

            }
            catch
            { }
        }

        #region IXMLSerialize Members

        public XMLNode CreateXMLStructure()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string Serialize()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Unlike most string overloads here, this one has no handler, so parse errors reach the
        /// caller.
        /// </summary>
        public void DeSerialize(string xmlString)
        {
            XMLNode rootNode = new XMLNode();
            rootNode.DeSerialize(xmlString);
            DeSerialize(rootNode);
        }

        #endregion
    }

    /// <summary>
    /// Port names plus attributes that SecondaryTypeNoAvailablePort copies from its own node. The
    /// string fields start as empty strings. Min, Max, Master and Slave are replaced only by
    /// non-null values.
    /// </summary>
    public class PortsAvailable : IXMLSerialize
    {
        public List<string> availablePorts = new List<string>();
        public string DefaultPort = string.Empty;
        public string Protocol = string.Empty;
        public string Min = string.Empty;
        public string Max = string.Empty;
        public string Master = string.Empty;
        public string Slave = string.Empty;

        public List<string> AvailablePorts
        {
            get { return availablePorts; }
            set { availablePorts = value; }
        }

        /// <summary>
        /// A copy with a list of its own, for the port rules to change.
        /// </summary>
        public PortsAvailable Clone()
        {
            // MemberwiseClone copies every field, including the list reference. The next line
            // swaps in a new list, so copy.AvailablePorts.Remove("P1") leaves the original's list
            // intact. The string fields can stay shared because strings are immutable.
            PortsAvailable copy = (PortsAvailable)MemberwiseClone();
            copy.availablePorts = new List<string>(availablePorts);
            return copy;
        }



        public void DeSerialize(XMLNode xmlNode)
        {

            try
            {
                foreach (KeyValuePair<string, XMLElement> ports in xmlNode.Elements)
                {
                    // Values are appended, so loading twice lists every port twice; a List does
                    // not reject duplicates.
                    this.availablePorts.Add(ports.Value.ElementValue.ToString());
                }
            }
            catch
            { }
        }

        #region IXMLSerialize Members

        public XMLNode CreateXMLStructure()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string Serialize()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DeSerialize(string xmlString)
        {
            XMLNode rootNode = new XMLNode();
            rootNode.DeSerialize(xmlString);
            DeSerialize(rootNode);
        }

        #endregion
    }

    /// <summary>
    /// Root of the tree: its children are keyed by primary type number.
    /// </summary>
    public class PrimaryComponentAvailablePort : IXMLSerialize
    {
        public string type = null;
        string Name = null;

        Dictionary<String, PrimaryTypeNoAvailablePort> primaryTypeNo = new Dictionary<String, PrimaryTypeNoAvailablePort>();
        PrimaryTypeNoAvailablePort primaryTypeNoAvailablePort;

        public Dictionary<String, PrimaryTypeNoAvailablePort> PrimaryTypeNo
        {
            get { return primaryTypeNo; }
        }

        /// <summary>
        /// PrimaryTypeNoAvailablePort has no handler, so its failures, such as a duplicate key, end
        /// this loop. Type numbers read before the failure are kept.
        /// </summary>
        public void DeSerialize(XMLNode xmlNode)
        {
            try
            {
                foreach (KeyValuePair<string, XMLNode> primaryTypenos in xmlNode.Nodes)
                {
                    primaryTypeNoAvailablePort = new PrimaryTypeNoAvailablePort();
                    primaryTypeNoAvailablePort.DeSerialize(primaryTypenos.Value);
                    primaryTypeNoAvailablePort.type = primaryTypenos.Key.ToString();
                    this.PrimaryTypeNo.Add(primaryTypenos.Key, primaryTypeNoAvailablePort);
                }
            }
            catch
            { }
        }

        public XMLNode CreateXMLStructure()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string Serialize()
        {
            throw new Exception("The method or operation is not implemented.");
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
    }

    /// <summary>
    /// Second level of the tree: its children are cable components, keyed by their node names.
    /// </summary>
    public class PrimaryTypeNoAvailablePort : IXMLSerialize
    {
        CableComponentAvailablePort cableComponentAvailablePort;
        public string type = null;
        string Name = null;

        Dictionary<String, CableComponentAvailablePort> cableComponents = new Dictionary<String, CableComponentAvailablePort>();

        public Dictionary<String, CableComponentAvailablePort> CableComponents
        {
            get { return cableComponents; }
        }

        /// <summary>
        /// No handler here. Exceptions from this loop, such as a duplicate key on a repeated load,
        /// reach the PrimaryComponentAvailablePort loop.
        /// </summary>
        public void DeSerialize(XMLNode xmlNode)
        {
            foreach (KeyValuePair<string, XMLNode> cableComponents in xmlNode.Nodes)
            {
                cableComponentAvailablePort = new CableComponentAvailablePort();
                cableComponentAvailablePort.DeSerialize(cableComponents.Value);
                cableComponentAvailablePort.Type = cableComponents.Key.ToString();
                this.cableComponents.Add(cableComponents.Key, cableComponentAvailablePort);
            }
        }

        public XMLNode CreateXMLStructure()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string Serialize()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Unlike the other levels, this one throws, so it can only be loaded from an XMLNode.
        /// </summary>
        public void DeSerialize(string xmlString)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

    /// <summary>
    /// Fourth level of the tree: its children are secondary type numbers, keyed by their node
    /// names.
    /// </summary>
    public class SecondaryComponentAvailablePort : IXMLSerialize
    {
        public string Type = null;
        string Name = null;

        Dictionary<String, SecondaryTypeNoAvailablePort> secondaryTypeNo = new Dictionary<String, SecondaryTypeNoAvailablePort>();
        SecondaryTypeNoAvailablePort secondaryTypeNoAvailablePort;

        public Dictionary<String, SecondaryTypeNoAvailablePort> SecondaryTypeNo
        {
            get { return secondaryTypeNo; }
        }

        /// <summary>
        /// No handler here. Failures go to the CableComponentAvailablePort catch, which then skips
        /// the remaining secondary components.
        /// </summary>
        public void DeSerialize(XMLNode xmlNode)
        {
            foreach (KeyValuePair<string, XMLNode> secondaryTypenos in xmlNode.Nodes)
            {
                secondaryTypeNoAvailablePort = new SecondaryTypeNoAvailablePort();
                secondaryTypeNoAvailablePort.DeSerialize(secondaryTypenos.Value);
                secondaryTypeNoAvailablePort.Type = secondaryTypenos.Key.ToString();
                this.secondaryTypeNo.Add(secondaryTypenos.Key, secondaryTypeNoAvailablePort);
            }
        }

        public XMLNode CreateXMLStructure()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string Serialize()
        {
            throw new Exception("The method or operation is not implemented.");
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
    }
}



namespace GalroRia.ConfigurationManagement.ConfigurationDataObjects.AvailablePortSettingsgs
{
    /// <summary>
    /// Leaf of the tree, holding the available ports and connection rules of one secondary type
    /// number. It sits in the AvailablePortSettingsgs namespace, which the using directive at the
    /// top imports for the sibling classes.
    /// </summary>
    public class SecondaryTypeNoAvailablePort : IXMLSerialize
    {
        public string Type = null;
        string Name = null;

        /// <summary>
        /// Keyed by child node name, so the only keys ever stored are "AvailablePorts" and "Rules".
        /// </summary>
        Dictionary<String, AvailablePortSettings.PortsAvailable> portsAvailable = new Dictionary<String, AvailablePortSettings.PortsAvailable>();
        /// <summary>
        /// Stays null until an "AvailablePorts" child is read. Reading the AvailablePorts property
        /// before that throws a NullReferenceException.
        /// </summary>
        AvailablePortSettings.PortsAvailable availablePorts;

        Dictionary<String, AvailablePortSettings.ConnectionRules> connectionRules = new Dictionary<String, AvailablePortSettings.ConnectionRules>();
        AvailablePortSettings.ConnectionRules rules;

        public Dictionary<String, AvailablePortSettings.PortsAvailable> PortsAvailable
        {
            get { return portsAvailable; }
        }

        public Dictionary<string, AvailablePortSettings.ConnectionRules> ConnectionRules
        {
            get { return connectionRules; }
        }

        public List<String> AvailablePorts
        {
            get { return availablePorts.AvailablePorts; }
        }

        /// <summary>
        /// The attributes come from this node's own elements, not the child's, and are written onto
        /// the port object. With children [AvailablePorts, Rules], pass one creates the ports and
        /// sets the attributes, and pass two adds the rules and sets the same values again. With
        /// [Rules, AvailablePorts], the attributes are set only on pass two. With no
        /// "AvailablePorts" child they are never read.
        /// </summary>
        public void DeSerialize(XMLNode xmlNode)
        {
            try
            {
                foreach (KeyValuePair<string, XMLNode> ports in xmlNode.Nodes)
                {
                    if (ports.Key == "AvailablePorts")
                    {
                        availablePorts = new AvailablePortSettings.PortsAvailable();
                        availablePorts.DeSerialize(ports.Value);
                        this.portsAvailable.Add(ports.Key, availablePorts);
                    }

                    if (ports.Key == "Rules")
                    {
                        rules = new AvailablePortSettings.ConnectionRules();
                        rules.DeSerialize(ports.Value);
                        this.connectionRules.Add(ports.Key, rules);
                    }
                    // Runs on every loop pass once the "AvailablePorts" child has been read; passes
                    // before that are skipped here.
                    if (availablePorts == null) continue;
                    // DefaultPort and Protocol have no null check. A null value throws at
                    // ToString, and the catch ends the loop, leaving any later children unread.
                    availablePorts.DefaultPort = xmlNode.FindElement("DefaultPort").ElementValue.ToString();
                    availablePorts.Protocol = xmlNode.FindElement("Protocol").ElementValue.ToString();

                    // Each attribute keeps its empty-string default unless a non-null value is
                    // present. FindElement is called twice per attribute.
                    if (xmlNode.FindElement("Min").ElementValue != null) availablePorts.Min = xmlNode.FindElement("Min").ElementValue.ToString();
                    if (xmlNode.FindElement("Max").ElementValue != null) availablePorts.Max = xmlNode.FindElement("Max").ElementValue.ToString();
                    if (xmlNode.FindElement("Master").ElementValue != null) availablePorts.Master = xmlNode.FindElement("Master").ElementValue.ToString();
                    if (xmlNode.FindElement("Slave").ElementValue != null) availablePorts.Slave = xmlNode.FindElement("Slave").ElementValue.ToString();
                }
            }
            catch (Exception ex)
            { }
        }

        public XMLNode CreateXMLStructure()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string Serialize()
        {
            throw new Exception("The method or operation is not implemented.");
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
    }
}
