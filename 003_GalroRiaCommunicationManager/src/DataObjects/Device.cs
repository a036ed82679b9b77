using System.Xml.Linq;
using GalroRia.CommunicationManager.Serialization;
using ICom;

namespace GalroRia.CommunicationManager.DataObjects
{
    /// <summary>
    /// A device (tag) of a program file as exchanged with the tag and comment editor and the editors.
    /// </summary>
    public class Device : IComSerialize, ISerialize
    {
        public string Key { get; set; }
        public string Originator { get; set; }
        public string TagFileName { get; set; }
        public string ProgramFileName { get; set; }

        public string Serialize()
        {
            return new XElement("Device", new XElement("Key", Key), new XElement("Originator", Originator),
                new XElement("TagFileName", TagFileName), new XElement("ProgramFileName", ProgramFileName)).ToString();
        }

        public void DeSerialize(string xmlString)
        {
            XElement device = XElement.Parse(xmlString);
            Key = (string)device.Element("Key");
            Originator = (string)device.Element("Originator");
            TagFileName = (string)device.Element("TagFileName");
            ProgramFileName = (string)device.Element("ProgramFileName");
        }
    }

    /// <summary>
    /// The cross reference of a removed device, passed on as received.
    /// </summary>
    public class CrossReference : IComSerialize, ISerialize
    {
        private string xml = string.Empty;

        public string Serialize()
        {
            return xml;
        }

        public void DeSerialize(string xmlString)
        {
            xml = xmlString;
        }
    }

    /// <summary>
    /// A text payload: a program file name, an application name or a path.
    /// </summary>
    public class StringCDC : IComSerialize
    {
        public string Value { get; set; }

        public string Serialize()
        {
            return Value;
        }
    }
}
