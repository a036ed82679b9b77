/*
 * Holds the names linked to one program file and writes them as an XML node named ProgramFile,
 * with one element per property in declaration order.
 */
namespace GalroRia.Common
{
    /// <summary>
    /// A program file registered with the communication layer, with the tag and cross-reference
    /// files that belong to it.
    /// </summary>
    public class ProgramFile : System.ICloneable
    {
        public ProgramFile(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public string TagFileName { get; set; }
        public string XRefFileName { get; set; }
        public string HostPLCName { get; set; }
        public string Section { get; set; }
        public int Type { get; set; }

        public object Clone()
        {
            // A shallow copy; all members are strings or an int, so setting a copy's properties
            // leaves the original unchanged.
            return MemberwiseClone();
        }

        public XMLNode CreateXMLStructure()
        {
            XMLNode node = new XMLNode();
            node.Name = "ProgramFile";
            // The key equals the node name "ProgramFile", not the file's own Name.
            node.Key = node.Name;
            node.AddElement("Name", Name);
            node.AddElement("TagFileName", TagFileName);
            node.AddElement("XRefFileName", XRefFileName);
            node.AddElement("HostPLCName", HostPLCName);
            node.AddElement("Section", Section);
            node.AddElement("Type", Type);
            return node;
        }
    }
}
