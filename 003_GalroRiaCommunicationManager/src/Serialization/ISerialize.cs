/*
 * Contract for objects that turn themselves into a string and restore from one.
 */
namespace GalroRia.CommunicationManager.Serialization
{
    public interface ISerialize
    {
        string Serialize();

        void DeSerialize(string xmlString);
 
    }
}
