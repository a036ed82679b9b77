using System.Drawing;
using GalroRia.Drawing.Interfaces;
using GalroRia.Drawing.UI;

namespace GalroRia.Drawing.DrawObjects
{
    /// <summary>
    /// A branch of a multi-cable: an L from its junction on the bus down to the level of its end
    /// and across to it. The component joined at the end is kept in AttachedComponents. The
    /// multi-cable draws the lines and moves the points.
    /// </summary>
    public class DrawLConnection : DrawLineComponent
    {
        public ConnectionPoint Junction;
        public ConnectionPoint End;

        public DrawLConnection(Point junction, Point end, DrawingPanel site)
            : base(site)
        {
            Junction = new ConnectionPoint(junction, site);
            End = new ConnectionPoint(end, site);
            Junction.Parent = this;
            End.Parent = this;
        }

        public Point[] Points
        {
            get { return new Point[] { Junction.Point, new Point(Junction.Point.X, End.PointY), End.Point }; }
        }

        public override IDrawObject HitConnector(Point p)
        {
            return End.Hit(p) ? End : null;
        }

        public override bool Hit(Point p)
        {
            return End.Hit(p) || DrawCable.HitLine(Points, p);
        }

        public override bool HitFromPoint(Point p)
        {
            return End.Hit(p);
        }

        public override void Paint(Graphics g)
        {
            End.Paint(g);
        }

        public override void Scroll(Point p)
        {
            Junction.Scroll(p);
            End.Scroll(p);
        }
    }
}
