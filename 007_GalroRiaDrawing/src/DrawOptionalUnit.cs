/*
 * Draws an optional unit, an image that sits beside a parent standard component on a drawing
 * panel, and keeps its position, size and ports in step with its data component.
 * SetDefaultProperty loads the image, and SetImage sizes the rectangle from it. SetComponent then
 * places the unit against ComponentRect, either docked to one of its sides or by lining up two
 * offset points, and copies the geometry into the data component. ComponentRect and the image must
 * be set before SetComponent, because placement reads both. Moves check the scroll area first,
 * then drag attached straight cables, ports and data along. Attach checks a cable or component and
 * snaps it onto the port under HitPoint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GalroRia.Drawing
{
    using System.Drawing.Imaging;

    using GalroRia.Common;
    using GalroRia.ConfigurationManagement;
    using GalroRia.Data;
    using GalroRia.Drawing.DrawObjects;
    using GalroRia.Drawing.Exception;
    using GalroRia.Drawing.Interfaces;
    using GalroRia.Drawing.UI;
    using GalroRia.ResourceManager;

    public class DrawOptionalUnit : DrawComponent
    {
        /// <summary>
        /// Bounds in panel coordinates. Init makes it 25x25 at the origin, and SetImage later
        /// replaces the size with the image size.
        /// </summary>
        protected Rectangle rectangle;
        /// <summary>
        /// Set only by SetComponent, and only when placement succeeds. While false, Paint draws
        /// nothing and Print skips the image.
        /// </summary>
        private bool PaintOptionalUnit = false;
        /// <summary>
        /// Bounds of the parent component. SetComponent places the unit relative to this rectangle,
        /// so it has to be assigned through ComponentRect first.
        /// </summary>
        private Rectangle CompopentRectengle = new Rectangle();

        private bool straightCable = false;

        public bool StraightCable
        {
            get { return this.straightCable; }
            set { this.straightCable = value; }
        }

        public DrawOptionalUnit()
        {
            this.type = "OPTIONALUNIT";
            this.Init();
        }

        /// <summary>
        /// Init gives a 25x25 rectangle, which is then moved to the given location. Assigning
        /// Height and Width just calls Resize with the current size, so the size stays 25x25.
        /// </summary>
        public DrawOptionalUnit(Point location, DrawingPanel site)
            : base(site)
        {
            this.type = "OPTIONALUNIT";
            this.Init();

            this.rectangle.X = location.X;
            this.rectangle.Y = location.Y;
            this.StartXCoordinate = rectangle.X;
            this.StartYCoordinate = rectangle.Y;
            this.Height = rectangle.Height;
            this.Width = rectangle.Width;
            
        }

        [System.ComponentModel.Browsable(false)]
        private Bitmap ComponentImage
        {
            get
            {
                return this.componentImage;
            }
            set
            {
                this.componentImage = value;
            }
        }

        [System.ComponentModel.Category("Layout")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("The width of the shape")]
        public int Width
        {
            // Goes through the virtual Resize and keeps the other dimension, so a subclass
            // override also sees this change.
            set { Resize( value, Height ); }
            get { return rectangle.Width; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Layout")]
        [System.ComponentModel.Description("The height of the shape")]
        public int Height
        {
            set { Resize( Width, value ); }
            get { return rectangle.Height; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("The x-coordinate of the upper-left corner")]
        [System.ComponentModel.Category("Layout")]
        public int X
        {
            set
            {
                // Move takes a delta, not a position, so the new X becomes an offset from the
                // current X. A move outside the scroll area throws ComponentMovementException out
                // of this setter. The whole site is repainted, not just the unit.
                Point p = new Point( value - rectangle.X, 0 );
                Move( p );
                DrawingSite.Invalidate();
            }
            get { return rectangle.X; }
        }

        [System.ComponentModel.Description("The y-coordinate of the upper-left corner")]
        [System.ComponentModel.Category("Layout")]
        [System.ComponentModel.Browsable(true)]
        public int Y
        {
            set
            {
                Point p = new Point( 0, value - rectangle.Y );
                Move( p );
                DrawingSite.Invalidate();
            }
            get { return rectangle.Y; }
        }


		[System.ComponentModel.Browsable(false)]
        public Point Location
        {
            set 
            {
                // Converts the absolute target into a delta for Move. Only the unit's rectangle is
                // invalidated here, unlike the X and Y setters.
                Point p = new Point( value.X - rectangle.X, value.Y - rectangle.Y );
                Move( p );
				Invalidate();
            }
            get { return new Point( rectangle.X, rectangle.Y ); }
        }

        private Point componentPosition; 

        public Point ComponentPosition
        {
            get
            {
                return this.componentPosition;
            }
            set
            {
                this.componentPosition = value;
            }
        }

        private Point optionalUnitPosition;       

        public Point OptionalUnitPosition
        {
            get
            {
                return this.optionalUnitPosition;
            }
            set
            {
                this.optionalUnitPosition = value;
            }
        }

        private bool docking; 

        public bool Docking
        {
            get
            {
                return this.docking;
            }
            set
            {
                this.docking = value;
            }
        }



        private String dock;
        public String Dock
        {
            get
            {
                return this.dock;
            }
            set
            {
                this.dock = value;
            }
        }

        /// <summary>
        /// Scratch rectangle reused by Hit for the enlarged hit area.
        /// </summary>
        private Rectangle temprect = new Rectangle();
        public Rectangle ComponentRect
        {
            get 
            {
                return this.CompopentRectengle;
            }
            set
            {
                this.CompopentRectengle = value;
            }
        }

        private DrawStandardComponent parent;

        public DrawStandardComponent Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                this.parent = value;
            }
        }

        private void Init()
        {
            this.temprect = new Rectangle();
            this.rectangle = new Rectangle(0, 0, 25, 25);
            // The default and selected pens are created here, so each constructor must call Init
            // before it uses them.
            this.DefaultPen = new Pen(Color.Black, 1f);
            this.SelectedPen = new Pen(Color.OrangeRed, 1f);
            this.AttachedComponents = new List<IDrawComponent>();

        }

        /// <summary>
        /// Moves each attached straight cable that has no originator yet, and marks this unit as
        /// the originator first. Cables already marked by someone else are left where they are.
        /// </summary>
        private void MoveAttachedComponents(Point p)
        {
            DrawStraightCable cablecomponent = null;
            for (int i = 0; i < this.AttachedComponents.Count; i++)
            {
                if (this.AttachedComponents[i] is DrawStraightCable)
                {
                    cablecomponent = (DrawStraightCable)this.AttachedComponents[i];
                    if (cablecomponent != null)
                    {
                        if (cablecomponent.OptionalUnitOriginator == null)
                        {
                            cablecomponent.OptionalUnitOriginator = this;
                            this.AttachedComponents[i].Move(p);
                        }
                    }
                }
            }

            // Clears every marker that points at this unit, so the next move starts with the
            // cables unmarked.
            for (int i = 0; i < this.AttachedComponents.Count; i++)
            {
                if (this.AttachedComponents[i] is DrawStraightCable)
                {
                    cablecomponent = (DrawStraightCable)this.AttachedComponents[i];
                    if (cablecomponent != null)
                    {
                        if (cablecomponent.OptionalUnitOriginator == this)
                        {
                            cablecomponent.OptionalUnitOriginator = null;
                        }
                    }
                }
            }
        }

        public override IDrawObject HitConnector(Point p)
        {
            return this.Ports.HitConnector(p);

        }

        public override void Paint(Graphics g)
        {
            // Skips drawing, ports included, when neither the top-left nor the bottom-right corner
            // lies in the site rectangle, when there is no image, or when placement never
            // succeeded.
            if (!(this.ValidateComponentPosition()) || this.componentImage == null || !this.PaintOptionalUnit)
            {
                return;
            }

            g.DrawImage(this.componentImage,this.rectangle);
            this.Ports.Paint(g);
        }

        public override int GetPrintPage(WCFPrintSettings printSettings, int counter)
        {
            // Counters 0 to 3 give the pages of the top-left, top-right, bottom-left and
            // bottom-right corners. Right and Bottom are X+Width and Y+Height. Any other counter
            // returns page 1.
            if (counter == 0)
                return printSettings.GetPageNo(this.rectangle.Location);
            else if (counter == 1)
                return printSettings.GetPageNo(new Point(this.rectangle.Right, this.rectangle.Location.Y));
            else if (counter == 2)
                return printSettings.GetPageNo(new Point(this.rectangle.X, this.rectangle.Bottom));
            else if (counter == 3)
                return printSettings.GetPageNo(new Point(this.rectangle.Right, this.rectangle.Y + this.rectangle.Height));
            else
                return 1;
        }
        public override void Print(Graphics g, WCFPrintSettings printSettings)
        {
            // The image is shifted by the page offsets and printed only for a placed unit. The
            // ports are printed either way.
            if (this.PaintOptionalUnit == true)
            { 

            //Change the coordinates based on the pagenox and pagenoy
            Rectangle RectPrint = new Rectangle(this.rectangle.X - printSettings.PageOffsetX,
                this.rectangle.Y - printSettings.PageOffsetY,
                this.rectangle.Width,
                this.rectangle.Height);

            if (this.componentImage != null)
                g.DrawImage(this.componentImage, RectPrint);
            }

            this.Ports.Print(g,printSettings);
        }

        public override IDrawComponent HitComponent(Point p)
        {
            if( Hit( p ) )
            {
                return this;
            }

            return null;
        }

        public override bool Hit(Point p)
        {
            //Object is larger than it really is for hit tests
            this.temprect.X = this.rectangle.X - 10;
            this.temprect.Y = this.rectangle.Y - 10;
            this.temprect.Height = this.rectangle.Height + 20;
            this.temprect.Width = this.rectangle.Width + 20;


            return (this.temprect.Contains(p) || Ports.Hit(p));
        }

        public override bool HitFromPoint(Point p)
        {
            return Ports.HitFrom( p );
        }

        public override void Invalidate()
        {
            DrawingSite.Invalidate(rectangle);
        }
        
        public override void SetHovered( bool hovered, Point Pt, bool ConnectionEffect )
        {
            Hovered = hovered;
            Ports.SetHovered( hovered, Pt, ConnectionEffect );
            Invalidate();
        }

        public override void SetIntersected(Point Pt, bool p)
        {
            // If a connector lies under the point, its intersected flag takes the given value.
            // Otherwise false is passed to the whole port collection.
            ConnectionPoint port = (ConnectionPoint)HitConnector(Pt);
            if (port != null)
            {
                port.IsIntersected = p;
            }
            else
            {
                Ports.SetIntersected(Pt, false);
            }
        }

        public override void SetHitPoint( Point hitPoint )
        {
            HitPoint = hitPoint;
            Ports.SetHitPoint( hitPoint );
        }

        /// <summary>
        /// Steps run in order: validate, move attached cables, shift the rectangle, move the ports,
        /// reshape the cables, then write the data back and repaint. If validation fails, nothing
        /// has moved yet.
        /// </summary>
        public override void Move( Point p )
        {
            DrawStraightCable cablecomponent;

            try
            {
                // Throws ComponentMovementException when the moved rectangle would leave the
                // scroll area.
                ValidatePosition( p );

                MoveAttachedComponents(p);

                this.rectangle.X = this.rectangle.X + p.X;
                this.rectangle.Y = this.rectangle.Y + p.Y;

                Ports.Move( p );

                this.MoveReshapeCable();

                this.UpdateData();
                this.Invalidate();
            }
            catch (CableMovementException ce)
            {
                // A failing cable move can leave originator markers set. They are cleared before
                // the exception is logged and rethrown to the caller.
                cablecomponent = null;
                for (int i = 0; i < this.AttachedComponents.Count; i++)
                {
                    cablecomponent = this.AttachedComponents[i] as DrawStraightCable;
                    if (cablecomponent != null)
                    {
                        if (cablecomponent.OptionalUnitOriginator == this)
                        {
                            cablecomponent.OptionalUnitOriginator = null;
                        }
                    }
                }
                Logger.Default.Log(ce);
                throw;
            }
            catch (ComponentMovementException ex)
            {
                // Same clean-up as for cable failures, so no cable stays marked after a rejected
                // move.
                cablecomponent = null;
                for (int i = 0; i < this.AttachedComponents.Count; i++)
                {
                    cablecomponent = this.AttachedComponents[i] as DrawStraightCable;
                    if (cablecomponent != null)
                    {
                        if (cablecomponent.OptionalUnitOriginator == this)
                        {
                            cablecomponent.OptionalUnitOriginator = null;
                        }
                    }
                }
                Logger.Default.Log(ex);
                throw;
            }
        }

        public override void Detach(IDrawComponent cablecomponent)
        {
            this.AttachedComponents.Remove(cablecomponent);
            // The name list is kept alongside the component list and is looked up by the
            // component's data name.
            this.AttachedComponentsName.Remove(cablecomponent.GetComponent().Name);
        }

        public override bool IsIntersectionHit(Point Pt)
        {
            IDrawObject port;
            // A multi cable counts only through its L-connection subcomponents, and the search
            // stops at the first one whose connector is hit. Any other component is asked
            // directly. Returns true as soon as any connector lies under the point.
            foreach (IDrawComponent component in AttachedComponents)
            {
                port = null;
                if (component is DrawMultiCable)
                {
                    foreach (IDrawComponent subComponent in ((DrawMultiCable)component).SubComponents)
                    {
                        if (subComponent is DrawLConnection)
                        {
                            port = ((DrawLConnection)subComponent).HitConnector(Pt);
                            if (port != null)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    port = component.HitConnector(Pt);
                }
                if (port != null)
                {
                    return true;
                }
            }
            return false;
        }

        private IPort GetPort(Point pt)
        {
            return datacomponent.Port( pt );
        }

        public virtual void Resize( int width, int height )
        {
            rectangle.Height = height;
            rectangle.Width = width;
        }

        /// <summary>
        /// Connects a cable or component to the port under HitPoint. A
        /// MultiplePLCConnectedException shows a message box. Every other exception, including each
        /// CableConnectionException thrown here, is logged and swallowed, so the caller cannot tell
        /// that the attach was refused.
        /// </summary>
        public override void Attach( IDrawComponent component )
        {
            Point p;
            DrawCable cable;

            IDrawObject drawPort;
            try
            {
                // Power cables are rejected outright. This check runs before the null test, which
                // still works because a null component is not a DrawCable.
                if((component is DrawCable) && (((CableComponent)component.GetComponent()).NetworkType.ToUpper() == "POWERCABLE"))
                    throw new CableConnectionException();

                if (component == null ||
                    component is DrawOptionalUnit)
                {
                    return;
                }

                // Only runs the PLC check when the candidate already has attached component names.
                ValidateAttachComponent(component);
                ConnectionPoint fixedPoint = (ConnectionPoint)this.HitConnector(this.HitPoint);
                drawPort = component.HitConnector(this.HitPoint);

                // Nothing happens unless both this unit and the candidate have a connector under
                // HitPoint.
                if (fixedPoint != null && drawPort != null)
                {
                    if (AttachedComponents.Contains(component))
                    {
                        throw new CableConnectionException();
                    }

                    #region reference validation

                    // Refuses the attach if a different attached component already occupies the
                    // hit point, so each point holds one connection.
                    foreach (IDrawComponent drawcomponent in AttachedComponents)
                    {
                        if (drawcomponent.HitConnector(this.HitPoint) != null)
                        {
                            if (drawcomponent != component)
                            {
                                throw new CableConnectionException();
                            }
                        }
                    }

                    IDrawComponent drawcnt;
                    // Refuses a component that is already attached to the parent. Straight and
                    // half-straight cables are compared through their ParentComponent.
                    foreach (IDrawComponent drawcomponent1 in this.Parent.AttachedComponents)
                    {
                        drawcnt = drawcomponent1;

                        if (drawcomponent1 is DrawHalfStraightCable || drawcomponent1 is DrawStraightCable)
                            drawcnt = ((DrawStraightCable)drawcomponent1).ParentComponent;

                        if (drawcnt == component)
                        {
                            throw new CableConnectionException();
                        }
                    }
                    #endregion

                    DrawPort port = Ports.HitPort(this.HitPoint);

                    if (component is DrawMultiCable)
                    {
                        ((DrawMultiCable)component).SetHitPoint(HitPoint);
                        ((DrawMultiCable)component).AttachComponents(this);
                        if (port != null)
                            port.MovingPoint.IsVisible = true;
                    }

                    if (component is DrawCable)
                    {
                        cable = (DrawCable)component;
                        cable.AttachComponents(this);
                        // Lines up the middle bend next to the hit end with the fixed point's Y,
                        // so the cable leaves the port level with it.
                        if (cable.From.Hit(HitPoint))
                            cable.Middle1.PointY = fixedPoint.PointY;
                        else if (cable.To.Hit(HitPoint))
                            cable.Middle2.PointY = fixedPoint.PointY;
                        if (port != null)
                            port.MovingPoint.IsVisible = true;
                    }

                    if (drawPort is DrawCable)
                    {
                        // If the component is a cable, use the DrawCable.Move to move the component to the
                        // hit location
                        
                        IDrawComponent cableC = (IDrawComponent)drawPort;
                        // The connector is asked again so that whichever end, From or To, lies
                        // under HitPoint is used.
                        IDrawObject cableCp = ((IDrawComponent)drawPort).HitConnector(this.HitPoint);

                        // component.HitConnector(this.HitPoint) always returns the "From" part
                        // of the cable. When hit at the end of the cable, this should return "To"
                        DrawStraightCable cable11 = (DrawStraightCable)cableCp;
                        // Marks this unit as originator for the snap, so that the cable's move
                        // does not drag this unit along through MoveAttachedComponents. The marker
                        // is cleared right after. The delta is the fixed point minus the hit end.
                        // For example, with the fixed point at (200,150) and From at (195,148),
                        // the cable moves by (5,2).
                        cable11.OptionalUnitOriginator = this;
                        if (cable11.From.Hit(HitPoint))
                        cable11.Move(new Point(fixedPoint.Point.X - cable11.From.Point.X, fixedPoint.Point.Y - cable11.From.Point.Y));
                        else if (cable11.To.Hit(HitPoint))
                             cable11.Move(new Point(fixedPoint.Point.X - cable11.To.Point.X, fixedPoint.Point.Y - cable11.To.Point.Y));
                        ((DrawStraightCable)cableCp).OptionalUnitOriginator = null;
                        
                        
                        // The cable is recorded both here and on the port under HitPoint, so it
                        // moves with the unit and stays linked to that port.
                        this.AttachedComponents.Add(cableC);
                        drawPort.Attach(this);

                        if (port != null)
                            port.AttachedComponents.Add(cableC);

                    }
                    else
                    {
                        // For a plain connector, moves it onto the fixed point by the difference
                        // between the two points, then links it to the fixed point.
                        ConnectionPoint conPt = (ConnectionPoint)drawPort;
                        p = conPt.Point;
                        drawPort.Move(new Point(fixedPoint.Point.X - p.X, fixedPoint.Point.Y - p.Y));
                        fixedPoint.Attach(drawPort);

                        this.AttachedComponents.Add(component);
                    }

                    if ( port != null )
                    {
                        // Writes the names of both sides onto the data port, so the connection is
                        // kept in the data model.
                        port.DataPort.CableComponentName = component.GetComponent().Name;
                        port.DataPort.PrimaryComponentName = datacomponent.Name;
                    }
                }
            }

            catch (MultiplePLCConnectedException pe)
            {
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("CANNOT_CONNECT_0"),
          WCFMessageBox.BUTTON.AllowOk, WCFMessageBox.CODE.MSGEXCLAMATION, WCFMessageBox.DEFAULTBUTTON.Button1);
            }
            catch (System.Exception ex)
            {
                Logger.Default.Log(ex);
            }
        }

        private void ValidateAttachComponent(IDrawComponent CompToValidate)
        {
            if (CompToValidate.AttachedComponentsName.Count != 0)
            {
                ValidateMultiplePLCConnection(CompToValidate);
            }
        }


        public void Detach( DrawCable cablecomponent )
        {
        }

        public Rectangle GetRectangle()
        {
            return rectangle;
        }

        public override void SetComponent(IComponent component)
        {
            // Throws InvalidCastException for anything that is not an OptionalUnit.
            OptionalUnit optionalComponent = (OptionalUnit)component;
            this.ComponentPosition = optionalComponent.ComponentPosition;
            this.OptionalUnitPosition = optionalComponent.OptionalUnitPosition;
            this.Dock = optionalComponent.Dock;
            this.Docking = optionalComponent.Docking;

            datacomponent = component;

                if (!Docking)
                {
                    // The two rectangle.Location terms cancel, so point1 is just
                    // OptionalUnitPosition, the anchor offset inside the unit. point2 is the
                    // matching anchor on the parent, and point3 is the unit's own anchor at its
                    // current place.
                    Point point1 = new Point(rectangle.Location.X - rectangle.Location.X + OptionalUnitPosition.X, rectangle.Location.Y - rectangle.Location.Y + OptionalUnitPosition.Y);
                    Point point2 = new Point(CompopentRectengle.Location.X + ComponentPosition.X , CompopentRectengle.Location.Y + ComponentPosition.Y);

                    Point point3 = new Point(rectangle.Location.X + OptionalUnitPosition.X, rectangle.Location.Y + OptionalUnitPosition.Y);

                    // Both anchors must lie inside their rectangles. Rectangle.Contains excludes
                    // the right and bottom edges and is false for an empty rectangle, so a unit
                    // whose image failed to load always lands in the warning branch.
                    if (CompopentRectengle.Contains(point2)
                        && rectangle.Contains(point3))
                    {
                        // Places the unit so that its anchor sits on the parent's anchor. For
                        // example, with ComponentRect at (100,50) and ComponentPosition (79,20),
                        // point2 is (179,70). With OptionalUnitPosition (0,10), the unit goes to
                        // (179,60).
                        rectangle.X = point2.X -point1.X;
                        rectangle.Y = point2.Y -point1.Y;
                        PaintOptionalUnit = true;
                        this.StartXCoordinate = rectangle.X;
                        this.StartYCoordinate = rectangle.Y;
                    }
                    else
                    {
                        // A unit that cannot be placed is shrunk to zero size and left unpainted.
                        // After the message the method returns, so neither the data component nor
                        // the ports are updated.
                        rectangle.Height = 0;
                        rectangle.Width = 0;
                        string warningMessage = string.Format(MultiLanguage.Default.GetMLString("OPTIONALUNIT_NOT_DISPLAYE_0")
                        ,optionalComponent.TypeNo);
                        WCFMessageBox.Show(warningMessage
                             , WCFMessageBox.BUTTON.AllowOk, WCFMessageBox.CODE.MSGINFORMATION, WCFMessageBox.DEFAULTBUTTON.Button1);
                        return;
                    }
                }
                else
                {
                    PaintOptionalUnit = true;
                    // Docking places the unit against one side of the parent, aligned to the
                    // parent's top or left edge. TOP and LEFT subtract the unit's own size, so the
                    // image has to be set before this point. Any value other than RIGHT, TOP or
                    // BOTTOM is treated as LEFT.
                    switch (this.Dock.ToUpper())
                    {
                        case "RIGHT":
                            rectangle.X = CompopentRectengle.Width + CompopentRectengle.Location.X;
                            rectangle.Y = CompopentRectengle.Location.Y;
                            break;
                        case "TOP":
                            rectangle.X = CompopentRectengle.Location.X;
                            rectangle.Y = CompopentRectengle.Location.Y - rectangle.Height;
                            break;
                        case "BOTTOM":
                            rectangle.X = CompopentRectengle.Location.X;
                            rectangle.Y = CompopentRectengle.Bottom;
                            break;
                        case "LEFT":
                        default:
                            rectangle.X = CompopentRectengle.Location.X - rectangle.Width;
                            rectangle.Y = CompopentRectengle.Location.Y;
                            break;
                    }
                    this.StartXCoordinate = rectangle.X;
                    this.StartYCoordinate = rectangle.Y;



                }

            // Copies the computed geometry back to the data component. The end coordinates are
            // passed on unchanged.
            component.StartXCoordinate = this.StartXCoordinate;
            component.StartYCoordinate = this.StartYCoordinate;
            component.EndXCoordinate = this.EndXCoordinate;
            component.EndYCoordinate = this.EndYCoordinate;
            component.Height = this.Height;
            component.Width = this.Width;

            // Ports are rebuilt from data only for unmodified components. UpdateData sets
            // IsModified, so once the unit has moved, later calls keep the existing ports.
            if (!datacomponent.IsModified)
            {
                this.SetOptionalUnitPort();
            }

        }

        /// <summary>
        /// Restores the stored view. The rectangle takes the stored position, Width and Height go
        /// through Resize only, and the ports are always rebuilt.
        /// </summary>
        public override void SetViewState(IComponent component)
        {
                // PaintOptionalUnit is not changed here, so the unit paints only if an earlier
                // SetComponent turned it on.
                this.rectangle.X = component.StartXCoordinate;
                this.rectangle.Y = component.StartYCoordinate;
                this.StartXCoordinate = component.StartXCoordinate;
                this.StartYCoordinate = component.StartYCoordinate;
                this.EndXCoordinate = component.EndXCoordinate;
                this.EndYCoordinate = component.EndYCoordinate;
                this.Height  = component.Height;
                this.Width = component.Width;

               

                datacomponent = component;

                SetOptionalUnitPort();
        }

        public void updatePort()
        {
            this.Ports.UpdateData();
        }

        public override void UpdateData()
        {

            // Writes the rectangle's position and size into the data component, refreshes the
            // ports' data and marks the component modified. Move and Shift both end here.
            if (this.datacomponent != null)
            {
                this.datacomponent.StartXCoordinate = this.rectangle.X;
                this.datacomponent.StartYCoordinate = this.rectangle.Y;
                this.datacomponent.EndXCoordinate = this.EndXCoordinate;
                this.datacomponent.EndYCoordinate = this.EndYCoordinate;
                this.datacomponent.Height = this.Height;
                this.datacomponent.Width = this.Width;
                this.updatePort();

                this.datacomponent.IsModified = true;
            }
        }

        public override void Scroll( Point p )
        {
            // Scrolling moves the view the opposite way of the delta and does not touch the data
            // component, so stored coordinates stay in panel space.
            rectangle.X = rectangle.X - p.X;
            rectangle.Y = rectangle.Y - p.Y;
            Ports.Scroll( p );
            Invalidate();
        }

        /// <summary>
        /// Use the ports on the optional unit to setup the ports on the optional unit component
        /// </summary>
        public void SetOptionalUnitPort()
        {
            try
            {
                // Clears the ports first, so each call rebuilds them from the data ports. If one
                // fails, the exception is logged and the ports added before it are kept.
                this.Ports.Clear();

                foreach (Port optionalPort in ((OptionalUnit)datacomponent).Ports)
                {
                    DrawPort port = new DrawPort(optionalPort.MovingLocation,optionalPort.FixedLocation, base.DrawingSite);
                    port.DataPort = optionalPort;
                    Ports.Add(port);

                }
            }
            catch (System.Exception ex)
            {
                Logger.Default.Log(ex);
            }
                
        }

        public override void Shift(Point p)
        {
            // Unlike Scroll, a shift changes the stored position, because UpdateData writes it
            // back.
            base.Shift(p);
            this.rectangle.X += p.X;
            this.rectangle.Y += p.Y;
            this.Ports.Shift(p);

            this.UpdateData();
            this.Invalidate();
        }

        public override bool ValidateComponentPosition()
        {
            Point StarPoint = new Point(this.rectangle.X, this.rectangle.Y);
            Point EndPoint = new Point(this.rectangle.X + this.rectangle.Width ,this.rectangle.Y + this.rectangle.Height);

            // Counts the unit as visible when either its top-left or its bottom-right corner lies
            // in the site rectangle.
            return (DrawingSite.getRect().Contains(StarPoint) || DrawingSite.getRect().Contains(EndPoint));
        }

        public override void ValidatePosition( Point p )
        {
            // Ports are checked first. Then the whole moved rectangle must fit inside the scroll
            // area, since Contains with a rectangle needs full containment.
            Ports.ValidatePosition( p );
            Rectangle rec = this.GetRect();

            rec.X = rec.X + p.X;
            rec.Y = rec.Y + p.Y;

            if( !DrawingSite.ScrollRect.Contains( rec ) )
            {
                throw new ComponentMovementException();
            }
        }

        public override Rectangle GetRect()
        {
            return rectangle;
        }

        public override void SetImage( Bitmap image )
        {
            base.SetImage( image );
            // Reads the image field after the base call. A null there leaves a zero-size unit,
            // which SetComponent cannot place without docking.
            if( componentImage == null )
            {
                this.rectangle.Height = 0;
                this.rectangle.Width = 0;
            }
            else
            {
                this.rectangle.Height = image.Height;
                this.rectangle.Width = image.Width;
                // The rectangle already has the image size, but Resize runs again so an override
                // sees the new size.
                Resize( image.Width, image.Height );
            } 
        }


        /// <summary>
        /// Set the default component properties
        /// </summary>
        /// <param name="component">The component</param>
        /// <param name="optionalUnitProperty">The optional unit property</param>
        public void SetDefaultProperty(IComponent component,  IProperty optionalUnitProperty)
        {
            this.SetOptionalUnitImage(component, optionalUnitProperty);
        }

        private void SetOptionalUnitImage(IComponent component, IProperty optionalUnitProperty)
        {
            // The image path is built from the component folder for the component's type: take its
            // directory, add Images and the trimmed image name, then switch the backslashes to the
            // platform separator.
            string projectFolderPath = MultiLanguage.Default.GetMLString("COMPONENTE_0");
            string blockPath = ConfigurationManagement.ConfigurationManager.Default.GetComponentFolderPath(projectFolderPath,((StandardComponent)component).ComponentType);
            blockPath = Path.GetDirectoryName(blockPath) + @"\Images\" + optionalUnitProperty.Image.Trim();

            try
            {
                Bitmap blockImage = new Bitmap(blockPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                SetImage(blockImage);
            }
            catch (System.Exception ex)
            {
                // When loading fails, the unit becomes zero size and the failure is only logged at
                // debug level, so SetComponent later warns or docks a zero-size unit.
                this.rectangle.Width = 0;
                this.rectangle.Height = 0;
                Logger.Default.Log(WCFLogLevel.DEBUG, "Optional Image not set." + ex.ToString());

            }
        }

    }
}
