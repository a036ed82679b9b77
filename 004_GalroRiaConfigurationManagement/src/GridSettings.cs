/*
 * Holds plain values for the drawing grid: horizontal and vertical spacing, style, color and a
 * snap flag. It has no serialization and no validation. The static bounds of 5 and 100 are not
 * enforced by the setters here, so any int is stored, and a range check must compare against these
 * fields.
 */
using GalroRia.Common.Enums;
using System.Drawing;

namespace GalroRia.ConfigurationManagement
{
    /// <summary>
    /// This class holds the Grid settings and Grid colors.
    /// </summary>
    public class GridSettings
    {
        #region Variables

        /// <summary>
        /// Defaults to 0, which is below HORIZONTAL_MIN, until a value is assigned.
        /// </summary>
        private int horizontalInterval;
        private int verticalInterval;
        private GalroRia.Common.Enums.GridStyle gridStyle;
        private Color color;
	    /// <summary>
	    /// These limits are public static and not readonly, so any code can change them at run
	    /// time.
	    /// </summary>
	    public static int HORIZONTAL_MIN = 5;
	    public static int VERTICAL_MIN = 5;
	    public static int HORIZONTAL_MAX = 100;
	    public static int VERTICAL_MAX = 100;
        #endregion
        #region Properties

        public int HorizontalInterval
        {
            get { return horizontalInterval; }
            set { horizontalInterval = value; }
        }

        public int VerticalInterval
        {
            get { return verticalInterval; }
            set { verticalInterval = value; }
        }

        public GalroRia.Common.Enums.GridStyle GridStyle
        {
            get { return gridStyle; }
            set { gridStyle = value; }
        }

        public Color GridColor
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// Off unless a caller turns it on.
        /// </summary>
        private bool snapToGrid=false;
        public bool SnapToGrid
        {
            get { return snapToGrid; }
            set { snapToGrid = value; }
        }
        #endregion
    }
}
