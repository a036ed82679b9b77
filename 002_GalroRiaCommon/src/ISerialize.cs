/*
 * Serializes an object to a string and restores it from one.
 */
namespace GalroRia.Common
{
    public interface ISerialize
    {
        string Serialize();

        void DeSerialize(string xmlString);
    }
}
