/*
 * Defines the shared base for drawable diagram components: it stores each one's drawing state
 * (text, font, pens, coordinates, size, selection and hover flags), its port and power-connector
 * lists, and the components attached to it, while subclasses supply painting, hit testing,
 * invalidation and data binding. Port hit tests delegate to the Ports and Connectors lists and
 * hand back the data-side port of whatever was hit. Move and Shift both go through
 * ValidatePosition, which offsets GetRect by the given point and throws ComponentMovementException
 * unless the result lies inside the drawing site's ScrollRect, so DrawingSite must be set before
 * either is called. Protected helpers walk attachment graphs to count connected PLC components and
 * reject connections that would link more than one PLC to an HG component.
 */
using System.Collections.Generic;
using System.Drawing;
using GalroRia.Drawing.UI;
using GalroRia.Drawing.Interfaces;
using System.ComponentModel;
using GalroRia.Data;
using GalroRia.Common;
using System.Drawing.Drawing2D;
using System;
using GalroRia.Drawing.Exception;
using IComponent = GalroRia.Common.IComponent;

namespace GalroRia.Drawing.DrawObjects
{
    /// <summary>
    /// Abstract class for all drawable components
    /// </summary>
    public abstract class DrawComponent : IDrawComponent, IDrawObject
    {
        #region Private Fields

        /// <summary>
        /// Pen used to draw with black pen
        /// </summary>
        protected Pen blackPen;

        /// <summary>
        /// Font used to write text on DrawComponent
        /// </summary>
        private Font font = new Font("Arial", 8, FontStyle.Regular);

        /// <summary>
        /// Stores the current text of DrawComponent
        /// </summary>
        protected string text = string.Empty;

        /// <summary>
        /// A data struct having asscociated DrawComponent
        /// </summary>
        protected IComponent datacomponent;

        /// <summary>
        /// The hit Point 
        /// </summary>
        public Point HitPoint;

        /// <summary>
        /// list to store all Ports
        /// </summary>
        public DrawPortList Ports = new DrawPortList();

        /// <summary>
        /// list to store all Connectors
        /// </summary>
        public DrawPowerConnectorList Connectors = new DrawPowerConnectorList();

        /// <summary>
        /// List to store if any component is atached to this component
        /// </summary>
        public List<IDrawComponent> AttachedComponents;

        /// <summary>
        /// Image of the object
        /// </summary>
        protected Bitmap componentImage;

        /// <summary>
        /// DrawingPanel object to use with DrawComponent
        /// </summary>
        private DrawingPanel drawingPanel;

        /// <summary>
        /// Returned as is by GetWCFType; nothing in this class assigns it, so it stays null unless
        /// a subclass sets it.
        /// </summary>
        protected string type;

        /// <summary>
        /// The start, end and size fields are plain storage behind their properties; this class
        /// never reads them itself and keeps no relation between them, such as width equalling end
        /// X minus start X.
        /// </summary>
        private int startXCoordinate;

        private int startYCoordinate;

        private int endXCoordinate;

        private int endYCoordinate;

        private int width;

        private int height;

        /// <summary>
        /// Like blackPen, stays null until a subclass or the property setter assigns it.
        /// </summary>
        protected Pen selectedPen;

        private bool hovered = false;

        private bool isSelected = false;
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless constructor
        /// </summary>
        public DrawComponent()
        {
            // DrawingSite stays null here, so SetDrawingSite or the DrawingSite setter must run
            // before Move, Shift or ValidatePosition, which read DrawingSite.ScrollRect.
            AttachedComponents = new List<IDrawComponent>();
        }

        /// <summary>
        /// Constructor with parameters
        /// </summary>
        /// <param name="site">DrawingPanel site</param>
        public DrawComponent(DrawingPanel site)
        {
            DrawingSite = site;
            AttachedComponents = new List<IDrawComponent>();
        }
#endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether this instance this component is selected.
        /// </summary>
        /// <value><c>true</c> if this instance is selected; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        [Browsable(false)]
        public bool Hovered
        {
            get { return hovered; }
            set { hovered = value; }
        }

        [Browsable(false)]
        public Font DefaultFont
        {
            get
            {
                return font;
            }
            set
            {
                font = value;
            }
        }

        [Browsable(false)]
        public Pen DefaultPen
        {
            get
            {
                return blackPen;
            }
            set
            {
                blackPen = value;
            }
        }

        [Browsable(false)]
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

        [Browsable(true)]
        [Description("The text shown on the shape")]
        [Category("Layout")]
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
                // The setter asks the subclass to redraw through Invalidate, unlike SetText, which
                // assigns the field with no repaint.
                Invalidate();
            }
        }

        public int StartXCoordinate
        {
            get { return startXCoordinate; }
            set { startXCoordinate = value; }
        }

        public int StartYCoordinate
        {
            get { return startYCoordinate; }
            set { startYCoordinate = value; }
        }

        public int EndXCoordinate
        {
            get { return endXCoordinate; }
            set { endXCoordinate = value; }
        }

        public int EndYCoordinate
        {
            get { return endYCoordinate; }
            set { endYCoordinate = value; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        public Pen SelectedPen
        {
            get { return selectedPen; }
            set { selectedPen = value; }
        }

        public abstract void Paint(Graphics g);

        public abstract bool Hit(Point p);

        public abstract bool HitFromPoint(Point p);

        public abstract void Invalidate();

        public abstract void SetComponent(IComponent component);
        
        public abstract void Attach(IDrawComponent component);

        public abstract void SetViewState(IComponent component);

        public abstract void UpdateData();

        public abstract void Scroll(Point p);

        public abstract bool ValidateComponentPosition();

        /// <summary>
        /// The base version only checks the move and changes no coordinates; p is treated as an
        /// offset that ValidatePosition adds to GetRect, and an out-of-bounds move surfaces as
        /// ComponentMovementException.
        /// </summary>
        public virtual void Move(Point p)
        { 
            ValidatePosition(p);
        }

        /// <summary>
        /// Returns true as soon as any port has a connector under the stored HitPoint (p is not
        /// consulted), or, when value is true, any port has something attached; an empty port list
        /// gives false.
        /// </summary>
        protected bool MoveSelectedPort(Point p,bool value)
        {
            foreach (DrawPort item in Ports.List)
            {
                if (item.HitConnector(HitPoint) != null || (item.AttachedComponents.Count > 0 && value))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// For each attached DrawCable with Reshape set, Middle1 takes From's Y and Middle2 takes
        /// To's Y, so the first and last segments run horizontally; attached items that are not
        /// cables are skipped.
        /// </summary>
        protected void MoveReshapeCable()
        {
            foreach (IDrawComponent item in this.AttachedComponents)
            {
                if (item is DrawCable && (((DrawCable)item).Reshape == true))
                {
                    ((DrawCable)item).Middle1.PointY = ((DrawCable)item).From.PointY;
                    ((DrawCable)item).Middle2.PointY = ((DrawCable)item).To.PointY;
                }
            }
        }

        /// <summary>
        /// Sets the text without calling Invalidate, so the shape is not asked to repaint.
        /// </summary>
        public void SetText(string text)
        {
            this.text = text;
        }

        public void SetDrawingSite(DrawingPanel panel)
        {
            DrawingSite = panel;
        }

        public virtual void SetImage(Bitmap image)
        {
            componentImage = image;
        }

        public virtual void SetSelected(bool selected)
        {
            IsSelected = selected;
        }

        public IComponent GetComponent()
        {
            return datacomponent;
        }

        /// <summary>
        /// The stored point is what MoveSelectedPort tests ports against.
        /// </summary>
        public virtual void SetHitPoint(Point hitPoint)
        {
            HitPoint = hitPoint;
        }

        public virtual IDrawObject HitConnector(Point p)
        {
            return null;
        }

        public virtual IPort HitPort(Point p)
        {
            // Ports decides which port, if any, contains p; only its DataPort leaves this method,
            // and null means nothing was hit.
            DrawPort tmpPort = Ports.HitPort(p);
            if (tmpPort != null)
                return tmpPort.DataPort;
            return null;
        }

        public virtual IConnector HitPowerConnector(Point p)
        {
            DrawConnector tmpPort = Connectors.HitPort(p);
            if (tmpPort != null)
                return tmpPort.DataPort;
            return null;
        }

        public virtual IPort HitFromPort(Point p)
        {
            DrawPort tmpPort = Ports.HitFromPort(p);
            if (tmpPort != null)
                return tmpPort.DataPort;
            return null;
        }

        public virtual void Attach(IDrawObject component)
        {
        }

        public virtual void SetHovered(bool hovered, Point pt, bool ConnectionEffect)
        {
            Hovered = hovered;
        }

        public virtual void Detach(IDrawComponent component)
        {
            AttachedComponents.Remove(component);
        }
        
        public string GetWCFType()
        {
            return type;
        }

        /// <summary>
        /// The default empty rectangle makes ValidatePosition check only the point p itself, so
        /// subclasses with real bounds override this.
        /// </summary>
        public virtual Rectangle GetRect()
        {
            return new Rectangle();
        }

        public virtual void Shift(Point position)
        {
            ValidatePosition(position);
        }

        /// <summary>
        /// Rectangle.Contains requires the whole moved rectangle inside ScrollRect; for ScrollRect
        /// (0,0,800,600), GetRect (790,10,20,20) and p (0,0), the right edge 810 exceeds 800 and
        /// the exception is thrown, while p (-10,0) moves it to 780..800 and passes.
        /// </summary>
        public virtual void ValidatePosition(Point p)
        {
            Rectangle outer = GetRect();
            if (!DrawingSite.ScrollRect.Contains(new Rectangle(outer.X + p.X,
                                                                outer.Y + p.Y, 
                                                                outer.Width,
                                                                outer.Height)))
                throw new ComponentMovementException();
        }

        /// <summary>
        /// returns the names of all connected components
        /// </summary>
        public List<string> AttachedComponentsName
        {
            get
            {
                // A new list is built on every read, so changes to the result never reach
                // AttachedComponents; each attached item must return a non-null component from
                // GetComponent.
                List<string> list = new List<string>();
                foreach (IDrawComponent item in AttachedComponents)
                {
                    list.Add(item.GetComponent().Name);
                }
                return list;
            }
        }

        public virtual bool IsIntersectionHit(Point Pt)
        {
            return false;
        }

        public virtual void SetIntersected(Point Pt, bool p)
        {
            
        }

        public virtual IDrawComponent HitComponent(Point p)
        {
            return null;
        }

        public virtual void Print(Graphics g, WCFPrintSettings printSettings)
        {
            
        }

        /// <summary>
        /// The default ignores both arguments and reports a single page.
        /// </summary>
        public virtual int GetPrintPage(WCFPrintSettings printSettings, int counter)
        {
            return 1;
        }

        public virtual void SnapToGrid()
        {
            
        }

        public virtual void Dispose()
        {
           
        }

        /// <summary>
        /// Removes the cable, then clears at most one port. The first port in list order with a
        /// non-empty Name is cleared and returns true. Failing that, the first with a non-empty
        /// CableComponentName is cleared and returns false. Only ports whose CableComponentName
        /// matches the name of cablecomponent are considered.
        /// </summary>
        public virtual bool DetachCable(IDrawComponent cablecomponent)
        {
            AttachedComponents.Remove(cablecomponent);
            AttachedComponentsName.Remove(cablecomponent.GetComponent().Name);
            foreach (DrawPort item in Ports.List)
            {
                // Ports bound to a different cable are skipped, so only ports whose cable name
                // equals the detached cable's name can be cleared.
                if (item.DataPort.CableComponentName != cablecomponent.GetComponent().Name)
                    continue;
                if (!string.IsNullOrEmpty(item.DataPort.Name))
                {
                    item.DataPort.ClearPort();
                    return true;
                }
                // Reached only when the port's Name is empty; since CableComponentName equals the
                // cable's name at this point, this branch runs whenever that name is non-empty.
                if (!string.IsNullOrEmpty(item.DataPort.CableComponentName))
                {
                    item.DataPort.ClearPort();
                    return false;
                }
            }
            return false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Collects everything attached to the HG component, its optional units and its
        /// accessories, then looks one hop further through each of them and counts the attached
        /// components whose owning StandardComponent has type "PLC"; duplicates are not removed, so
        /// a PLC reached through two cables counts twice. Example: one cable attached to the
        /// component and to two PLCs plus the component itself gives 2.
        /// </summary>
        protected int CountPLCConnectedToOI(DrawStandardComponent OIComponent)
        {
            int count = 0;
            List<IDrawComponent> tmpAttachedComponents = new List<IDrawComponent>(OIComponent.AttachedComponents);

            foreach (DrawOptionalUnit item in OIComponent.OptionalUnits.List)
                tmpAttachedComponents.AddRange(item.AttachedComponents);

            foreach (DrawAccessory item in OIComponent.Accessories.List)
                tmpAttachedComponents.AddRange(item.AttachedComponents);

            DrawComponent TempComp;
            GalroRia.Data.StandardComponent StaandardComp;
            foreach (IDrawComponent item in tmpAttachedComponents)
            {
                // A straight cable stands for its ParentComponent, so that component's attachments
                // are searched instead of the cable's.
                if (item is DrawStraightCable || item is DrawHalfStraightCable)
                    TempComp = ((DrawStraightCable)item).ParentComponent as DrawComponent;
                else
                    TempComp = item as DrawComponent;

                foreach (DrawComponent tmpItem in TempComp.AttachedComponents)
                {
                    // Accessories and optional units are judged by their parent's data component,
                    // so a PLC's add-on counts as the PLC.
                    if (tmpItem is DrawAccessory)
                        StaandardComp = ((DrawAccessory)(tmpItem)).Parent.GetComponent() as GalroRia.Data.StandardComponent;
                    else if (tmpItem is DrawOptionalUnit)
                        StaandardComp = ((DrawOptionalUnit)tmpItem).Parent.GetComponent() as GalroRia.Data.StandardComponent;
                    else
                        StaandardComp = tmpItem.GetComponent() as GalroRia.Data.StandardComponent;

                    if (StaandardComp.ComponentType == "PLC")
                        count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Looks one hop only: each component attached to the cable, resolved to its parent when it
        /// is an accessory or optional unit, adds one when its type is "PLC".
        /// </summary>
        protected int CountPLCConnectedToCable(DrawComponent cableComponent)
        {
            int count = 0;
            GalroRia.Data.StandardComponent StaandardComp;

            foreach (DrawComponent item in cableComponent.AttachedComponents)
            {
                if (item is DrawAccessory)
                    StaandardComp = ((DrawAccessory)(item)).Parent.GetComponent() as GalroRia.Data.StandardComponent;
                else if (item is DrawOptionalUnit)
                    StaandardComp = ((DrawOptionalUnit)item).Parent.GetComponent() as GalroRia.Data.StandardComponent;
                else
                    StaandardComp = item.GetComponent() as GalroRia.Data.StandardComponent;

                if (StaandardComp.ComponentType == "PLC")
                    count++;
            }
            return count;
        }

        /// <summary>
        /// First resolves this component to its master (the parent of an accessory or optional
        /// unit). A PLC master may not join a cable whose attached HG component already reaches a
        /// PLC; an HG master may not join a cable when both it and the cable already reach a PLC,
        /// or when the cable alone reaches two or more. Only MultiplePLCConnectedException escapes;
        /// any other exception, such as a failed cast, is swallowed and the method returns
        /// normally.
        /// </summary>
        protected void ValidateMultiplePLCConnection(IDrawComponent CompToValidate)
        {
            try
            {
                DrawComponent CompMasterComp;
                if (((DrawComponent)this) is DrawAccessory)
                    CompMasterComp = ((DrawAccessory)(this)).Parent;
                else if (((DrawComponent)this) is DrawOptionalUnit)
                    CompMasterComp = ((DrawOptionalUnit)(this)).Parent;
                else
                    CompMasterComp = ((DrawComponent)this);

                // "PLC".ToUpper() is just "PLC", and the string comparison is case-sensitive, so a
                // type stored in another case matches neither branch and nothing is checked.
                if (((GalroRia.Data.StandardComponent)CompMasterComp.GetComponent()).ComponentType == "PLC".ToUpper())
                {
                    DrawComponent tmpOIOPUComponent;
                    foreach (DrawComponent item in ((DrawComponent)CompToValidate).AttachedComponents)
                    {
                        tmpOIOPUComponent = item;
                        if (item is DrawAccessory)
                            tmpOIOPUComponent = ((DrawAccessory)(item)).Parent;
                        if (item is DrawOptionalUnit)
                            tmpOIOPUComponent = ((DrawOptionalUnit)(item)).Parent;
                        // Any HG component on the cable that already reaches at least one PLC
                        // makes this second PLC connection fail.
                        if (((GalroRia.Data.StandardComponent)tmpOIOPUComponent.GetComponent()).ComponentType == "HG".ToUpper())
                        {
                            if (CountPLCConnectedToOI(tmpOIOPUComponent as DrawStandardComponent) > 0)
                                throw new MultiplePLCConnectedException();
                        }
                    }
                }
                else if (((GalroRia.Data.StandardComponent)CompMasterComp.GetComponent()).ComponentType == "HG".ToUpper())
                {
                    int countPLCconnectedToOI = CountPLCConnectedToOI(CompMasterComp as DrawStandardComponent);
                    int countPLCconnectedToCable = CountPLCConnectedToCable(CompToValidate as DrawComponent);
                    // && binds tighter than ||, so counts (HG, cable) of (1,1) or (0,2) throw,
                    // while (1,0) and (0,1) pass.
                    if (countPLCconnectedToOI > 0 && countPLCconnectedToCable > 0 || countPLCconnectedToCable > 1)
                        throw new MultiplePLCConnectedException();
                }
            }
            catch (MultiplePLCConnectedException ex)
            {
                throw ex;
            }
            catch (System.Exception)
            {
            }
        }
        #endregion
    }
}
