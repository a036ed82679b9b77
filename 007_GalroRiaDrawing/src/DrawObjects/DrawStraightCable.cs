using System.Drawing;
using GalroRia.Drawing.Exception;
using GalroRia.Drawing.Interfaces;
using GalroRia.Drawing.UI;

namespace GalroRia.Drawing.DrawObjects
{
    /// <summary>
    /// A cable on its own between two ports. A component, optional unit or accessory that moves
    /// sets itself as the originator while it moves the cable, and then only the end attached to
    /// it follows.
    /// </summary>
    public class DrawStraightCable : DrawCable
    {
        public DrawStandardComponent Originator;
        public DrawOptionalUnit OptionalUnitOriginator;
        public DrawAccessory AccessoryOriginator;

        public DrawStraightCable(Point location, DrawingPanel site)
            : base(location, site)
        {
        }

        /// <summary>
        /// The cable this one belongs to; a cable on its own is its own parent.
        /// </summary>
        public IDrawComponent ParentComponent
        {
            get { return this; }
        }

        /// <summary>
        /// Without an originator the user drags the cable: an end under HitPoint moves alone, the
        /// middle segment of a reshaped cable moves sideways, and elsewhere the whole cable moves.
        /// Ends attached to a component stay where they are (CableMovementException).
        /// </summary>
        public override void Move(Point p)
        {
            if (p.IsEmpty)
                return;
            IDrawComponent originator = Originator != null ? Originator : OptionalUnitOriginator != null ? (IDrawComponent)OptionalUnitOriginator : AccessoryOriginator;
            if (originator != null)
            {
                if (fromComponent == originator)
                    MoveEnd(From, Middle1, p);
                if (toComponent == originator)
                    MoveEnd(To, Middle2, p);
            }
            else if (From.Hit(HitPoint) || To.Hit(HitPoint))
            {
                bool from = From.Hit(HitPoint);
                if ((from ? fromComponent : toComponent) != null)
                    throw new CableMovementException();
                if (from)
                    MoveEnd(From, Middle1, p);
                else
                    MoveEnd(To, Middle2, p);
            }
            else if (Reshape && HitLine(new Point[] { Middle1.Point, Middle2.Point }, HitPoint))
            {
                ValidatePoint(Middle1, p);
                Middle1.Move(new Point(p.X, 0));
                Middle2.Move(new Point(p.X, 0));
            }
            else
                MoveCable(p);
            Invalidate();
        }
    }

    /// <summary>
    /// A part of a cable that ends on a bus; tested for alongside straight cables.
    /// </summary>
    public class DrawHalfStraightCable : DrawStraightCable
    {
        public DrawHalfStraightCable(Point location, DrawingPanel site)
            : base(location, site)
        {
        }
    }
}
