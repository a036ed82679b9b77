/*
 * Extends Property with a positioning rule, a set count and a current flow, and converts a unit to
 * and from XMLNode. CreateXMLStructure writes the type number, any unit properties, the current
 * flow and product details under a node named after the base class and keyed by TypeNo.
 * DeSerialize also reads port data, a positioning rule, DC5V and DC24V values, input and output
 * points and an outward-form range. The name of the current-flow element comes from MultiLanguage
 * at run time. Exceptions are swallowed, so partial results are kept.
 */
using System;
using System.Collections.Generic;
using GalroRia.Common;
using GalroRia.ResourceManager;

namespace GalroRia.ConfigurationManagement
{
    public class OptionalUnitProperty : Property, IXMLSerialize
    {
        private PositioningRule positioningRule;
        private int numberOfSet = 0;
        private double currentFlow = 0;

        public double CurrentFlow
        {
            get { return currentFlow; }
            set { currentFlow = value; }
        }

        public int NoOfSet
        {
            get { return numberOfSet; }
            set { numberOfSet = value; }
        }
        public PositioningRule PositioningRule
        {
            get { return positioningRule; }
            set { positioningRule = value; }
        }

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
            // Takes the runtime type's base class, so an OptionalUnitProperty instance gets a node
            // named Property.
            string name = this.GetType().BaseType.ToString();
            name = name.Substring(name.LastIndexOf(".") + 1);
            XMLNode tmp = new XMLNode();
            try
            {
                tmp.Name = name;
                tmp.Key = TypeNo;
                tmp.AddElement("TypeNo", TypeNo, "TypeNo");

                // The UnitProperties child is written only when there is at least one entry, and
                // DeSerialize treats a missing child as no entries.
                if(this.UnitProperties.Count > 0 )
                {
                    XMLNode UnitPropertiescontrols = new XMLNode();
                    UnitPropertiescontrols.Name = "UnitProperties";
                    UnitPropertiescontrols.Key = "UnitProperties";
                    foreach (KeyValuePair<string, string> obj in UnitProperties)
                    {
                        // Each entry is written under its dictionary key, which DeSerialize reads
                        // back as the key; the value is trimmed.
                        UnitPropertiescontrols.AddElement(obj.Key, obj.Value.Trim(), obj.Key);
                    }
                    tmp.AddNode(UnitPropertiescontrols);
                }

                // The element name and key are both the GetMLString result for CURRENTFLOW_0;
                // DeSerialize looks up the same string.
                tmp.AddElement(MultiLanguage.Default.GetMLString("CURRENTFLOW_0"), this.CurrentFlow.ToString(), MultiLanguage.Default.GetMLString("CURRENTFLOW_0"));
                tmp.AddElement("NoofSet", this.NoOfSet.ToString(), "NoofSet");
                tmp.AddElement("ProductName", this.ProductName, "ProductName");
                tmp.AddElement("Price", this.Price.ToString(), "Price");
                tmp.AddElement("Comment", this.Comment, "Comment");
                tmp.AddElement("Image", this.Image, "Image");
            }
            catch (Exception)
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
                // TypeNo is required. Without it, the exception skips everything that follows.
                this.TypeNo = Convert.ToString(rootNode.FindElement("TypeNo").ElementValue);

                XMLNode unitpropertiesControlsnode = rootNode.FindNode("UnitProperties");
                if (unitpropertiesControlsnode != null)
                {
                    foreach (KeyValuePair<string, XMLElement> nodes in unitpropertiesControlsnode.Elements)
                    {
                        // Entries are added to any that are already present; nothing is cleared
                        // first.
                        this.UnitProperties.Add(nodes.Key, nodes.Value.ElementValue.ToString());
                    }
                }

                // The element name is whatever GetMLString returns for CURRENTFLOW_0, as
                // CreateXMLStructure writes it. Empty text
                // leaves CurrentFlow unchanged.
                if (rootNode.FindElement(MultiLanguage.Default.GetMLString("CURRENTFLOW_0")) != null)
                {
                    if (!string.IsNullOrEmpty(rootNode.FindElement(MultiLanguage.Default.GetMLString("CURRENTFLOW_0")).ElementValue.ToString()))
                    {
                        this.CurrentFlow = Convert.ToDouble(rootNode.FindElement(MultiLanguage.Default.GetMLString("CURRENTFLOW_0")).ElementValue);
                    }
                }

                // Each of these elements is optional and keeps its previous value when absent.
                if (rootNode.FindElement("NoofSet") != null) this.NoOfSet = Convert.ToInt32(rootNode.FindElement("NoofSet").ElementValue);
                if (rootNode.FindElement("ProductName") != null) this.ProductName = Convert.ToString(rootNode.FindElement("ProductName").ElementValue);
                if (rootNode.FindElement("Price") != null) this.Price = Convert.ToDouble(rootNode.FindElement("Price").ElementValue);
                if (rootNode.FindElement("Comment") != null) this.Comment = Convert.ToString(rootNode.FindElement("Comment").ElementValue);
                if (rootNode.FindElement("Image") != null) this.Image = Convert.ToString(rootNode.FindElement("Image").ElementValue);
                XMLNode portInfoNode = rootNode.FindNode("PortInformation");
                if (portInfoNode != null)
                {
                    // Once PortInformation exists, NoOfPorts inside it is required, and its
                    // absence ends the read.
                    this.NoOfPorts = Convert.ToInt32(portInfoNode.FindElement("NoOfPorts").ElementValue);
                    XMLNode portsNode = portInfoNode.FindNode("Ports");
                    if (portsNode != null)
                    {
                        foreach (KeyValuePair<string, XMLNode> nodes in portsNode.Nodes)
                        {
                            // Each child node of Ports becomes a PortData stored under that
                            // child's key.
                            PortData tmp = new PortData();
                            tmp.DeSerialize(nodes.Value);
                            Ports.Add(nodes.Key, tmp);
                        }
                    }
                }
                XMLNode positioningRuleNode = rootNode.FindNode("PositioningRule");
                if (positioningRuleNode != null)
                {
                    // A new rule replaces any earlier one. Without the node, the previous rule
                    // stays, null on a fresh object.
                    this.positioningRule = new PositioningRule();
                    this.positioningRule.DeSerialize(positioningRuleNode);
                }

                if (rootNode.FindElement("OutwardForm") != null)
                {
                    this.OutwardForm = Convert.ToDouble(rootNode.FindElement("OutwardForm").ElementValue);
                }
                if (rootNode.FindElement("DC5V") != null)
                {
                    this.DC5V = Convert.ToDouble(rootNode.FindElement("DC5V").ElementValue); 
                }
                if (rootNode.FindElement("DC24V") != null)
                {
                    this.DC24V = Convert.ToDouble(rootNode.FindElement("DC24V").ElementValue);
                }
                if (rootNode.FindElement("InputPoints") != null)
                {
                    this.InputPoints = Convert.ToInt32(rootNode.FindElement("InputPoints").ElementValue);
                }
                if (rootNode.FindElement("OutputPoints") != null)
                {
                    this.OutputPoints = Convert.ToInt32(rootNode.FindElement("OutputPoints").ElementValue);
                }

                XMLNode outputWFormRangeNode = rootNode.FindNode("OutwardFormRange");
                if (outputWFormRangeNode != null)
                {
                    // Both bounds are required once the range node exists. A missing Max leaves
                    // Min already updated.
                    this.OutwardFormMin = Convert.ToDouble(outputWFormRangeNode.FindElement("Min").ElementValue);
                    this.OutwardFormMax = Convert.ToDouble(outputWFormRangeNode.FindElement("Max").ElementValue);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
