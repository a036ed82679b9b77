using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalroRia.Drawing.UI
{
    /// <summary>
    /// The drawing area of the system configuration. It paints its grid and then raises Paint, on
    /// which DrawingManager draws the components. Components keep unzoomed drawing coordinates;
    /// ScrollRect is the part of the drawing the panel shows at the current zoom, and components
    /// may not be moved out of it.
    /// </summary>
    public class DrawingPanel : Panel
    {
        private float scaleZoom = 1f;
        private Color gridColor = Color.Black;
        private Size gridSize;
        private DrawingEnum.GridTypes gridType;
        private bool showGrid, showName, showProgramFileName, showType;

        public DrawingPanel()
        {
            // Double buffered, and selectable so that the key handlers of DrawingManager get the
            // keyboard.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            TabStop = true;
            GridSize = new Size(10, 10);
            GridPen = new Pen(gridColor);
            font = new Font("Arial", 8, FontStyle.Regular);
        }

        /// <summary>
        /// Zoom factor of the drawing; 2 shows everything twice as large. Setting it recomputes the
        /// scroll area and repaints. Values of zero or less are ignored.
        /// </summary>
        public float ScaleZoom
        {
            get { return scaleZoom; }
            set
            {
                if (value <= 0)
                    return;
                scaleZoom = value;
                ChangeScrollRect();
                Invalidate();
            }
        }

        // Setting the grid or what is shown repaints the panel.
        public Size GridSize { get { return gridSize; } set { gridSize = value; Invalidate(); } }

        /// <summary>
        /// Setting the colour also replaces GridPen with a pen of that colour and repaints.
        /// </summary>
        public Color GridColor
        {
            get { return gridColor; }
            set
            {
                gridColor = value;
                GridPen = new Pen(value);
                Invalidate();
            }
        }

        public Pen GridPen { get; set; }

        public DrawingEnum.GridTypes GridType { get { return gridType; } set { gridType = value; Invalidate(); } }

        public bool ShowGrid { get { return showGrid; } set { showGrid = value; Invalidate(); } }

        public bool ShowName { get { return showName; } set { showName = value; Invalidate(); } }

        public bool ShowProgramFileName { get { return showProgramFileName; } set { showProgramFileName = value; Invalidate(); } }

        public bool ShowType { get { return showType; } set { showType = value; Invalidate(); } }

        public Rectangle ScrollRect { get; set; }

        public Rectangle ScreenRect { get; set; }

        /// <summary>
        /// Font of the labels drawn beside the components.
        /// </summary>
        public Font font { get; set; }

        /// <summary>
        /// Recomputes ScrollRect from the panel size and the zoom: a 2000 x 1800 panel at zoom 2
        /// holds the drawing area (0, 0, 1000, 900).
        /// </summary>
        public void ChangeScrollRect()
        {
            ScrollRect = new Rectangle(0, 0, (int)(ClientSize.Width / scaleZoom), (int)(ClientSize.Height / scaleZoom));
        }

        /// <summary>
        /// The drawing area in drawing coordinates; only components with a corner in it are painted.
        /// </summary>
        public Rectangle getRect()
        {
            return ScrollRect;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (ShowGrid)
                PaintGrid(e.Graphics, e.ClipRectangle);
            base.OnPaint(e);
        }

        /// <summary>
        /// Draws the grid in the clip rectangle at GridSize intervals scaled by the zoom. Intervals
        /// below two pixels are not drawn, since they would only fill the panel.
        /// </summary>
        private void PaintGrid(Graphics g, Rectangle clip)
        {
            float stepX = GridSize.Width * scaleZoom;
            float stepY = GridSize.Height * scaleZoom;
            if (stepX < 2 || stepY < 2)
                return;

            float left = (float)Math.Floor(clip.Left / stepX) * stepX;
            float top = (float)Math.Floor(clip.Top / stepY) * stepY;
            if (GridType == DrawingEnum.GridTypes.Lines)
            {
                for (float x = left; x <= clip.Right; x += stepX)
                    g.DrawLine(GridPen, x, clip.Top, x, clip.Bottom);
                for (float y = top; y <= clip.Bottom; y += stepY)
                    g.DrawLine(GridPen, clip.Left, y, clip.Right, y);
                return;
            }
            using (Brush dot = new SolidBrush(GridPen.Color))
            {
                for (float x = left; x <= clip.Right; x += stepX)
                {
                    for (float y = top; y <= clip.Bottom; y += stepY)
                    {
                        if (GridType == DrawingEnum.GridTypes.Cross)
                        {
                            g.DrawLine(GridPen, x - 2, y, x + 2, y);
                            g.DrawLine(GridPen, x, y - 2, x, y + 2);
                        }
                        else
                            g.FillRectangle(dot, x, y, 1, 1);
                    }
                }
            }
        }
    }
}
