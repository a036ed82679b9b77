using System.IO;
using System.Xml.Serialization;


namespace GalroRia.Common.Serialization
{
    public class SerializationManager
    {
        public SerializationManager()
        {
        }

        /// <summary>
        /// Writes the XML string to the file
        /// </summary>
        /// <param name="fileName">The file name</param>
        /// <param name="fileLocation">The file Location</param>
        /// <param name="xmlString">The XML string to be written</param>
        /// <returns>True if successful else false</returns>
        public bool Serialize(string fileName, string fileLocation, string xmlString)
        {
            // Path is location + "\" + name. An existing file is overwritten, and the method never
            // returns false, because failures surface as exceptions.
            TextWriter writer = new StreamWriter(fileLocation + "\\" + fileName);
            writer.Write(xmlString);
            writer.Close();
            return true;
        }

        /// <summary>
        /// Reads the XML string from the file
        /// </summary>
        /// <param name="fileName">The file name</param>
        /// <param name="fileLocation">The file Location</param>
        /// <returns>The content of the file</returns>
        public string DeSerialize(string fileName, string fileLocation)
        {
            // Reads the whole file into memory. The encoding comes from a byte-order mark,
            // defaulting to UTF-8, and a missing file throws FileNotFoundException.
            TextReader reader = new StreamReader(fileLocation + "\\" + fileName);
            string xmlString = reader.ReadToEnd();
            reader.Close();
            return xmlString;
        }
    }

}
