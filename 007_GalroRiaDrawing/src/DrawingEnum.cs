using GalroRia.Common;

namespace GalroRia.Drawing
{
    /// <summary>
    /// Called with the data of a picture or text component just dropped on the drawing, so the
    /// user can edit it at once.
    /// </summary>
    public delegate void DelegateEditComponent(IComponent component);

    public static class DrawingEnum
    {
        /// <summary>
        /// How DrawingPanel draws its grid: a dot, a small cross or full lines at every interval.
        /// </summary>
        public enum GridTypes
        {
            Dot,
            Lines,
            Cross
        }
    }
}
