using System;
using System.Drawing;
using GalroRia.Drawing;
using GalroRia.Drawing.Interfaces;
using GalroRia.Common;
using GalroRia.Drawing.UI;

namespace GalroRia.Drawing.DrawObjects
{
    public class DrawConnector : DrawComponent
    {

        private GalroRia.Data.Connector dataPort;
        private ConnectionPoint connection;

        #region Constructors

        /// <summary>
        /// Constructor 
        /// </summary>
        public DrawConnector(System.Drawing.Point location, DrawingPanel drawingsite)
        {
            // The drawn point is the only state this class keeps about position, so Move, Shift,
            // hit tests and UpdateData all go through it.
            connection = new ConnectionPoint(location, false);
            connection.IsVisible = true;
            connection.ConnectionPointBrush = Brushes.White;
            // Hovered is set once here and not changed afterwards, so the point is drawn in its
            // hovered style from the start.
            connection.Hovered = true;
            connection.IsPowerPoint = true;
            
            this.DrawingSite = drawingsite;

        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Data Port
        /// </summary>
        public GalroRia.Data.Connector DataPort
        {
            get { return dataPort; }
            set { dataPort = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Moves a drawconnector to different position
        /// </summary>
        /// <param name="p">An Offset for movement</param>
        public override void Move(Point p)
        {
            connection.Move(p);
        }

        /// <summary>
        /// Sets the hit point on a drawconnector
        /// </summary>
        /// <param name="hitPoint">A Point which is the hit point.</param>
        public override void SetHitPoint(Point hitPoint)
        {
            base.HitPoint = hitPoint;
        }

        /// <summary>
        /// Repaints the drawconnector
        /// </summary>
        /// <param name="graphics">Graphics device of form</param>
        public override void Paint(Graphics graphics)
        {
            // ValidateComponentPosition always returns true, so painting is never skipped.
            if (!ValidateComponentPosition()) return;
            connection.Paint(graphics);
        }

        /// <summary>
        /// Prints the drawconnector
        /// </summary>
        /// <param name="graphics">Graphics device of printer</param>
        public override void Print(Graphics graphics, Common.WCFPrintSettings printSettings)
        {
            if (!ValidateComponentPosition()) return;
            connection.Paint(graphics);
        }



        /// <summary>
        /// Returns the inner connection point itself so that the caller can attach a line to it, or
        /// null when p misses it.
        /// </summary>
        public override IDrawObject HitConnector(Point p)
        {
            if (connection.Hit(p))
            {
                return connection;
            }
            else
                return null;
        }

        #region IDrawControls Same implementation.

        /// <summary>
        /// Shifts a drawconnector with shift points passed as parameters
        /// </summary>
        /// <param name="p">A Point which is the shift data.</param>
        public override void Shift(Point p)
        {
            // Shift goes straight to the connection point and does not call ValidatePosition, so
            // the caller must check the bounds first.
            connection.Shift(p);
            this.Invalidate();
        }

        /// <summary>
        /// Gets size of the Connector
        /// </summary>
        /// <returns>The size of the connector</returns>
        public override Rectangle GetRect()
        {
            // Always returns an empty rectangle, which makes any bounds check based on it a
            // single-point check.
            return new Rectangle();
        }

        /// <summary>
        /// Scrolls a drawconnector with shift points passed as parameters
        /// </summary>
        /// <param name="p">A Point which is the shift data.</param>
        public override void Scroll(Point p)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Validates So far the position of the component.
        /// </summary>
        /// <returns>validated position. </returns>
        public override bool ValidateComponentPosition()
        {
            return true;
        }

        /// <summary>
        /// Invalidates the area on the drawing panel
        /// </summary>
        public override void Invalidate()
        {

        }

        /// <summary>
        /// Checks to see if a drawconnector is hit within a point
        /// </summary>
        /// <param name="p">A Point which is given by mouse click.</param>
        /// <returns>True if hit is found else false</returns>
        public override bool Hit(Point p)
        {
            return connection.Hit(p);
        }

        /// <summary>
        /// Always reports a hit, whatever the point.
        /// </summary>
        public override bool HitFromPoint(Point p)
        {
            return true;
        }

        #endregion

        public override void Attach(IDrawComponent component)
        {
            
        }

        public override void SetSelected(bool selected)
        {
            
        }

        /// <summary>
        /// Clears the effect first so that it is on only while the pointer is over the point; with
        /// hovered false it always ends up off.
        /// </summary>
        public override void SetHovered(bool hovered, Point pt, bool ConnectionEffect)
        {
           
            connection.ConnectorEffect = false ;
            if(connection.Hit(pt))
            {
                connection.ConnectorEffect = hovered;
            }
        }

        public override void SetComponent(GalroRia.Common.IComponent component)
        {
        }

        public override void SetViewState(IComponent component)
        {
        }

        public override void UpdateData()
        {
            // Writes the connection point's current X and Y into the linked data record; dataPort
            // must be set through DataPort before this is called.
            this.dataPort.UpdateLoaction(connection.Point.X, connection.Point.Y  );
        }

        public void AttachComponents(IComponent component)
        {
        }

        public void AttachComponents(IDrawComponent component)
        {
        }

        public void DetachComponents(IComponent component)
        {
        }

        #endregion

        /// <summary>
        /// The offset is applied to GetRect(), which is always an empty rectangle at the origin
        /// here, so this checks only that the point given by the offset lies inside ScrollRect; it
        /// throws ComponentMovementException instead of clamping the move.
        /// </summary>
        public override void ValidatePosition(Point p)
        {
            Rectangle Rect = this.GetRect();
            if (!this.DrawingSite.ScrollRect.Contains(new Rectangle(Rect.X + p.X, Rect.Y + p.Y, Rect.Width, Rect.Height)))
            {
                throw new Drawing.Exception.ComponentMovementException();
            }
        }

        public override void SetIntersected(Point Pt, bool p)
        {
            
        }

    }
}
