using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using GalroRia.Drawing.Interfaces;
using GalroRia.Drawing.UI;
using GalroRia.Common;

namespace GalroRia.Drawing.DrawObjects
{
    /// <summary>
    /// This class represents a connection point for DrawObjects. 
    /// The purpose of a connection point is to allow objects to connect to other objects with some sort of constrain to not let this connnections be separated.
    /// </summary>
    public class ConnectionPoint : IDrawObject
    {
        /// <summary>
        /// Holds a list of attached ConnectionPoints
        /// </summary>
        protected List<ConnectionPoint> attachedConnectors;

        /// <summary>
        /// Holds a ConnectionPoint to witch this point is attached to
        /// </summary>
        protected ConnectionPoint attachedTo;

        /// <summary>
        /// Holds the location of the ConnectionPoint
        /// </summary>
        protected Point point;

        /// <summary>
        /// Holds the DrawingPanel to witch this shape belongs
        /// </summary>
        private DrawingPanel drawingPanel;

        /// <summary>
        /// Holds the Controller to witch this point is parent
        /// </summary>
        public DrawLConnection Parent = null;

        /// <summary>
        /// Holds the Cable to witch this point is parent (to control data)
        /// </summary>
        public DrawCable SerialParent = null;

        /// <summary>
        /// ConnectionPoint Name
        /// </summary>
        protected string name;

        /// <summary>
        /// Determines in which shape will this ConnectionPoint be painted as, while holding it isCircle true is Circle, others are Rectangle
        /// </summary>
        protected bool isCircle = true;

        /// <summary>
        /// Work variable
        /// </summary>
        private Point temppoint;

        /// <summary>
        /// Holds the part of the drawing to invalidate
        /// </summary>
        private Rectangle rec1;

        /// <summary>
        /// Holds the Hit area
        /// </summary>
        private Rectangle rec2;

        /// <summary>
        /// Determines if the control is being hovered
        /// </summary>
        private bool hovered = false;

        /// <summary>
        /// Determines if the control is selected
        /// </summary>
        private bool isSelected = false;

        /// <summary>
        /// Determines if a hot spot is being covered by the mouse
        /// </summary>
        protected bool isDragOverEffec = false;

        /// <summary>
        /// Determines if the controller is being hovered
        /// </summary>
        private bool hoveredEffect = false;

        /// <summary>
        /// Determines if a controller is resiving conexion from the mouse
        /// </summary>
        private bool connectorEffect = false;

        private bool isIntersected = false;
        private Brush connectionPointBrush = Brushes.Lime;

        private bool isVisible = true;

        public bool IsPowerPoint
        {
            get { return isPowerPoint; }
            set { isPowerPoint = value; }
        }
        
        private bool isPowerPoint;

        /// <summary>
        /// Constructor for ConnectionPoint
        /// </summary>
        public ConnectionPoint()
        {
            attachedConnectors = new List<ConnectionPoint>();
            point = new Point(0, 0);
            rec1 = new Rectangle();
            rec2 = new Rectangle();
            temppoint = new Point();
            rec1.Height = 7;
            rec1.Width = 7;
        }

        /// <summary>
        /// Constructor for ConnectionPoint
        /// </summary>
        public ConnectionPoint(Point pt)
        {
            attachedConnectors = new List<ConnectionPoint>();
            point = new Point(pt.X, pt.Y);
            rec1 = new Rectangle();
            rec2 = new Rectangle();
            temppoint = new Point();
            rec1.Height = 7;
            rec1.Width = 7;
        }

        public Brush ConnectionPointBrush
        {
            get { return connectionPointBrush; }
            set { connectionPointBrush = value; }
        }
        
        /// <summary>
        /// Constructor for ConnectionPoint
        /// </summary>
        public ConnectionPoint(Point pt, bool Iscircle)
        {
            isCircle = Iscircle;
            attachedConnectors = new List<ConnectionPoint>();
            point = new Point(pt.X, pt.Y);
            rec1 = new Rectangle();
            rec2 = new Rectangle();
            temppoint = new Point();
            rec1.Height = 7;
            rec1.Width = 7;
        }

        /// <summary>
        /// Constructor for ConnectionPoint
        /// </summary>
        public ConnectionPoint(Point pt, DrawingPanel site)
        {
            attachedConnectors = new List<ConnectionPoint>();
            point = new Point(pt.X, pt.Y);
            rec1 = new Rectangle();
            rec2 = new Rectangle();
            temppoint = new Point();
            // This constructor leaves rec1 with zero size. Paint and Print reset the size before
            // drawing, but GetRect returns an empty rectangle until one of them or Invalidate
            // runs.
            DrawingSite = site;
        }

        /// <summary>
        /// The name of the ConnectionPoint
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Sets the DrawingPanel for the point
        /// </summary>
        public DrawingPanel DrawingSite
        {
            get
            {
                return drawingPanel;
            }
            set
            {
                drawingPanel = value;
            }
        }

        /// <summary>
        /// Gets or sets the boolean value that tells whether the ConnectionPoint is selected or not
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        /// <summary>
        /// Gets or sets the boolean value that tells whether the ConnectionPoint is intersected or not
        /// </summary>
        public bool IsIntersected
        {
            get { return isIntersected; }
            set { isIntersected = value; }
        }

        /// <summary>
        /// Gets or sets the boolean value that tells whether the ConnectionPoint is being hovered or not
        /// </summary>
        public bool Hovered
        {
            get { return hovered; }
            set { hovered = value; }
        }

        /// <summary>
        /// Gets the ConnectionPoint attached to this instance
        /// </summary>
        public ConnectionPoint AttachedTo
        {
            get { return attachedTo; }
            set { attachedTo = value; }
        }

        /// <summary>
        /// Gets / sets the true/false if the control is visible or not
        /// </summary>
        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        /// <summary>
        /// Gets or sets the location of the ConnectionPoint
        /// </summary>
        public Point Point
        {
            get { return point; }
            set { point = value; }
        }

        /// <summary>
        /// Gets or sets the Y value of the location of the ConnectionPoint
        /// </summary>
        public int PointY
        {
            get { return point.Y; }
            // point is a field, so this changes the stored location. Assigning Point.Y through the
            // property would only change a copy.
            set { point.Y = value; }
        }

        /// <summary>
        /// Gets or sets the list of attached ConnectionPoints for this instance
        /// </summary>
        public List<ConnectionPoint> AttachedConnectors
        {
            get { return attachedConnectors; }
            set { attachedConnectors = value; }
        }

        /// <summary>
        /// Gets or sets if the ConnectionPoint should be painted as "hot"/filled
        /// </summary>
        public bool IsDragOverEffec
        {
            get { return isDragOverEffec; }
            set { isDragOverEffec = value; }
        }

        /// <summary>
        /// Gets or sets if the ConnectionPoint should be painted as "hovered"
        /// </summary>
        public bool HoveredEffect
        {
            get { return hoveredEffect; }
            set { hoveredEffect = value; }
        }

        /// <summary>
        /// Gets or sets if the ConnectionPoint should be painted as "connectable"
        /// </summary>
        public bool ConnectorEffect
        {
            get { return connectorEffect; }
            set { connectorEffect = value; }
        }

        /// <summary>
        /// Paints the ConnectionPoint on the graphics surface
        /// </summary>
        public void Paint(Graphics graphics)
        {
            // Circle and power points are placed around the location: at (50,50) the box is
            // (46,46,7,7). Other rectangle points start at the location: (50,50,7,7).
            if (isCircle)
            {
                rec1.X = point.X - 4;
                rec1.Y = point.Y - 4;
                rec1.Height = 7;
                rec1.Width = 7;
            }
            else if (IsPowerPoint)
            {
                rec1.X = point.X - 4;
                rec1.Y = point.Y - 4;
                rec1.Height = 7;
                rec1.Width = 7;
            }
            else
            {
                rec1.X = point.X;
                rec1.Y = point.Y;
                rec1.Height = 7;
                rec1.Width = 7;
            }

            // Points that are neither hovered nor selected draw nothing at all.
            if (Hovered || IsSelected)
            {
                //if the point we are hovering is a switch point,circle
                if (isCircle && IsVisible)
                {
                    
                    graphics.DrawEllipse(Pens.Black, rec1);
                    graphics.FillEllipse(connectionPointBrush, rec1);
                }
                else if (isCircle && !IsVisible)
                {
                    // An invisible circle point paints nothing that shows, but Hit still reports
                    // it.
                    graphics.DrawRectangle(Pens.Transparent, rec1);
                    graphics.FillRectangle(Brushes.Transparent, rec1);
                }
                else //elsewhere we are hovering a serial connection point,rectangle
                {
                    graphics.DrawRectangle(Pens.Red, rec1);
                    if (isPowerPoint)
                    {
                        graphics.DrawRectangle(Pens.Blue, rec1);
                        graphics.FillRectangle(Brushes.Yellow, rec1);
                    }
                    else
                    {
                        graphics.DrawRectangle(Pens.Black, rec1);
                        graphics.FillRectangle(Brushes.LightGray, rec1); 
                    }
                }


                //if we are dragging a conexion and our mouse is hovering over this control paint a top ring
                if (HoveredEffect && IsDragOverEffec || IsIntersected)
                {
                    // && binds tighter than ||, so an intersected point gets the ring even without
                    // a drag. Inflate changes rec1 itself, so a 7x7 box becomes 21x21 and GetRect
                    // returns the enlarged one. The box grows for rectangle points too, though
                    // only circles draw the ring.
                    rec1.Inflate(7, 7);
                    Pen redPen = new Pen(Brushes.Red, 3f);
                    if (isCircle)
                        graphics.DrawEllipse(redPen, rec1);
                }


                //if we are dragging a conexion paint this control with a red outer border
                if (ConnectorEffect)
                {
                    // This inflates the rectangle left by the step above. With both effects on,
                    // the border is 23x23; with only this one, it is 9x9.
                    rec1.Inflate(1, 1);
                    Pen redPen = new Pen(Brushes.Red, 2f);
                    graphics.DrawRectangle(redPen, rec1);
                }
            }
        }

        /// <summary>
        /// Determines if the point given is contained within the ConnectionPoint
        /// </summary>
        public bool Hit(Point pointHit)
        {
            
            int size=0;
            if (isCircle)
                size = 10;
            else
                size = 6;
            // The hit square is always centred on Point and ignores IsVisible and the painted
            // offset. A circle at (50,50) accepts 40..59 on each axis; a rectangle accepts 44..55.
            rec2.X = Point.X - size;
            rec2.Y = Point.Y - size;
            rec2.Height = size * 2;
            rec2.Width = size * 2;
            return rec2.Contains(pointHit);
        }

        /// <summary>
        /// Invalidates the area of this ConnectionPoint
        /// </summary>
        public void Invalidate()
        {
            // For a point at (50,50) this invalidates the rectangle (40,40,10,10). It overwrites
            // rec1, so GetRect afterwards returns this area rather than the painted box.
            Point pointer = point;
            pointer.Offset(-10, -10);
            rec1.X = pointer.X;
            rec1.Y = pointer.Y;
            rec1.Height = 10;
            rec1.Width = 10;
            if (DrawingSite != null)
                DrawingSite.Invalidate(rec1);
        }

        /// <summary>
        /// Moves the point given the amount of movement in both the x and y axis
        /// </summary>
        /// <param name="p">The point to add</param>
        public virtual void Move(Point p)
        {
            point.X += p.X;
            point.Y += p.Y;

            // Attached points move by the same delta and pass it on to their own attachments. The
            // attachment graph must contain no cycle, or this recursion never ends.
            for (int ep = 0; ep < attachedConnectors.Count; ep++)
            {
                ConnectionPoint cp = (ConnectionPoint)attachedConnectors[ep];
                cp.Move(p);
            }

            // Only the point moved through this overload updates its cable. Move(int, int) moves
            // its attached points through here, but it never updates its own SerialParent.
            if (SerialParent != null)
                SerialParent.UpdateData();
        }

        /// <summary>
        /// Moves the point given the amount of horizontal and vertical movement
        /// </summary>
        /// <param name="x">The amount of horizontal movement</param>
        /// <param name="y">The amount of vertical movement</param>
        public void Move(int x, int y)
        {
            point.X += x;
            point.Y += y;

            temppoint.X = x;
            temppoint.Y = y;

            // temppoint is a struct, so each call below gets its own copy of the delta. Reusing
            // the field cannot let one child change another's offset.
            for (int i = 0; i < attachedConnectors.Count; ++i)
            {
                ConnectionPoint p = (ConnectionPoint)attachedConnectors[i];
                p.Move(temppoint);
            }
        }

        /// <summary>
        /// Attaches a ConnectionPoint to another point
        /// </summary>
        /// <param name="cp"></param>
        public void Attach(IDrawObject cp)
        {
            // A null argument passes the cast and returns below. Any other IDrawObject that is not
            // a ConnectionPoint throws InvalidCastException here.
            ConnectionPoint p = (ConnectionPoint)cp;
            if (p == null)
                return;

            // The point first leaves its previous owner's list, so a point sits in at most one
            // list. Attaching it again to the same owner removes and re-adds it instead of
            // duplicating it.
            if (p.attachedTo != null)
            {
                p.attachedTo.attachedConnectors.Remove(p);
            }
            Point pt = p.Point;
            pt.X = Point.X;
            pt.Y = Point.Y;
            attachedConnectors.Add(p);
            p.attachedTo = this;
        }

        /// <summary>
        /// Detachs a ConnectionPoint from this ConnectionPoint
        /// </summary>
        /// <param name="connectionPoint">The ConnectionPoint to detach</param>
        public void DetachConnector(ConnectionPoint connectionPoint)
        {
            // This clears only this side. The detached point keeps its AttachedTo reference,
            // unlike Release, which clears both sides.
            attachedConnectors.Remove(connectionPoint);
        }

        /// <summary>
        /// Releases the connection to this point
        /// </summary>
        public void Release()
        {
            if (attachedTo != null)
            {
                AttachedTo.AttachedConnectors.Remove(this);
                attachedTo = null;
            }
        }

        /// <summary>
        /// Sets the DrawingPanel to hold this ConnectionPoint
        /// </summary>
        public void SetDrawingSite(DrawingPanel panel)
        {
            DrawingSite = panel;
        }

        /// <summary>
        /// Moves the ConnectionPoint the given amount
        /// </summary>
        /// <param name="pt">The point where to move</param>
        public void Scroll(Point pt)
        {
            // The offset is subtracted, so scrolling by (5,0) moves the point 5 pixels left.
            // Attached points and the cable are not touched here, and only the new location is
            // invalidated.
            point.X = point.X - pt.X;
            point.Y = point.Y - pt.Y;
            Invalidate();
        }

        /// <summary>
        /// Gets the Rectangle that defines this points rectangle area
        /// </summary>
        public Rectangle GetRect()
        {
            // rec1 is shared by Paint, Print and Invalidate, so the result depends on which of
            // them ran last.
            return rec1;
        }

        /// <summary>
        /// Moves the ConnectionPoint the given amount
        /// </summary>
        /// <param name="p">The amount to move the ConnectionPoint</param>
        public virtual void Shift(Point p)
        {
            // Unlike Move, this neither carries attached points along nor updates the cable.
            point.X += p.X;
            point.Y += p.Y;
        }

        /// <summary>
        /// Sets a new location for the ConnectionPoint
        /// </summary>
        /// <param name="x">X location to set</param>
        /// <param name="y">Y location to set</param>
        public void Update(int x, int y)
        {
            // This is an absolute set with no propagation to attached points or the cable.
            point.X = x;
            point.Y = y;
        }


        public IDrawComponent HitComponent(Point p)
        {
            // A connection point has no sub-components, so hit tests never return one.
            return null;
        }
        
        /// <summary>
        /// Draws to a graphics suface the part of the control in the location requested
        /// </summary>
        /// <param name="g">The graphics surface to paint at</param>
        /// <param name="printSettings">The printSettings</param>
        public void Print(Graphics g, WCFPrintSettings printSettings)
        {
            // Every point is printed as a circle, whatever isCircle says. For a point at (100,80)
            // with page offset (0,0), the box is (96,76,7,7).
            rec1.X = point.X - 4 - printSettings.PageOffsetX;
            rec1.Y = point.Y - 4 - printSettings.PageOffsetY;
            rec1.Height = 7;
            rec1.Width = 7;
            if (Hovered || IsSelected)
            {
                g.DrawEllipse(Pens.Black, rec1);
                g.FillEllipse(connectionPointBrush, rec1);
                // The same precedence applies as when painting: IsIntersected alone is enough for
                // the ring.
                if (HoveredEffect && IsDragOverEffec ||IsIntersected)
                {
                    rec1.Inflate(7, 7);
                    Pen redPen = new Pen(Brushes.Red, 3f);
                    g.DrawEllipse(redPen, rec1);
                }
            }
        }

    }
}
