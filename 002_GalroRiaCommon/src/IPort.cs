/*
 * Cloneable port holding addressing and protocol data, moving and fixed locations, the names of
 * its primary and cable components, an Initialized flag and a key.
 */
namespace GalroRia.Common
{
    using System.Drawing;

    public interface IPort : System.ICloneable
    {
        string Name { get;  set;}
        string IPAddress { get;  set;}
        string MasterSlave { get;  set;}
        string Protocol { get;  set;}
        Point MovingLocation { get;  set;}
        Point FixedLocation { get;  set;}
        string PrimaryComponentName { get;  set;}
        string CableComponentName { get;  set;}
        bool Initialized { get;  set;}
        string Key { get; set; }
        object Clone();
        void ClearPort();

    }
}
