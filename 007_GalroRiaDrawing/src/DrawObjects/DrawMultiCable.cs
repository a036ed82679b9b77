using System.Collections.Generic;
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
    /// A cable joining several components (1:N communication): a horizontal bus from StartPoint
    /// with one branch per connectable component, the master's first and then NoofComponents
    /// slaves'. Each branch is stored as one slave cable of the data: the master's from its end to
    /// its junction on the bus, the others from the junction to the end, so that every port is met
    /// where the port configuration looks for it.
    /// </summary>
    public class DrawMultiCable : DrawLineComponent
    {
        private const int SPACING = 80;
        private const int DROP = 50;

        public List<IDrawComponent> SubComponents = new List<IDrawComponent>();

        private Point startPoint;
        private int noofComponents;

        public DrawMultiCable()
        {
            type = "MULTICABLE";
        }

        public DrawMultiCable(Point location, int noOfComponents, DrawingPanel site)
            : base(site)
        {
            type = "MULTICABLE";
            startPoint = location;
            NoofComponents = noOfComponents;
        }

        public Point StartPoint
        {
            get { return startPoint; }
        }

        /// <summary>
        /// The draw type the cable was made for: "NETWORK" for a network cable.
        /// </summary>
        public string CableType
        {
            set { type = value == "NETWORK" ? "NETWORKCABLE" : "MULTICABLE"; }
        }

        /// <summary>
        /// Number of slaves. Setting it adds branches at the end of the bus or removes the last
        /// ones; what was attached to a removed branch stays in AttachedComponents.
        /// </summary>
        public int NoofComponents
        {
            get { return noofComponents; }
            set
            {
                noofComponents = value;
                while (SubComponents.Count > value + ExtraBranches)
                    SubComponents.RemoveAt(SubComponents.Count - 1);
                while (SubComponents.Count < value + ExtraBranches)
                {
                    Point junction = new Point(startPoint.X + SubComponents.Count * SPACING, startPoint.Y);
                    SubComponents.Add(new DrawLConnection(junction, new Point(junction.X, junction.Y + DROP), DrawingSite));
                }
            }
        }

        /// <summary>
        /// Branches besides the slaves' ones: the master's.
        /// </summary>
        protected virtual int ExtraBranches
        {
            get { return 1; }
        }

        private MultiCableComponent Data
        {
            get { return (MultiCableComponent)datacomponent; }
        }

        public int GetMaximumNOfComponent()
        {
            return Data.NWProperty.MaxNoOfComponents;
        }

        public int GetMinimumNOfComponent()
        {
            return Data.NWProperty.MinNoOfComponents;
        }

        private Point BusEnd
        {
            get { return SubComponents.Count == 0 ? startPoint : ((DrawLConnection)SubComponents[SubComponents.Count - 1]).Junction.Point; }
        }

        private DrawLConnection HitBranch(Point p)
        {
            foreach (DrawLConnection branch in SubComponents)
            {
                if (branch.HitConnector(p) != null)
                    return branch;
            }
            return null;
        }

        /// <summary>
        /// Records the component on the branch whose end lies under the component's HitPoint, and
        /// its name on that branch's slave cable.
        /// </summary>
        public void AttachComponents(IDrawComponent component)
        {
            DrawLConnection branch = HitBranch(((DrawComponent)component).HitPoint);
            if (branch == null)
                return;
            if (!branch.AttachedComponents.Contains(component))
                branch.AttachedComponents.Add(component);
            if (!AttachedComponents.Contains(component))
                AttachedComponents.Add(component);
            UpdateData();
            CableComponent slave = (CableComponent)Data.SlaveComponents[SubComponents.IndexOf(branch)];
            if (!slave.AttachedComponents.Contains(component.GetComponent().Name))
                slave.AttachedComponents.Add(component.GetComponent().Name);
        }

        public void DetachComponents(IComponent component)
        {
            AttachedComponents.RemoveAll(item => item.GetComponent() == component);
            foreach (DrawLConnection branch in SubComponents)
                branch.AttachedComponents.RemoveAll(item => item.GetComponent() == component);
            foreach (CableComponent slave in Data.SlaveComponents)
                slave.AttachedComponents.Remove(component.Name);
        }

        public override void Paint(Graphics g)
        {
            using (Pen pen = DrawCable.CablePen(datacomponent == null ? null : Data.network, IsSelected))
                DrawLines(g, pen, Point.Empty);
            foreach (DrawLConnection branch in SubComponents)
                branch.Paint(g);
        }

        public override void Print(Graphics g, WCFPrintSettings printSettings)
        {
            using (Pen pen = DrawCable.CablePen(Data.network, false))
                DrawLines(g, pen, new Point(-printSettings.PageOffsetX, -printSettings.PageOffsetY));
        }

        private void DrawLines(Graphics g, Pen pen, Point offset)
        {
            g.DrawLine(pen, startPoint.X + offset.X, startPoint.Y + offset.Y, BusEnd.X + offset.X, BusEnd.Y + offset.Y);
            foreach (DrawLConnection branch in SubComponents)
            {
                Point[] points = branch.Points;
                for (int i = 0; i < points.Length; i++)
                    points[i].Offset(offset);
                g.DrawLines(pen, points);
            }
        }

        public override int GetPrintPage(WCFPrintSettings printSettings, int counter)
        {
            return counter == 0 ? printSettings.GetPageNo(startPoint) : 0;
        }

        public override bool Hit(Point p)
        {
            if (DrawCable.HitLine(new Point[] { startPoint, BusEnd }, p))
                return true;
            foreach (DrawLConnection branch in SubComponents)
            {
                if (branch.Hit(p))
                    return true;
            }
            return false;
        }

        public override bool HitFromPoint(Point p)
        {
            return HitBranch(p) != null;
        }

        public override IDrawComponent HitComponent(Point p)
        {
            return Hit(p) ? this : null;
        }

        /// <summary>
        /// Returns the end of the branch under p, to which a port is then joined.
        /// </summary>
        public override IDrawObject HitConnector(Point p)
        {
            DrawLConnection branch = HitBranch(p);
            return branch == null ? null : branch.End;
        }

        /// <summary>
        /// A free branch end under HitPoint is dragged alone; otherwise the bus moves with its
        /// junctions and free ends, while ends joined to a port stay on it.
        /// </summary>
        public override void Move(Point p)
        {
            DrawLConnection branch = HitBranch(HitPoint);
            if (branch != null && branch.AttachedComponents.Count == 0)
            {
                if (!DrawingSite.ScrollRect.Contains(new Point(branch.End.Point.X + p.X, branch.End.Point.Y + p.Y)))
                    throw new ComponentMovementException();
                branch.End.Move(p);
            }
            else
                MoveBus(p);
            UpdateData();
            Invalidate();
        }

        public override void Shift(Point p)
        {
            MoveBus(p);
            UpdateData();
        }

        private void MoveBus(Point p)
        {
            if (!DrawingSite.ScrollRect.Contains(new Rectangle(startPoint.X + p.X, startPoint.Y + p.Y, BusEnd.X - startPoint.X, DROP)))
                throw new ComponentMovementException();
            startPoint.Offset(p);
            foreach (DrawLConnection branch in SubComponents)
            {
                branch.Junction.Move(p);
                if (branch.AttachedComponents.Count == 0)
                    branch.End.Move(p);
            }
        }

        public override void Scroll(Point p)
        {
            startPoint.Offset(-p.X, -p.Y);
            foreach (DrawLConnection branch in SubComponents)
                branch.Scroll(p);
        }

        public override Rectangle GetRect()
        {
            Rectangle r = new Rectangle(startPoint, Size.Empty);
            foreach (DrawLConnection branch in SubComponents)
                r = Rectangle.Union(r, Rectangle.Union(new Rectangle(branch.Junction.Point, Size.Empty), new Rectangle(branch.End.Point, Size.Empty)));
            return r;
        }

        public override void SetSelected(bool selected)
        {
            IsSelected = selected;
            foreach (DrawLConnection branch in SubComponents)
                branch.End.IsSelected = selected;
        }

        public override void SetHovered(bool hovered, Point pt, bool ConnectionEffect)
        {
            Hovered = hovered;
            foreach (DrawLConnection branch in SubComponents)
                branch.End.Hovered = hovered;
        }

        public override void SetIntersected(Point Pt, bool p)
        {
            foreach (DrawLConnection branch in SubComponents)
                branch.End.IsIntersected = p && branch.End.Hit(Pt);
        }

        /// <summary>
        /// Saved drawings keep the geometry only in the slave cables, the first junction being the
        /// start of the bus. Branches beyond the saved slaves get the default place; slaves beyond
        /// the branches are dropped. The names attached to the slaves are kept for the re-attaching
        /// that follows.
        /// </summary>
        public override void SetViewState(IComponent component)
        {
            datacomponent = component;
            List<IComponent> slaves = Data.SlaveComponents;
            if (slaves.Count > 0)
                startPoint = new Point(slaves[0].EndXCoordinate, slaves[0].EndYCoordinate);
            SubComponents.Clear();
            NoofComponents = Data.NoOfComponents;
            for (int i = 0; i < SubComponents.Count && i < slaves.Count; i++)
            {
                DrawLConnection branch = (DrawLConnection)SubComponents[i];
                Point start = new Point(slaves[i].StartXCoordinate, slaves[i].StartYCoordinate);
                Point end = new Point(slaves[i].EndXCoordinate, slaves[i].EndYCoordinate);
                branch.Junction.Point = i == 0 ? end : start;
                branch.End.Point = i == 0 ? start : end;
            }
            DropExtraSlaves();
        }

        private void DropExtraSlaves()
        {
            List<IComponent> slaves = Data.SlaveComponents;
            if (slaves.Count > SubComponents.Count)
                slaves.RemoveRange(SubComponents.Count, slaves.Count - SubComponents.Count);
        }

        /// <summary>
        /// Writes the bus start and one slave cable per branch.
        /// </summary>
        public override void UpdateData()
        {
            if (datacomponent == null)
                return;
            List<IComponent> slaves = Data.SlaveComponents;
            datacomponent.StartXCoordinate = startPoint.X;
            datacomponent.StartYCoordinate = startPoint.Y;
            DropExtraSlaves();
            while (slaves.Count < SubComponents.Count)
                slaves.Add(new CableComponent());
            for (int i = 0; i < SubComponents.Count; i++)
            {
                DrawLConnection branch = (DrawLConnection)SubComponents[i];
                Point start = i == 0 ? branch.End.Point : branch.Junction.Point;
                Point end = i == 0 ? branch.Junction.Point : branch.End.Point;
                slaves[i].StartXCoordinate = start.X;
                slaves[i].StartYCoordinate = start.Y;
                slaves[i].EndXCoordinate = end.X;
                slaves[i].EndYCoordinate = end.Y;
            }
        }
    }
}
