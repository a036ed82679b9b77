/*
 * Extends string serialization with building an XMLNode tree and loading from one.
 */
namespace GalroRia.Common
{
    public interface IXMLSerialize : ISerialize
    {
        void DeSerialize(XMLNode xmlNode);
        XMLNode CreateXMLStructure();
    }
}
