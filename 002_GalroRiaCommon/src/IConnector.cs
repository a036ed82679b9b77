/*
 * Cloneable connector exposing only its location as a read-write point.
 */
using System.Drawing;

namespace GalroRia.Common
{
    public interface IConnector : System.ICloneable
    {
        Point ConnectorLocation { get; set; }
        object Clone();
    }
}
