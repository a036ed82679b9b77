/*
 * Draws an accessory image belonging to a host component on the drawing panel, and lets cables
 * connect to the accessory's ports. SetImage or SetDefaultProperty sizes the bounds rectangle from
 * a bitmap. SetComponent then places the accessory either by matching an anchor inside the host
 * (ComponentRect, ComponentPosition, AccessoryPosition) or by docking it against a host edge, and
 * builds ports from the data component. Paint and Print draw the image only after that placement
 * has turned PaintAccessory on. Move, Scroll and Shift move the rectangle and ports and write the
 * result back through UpdateData, which also flags the data as modified. Attach needs SetHitPoint
 * and Parent to be set first, because it finds both connectors at the stored hit point and checks
 * the parent's cables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Drawing2D;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

using GalroRia.Drawing.Interfaces;
using GalroRia.Drawing.DrawObjects;
using GalroRia.Data;
using GalroRia.Common;
using GalroRia.ConfigurationManagement;
using GalroRia.ResourceManager;
using GalroRia.ConfigurationManager;

namespace GalroRia.Drawing
{
    /// <summary>
    /// Class for Accessory Component
    /// </summary>
    public class DrawAccessory : DrawComponent
    {
        #region Private Variables
        /// <summary>
        /// Variable for temprect
        /// </summary>
        Rectangle temprect = new Rectangle();

        /// <summary>
        /// Rectangle rectangle of type System.Drawing.Rectangle
        /// </summary>
        protected Rectangle rectangle;

        /// <summary>
        /// Variable for componentRect
        /// </summary>
        private Rectangle componentRect = new Rectangle();

        /// <summary>
        /// Variable for componentPosition
        /// </summary>
        private Point componentPosition;

        /// <summary>
        /// Variable for accessoryPosition
        /// </summary>
        private Point accessoryPosition;

        /// <summary>
        /// Variable for paintAccessory
        /// </summary>
        private bool PaintAccessory = false;

        /// <summary>
        /// Variable for docking
        /// </summary>
        private bool docking = false;

        /// <summary>
        /// Variable for dock
        /// </summary>
        private string dock;

        /// <summary>
        /// Variable for straightCable
        /// </summary>
        private bool straightCable = false;

        /// <summary>
        /// Variable for parent
        /// </summary>
        private DrawStandardComponent parent;

        /// <summary>
        /// Variable for ValidatePoint1
        /// </summary>
        private Point ValidatePoint1 = new Point();

        /// <summary>
        /// VairableFor ValidatePoint2           
        /// </summary>
        private Point ValidatePoint2 = new Point();

        #endregion //End of Private variables


        #region Constructors

        /// <summary>
        /// Inialize Variables
        /// </summary>
        public DrawAccessory()
        {
            // Only the Init defaults are set here, and no drawing site is passed to the base, so
            // the position and the site come from later calls.
            Init();
        }

        /// <summary>
        /// Construct Accessory with parameters
        /// </summary>
        /// <param name="location"></param>
        /// <param name="site"></param>
        public DrawAccessory(Point location, UI.DrawingPanel site)
            : base(site)
        {
            type = "ACCESSORY";
            // Init replaces the rectangle with a 25 by 25 box at the origin, so it must run before
            // the location is applied below.
            Init();          

            rectangle.X = location.X;
            rectangle.Y = location.Y;
            // The base start coordinates and size mirror the rectangle. For location (40, 60) they
            // become 40, 60 and 25 by 25, until an image or a placement changes the rectangle.
            base.StartXCoordinate = rectangle.X;
            base.StartYCoordinate = rectangle.Y;
            base.Height = rectangle.Height;
            base.Width = rectangle.Width;
        }

        #endregion //End of Constructors       


        #region Properties

        /// <summary>
        /// Get/Set Parent
        /// </summary>
        public DrawStandardComponent Parent
        {
            get
            {
                return parent;
            }

            set
            {
                // Attach iterates this parent's AttachedComponents, so the parent must be set
                // before any component is attached.
                parent = value;
            }
        }

        /// <summary>
        /// Get/set StraightCable
        /// </summary>
        public bool StraightCable
        {
            get { return straightCable; }
            set { straightCable = value; }
        }  

        /// <summary>
        /// Get/Set ComponentImage
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        private Bitmap ComponentImage
        {
            get
            {
                return componentImage;
            }

            set
            {
                componentImage = value;
            }
        }

        /// <summary>
        /// Get/Set ComponentRect
        /// </summary>
        public Rectangle ComponentRect
        {
            get
            {
                // Bounds of the host; SetComponent anchors or docks the accessory relative to this
                // rectangle, so it has to be set before SetComponent runs.
                return componentRect;
            }

            set
            {
                componentRect = value;
            }
        }

        /// <summary>
        /// Get/Set Component Position
        /// </summary>
        public Point ComponentPosition
        {
            get
            {
                // Anchor offset measured from the host's top-left corner; SetComponent lays the
                // accessory's own anchor on this point.
                return componentPosition;
            }

            set
            {
                componentPosition = value;
            }
        }

        /// <summary>
        /// Get/Set Accessory Postion
        /// </summary>
        public Point AccessoryPosition
        {
            get
            {
                // Anchor offset measured from the accessory's own top-left corner.
                return accessoryPosition;
            }

            set
            {
                accessoryPosition = value;
            }
        }

        /// <summary>
        /// Get/Set Docking
        /// </summary>
        public bool Docking
        {
            get
            {
                // When true, SetComponent places the accessory against the host edge named by Dock
                // instead of matching anchors.
                return docking;
            }

            set
            {
                docking = value;
            }
        }

        /// <summary>
        /// Get/Set Dock
        /// </summary>
        public string Dock
        {
            get
            {
                // Compared without regard to case in SetComponent, where values other than LEFT,
                // RIGHT, TOP and BOTTOM fall back to LEFT. It must not be null while Docking is
                // true, because ToUpper is called on it.
                return dock;
            }

            set
            {
                dock = value;
            }
        }

        /// <summary>
        /// Get/Set Width
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Layout")]
        [System.ComponentModel.Description("The width of the shape")]
        public int Width
        {
            get
            {
                // Read from the rectangle, not from base.Width, so the two can differ after a
                // Resize.
                return rectangle.Width;
            }
            set
            {
                // Goes through the virtual Resize with the current height, so an overriding Resize
                // sees every width change.
                Resize(value, Height);
            }
        }

        /// <summary>
        /// Get/Set Height
        /// </summary>
        [System.ComponentModel.Description("The height of the shape")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Layout")]
        public int Height
        {
            get
            {
                return rectangle.Height;
            }
            set
            {
                // Same path as Width, keeping the current width.
                Resize(Width, value);
            }
        }
        #endregion //End of Properties

        #region Methods
        /// <summary>
        /// Variable Initialization
        /// </summary>
        private void Init()
        {
            type = "ACCESSORY";
            // Default 25 by 25 box at the origin; SetImage later replaces the size with the
            // bitmap's size.
            rectangle = new Rectangle(0, 0, 25, 25);
            // A fresh empty list, so anything attached before Init runs is dropped.
            AttachedComponents = new List<IDrawComponent>();
        }

        //Move Attached Component
        private void MoveAttachedComponents(Point p)
        {
            // Moves each attached straight cable by the accessory's offset. Only cables whose
            // AccessoryOriginator is still null are moved, and each is marked with this accessory
            // before its move, so a cable already marked by another originator stays where it is.
            // Attached components that are not straight cables are not moved here.
            DrawStraightCable straightcable = null;
            for (int i = 0; i < AttachedComponents.Count; i++)
            {
                if (AttachedComponents[i] is DrawStraightCable)
                {
                    straightcable = (DrawStraightCable)AttachedComponents[i];
                    if (straightcable != null)
                    {
                        if (straightcable.AccessoryOriginator == null)
                        {
                            straightcable.AccessoryOriginator = this;
                            AttachedComponents[i].Move(p);
                        }
                    }
                }
            }
            // This second pass clears the marks this accessory set, so a later move from either
            // end can move the cable again. If a cable move throws during the first pass, this
            // pass never runs, which is why Move clears the marks again in its catch blocks.
            for (int i = 0; i < AttachedComponents.Count; i++)
            {
                if (AttachedComponents[i] is DrawStraightCable)
                {
                    straightcable = (DrawStraightCable)AttachedComponents[i];
                    if (straightcable != null)
                    {
                        if (straightcable.AccessoryOriginator == this)
                        {
                            straightcable.AccessoryOriginator = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set Image
        /// </summary>
        /// <param name="image"></param>
        public override void SetImage(Bitmap image)
        {
            // The branch below tests componentImage after the base call rather than the parameter.
            // A missing bitmap gives a zero-size rectangle, and Paint then draws nothing.
            base.SetImage(image);
            if (componentImage == null)
            {
                rectangle.Height = 0;
                rectangle.Width = 0;
            }
            else
            {
                rectangle.Height = image.Height;
                rectangle.Width = image.Width;
                // Resize writes the same size again, so an overriding Resize also runs.
                Resize(image.Width, image.Height);
            }
        }

        /// <summary>
        /// Hit Connector
        /// </summary>
        /// <returns></returns>
        public override IDrawObject HitConnector(Point p)
        {
            return Ports.HitConnector(p);
        }

        /// <summary>
        /// Paint
        /// </summary>
        /// <param name="g"></param>
        public override void Paint(Graphics g)
        {
            // Skipped when there is no image, or when neither the top-left nor the bottom-right
            // corner lies on the site's rectangle.
            if (!ValidateComponentPosition()) return;
            // Only SetComponent turns PaintAccessory on, after a successful placement. An
            // accessory whose anchors did not fit is never drawn, and neither are its ports.
            if (PaintAccessory)
            {
                g.DrawImage((Image)componentImage, rectangle);
                Ports.Paint(g);
            }
        }

        /// <summary>
        /// Return Print Page
        /// </summary>
        /// <param name="printSettings"></param>
        /// <param name="counter"></param>
        /// <returns></returns>
        public override int GetPrintPage(WCFPrintSettings printSettings, int counter)
        {
            // The counter selects a corner: 0 top-left, 1 top-right, 2 bottom-left, 3 bottom-right
            // (Y plus Height equals Bottom); any other value reports page 1. For a 25 by 25
            // rectangle at (1190, 40), counters 0 and 1 ask for the pages of (1190, 40) and (1215,
            // 40), which can differ when a page edge lies between them.
            if (counter == 0)
                return printSettings.GetPageNo(rectangle.Location);
            else if (counter == 1)
                return printSettings.GetPageNo(new Point(rectangle.Right, rectangle.Location.Y));
            else if (counter == 2)
                return printSettings.GetPageNo(new Point(rectangle.X, rectangle.Bottom));
            else if (counter == 3)
                return printSettings.GetPageNo(new Point(rectangle.Right, rectangle.Y + rectangle.Height));
            else
                return 1;
        }

        /// <summary>
        /// Print Accessory
        /// </summary>
        /// <param name="g"></param>
        /// <param name="printSettings"></param>
        public override void Print(Graphics g, WCFPrintSettings printSettings)
        {
            // The image is printed only after placement and when a bitmap exists, while the ports
            // are printed in every case.
            if (PaintAccessory && componentImage != null)
            {
                // The page offsets turn panel coordinates into page coordinates: a rectangle at
                // (1200, 300) with offsets (1000, 0) is drawn at (200, 300).
                Rectangle temp = new Rectangle(rectangle.X - printSettings.PageOffsetX,
                                                rectangle.Y - printSettings.PageOffsetY,
                                                rectangle.Width,
                                                rectangle.Height);

                g.DrawImage((Image)componentImage, temp);
            }

            Ports.Print(g,printSettings);
        }

        /// <summary>
        /// Hit Component
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public override IDrawComponent HitComponent(Point p)
        {
            // Uses the enlarged area from Hit, so clicks just outside the border also select the
            // accessory.
            if (Hit(p))
            {
                return this;
            }
            return null;
        }

        /// <summary>
        /// the point hit the accessory.
        /// </summary>
        /// <param name="p">a point to evaluate</param>
        /// <returns>true if the point is within the bounds of the accessory, false otherwise</returns>
        public override bool Hit(Point p)
        {
            // temprect is a field reused on every call and holds the rectangle grown by 10 on each
            // side. A 25 by 25 accessory at (100, 100) therefore answers points from (90, 90) up
            // to, but not including, (135, 135). A hit on any port also counts.
            temprect.X = rectangle.X - 10;
            temprect.Y = rectangle.Y - 10;
            temprect.Height = rectangle.Height + 20;
            temprect.Width = rectangle.Width + 20;

            return temprect.Contains(p) || Ports.Hit(p);

        }

        /// <summary>
        /// Hit From Point 
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public override bool HitFromPoint(Point p)
        {
            // Only the ports are tested; the body of the accessory does not count here.
            return Ports.HitFrom(p);
        }

        /// <summary>
        /// Invalidate screen
        /// </summary>
        public override void Invalidate()
        {
            // Only the accessory's rectangle is repainted.
            DrawingSite.Invalidate(rectangle);
        }

        /// <summary>
        /// Move Accessory 
        /// </summary>
        /// <param name="p"></param>
        public override void Move(Point p)
        {
            // Runs outside the try block. If a port rejects the offset, or the moved rectangle
            // would leave the scroll area, the exception leaves before any cable, the rectangle or
            // the ports are moved here, and the catch blocks are not involved.
            ValidatePosition(p);
            try
            {
                // Attached straight cables move before the rectangle, so a cable that cannot
                // follow throws before the accessory itself changes position.
                MoveAttachedComponents(p);

                rectangle.X += p.X;
                rectangle.Y += p.Y;
                Ports.Move(p);
                // MoveReshapeCable comes from the base class and runs once the rectangle and ports
                // have their new positions.
                MoveReshapeCable();

                // Writes the new location into the data component and flags it modified.
                UpdateData();
                Invalidate();
            }

            catch (GalroRia.Drawing.Exception.CableMovementException cException)
            {
                // A cable may have thrown while still marked with this accessory as its
                // originator. Clearing those marks keeps the cables movable by later moves; the
                // exception is then logged and rethrown to the caller.
                DrawStraightCable straightCable = null;
                for (int i = 0; i < AttachedComponents.Count; i++)
                {
                    straightCable = AttachedComponents[i] as DrawStraightCable;
                    if (straightCable != null)
                    {
                        if (straightCable.AccessoryOriginator == this)
                        {
                            straightCable.AccessoryOriginator = null;
                        }
                    }
                }

                Logger.Default.Log(cException);
                throw;
            }
            catch (GalroRia.Drawing.Exception.ComponentMovementException cException)
            {
                // Same cleanup for a component movement failure, which is then logged and
                // rethrown.
                DrawStraightCable straightCable = null;
                for (int i = 0; i < AttachedComponents.Count; i++)
                {
                    straightCable = AttachedComponents[i] as DrawStraightCable;
                    if (straightCable != null)
                    {
                        if (straightCable.AccessoryOriginator == this)
                        {
                            straightCable.AccessoryOriginator = null;
                        }
                    }
                }
                Logger.Default.Log(cException);
                throw;
            }
        }

        /// <summary>
        /// Detach Component
        /// </summary>
        /// <param name="cablecomponent"></param>
        public override void Detach(IDrawComponent cablecomponent)
        {
            // The name list is kept in step with the component list, and the name is taken from
            // the data component that GetComponent returns.
            AttachedComponents.Remove(cablecomponent);
            AttachedComponentsName.Remove(cablecomponent.GetComponent().Name);
        }

        /// <summary>
        /// check to see whether the given  point lies on a given component
        /// </summary>
        /// <param name="Pt">the point to hit test</param>
        /// <returns>true if the given point intersects on a component, false otherwise</returns>
        public override bool IsIntersectionHit(Point Pt)
        {
            // Returns true as soon as one attached component has a connector at the point, and
            // false when the list is empty.
            IDrawObject IntersectionPoint;
            foreach (IDrawComponent component in AttachedComponents)
            {
                IntersectionPoint = null;
                // A multi-cable is tested only through its L-connection sub-components, stopping
                // at the first one that reports a connector at the point.
                if (component is DrawMultiCable)
                {

                    foreach (IDrawComponent LConnection in ((DrawMultiCable)component).SubComponents)
                    {
                        if (LConnection is DrawLConnection)
                        {
                            IntersectionPoint = ((DrawLConnection)LConnection).HitConnector(Pt);
                            if (IntersectionPoint != null)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    IntersectionPoint = component.HitConnector(Pt);
                }

                if (IntersectionPoint != null)
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// GetPort
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        private IPort GetPort(Point pt)
        {
            // Looks up the data-model port at the point on the data component.
            return datacomponent.Port(pt);
        }

        /// <summary>
        /// Variable for setting Intersected component with location
        /// </summary>
        /// <param name="Pt"></param>
        /// <param name="p"></param>
        public override void SetIntersected(Point Pt, bool p)
        {
            // A connector of the accessory at the point receives the given flag. When there is
            // none, the ports are told to clear intersection at that point, whatever the flag.
            ConnectionPoint ConnectPoint = (ConnectionPoint)HitConnector(Pt);
            if (ConnectPoint != null)
            {
                ConnectPoint.IsIntersected = p;
            }
            else
            {
                Ports.SetIntersected(Pt, false);
            }
        }

        /// <summary>
        ///  to set the port is hovered or not
        /// </summary>
        /// <param name="hovered"></param>
        /// <param name="Pt"></param>
        /// <param name="ConnectionEffect"></param>
        public override void SetHovered(bool hovered, Point Pt, bool ConnectionEffect)
        {
            // The flag is stored and passed to all ports together with the point, then the area is
            // repainted.
            Hovered = hovered;

            Ports.SetHovered(hovered, Pt, ConnectionEffect);

            Invalidate();
        }

        /// <summary>
        /// Resize
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public virtual void Resize(int width, int height)
        {
            // Only the rectangle changes; the base Width and Height, which UpdateData copies to
            // the data, are left as they are.
            rectangle.Height = height;
            rectangle.Width = width;
        }

        /// <summary>
        /// Attach Component
        /// </summary>
        /// <param name="component"></param>
        public override void Attach(IDrawComponent component)
        {
            // Every exception raised below is caught at the end of this method. A refused
            // connection is only logged, or shown in a message box in the multiple-PLC case, and
            // the caller gets no error; success shows only in AttachedComponents.
            try
            {
                // Cables whose data network type is POWERCABLE, in any letter case, are refused.
                // The test comes before the null check, which is harmless because null is never a
                // DrawCable.
                if (component is DrawCable
                    && ((CableComponent)(component.GetComponent())).NetworkType.ToUpper()
                        == "POWERCABLE")
                    throw new GalroRia.Drawing.Exception.CableConnectionException();

                // An accessory never connects to another accessory.
                if (component == null || component is GalroRia.Drawing.DrawAccessory) return;

                // Runs the PLC check only when the candidate already has attached names, and can
                // raise the exception handled by the first catch below.
                ValidateAttachComponent(component);

                // Both connectors are looked up at HitPoint, which SetHitPoint must have stored
                // before this call. If either side has no connector there, nothing is attached and
                // nothing is reported.
                ConnectionPoint ConnectTo = (ConnectionPoint)HitConnector(HitPoint);

                IDrawObject ConnectFrom = component.HitConnector(HitPoint);

                if (ConnectTo == null || ConnectFrom == null)
                    return;

                // A component can be attached only once.
                if (AttachedComponents.Contains(component))
                    throw new GalroRia.Drawing.Exception.CableConnectionException();

                // Each hit point holds a single connection: any other attached component that
                // already has a connector at HitPoint blocks the attach.
                foreach (IDrawComponent OtherThanColumn in AttachedComponents)
                {
                    IDrawComponent EachConnection = OtherThanColumn;
                    if (EachConnection.HitConnector(HitPoint) != null)
                    {
                        if (EachConnection != component)
                            throw new GalroRia.Drawing.Exception.CableConnectionException();
                    }
                }

                // A component already connected to the parent cannot also connect to the
                // accessory. Straight and half-straight cables on the parent are compared through
                // their ParentComponent. Parent must be set, because this loop reads its list.
                foreach(IDrawComponent CompToValidate in parent.AttachedComponents)
                {
                    IDrawComponent EachConnection = CompToValidate;

                    IDrawComponent connection = EachConnection;

                    if (EachConnection is DrawHalfStraightCable || EachConnection is DrawStraightCable)
                        connection = ((DrawStraightCable)EachConnection).ParentComponent;

                    if (connection == component)
                        throw new GalroRia.Drawing.Exception.CableConnectionException();

                }

                // The accessory port under the hit point, which may be null; in that case the port
                // bookkeeping below is skipped.
                DrawPort port = Ports.HitPort(HitPoint);


                // A multi-cable receives the hit point and then attaches this accessory itself;
                // the port's moving point becomes visible to show the connection.
                if (component is DrawMultiCable)
                {
                    ((DrawMultiCable)component).SetHitPoint(HitPoint);
                    ((DrawMultiCable)component).AttachComponents((IDrawComponent)this);

                    if (port != null)
                        port.MovingPoint.IsVisible = true;
                }

                // For a plain cable, the middle point on the side that was hit takes the
                // connector's Y. For example, with the From end at the hit point and
                // ConnectTo.PointY at 150, Middle1.PointY becomes 150.
                if (component is DrawCable)
                {
                    DrawCable Cable = (DrawCable)component;
                    
                    Cable.AttachComponents((IDrawComponent)this);

                    if (Cable.From.Hit(HitPoint))
                        Cable.Middle1.PointY = ConnectTo.PointY;
                    else if (Cable.To.Hit(HitPoint))
                        Cable.Middle2.PointY = ConnectTo.PointY;

                    if (port != null)
                        port.MovingPoint.IsVisible = true;
                }

                // When the connector found on the component is itself a cable, the straight cable
                // at the hit point moves as a whole so that its hit end lands on the accessory
                // connector. With ConnectTo at (200, 150) and From at (195, 148), the offset is
                // (5, 2). The originator mark is held only for the duration of that move.
                if (ConnectFrom is DrawCable)
                {
                    IDrawComponent cablecomponent = (IDrawComponent)ConnectFrom;
                    IDrawObject Cable = ((IDrawComponent)ConnectFrom).HitConnector(HitPoint);
                    DrawStraightCable straightcable = (DrawStraightCable)Cable;
                    straightcable.AccessoryOriginator = this;
                    if (straightcable.From.Hit(HitPoint))
                    {
                        straightcable.Move(new Point(ConnectTo.Point.X - straightcable.From.Point.X, 
                                                        ConnectTo.Point.Y - straightcable.From.Point.Y));
                    }
                    else if (straightcable.To.Hit(HitPoint))
                    {
                        straightcable.Move(new Point(ConnectTo.Point.X - straightcable.To.Point.X, 
                                                        ConnectTo.Point.Y - straightcable.To.Point.Y));
                    }
                    straightcable.AccessoryOriginator = null;
                    // The found cable, rather than the component passed in, is recorded here and
                    // in the port's list.
                    AttachedComponents.Add(cablecomponent);
                    ConnectFrom.Attach(this);
                    if (port != null)
                    {
                        port.AttachedComponents.Add(cablecomponent);
                    }

                }
                else
                {
                    // Otherwise the connector is a ConnectionPoint. It is moved by the difference
                    // between the two points so that it sits exactly on ConnectTo, then joined to
                    // it, and the component passed in is recorded.
                    Point ConnectFrom_Point = ((ConnectionPoint)ConnectFrom).Point;
                    ConnectFrom.Move(new Point(ConnectTo.Point.X - ConnectFrom_Point.X, ConnectTo.Point.Y - ConnectFrom_Point.Y));
                    ConnectTo.Attach(ConnectFrom);
                    AttachedComponents.Add(component);
                }

                if (port != null)
                {
                    // The data port records the names of the cable and the primary component it
                    // links.
                    port.DataPort.CableComponentName = component.GetComponent().Name;
                    port.DataPort.PrimaryComponentName = datacomponent.Name;
                }

            }

            catch (GalroRia.Drawing.Exception.MultiplePLCConnectedException)
            {
                // A multiple-PLC conflict is reported to the user with a localized message instead
                // of being logged.
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("CANNOT_CONNECT_0"), WCFMessageBox.BUTTON.OK,
                    WCFMessageBox.CODE.ERROR, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
            }
            catch (System.Exception cException)
            {
                // Any other failure is logged and swallowed.
                Logger.Default.Log(cException);
            }
        }

        /// <summary>
        /// Validate whether the CompToValidate can Connected to the PLC component.
        /// </summary>
        /// <param name="CompToValidate">Component to check connection with PLC</param>
        private void ValidateAttachComponent(IDrawComponent CompToValidate)
        {
            // Candidates with no attached names are accepted without the PLC check.
            if (CompToValidate.AttachedComponentsName.Count != 0)
                ValidateMultiplePLCConnection(CompToValidate);
        }

        /// <summary>
        /// Set the Accessory Port
        /// </summary>
        public void SetAccessoryPort()
        {
            try
            {
                // The port collection is rebuilt from scratch, with one drawn port per data port
                // built from its moving and fixed locations; the data component must be an
                // Accessory. A failure part way through is logged and leaves the ports built so
                // far.
                Ports.Clear();
                foreach (IPort port in ((Accessory)datacomponent).Ports)
                {
                    DrawPort dn = new DrawPort(port.MovingLocation, port.FixedLocation, DrawingSite);
                    dn.DataPort = (Data.Port)port;
                    Ports.Add(dn);
                }
            }
            catch (System.Exception ex)
            {
                Logger.Default.Log(ex);
            }
        }

        /// <summary>
        /// Set Component
        /// </summary>
        /// <param name="component"></param>
        public override void SetComponent(IComponent component)
        {
            // Stored first, because the warning text and SetAccessoryPort below read it.
            datacomponent = component;
            if (!Docking)
            {
                // The two rectangle.Location terms cancel, so location equals AccessoryPosition.
                // point is the anchor inside the host and point1 the anchor inside the accessory
                // at its current place; placement needs each to fall inside its own rectangle.
                Point location = new Point(rectangle.Location.X - rectangle.Location.X + AccessoryPosition.X,
                                            rectangle.Location.Y - rectangle.Location.Y + AccessoryPosition.Y);
                Point point = new Point(ComponentRect.Location.X + ComponentPosition.X,
                                                            ComponentRect.Location.Y + ComponentPosition.Y);
                Point point1 = new Point(rectangle.Location.X + AccessoryPosition.X,
                                         rectangle.Location.Y + AccessoryPosition.Y);
                if (ComponentRect.Contains(point) && rectangle.Contains(point1))
                {
                    PaintAccessory = true;
                    // Setting the top-left to the host anchor minus the accessory anchor lays one
                    // anchor on the other. Take a host at (100, 50) sized 200 by 100 with
                    // ComponentPosition (200, 40): point is (300, 90). AccessoryPosition (5, 5) on
                    // a 25 by 25 rectangle at the origin gives point1 (5, 5), so the rectangle
                    // moves to (295, 85).
                    rectangle.X = point.X - location.X;
                    rectangle.Y = point.Y - location.Y;
                    base.StartXCoordinate = rectangle.X;
                    base.StartYCoordinate = rectangle.Y;
                }
                else
                {
                    // A failed placement hides the accessory by giving it zero size, warns with
                    // the accessory's TypeNo, and returns before any coordinates are copied to the
                    // data or ports are built; PaintAccessory keeps its previous value.
                    rectangle.Height = 0;
                    rectangle.Width = 0;
                    string message = string.Format(MultiLanguage.Default.GetMLString("ACCESORY_NOT_DISPLAYED_0"), ((Accessory)datacomponent).TypeNo);
                    WCFMessageBox.Show(message, WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.WARNING, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                    return;
                }
            }
            else
            {
                PaintAccessory = true;
                // rectangle is rebuilt from its own values, so only the position set by the switch
                // below changes.
                rectangle = new Rectangle(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
                // Each case puts the accessory flush against that edge of the host. For a host at
                // (100, 50) sized 200 by 100 and a 25 by 25 accessory, LEFT gives (75, 50), RIGHT
                // (300, 50), TOP (100, 25) and BOTTOM (100, 150).
                switch (Dock.ToUpper())
                {
                    case "LEFT":
                        {
                            rectangle.X = componentRect.Location.X - rectangle.Width;
                            rectangle.Y = componentRect.Location.Y;
                            break;
                        }
                    case "RIGHT":
                        {
                            rectangle.X = componentRect.Width + componentRect.Location.X;
                            rectangle.Y = componentRect.Location.Y;
                            break;
                        }
                    case "TOP":
                        {
                            rectangle.X = componentRect.Location.X;
                            rectangle.Y = componentRect.Location.Y - rectangle.Height;
                            break;
                        }
                    case "BOTTOM":
                        {
                            rectangle.X = componentRect.Location.X;
                            rectangle.Y = componentRect.Bottom;
                            break;
                        }
                    default :
                        {
                            // An unknown dock name is placed as LEFT.
                            rectangle.X = componentRect.Location.X - rectangle.Width;
                            rectangle.Y = componentRect.Location.Y;
                            break;
                        }
                }
                base.StartXCoordinate = rectangle.X;
                base.StartYCoordinate = rectangle.Y;
            }
            // Both successful paths copy the base position and size to the data component; the
            // size comes from the base, not from the rectangle.
            component.StartXCoordinate = base.StartXCoordinate;
            component.StartYCoordinate = base.StartYCoordinate;
            component.EndXCoordinate = base.EndXCoordinate;
            component.EndYCoordinate = base.EndYCoordinate;
            component.Height = base.Height;
            component.Width = base.Width;

            // Ports are rebuilt only while the data is unmodified. Once UpdateData has flagged it
            // modified, the existing drawn ports are kept.
            if (!datacomponent.IsModified)
                SetAccessoryPort();
            // ValidateComponentPosition refills these points on the next paint.
            ValidatePoint1 = new Point();
            ValidatePoint2 = new Point();
        }

        /// <summary>
        /// Set View state
        /// </summary>
        /// <param name="component"></param>
        public override void SetViewState(IComponent component)
        {      
            // The rectangle takes the stored position with the base coordinates and the data.
            // Ports are always rebuilt, unlike in SetComponent.
            rectangle.X = component.StartXCoordinate;
            rectangle.Y = component.StartYCoordinate;
            base.StartXCoordinate = component.StartXCoordinate;
            base.StartYCoordinate = component.StartYCoordinate;
            base.EndXCoordinate = component.EndXCoordinate;
            base.EndYCoordinate = component.EndYCoordinate;
            base.Height = component.Height;
            base.Width = component.Width;

            // Assigned before SetAccessoryPort, which reads it to build the ports.
            datacomponent = component;
            SetAccessoryPort();
        }

        /// <summary>
        /// Update Data
        /// </summary>
        public override void UpdateData()
        {
            if (datacomponent != null)
            {
                // The position comes from the rectangle, while the end coordinates and size come
                // from the base. The ports write their data before the modified flag is set, and
                // that flag later stops SetComponent from rebuilding the ports.
                datacomponent.StartXCoordinate = rectangle.X;
                datacomponent.StartYCoordinate = rectangle.Y;
                datacomponent.EndXCoordinate = base.EndXCoordinate;
                datacomponent.EndYCoordinate = base.EndYCoordinate;
                datacomponent.Height = base.Height;
                datacomponent.Width = base.Width;
                updatePort();
                datacomponent.IsModified = true;
            }
        }

        /// <summary>
        /// Update Port
        /// </summary>
        public void updatePort()
        {
            Ports.UpdateData();
        }

        /// <summary>
        /// Scroll Accessory
        /// </summary>
        /// <param name="p"></param>
        public override void Scroll(Point p)
        {
            // Scrolling moves the accessory opposite to the offset, so p of (0, 20) shifts it 20
            // up. Unlike Move, there is no position check and attached cables are not moved.
            Ports.Scroll(p);
            rectangle.X = rectangle.X - p.X;
            rectangle.Y = rectangle.Y - p.Y;
            UpdateData();
            Invalidate();
        }

        /// <summary>
        /// Get Rectangle
        /// </summary>
        /// <returns></returns>
        public override Rectangle GetRect()
        {
            // Rectangle is a struct, so callers get a copy; changing that copy does not move the
            // accessory, and ValidatePosition relies on this.
            return rectangle;
        }

        /// <summary>
        /// Set Accessory Image
        /// </summary>
        /// <param name="component"></param>
        /// <param name="accessoryProperty"></param>
        private void SetAccessoryImage(IComponent component, IProperty accessoryProperty)
        {
            try
            {
                string str = MultiLanguage.Default.GetMLString("COMPONENTE_0");

                // The path joins the folder of the component-type path from the configuration,
                // Images\Accessories, and the trimmed image name from the property. The component
                // must be a StandardComponent, and backslashes are turned into the platform's
                // separator before loading.
                string accessorypath = Path.GetDirectoryName(ConfigurationManagement.ConfigurationManager.Default.GetComponentFolderPath(str, ((StandardComponent)component).ComponentType)) + "\\Images\\Accessories\\" + accessoryProperty.Image.Trim();

                Bitmap img = new Bitmap(accessorypath.Replace('\\', System.IO.Path.DirectorySeparatorChar));

                SetImage(img);
            }
            catch (System.Exception ex)
            {
                // Any failure, such as a missing file or a failed cast, leaves a zero-size
                // accessory and is logged instead of thrown.
                rectangle.Width = 0;
                rectangle.Height = 0;
                Logger.Default.Log(WCFLogLevel.Error, "Accessory Image not set." + ex.ToString());
            }
        }

        /// <summary>
        /// To set location location to rectangle
        /// </summary>
        /// <param name="p"></param>
        public override void Shift(Point p)
        {
            // Unlike Move, there is no position check and attached cables are not moved; the base
            // is shifted first, then the rectangle and the ports.
            base.Shift(p);
            rectangle.X += p.X;
            rectangle.Y += p.Y;
            Ports.Shift(p);
            UpdateData();
            Invalidate();
        }

        /// <summary>
        /// To Validate Component position
        /// </summary> 
        /// <returns></returns>
        public override bool ValidateComponentPosition()
        {
            // Without an image the accessory is never painted.
            if (componentImage == null)
                return false;

            ValidatePoint1 = rectangle.Location;
            ValidatePoint2.X = rectangle.X + rectangle.Width;
            ValidatePoint2.Y = rectangle.Y + rectangle.Height;
                        
            // The accessory counts as visible when either its top-left or its bottom-right corner
            // lies in the site rectangle. If that rectangle starts at (0, 0), a 25 by 25 accessory
            // at (-20, -20) has corners (-20, -20) and (5, 5), so it is still painted.
            return DrawingSite.getRect().Contains(ValidatePoint1) || DrawingSite.getRect().Contains(ValidatePoint2);
        }

        /// <summary>
        /// To Validate Position
        /// </summary>
        /// <param name="p"></param>
        public override void ValidatePosition(Point p)
        {
            // The ports are checked first and may throw on their own.
            Ports.ValidatePosition(p);
            
            Rectangle temprectangle = GetRect();
            // The whole moved rectangle must fit in the scroll area. With the accessory at (10,
            // 10), p of (-15, 0) and a scroll area starting at (0, 0), the new X is -5 and the
            // move is refused.
            temprectangle.X = temprectangle.X + p.X;
            temprectangle.Y = temprectangle.Y + p.Y;
            if (!DrawingSite.ScrollRect.Contains(temprectangle))
            {
                throw new GalroRia.Drawing.Exception.ComponentMovementException();  
            }
        }

        /// <summary>
        /// Set Accessory Default property
        /// </summary>
        /// <param name="component"></param>
        /// <param name="accessoryProperty"></param>
        public void SetDefaultProperty(IComponent component, IProperty accessoryProperty)
        {
            // Only loads and applies the accessory image; placement still happens in SetComponent.
            SetAccessoryImage(component, accessoryProperty);
        }

        /// <summary>
        ///  SetHitPoint
        /// </summary>
        /// <param name="hitPoint"></param>
        public override void SetHitPoint(Point hitPoint)
        {
            // Attach reads this stored point, so it must be set before attaching; the ports
            // receive the same point.
            this.HitPoint = hitPoint;
            Ports.SetHitPoint(hitPoint);
        }
        #endregion

    }

}
