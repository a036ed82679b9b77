using System.Drawing;

namespace GalroRia.Drawing.Interfaces
{
    /// <summary>
    /// A piece of the drawing that moves by an offset and can be joined to another piece: a
    /// component or one of its connection points.
    /// </summary>
    public interface IDrawObject
    {
        void Move(Point p);
        void Attach(IDrawObject drawObject);
    }
}
