/*
 * Contract for a placed component with a name, type, start and end coordinates, size and image. It
 * adds, deletes, replaces or finds ports by point, looks up sub-components by name, links to a
 * parent, and clones and serializes itself to a string or XML.
 */
namespace GalroRia.Common
{
    using System.Drawing;

    public interface IComponent : IXMLSerialize, ISerialize, System.ICloneable
    {
        string Name { get; set; }
        string ObjectType { get; set; }

        int StartXCoordinate { get; set; }
        int StartYCoordinate { get; set; }
        int EndXCoordinate { get; set; }
        int EndYCoordinate { get; set; }
        int Width { get; set; }
        int Height { get; set; }

        bool IsModified { get; set; }
        string ImageName { get; set; }

        void AddPort(IPort port);
        void DeletePort(IPort port);
        void UpdatePort(IPort oldPort, IPort newPort);

        IPort CurrentPort { get; }

        IPort Port(Point pt);
        IComponent GetSubComponent(string name);

        string ProgramFileName { get; set; }

        bool Reshape { get; set; }
        Point Middle1 { get; set; }
        Point Middle2 { get; set; }
        IComponent Parent { get; set; }
        string Comment { get; set; }
    }
}
