using System;

namespace GalroRia.Common
{
    /// <summary>
    /// This class defines the Element in an XML Document
    /// .Net does have an XmlElement class -
    /// But this is not used here, because both the serialize and deserialize
    /// need to be overridden 
    /// </summary>
    public class XMLElement : Common.ISerialize
    {
        #region Data Members
        private string name;
        private string key;
        private object elementValue;
        #endregion

        #region Constructor
        public XMLElement()
        {
        }
        #endregion

        #region Public Methods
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

        public object ElementValue
        {
            get { return elementValue; }
            set { elementValue = value; }
        }

        /// <summary>
        /// Serializes to get the resulting xml string
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            try
            {
                // When Key equals Name no ID attribute is written, and the reader gives a tag
                // without "ID=" a Key equal to its Name.
                if (this.Key == this.Name)
                {
                    return string.Format("<{0}>{1}</{2}>\n", Name,
                        ElementValue, Name);
                }
                return string.Format("<{0} ID=\"{1}\">{2}</{3}>\n", Name, Key,
                    ElementValue, Name);
            }
            catch (Exception)
            {
            }

            // Reached only when formatting throws. Callers append this result, so a failure drops
            // this element's line.
            return string.Empty;
        }

        /// <summary>
        /// Populates the element from a given xml string
        /// </summary>
        /// <param name="xmlString"></param>
        public void DeSerialize(string xmlString)
        {
            int startIndex = 0;
            int endIndex = 0;
            int length = 0;
            // Any exception is swallowed, and fields set before it keep their new values.
            try
            {
                // A line without "ID=" such as "<Port>80</Port>" gives Name and Key "Port" and
                // value "80".
                if (xmlString.IndexOf("ID=", 0) == -1)
                {
                    // Get the Name - Since can't split on '>', have to use '<"' and '>'
                    startIndex = xmlString.IndexOf("<", 0) + 1;
                    endIndex = xmlString.IndexOf(">");
                    length = endIndex - startIndex;
                    Name = xmlString.Substring(startIndex, length);
                    Key = Name;
                }
                else
                {
                    // Get the Key
                    startIndex = xmlString.IndexOf("\"", 0) + 1;
                    endIndex = xmlString.IndexOf(">");
                    length = endIndex - startIndex;
                    // The key runs from after the first quote to just before the closing quote.
                    // For <Port ID="a1">80</Port> the quote is at 9 and '>' at 13, so length is 3
                    // and Key is "a1".
                    Key = xmlString.Substring(startIndex);
                    Key = Key.Substring(0, length - 1);

                    // Get the node Name
                    startIndex = xmlString.IndexOf("<", 0) + 1;
                    endIndex = xmlString.IndexOf("ID=");
                    length = endIndex - startIndex;
                    // Name is the text between '<' and "ID=", with surrounding spaces removed.
                    Name = xmlString.Substring(startIndex, length).Trim();
                }

                // Get the Value for the Element
                startIndex = xmlString.IndexOf(">", 0) + 1;
                endIndex = xmlString.IndexOf("</");
                length = endIndex - startIndex;
                ElementValue = xmlString.Substring(startIndex, length);
                System.Console.WriteLine("");
            }
            catch (Exception)
            {
            }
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
        #endregion
    }
}
