using System.Drawing;
using GalroRia.Common;
using GalroRia.Data;
using GalroRia.Drawing.Exception;
using GalroRia.Drawing.Interfaces;
using GalroRia.Drawing.UI;
using IComponent = GalroRia.Common.IComponent;

namespace GalroRia.Drawing.DrawObjects
{
    /// <summary>
    /// A cable between two ports. It is drawn as a straight line from From to To or, once
    /// reshaped, as the segments From-Middle1-Middle2-To, whose first and last segments stay
    /// horizontal. Each end remembers the component it is attached to.
    /// </summary>
    public class DrawCable : DrawLineComponent
    {
        /// <summary>
        /// Length of a cable dropped from the component list.
        /// </summary>
        private const int LENGTH = 100;

        public ConnectionPoint From;
        public ConnectionPoint To;
        public ConnectionPoint Middle1;
        public ConnectionPoint Middle2;

        protected IDrawComponent fromComponent;
        protected IDrawComponent toComponent;

        public DrawCable(Point location, DrawingPanel site)
            : base(site)
        {
            type = "CABLE";
            From = NewPoint(location);
            To = NewPoint(new Point(location.X + LENGTH, location.Y));
            Middle1 = NewPoint(location);
            Middle2 = NewPoint(location);
            PlaceMiddles();
        }

        /// <summary>
        /// Every point writes the cable back to its data when it is moved.
        /// </summary>
        private ConnectionPoint NewPoint(Point p)
        {
            ConnectionPoint point = new ConnectionPoint(p, DrawingSite);
            point.SerialParent = this;
            return point;
        }

        public bool Reshape { get; set; }

        public string NetworkType
        {
            set { ((CableComponent)datacomponent).NetworkType = value; }
        }

        private Network Network
        {
            get { return datacomponent == null ? null : ((CableComponent)datacomponent).network; }
        }

        protected Point[] Points
        {
            get
            {
                if (Reshape)
                    return new Point[] { From.Point, Middle1.Point, Middle2.Point, To.Point };
                return new Point[] { From.Point, To.Point };
            }
        }

        /// <summary>
        /// Puts the bends halfway between the ends, Middle1 level with From and Middle2 level with
        /// To: From (0,40) and To (100,90) give (50,40) and (50,90).
        /// </summary>
        private void PlaceMiddles()
        {
            int middle = (From.Point.X + To.Point.X) / 2;
            Middle1.Point = new Point(middle, From.PointY);
            Middle2.Point = new Point(middle, To.PointY);
        }

        /// <summary>
        /// Lays the reshaped cable out afresh and stores it.
        /// </summary>
        public void ReshapeCable()
        {
            PlaceMiddles();
            UpdateData();
            Invalidate();
        }

        /// <summary>
        /// Records the component on the end that lies under its HitPoint, and its name in the
        /// cable's data.
        /// </summary>
        public void AttachComponents(IDrawComponent component)
        {
            Point hit = ((DrawComponent)component).HitPoint;
            if (From.Hit(hit))
                fromComponent = component;
            else if (To.Hit(hit))
                toComponent = component;
            string name = component.GetComponent().Name;
            if (!((CableComponent)datacomponent).AttachedComponents.Contains(name))
                ((CableComponent)datacomponent).AttachedComponents.Add(name);
        }

        public void DetachComponents(IComponent component)
        {
            AttachedComponents.RemoveAll(item => item.GetComponent() == component);
            if (fromComponent != null && fromComponent.GetComponent() == component)
                fromComponent = null;
            if (toComponent != null && toComponent.GetComponent() == component)
                toComponent = null;
            ((CableComponent)datacomponent).AttachedComponents.Remove(component.Name);
        }

        public override void Attach(IDrawObject component)
        {
            if (!AttachedComponents.Contains((IDrawComponent)component))
                AttachedComponents.Add((IDrawComponent)component);
        }

        public override void Paint(Graphics g)
        {
            using (Pen pen = CablePen(Network, IsSelected))
                g.DrawLines(pen, Points);
            From.Paint(g);
            To.Paint(g);
            if (Reshape)
            {
                Middle1.Paint(g);
                Middle2.Paint(g);
            }
        }

        public override void Print(Graphics g, WCFPrintSettings printSettings)
        {
            Point[] points = Points;
            for (int i = 0; i < points.Length; i++)
                points[i].Offset(-printSettings.PageOffsetX, -printSettings.PageOffsetY);
            using (Pen pen = CablePen(Network, false))
                g.DrawLines(pen, points);
        }

        /// <summary>
        /// Counters 0 and 1 ask for the pages of From and To, so a cable crossing a page border is
        /// printed on both pages.
        /// </summary>
        public override int GetPrintPage(WCFPrintSettings printSettings, int counter)
        {
            if (counter == 0)
                return printSettings.GetPageNo(From.Point);
            if (counter == 1)
                return printSettings.GetPageNo(To.Point);
            return 0;
        }

        /// <summary>
        /// The pen of a cable: as wide as its network's drawing settings say, orange-red when
        /// selected and blue for a power cable. Without data it is a thin black pen.
        /// </summary>
        internal static Pen CablePen(Network network, bool selected)
        {
            Color color = selected ? Color.OrangeRed : Color.Black;
            if (network == null)
                return new Pen(color, 1f);
            if (!selected && string.Compare(network.NetworkType, "POWERCABLE", true) == 0)
                color = Color.Blue;
            return new Pen(color, network.NWProperty == null ? 1f : network.NWProperty.PenWidth);
        }

        /// <summary>
        /// True when p is within 5 pixels of the polyline through points.
        /// </summary>
        internal static bool HitLine(Point[] points, Point p)
        {
            for (int i = 0; i + 1 < points.Length; i++)
            {
                float dx = points[i + 1].X - points[i].X;
                float dy = points[i + 1].Y - points[i].Y;
                float length = dx * dx + dy * dy;
                float t = length == 0 ? 0 : ((p.X - points[i].X) * dx + (p.Y - points[i].Y) * dy) / length;
                t = t < 0 ? 0 : (t > 1 ? 1 : t);
                float ex = points[i].X + t * dx - p.X;
                float ey = points[i].Y + t * dy - p.Y;
                if (ex * ex + ey * ey <= 25)
                    return true;
            }
            return false;
        }

        public override bool Hit(Point p)
        {
            return From.Hit(p) || To.Hit(p) || HitLine(Points, p);
        }

        public override bool HitFromPoint(Point p)
        {
            return From.Hit(p) || To.Hit(p);
        }

        public override IDrawComponent HitComponent(Point p)
        {
            return Hit(p) ? this : null;
        }

        /// <summary>
        /// Returns the cable itself when p lies on one of its ends.
        /// </summary>
        public override IDrawObject HitConnector(Point p)
        {
            return HitFromPoint(p) ? this : null;
        }

        public override Rectangle GetRect()
        {
            Rectangle r = new Rectangle(From.Point, Size.Empty);
            foreach (Point p in Points)
                r = Rectangle.Union(r, new Rectangle(p, Size.Empty));
            return r;
        }

        /// <summary>
        /// Throws ComponentMovementException when point moved by p leaves the drawing area.
        /// </summary>
        protected void ValidatePoint(ConnectionPoint point, Point p)
        {
            if (!DrawingSite.ScrollRect.Contains(new Point(point.Point.X + p.X, point.Point.Y + p.Y)))
                throw new ComponentMovementException();
        }

        /// <summary>
        /// Moves one end; on a reshaped cable the bend next to it keeps its level.
        /// </summary>
        protected void MoveEnd(ConnectionPoint end, ConnectionPoint middle, Point p)
        {
            ValidatePoint(end, p);
            end.Move(p);
            if (Reshape)
                middle.PointY = end.PointY;
        }

        /// <summary>
        /// Moves the whole cable; a cable attached to a component cannot be moved so.
        /// </summary>
        protected void MoveCable(Point p)
        {
            if (fromComponent != null || toComponent != null)
                throw new CableMovementException();
            ValidatePoint(From, p);
            ValidatePoint(To, p);
            From.Move(p);
            To.Move(p);
            Middle1.Move(p);
            Middle2.Move(p);
        }

        public override void Shift(Point p)
        {
            base.Shift(p);
            From.Shift(p);
            To.Shift(p);
            Middle1.Shift(p);
            Middle2.Shift(p);
            UpdateData();
        }

        public override void Scroll(Point p)
        {
            From.Scroll(p);
            To.Scroll(p);
            Middle1.Scroll(p);
            Middle2.Scroll(p);
        }

        public override void SetSelected(bool selected)
        {
            IsSelected = selected;
            From.IsSelected = selected;
            To.IsSelected = selected;
            Middle1.IsSelected = selected;
            Middle2.IsSelected = selected;
        }

        public override void SetHovered(bool hovered, Point pt, bool ConnectionEffect)
        {
            Hovered = hovered;
            From.Hovered = hovered;
            To.Hovered = hovered;
        }

        public override void SetIntersected(Point Pt, bool p)
        {
            From.IsIntersected = p && From.Hit(Pt);
            To.IsIntersected = p && To.Hit(Pt);
        }

        /// <summary>
        /// The data keeps From as the start, To as the end, and the bends with the Reshape flag.
        /// </summary>
        public override void SetViewState(IComponent component)
        {
            datacomponent = component;
            From.Point = new Point(component.StartXCoordinate, component.StartYCoordinate);
            To.Point = new Point(component.EndXCoordinate, component.EndYCoordinate);
            Middle1.Point = component.Middle1;
            Middle2.Point = component.Middle2;
            Reshape = component.Reshape;
        }

        public override void UpdateData()
        {
            if (datacomponent == null)
                return;
            datacomponent.StartXCoordinate = From.Point.X;
            datacomponent.StartYCoordinate = From.Point.Y;
            datacomponent.EndXCoordinate = To.Point.X;
            datacomponent.EndYCoordinate = To.Point.Y;
            datacomponent.Middle1 = Middle1.Point;
            datacomponent.Middle2 = Middle2.Point;
            datacomponent.Reshape = Reshape;
        }
    }
}
