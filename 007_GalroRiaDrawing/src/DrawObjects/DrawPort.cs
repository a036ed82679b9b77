using System.Drawing;
using GalroRia.Common;
using GalroRia.Drawing.Interfaces;
using GalroRia.Drawing.UI;

namespace GalroRia.Drawing.DrawObjects
{
    /// <summary>
    /// A port of a component: a short stub from its fixed point on the component's edge to its
    /// moving point, where a cable connects. The moving point is drawn only once something is
    /// attached to it, but it is always found by hit tests.
    /// </summary>
    public class DrawPort : DrawLineComponent
    {
        private GalroRia.Data.Port dataPort;
        private Point fixedPoint;
        private ConnectionPoint movingPoint;

        public DrawPort(Point movingLocation, Point fixedLocation, DrawingPanel site)
            : base(site)
        {
            fixedPoint = fixedLocation;
            movingPoint = new ConnectionPoint(movingLocation, site);
            movingPoint.IsVisible = false;
        }

        public GalroRia.Data.Port DataPort
        {
            get { return dataPort; }
            set { dataPort = value; }
        }

        public ConnectionPoint MovingPoint
        {
            get { return movingPoint; }
        }

        public override void Paint(Graphics g)
        {
            g.DrawLine(Pens.Black, fixedPoint, movingPoint.Point);
            movingPoint.Paint(g);
        }

        public override void Print(Graphics g, WCFPrintSettings printSettings)
        {
            g.DrawLine(Pens.Black, fixedPoint.X - printSettings.PageOffsetX, fixedPoint.Y - printSettings.PageOffsetY,
                       movingPoint.Point.X - printSettings.PageOffsetX, movingPoint.Point.Y - printSettings.PageOffsetY);
            movingPoint.Print(g, printSettings);
        }

        /// <summary>
        /// Returns the moving point when p lies on it, so that a cable end can be joined to it.
        /// </summary>
        public override IDrawObject HitConnector(Point p)
        {
            return movingPoint.Hit(p) ? movingPoint : null;
        }

        public override bool Hit(Point p)
        {
            return movingPoint.Hit(p);
        }

        /// <summary>
        /// True on the point where a cable comes into the port, which is the moving point.
        /// </summary>
        public override bool HitFromPoint(Point p)
        {
            return movingPoint.Hit(p);
        }

        /// <summary>
        /// Attached connection points, such as the end of a multi-cable branch, move along.
        /// </summary>
        public override void Move(Point p)
        {
            fixedPoint.Offset(p);
            movingPoint.Move(p);
        }

        public override void Shift(Point p)
        {
            fixedPoint.Offset(p);
            movingPoint.Shift(p);
        }

        public override void Scroll(Point p)
        {
            fixedPoint.Offset(-p.X, -p.Y);
            movingPoint.Scroll(p);
        }

        public override Rectangle GetRect()
        {
            return Rectangle.Union(new Rectangle(fixedPoint, Size.Empty), new Rectangle(movingPoint.Point, Size.Empty));
        }

        public override void SetSelected(bool selected)
        {
            IsSelected = selected;
            movingPoint.IsSelected = selected;
        }

        /// <summary>
        /// While a cable is dragged, the moving point under the pointer gets the red frame of a
        /// possible target.
        /// </summary>
        public override void SetHovered(bool hovered, Point pt, bool ConnectionEffect)
        {
            Hovered = hovered;
            movingPoint.Hovered = hovered;
            movingPoint.ConnectorEffect = hovered && ConnectionEffect && movingPoint.Hit(pt);
        }

        public override void SetIntersected(Point Pt, bool p)
        {
            movingPoint.IsIntersected = p && movingPoint.Hit(Pt);
        }

        /// <summary>
        /// Writes both points back to the data port.
        /// </summary>
        public override void UpdateData()
        {
            dataPort.UpdateToLoaction(movingPoint.Point.X, movingPoint.Point.Y);
            dataPort.UpdateFromLoaction(fixedPoint.X, fixedPoint.Y);
        }
    }
}
