using System;
using GalroRia.ConfigurationManagement;
using System.Xml;
using GalroRia.Common;


namespace GalroRia.Data
{
    /// <summary>
    /// Contains information about revisions to the project
    /// </summary>
    public class RevisionHistory : ISerialize
    {
        #region Data Members
        /// <summary>
        /// member for storing the start time
        /// </summary>
        string startTime = String.Empty;
        /// <summary>
        /// member for storing the end time
        /// </summary>
        string endTime = String.Empty;
        /// <summary>
        /// member for storing the editor
        /// </summary>
        string editor = String.Empty;
        /// <summary>
        /// member for storing the modified contents
        /// </summary>
        string modifiedContents;
        #endregion
        #region Properties
        /// <summary>
        /// Property for getting and setting the start time
        /// </summary>
        public String StartTime
        {
            get
            {
                return startTime;
            }
            set
            {
                startTime = value;
            }
        }
        /// <summary>
        /// Property for getting and setting the end time
        /// </summary>
        public String EndTime
        {
            get
            {
                return endTime;
            }
            set
            {
                endTime = value;
            }
        }
        /// <summary>
        /// Property for getting and setting the editor
        /// </summary>
        public string Editor
        {
            get
            {
                return editor;
            }
            set
            {
                editor = value;
            }
        }
        /// <summary>
        /// Property for getting and setting the modified contents
        /// </summary>
        public string ModifiedContents
        {
            get
            {
                return modifiedContents;
            }
            set
            {
                modifiedContents = value;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Constructor for Revision History structure
        /// </summary>
        public RevisionHistory()
        {
        }
        #endregion
        #region Serialization and DeSerialization


        /// <summary>
        /// Method to create an XML structure using the serialized data of this instance.
        /// </summary>
        /// <returns>XML String having structure.</returns>
        public string Serialize()
        {
            try
            {   
                // Any failure while building or writing the XML gives an empty string instead of
                // an exception.
                return CreateXMLStructure().Serialize();
            }
            catch(Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Method to create an XML structure using the serialized data of this instance.
        /// </summary>
        /// <returns>XML String having structure.</returns>
        public XMLNode CreateXMLStructure()
        {
            string componentType = this.GetType().ToString();
            // Only the unqualified type name is kept, for example
            // GalroRia.Data.RevisionHistory gives RevisionHistory.
            componentType = componentType.Substring(componentType.LastIndexOf(".") + 1);
            
            XMLNode componentNode = new XMLNode();
            try
            {
                componentNode.Name = componentType;
                
                // The random suffix keeps keys distinct when two revisions share a start time. A
                // new Random per call is seeded from the clock, so calls in quick succession can
                // still repeat.
                Random random = new Random();
                componentNode.Key = componentType + "_" + StartTime + random.Next();
                
                componentNode.AddElement("StartTime", StartTime);
                componentNode.AddElement("EndTime", EndTime);
                componentNode.AddElement("Editor",Editor );
                componentNode.AddElement("ModifiedContents",ModifiedContents);
            }
            catch (Exception)
            {

            }
            return componentNode;
        }

        /// <summary>
        /// Method to intitialize this instance to the serialized data present in input string.
        /// </summary>
        /// <param name="xmlString">XMLString having serialized structure.</param>
        public void DeSerialize(string xmlString)
        {
            try
            {
                XMLNode componentNode = new XMLNode();
                // Parse errors are swallowed, leaving the fields as they were.
                componentNode.DeSerialize(xmlString);
                DeSerialize(componentNode);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Method to intitialize this instance to the serialized data from the xml node structure.
        /// </summary>
        /// <param name="rootNode">XmlNode containing the serialized data.</param>
        public void DeSerialize(XMLNode rootNode)
        {
            try
            {

                // Convert.ToString gives an empty string for a null value, while the ToString
                // calls below throw. Any exception stops the assignments at that point, so later
                // fields keep their earlier values.
                StartTime = Convert.ToString(rootNode.FindElement("StartTime").ElementValue);
                EndTime = Convert.ToString(rootNode.FindElement("EndTime").ElementValue);
                Editor = rootNode.FindElement("Editor").ElementValue.ToString();
                ModifiedContents = rootNode.FindElement("ModifiedContents").ElementValue.ToString();
            }
            catch (Exception)
            {

            }
        }
        

        #endregion
    }
}
