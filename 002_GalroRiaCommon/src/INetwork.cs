/*
 * Describes a network by name, type, component count, image and connection type, with its
 * communication settings attached.
 */
namespace GalroRia.Common
{

    public interface INetwork
    {
        string Name { get;  set;}
        string NetworkType { get;  set;}	
        int NoOfComponents { get;  set;}
        string NetWorkImage { get;  set;}
        string ConnectionTypeName { get;  set;}
        ICommunicationSettings CommunicationSettings {get; set;}
    }
}
