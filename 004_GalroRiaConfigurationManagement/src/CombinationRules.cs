using System;
using System.Collections.Generic;
using System.Drawing;
using GalroRia.Common;

namespace GalroRia.ConfigurationManagement
{
    /// <summary>
    /// Reads the values the catalogue rule classes are made of: a trimmed element value ("" when
    /// missing), the element values of a child node in file order, and an "x,y" position.
    /// </summary>
    internal static class CatalogueValues
    {
        public static string Text(XMLNode node, string elementName)
        {
            XMLElement element = node.FindElement(elementName);
            return element == null ? string.Empty : Convert.ToString(element.ElementValue).Trim();
        }

        public static List<string> List(XMLNode node, string nodeName)
        {
            List<string> values = new List<string>();
            XMLNode listNode = node.FindNode(nodeName);
            if (listNode != null)
            {
                foreach (KeyValuePair<string, XMLElement> element in listNode.Elements)
                {
                    values.Add(Convert.ToString(element.Value.ElementValue).Trim());
                }
            }
            return values;
        }

        public static Point Position(XMLNode node, string elementName)
        {
            string[] xy = Text(node, elementName).Split(',');
            return new Point(Convert.ToInt32(xy[0]), Convert.ToInt32(xy[1]));
        }
    }

    /// <summary>
    /// Optional units (OptionalUnits) that must not be fitted together with the unit Type.
    /// </summary>
    public class InvalidCombination
    {
        public string Type { get; private set; }

        public List<string> OptionalUnits { get; private set; }

        public void DeSerialize(XMLNode rootNode)
        {
            Type = CatalogueValues.Text(rootNode, "Type");
            OptionalUnits = CatalogueValues.List(rootNode, "OptionalUnits");
        }
    }

    /// <summary>
    /// Accessories that must not be fitted together with the accessory Type.
    /// </summary>
    public class InvalidAccessoryCombination
    {
        public string Type { get; private set; }

        public List<string> Accessories { get; private set; }

        public void DeSerialize(XMLNode rootNode)
        {
            Type = CatalogueValues.Text(rootNode, "Type");
            Accessories = CatalogueValues.List(rootNode, "Accessories");
        }
    }

    /// <summary>
    /// Optional units that act as expansion interfaces, and how many units may follow one.
    /// </summary>
    public class ExpansionOptionalUnit
    {
        public int ExpansionLimit { get; private set; }

        public List<string> OptionalUnits { get; private set; }

        public void DeSerialize(XMLNode rootNode)
        {
            try
            {
                OptionalUnits = CatalogueValues.List(rootNode, "OptionalUnits");
                ExpansionLimit = Convert.ToInt32(CatalogueValues.Text(rootNode, "ExpansionLimit"));
            }
            catch (Exception ex)
            {
                Logger.Default.Log(ex);
            }
        }
    }

    /// <summary>
    /// Any of AccessoryTypes needs EssentialAccessoryType fitted as well.
    /// </summary>
    public class EssentialAccessoryCombination
    {
        public string EssentialAccessoryType { get; private set; }

        public List<string> AccessoryTypes { get; private set; }

        public void DeSerialize(XMLNode rootNode)
        {
            EssentialAccessoryType = CatalogueValues.Text(rootNode, "EssentialAccessoryType");
            AccessoryTypes = CatalogueValues.List(rootNode, "AccessoryTypes");
        }
    }

    /// <summary>
    /// With an expansion module or mounting clamp fitted, either EssentialOptionalUnitType or all
    /// of OptionalUnitTypes must be fitted.
    /// </summary>
    public class EssentialOptionalUnitCombination
    {
        public string EssentialOptionalUnitType { get; private set; }

        public List<string> OptionalUnitTypes { get; private set; }

        public void DeSerialize(XMLNode rootNode)
        {
            EssentialOptionalUnitType = CatalogueValues.Text(rootNode, "EssentialOptionalUnitType");
            OptionalUnitTypes = CatalogueValues.List(rootNode, "OptionalUnitTypes");
        }
    }

    /// <summary>
    /// Comma-separated type-number prefixes (a trailing '*' allowed) the optional unit's left and
    /// right neighbours must match; empty means any.
    /// </summary>
    public class PositioningRule
    {
        public string Left { get; private set; }

        public string Right { get; private set; }

        public void DeSerialize(XMLNode rootNode)
        {
            Left = CatalogueValues.Text(rootNode, "Left");
            Right = CatalogueValues.Text(rootNode, "Right");
        }
    }
}
