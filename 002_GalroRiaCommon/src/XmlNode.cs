/*
 * Holds a tree of named nodes and leaf elements, each kept in a dictionary under its key, and
 * converts it to and from a line-based XML-like text. Serialize writes a node's opening tag, then
 * its elements, then its child nodes, then the closing tag, one tag per line. DeSerialize(string)
 * splits the text on newlines and walks the lines recursively, rebuilding nodes and handing
 * element lines to XMLElement. A separate overload builds the same kind of tree from a System.Xml
 * XmlElement. Most methods swallow exceptions, so failures show up as missing entries or partial
 * results rather than errors.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace GalroRia.Common
{
    #region XML Node Class
    /// <summary>
    /// Defines an XML Node
    /// </summary>
    public class XMLNode : Common.ISerialize
    {
        private int nodeIterator = 1;
        private string name = string.Empty;
        private string key = string.Empty;
        /// <summary>
        /// Child nodes are keyed by their Key, not their Name, so two children may share a name as
        /// long as their keys differ.
        /// </summary>
        private Dictionary<string, XMLNode> nodeDictionary = new Dictionary<string, XMLNode>();
        /// <summary>
        /// Elements are keyed the same way; adding a second element under an existing key leaves
        /// the first in place.
        /// </summary>
        private Dictionary<string, XMLElement> elementDictionary = new Dictionary<string, XMLElement>();

        #region Constructor
        public XMLNode()
        {
        }
        #endregion

        #region Public methods
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <summary>
        /// Returns the live dictionary, so callers can add or remove children directly without
        /// going through AddNode.
        /// </summary>
        public Dictionary<string, XMLNode> Nodes
        {
            get { return nodeDictionary; }
        }

        public Dictionary<string, XMLElement> Elements
        {
            get { return elementDictionary; }
        }

        /// <summary>
        /// The child's key equals its name, so Serialize writes it without an ID attribute.
        /// </summary>
        public XMLNode AddNode(string nodeName)
        {
            XMLNode childNode = new XMLNode();
            childNode.Name = nodeName;
            childNode.Key = nodeName;
            try
            {
                Nodes.Add(nodeName, childNode);
            }
            catch (Exception)
            {
                childNode = Nodes[nodeName];
            }

            // On a duplicate key the node already under that key is returned, so what is later
            // added to it stays in the tree.
            return childNode;
        }

        /// <summary>
        /// Keyed by key, so several nodes named "item" can coexist under distinct keys; on a
        /// duplicate key the existing node is returned and the new name is dropped.
        /// </summary>
        public XMLNode AddNode(string nodeName, string key)
        {
            XMLNode childNode = new XMLNode();
            childNode.Name = nodeName;
            childNode.Key = key;
            try
            {
                Nodes.Add(key, childNode);
            }
            catch (Exception)
            {
                childNode = Nodes[key];
            }

            return childNode;
        }

        /// <summary>
        /// Inserted under the node's own Key; when that key is taken the call is ignored and the
        /// earlier node stays.
        /// </summary>
        public void AddNode(XMLNode xmlNode)
        {
            try
            {
                Nodes.Add(xmlNode.Key, xmlNode);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes by dictionary key, which for keyed nodes is the key rather than the name; a
        /// missing key removes nothing.
        /// </summary>
        public void DeleteNode(string nodeName)
        {
            try
            {
                Nodes.Remove(nodeName);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Key equals the name, so the element is serialized without an ID attribute; a duplicate
        /// name keeps the earlier element.
        /// </summary>
        public void AddElement(string elementName, object elementValue)
        {
            try
            {
                XMLElement element = new XMLElement();
                element.Name = elementName;
                element.ElementValue = elementValue;
                element.Key = elementName;
                Elements.Add(elementName, element);
            }
            catch (Exception)
            {
            }
        }

        public void AddElement(string elementName, object elementValue, string key)
        {
            try
            {
                XMLElement element = new XMLElement();
                element.Name = elementName;
                element.ElementValue = elementValue;
                element.Key = key;
                Elements.Add(key, element);
            }
            catch (Exception)
            {
            }
        }

        public void AddElement(XMLElement element)
        {
            try
            {
                Elements.Add(element.Key, element);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Like DeleteNode, this removes by key, not by name.
        /// </summary>
        public void DeleteElement(string elementName)
        {
            try
            {
                Elements.Remove(elementName);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Just serialize to get my hold on the xml string for the node
        /// </summary>
        /// <returns>xml string for node</returns>
        public string Serialize()
        {
            // Builds the text in the order opening tag, elements, child nodes, closing tag, and
            // DeSerialize relies on one tag per line. Example: Name "item", Key "k1" with one
            // element v=5 gives the lines "<item    ID ="k1">", "<v>5</v>" and "</item>", each
            // ending in a newline.
            string xmlString = string.Empty;
            try
            {
                if (Key == Name)
                {
                    xmlString += string.Format("<{0}>\n", Name);
                }
                else
                {
                    // The padding and the space before the equals sign are read back by
                    // DeSerialize, which searches for " ID" and trims the name.
                    xmlString += string.Format("<{0}    ID =\"{1}\">\n", Name, Key);
                }

                // Strips backslashes from the opening tag only; it runs before element and child
                // text is appended, so their backslashes are kept.
                xmlString = xmlString.Replace(@"\", "");

                // Add elements
                foreach (KeyValuePair<string, XMLElement> element in Elements)
                {
                    xmlString += element.Value.Serialize();
                }

                // Add child nodes
                foreach (KeyValuePair<string, XMLNode> childNode in Nodes)
                {
                    // Each child writes its own full subtree, so nesting in the text follows
                    // nesting in the dictionaries.
                    xmlString += childNode.Value.Serialize();
                }

                // The closing tag uses only the name, never the key.
                xmlString += string.Format("</{0}>\n", Name);
            }
            catch (Exception)
            {
            }

            return xmlString;
        }

        /// <summary>
        /// Splits the xml string into lines
        /// and deserializes them
        /// </summary>
        /// <param name="xmlString"></param>
        public void DeSerialize(string xmlString)
        {
            int index = 0;
            string xmlStringContent = xmlString;

            // Each tag must be on a line of its own; a trailing newline leaves an empty last
            // entry, which the loop in the recursive pass never reaches.
            string[] xmlSplitArray = xmlStringContent.Split('\n');

            try
            {
                // Index 0 tells the recursive pass that the first opening tag describes this node
                // itself rather than a new child.
                DeSerialize(xmlSplitArray, ref index);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recursively deserialize till end of node.
        /// </summary>
        /// <param name="xmlSplitArray"></param>
        /// <param name="index"></param>
        private void DeSerialize(string[] xmlSplitArray, ref int index)
        {
            // Each call handles one node: the opening line at index creates it (or, when index is
            // 0, fills this object), later element lines are added to it, deeper opening lines
            // recurse, and its closing line ends the call and writes that line's position back
            // through index.
            string xmlStringContent = string.Empty;
            string tempstr = string.Empty;
            string tempKey = string.Empty;
            XMLNode internalNode = null;
            XMLElement tempElement = null;
            int nameStartIndex = 0;
            int nameEndIndex = 0;
            int length = 0;

            try
            {
                // GetUpperBound(0) is the last index, so the final array entry is skipped.
                // Example: "<a>\n<b>1</b>\n</a>\n" splits into four entries, the last empty, and
                // the loop visits indexes 0 to 2.
                for (int splitIterator = index; splitIterator < xmlSplitArray.GetUpperBound(0); splitIterator++)
                {
                    xmlStringContent = xmlSplitArray[splitIterator];
                    // A line without "</" is taken as the opening tag of a node.
                    if (xmlStringContent.IndexOf("</") == -1)
                    {
                        if (internalNode != null)
                        {
                            // Once this call's node exists, a further opening tag starts a child;
                            // the call is made on that node so the new child is added under it,
                            // and because splitIterator is passed by ref, the loop here resumes
                            // after the child's closing line once one is found.
                            internalNode.DeSerialize(xmlSplitArray, ref splitIterator);
                        }
                        else
                        {
                            // Not internal node, so first create the node and assign it to
                            // internalNode, then call DeSerialize with new array
                            if (xmlStringContent.IndexOf(" ID", 0) == -1)
                            {
                                // The current xmlString doesn't contain a key, serialized xml string wasn't generated
                                // by me.  Call the string xmlStringContent.IndexOf("<") as nameStartIndex
                                nameStartIndex = xmlStringContent.IndexOf("<", 0) + 1;
                                // Without an ID the name is everything between the first '<' and
                                // the first '>'; leading indentation is skipped because IndexOf
                                // finds the '<'.
                                nameEndIndex = xmlStringContent.IndexOf(">");
                                length = nameEndIndex - nameStartIndex;
                                tempstr = xmlStringContent.Substring(nameStartIndex, length);

                                // Since do not have a key, set name and key to be the same
                                tempKey = tempstr;
                                // Backslashes are removed from the key but not from the name, so a
                                // child whose name holds a backslash no longer equals its key and
                                // is added with an explicit key.
                                tempKey = tempKey.Replace("\\", "");
                            }
                            else
                            {
                                // This xml string contains a key
                                // Get the key
                                nameStartIndex = xmlStringContent.IndexOf("\"", 0) + 1;
                                // Example for "<item    ID ="k1">": the first quote is at 13 and
                                // '>' at 17, so the start is 14 and the length 3, and the
                                // substring k1"> is cut to its first two characters, "k1",
                                // dropping the closing quote.
                                nameEndIndex = xmlStringContent.IndexOf(">");
                                length = nameEndIndex - nameStartIndex;
                                tempKey = xmlStringContent.Substring(nameStartIndex);
                                tempKey = tempKey.Substring(0, length - 1);

                                // Get the node name
                                nameStartIndex = xmlStringContent.IndexOf("<", 0) + 1;
                                // For the same line " ID" is found at 8, giving "item" plus
                                // padding from index 1, which Trim removes.
                                nameEndIndex = xmlStringContent.IndexOf(" ID");
                                length = nameEndIndex - nameStartIndex;
                                // The name is the text between '<' and " ID", without the padding
                                // spaces that Serialize writes.
                                tempstr = xmlStringContent.Substring(nameStartIndex, length).Trim();
                            }

                            // Only the outermost call starts at index 0; every recursive call
                            // starts at the line of a later opening tag.
                            if (index == 0)
                            {
                                // Create the root
                                Name = tempstr;
                                Key = tempKey;
                                // The root's elements are then added to this object itself.
                                internalNode = this;
                            }
                            else
                            {
                                // Create subnode
                                if (tempKey == tempstr)
                                {
                                    // If the key is the same as name, then don't use a key for that node
                                    internalNode = AddNode(tempstr);
                                }
                                else
                                {
                                    // A differing key is kept so that Serialize writes the ID
                                    // back.
                                    internalNode = AddNode(tempstr, tempKey);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Found end of node
                        if (xmlStringContent.Trim().StartsWith("</"))
                        {
                            // Writing the closing line's position through the ref index lets the
                            // caller's loop continue after it.
                            index = splitIterator;
                            return;
                        }
                        else
                        {
                            // This is an element, not yet deserialized
                            tempElement = new XMLElement();
                            // A line holding both an opening and a closing tag is a single
                            // element; XMLElement parses its name, optional ID and the text
                            // between the first '>' and "</". If no node has been opened yet,
                            // internalNode is null and the exception ends this pass through the
                            // catch below.
                            tempElement.DeSerialize(xmlStringContent.Trim());
                            // Added under the element's Key, so a duplicate key leaves the earlier
                            // element.
                            internalNode.AddElement(tempElement);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Finds a node within the XMLNode
        /// No recursion required, since I use a dictionary
        /// </summary>
        /// <param name="nodeName"></param>
        public XMLNode FindNode(string nodeName)
        {
            XMLNode xnodeLocal = null;
            try
            {
                // Looks only among direct children and by key; a missing key throws, which the
                // catch turns into a null result.
                xnodeLocal = Nodes[nodeName];
            }
            catch
            {
            }

            return xnodeLocal;
        }

        /// <summary>
        /// Finds an element within the xmlnode
        /// No recursion required
        /// </summary>
        /// <param name="elementName"></param>
        /// <returns></returns>
        public XMLElement FindElement(string elementName)
        {
            XMLElement eleLocal = null;
            try
            {
                // The name is trimmed before lookup, so padded names still match; only this node's
                // own elements are searched, and a null name yields null.
                if (Elements.TryGetValue(elementName.Trim(), out eleLocal))
                {
                    return eleLocal;
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Does nothing
        /// </summary>
        /// <param name="xmlNode"></param>
        public void DeSerialize(XMLNode xmlNode)
        {
        }

        /// <summary>
        /// Does nothing
        /// </summary>
        /// <returns></returns>
        public XMLNode CreateXMLStructure()
        {
            return null;
        }

        public void DeSerialize(XMLNode Node, XmlElement x)
        {
            // An element counts as a leaf when its inner XML neither starts with '<' nor ends with
            // '>'. Example: <a>5</a> has inner XML "5" and becomes an XMLElement; <a><b/></a> has
            // "<b/>" and becomes a node; <a/> has empty inner XML and becomes an element with an
            // empty value.
            if (!x.InnerXml.StartsWith("<") && !x.InnerXml.EndsWith(">"))
            {
                XMLElement element = new XMLElement();
                element.ElementValue = x.InnerText;
                element.Name = x.Name;
                element.Key = x.Name;
                if (x.Attributes.Count > 0)
                {
                    // The first attribute's value becomes the key, whatever that attribute is
                    // called.
                    element.Key = x.Attributes[0].Value;
                }
                try
                {
                    Node.Elements.Add(element.Key, element);
                }
                catch
                {
                    // A duplicate key keeps the earlier entry and only logs a warning.
                    Logger.Default.Log(WCFLogLevel.WARNING, " Element"+ element.Key +"-"+ element.ElementValue);
                }
            }
            else
            {
                // The result is attached to the Node argument, not to this object, unless the two
                // are the same.
                XMLNode tempnode = new XMLNode();
                tempnode.Name = x.Name;
                tempnode.key = x.Name;
                if (x.Attributes.Count > 0)
                {
                    tempnode.key = x.Attributes[0].Value;
                }
                // Only XmlElement children are read. Text or comment children are skipped.
                foreach (XmlNode o in x.ChildNodes)
                {
                    if (o is XmlElement)
                    {
                        // Children are added to tempnode before tempnode is attached, so the whole
                        // subtree is built first.
                        DeSerialize(tempnode, (XmlElement)o);
                    }
                }
                try
                {
                    // If the key is taken, the finished subtree is dropped and a warning is
                    // logged.
                    Node.Nodes.Add(tempnode.key, tempnode);
                }
                catch
                {
                    Logger.Default.Log(WCFLogLevel.WARNING, " Node"+ tempnode.Key+"-"+ tempnode.Name);
                }
            }
        }
        #endregion
    }
    #endregion
}
