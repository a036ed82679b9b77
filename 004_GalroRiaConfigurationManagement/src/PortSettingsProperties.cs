using System;
using System.Collections.Generic;
using GalroRia.Common;
using GalroRia.ConfigurationManagement.ConfigurationDataObjects.AvailablePortSettings;

namespace GalroRia.ConfigurationManagement
{
    /// <summary>
    /// Root of the port settings file: the available-port tree keyed by primary component type
    /// (node PrimaryComponents), and the checks that decide whether a rule's port stays available
    /// (node Validations: one node per rule name, holding one Validation node per check).
    /// </summary>
    public class PortSettingsProperties
    {
        private Dictionary<string, PrimaryComponentAvailablePort> primaryComponents = new Dictionary<string, PrimaryComponentAvailablePort>();
        private Dictionary<string, List<Validation>> validations = new Dictionary<string, List<Validation>>();

        public Dictionary<string, PrimaryComponentAvailablePort> PrimaryComponents
        {
            get { return primaryComponents; }
        }

        public Dictionary<string, List<Validation>> Validations
        {
            get { return validations; }
        }

        /// <summary>
        /// Takes the file content. An entry read again replaces the earlier one.
        /// </summary>
        public void DeSerialize(string xmlString)
        {
            try
            {
                XMLNode rootNode = new XMLNode();
                rootNode.DeSerialize(xmlString);

                XMLNode primaryNodes = rootNode.FindNode("PrimaryComponents");
                if (primaryNodes != null)
                {
                    foreach (KeyValuePair<string, XMLNode> primaryNode in primaryNodes.Nodes)
                    {
                        PrimaryComponentAvailablePort primary = new PrimaryComponentAvailablePort();
                        primary.DeSerialize(primaryNode.Value);
                        primary.type = primaryNode.Key;
                        primaryComponents[primaryNode.Key] = primary;
                    }
                }

                XMLNode ruleNodes = rootNode.FindNode("Validations");
                if (ruleNodes != null)
                {
                    foreach (KeyValuePair<string, XMLNode> ruleNode in ruleNodes.Nodes)
                    {
                        List<Validation> checks = new List<Validation>();
                        foreach (KeyValuePair<string, XMLNode> checkNode in ruleNode.Value.Nodes)
                        {
                            Validation check = new Validation();
                            check.DeSerialize(checkNode.Value);
                            checks.Add(check);
                        }
                        validations[ruleNode.Key] = checks;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(ex);
            }
        }
    }

    /// <summary>
    /// One check of a port rule: Ruletype is OptionalUnit, OptionalUnitWithCount, Accessory,
    /// AccessoryWithCount or Component; Items are the type numbers (a trailing '*' is a
    /// wildcard); a component whose type number contains ExceptionType keeps the port.
    /// </summary>
    public class Validation
    {
        private List<string> items = new List<string>();
        private string ruletype = string.Empty;
        private string exceptionType = string.Empty;
        private int quanitiy;

        public List<string> Items
        {
            get { return items; }
        }

        public string Ruletype
        {
            get { return ruletype; }
        }

        public string ExceptionType
        {
            get { return exceptionType; }
        }

        public int Quanitiy
        {
            get { return quanitiy; }
        }

        public void DeSerialize(XMLNode rootNode)
        {
            try
            {
                ruletype = CatalogueValues.Text(rootNode, "Ruletype");
                exceptionType = CatalogueValues.Text(rootNode, "ExceptionType");
                items = CatalogueValues.List(rootNode, "Items");
                int.TryParse(CatalogueValues.Text(rootNode, "Quantity"), out quanitiy);
            }
            catch (Exception ex)
            {
                Logger.Default.Log(ex);
            }
        }
    }
}
