/*
 * Draws a standard component on a DrawingPanel as a bitmap with name, program file and type
 * labels, and builds child draw objects for its optional units, accessories, ports and connectors
 * from the data component. SetComponent is the main entry: it copies the tracker's geometry into
 * the data, loads the image, resets both virtual rectangles to the body rectangle, rebuilds ports
 * when the type changed, then optional units, accessories and connectors. VirtualRectHorizontal
 * and VirtualRectVertical are shared state: each docked child widens one of them, later docked
 * children take the widened rectangle as their ComponentRect, and labels are placed relative to
 * them so they clear docked children. SetViewState restores a saved component through its stored
 * ImageName and reapplies view state to the existing children. Paint and Print draw the body first
 * and then the children in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;

using GalroRia.Common;
using GalroRia.Common.Types;
using GalroRia.ConfigurationManagement;
using GalroRia.Data;
using GalroRia.Drawing.DrawObjects;
using GalroRia.Drawing.UI;
using GalroRia.Drawing.Factory;
using GalroRia.Drawing.Exception;

using Logger = GalroRia.Common.Logger;

namespace GalroRia.Drawing
{
    using ConfigurationManager = GalroRia.ConfigurationManagement.ConfigurationManager;
    using ResourceManager = GalroRia.ResourceManager.MultiLanguage;
    ///<Summary>
    ///Tracker represent standard wind Component
    ///</Summary>

    public class ComponentTracker : DrawStandardComponent
    {
        #region Class Variable Declaration
        /// <summary>
        /// Compared against the upper-cased TypeNo; on a match OtherTypeNo is shown as the type
        /// label instead.
        /// </summary>
        private const string OTHERS = "OTHERS";
        /// <summary>
        /// Key passed to DrawFactory and written into each accessory's data ComponentType.
        /// </summary>
        private const string ACCESSORY = "ACCESSORY";

        /// <summary>
        /// Key passed to DrawFactory and written into each optional unit's data ComponentType.
        /// </summary>
        private const string OPTIONALUNIT = "OPTIONALUNIT";

        /// <summary>
        /// Lime wide-diagonal hatch, built in Init; HatchPen uses it to outline the body while
        /// hovered and not selected.
        /// </summary>
        private System.Drawing.Drawing2D.HatchBrush HBrush;
        private Pen HatchPen;

        /// <summary>
        /// Holds only the file-name part of the data's ProgramFileName, which is drawn as a label.
        /// </summary>
        private string programFileName = string.Empty;
        /// <summary>
        /// Shown as the type label and compared in SetComponent to decide whether ports must be
        /// rebuilt.
        /// </summary>
        private string typeNo = string.Empty;
        /// <summary>
        /// Cached OtherTypeNo, compared in SetComponent together with typeNo.
        /// </summary>
        private string othertypeNo = string.Empty;

        #endregion

        #region Class Virtual Variable Declaration
        protected Pen pen = new Pen(Brushes.Black, 2);
        #endregion

        #region Constructor deritives
        /// <summary>
        /// Every constructor calls Init last, so HatchPen exists whichever one is used.
        /// </summary>
        public ComponentTracker()
        {
            Init();
        }
        public ComponentTracker(DrawingPanel s)
            : base(s)
        {
            Init();
        }
        /// <summary>
        /// Moves the rectangle to the given point and mirrors that position into the start
        /// coordinates; Height and Width take the size the rectangle already has.
        /// </summary>
        public ComponentTracker(DrawingPanel s, Point pt)
            : base(s)
        {
            rectangle.X = pt.X;
            rectangle.Y = pt.Y;
            StartXCoordinate = rectangle.X;
            StartYCoordinate = rectangle.Y;

            Height = rectangle.Height;
            Width = rectangle.Width;
            Init();
        }
        /// <summary>
        /// The supplied bitmap becomes the image drawn by Paint and Print.
        /// </summary>
        public ComponentTracker(DrawingPanel s, Bitmap b)
            : base(s)
        {
            componentImage = b;
            Init();
        }
        #endregion

        #region OptionalUnit
        /// <summary>
        /// Set Optional Units
        /// </summary>
        /// <param name="component"></param>
        private void setOptionalUnits(IComponent component)
        {
            // Clearing first lets SetComponent run again without duplicating the draw units.
            OptionalUnits.Clear();

            if (((StandardComponent)component).OptionalUnits.Count > 0)
            {
                ComponentProperties componentProperties = new ComponentProperties();
                // Configured properties for the component type; each unit's own property is then
                // fetched by its trimmed TypeNo.
                ConfigurationManager.Default.GetStandardComponentProperties(((StandardComponent)component).ComponentType, out componentProperties);
                IProperty optionalUnitProperty;
                foreach (OptionalUnit optionalUnit in ((StandardComponent)component).OptionalUnits)
                {
                    optionalUnitProperty = new OptionalUnitProperty();
                    componentProperties.GetOptionalUnitProperty(optionalUnit.TypeNo.Trim(), out optionalUnitProperty);
                    // Each new unit starts 20 px right of and below the body's top-left corner.
                    Point initialLocation = new Point(rectangle.X + 20, rectangle.Y + 20);

                    DrawOptionalUnit drawOptionalUnit = (DrawOptionalUnit)GalroRia.Drawing.Factory.DrawFactory.GetDrawComponent(OPTIONALUNIT, initialLocation, 0, false, DrawingSite);
                    
                    OptionalUnitInformation optionalUnitInformation;
                    // Position and dock settings are applied only when the component's property
                    // has an entry for the trimmed TypeNo; otherwise the draw unit keeps what the
                    // factory and SetDefaultProperty gave it.
                    if(((ComponentProperty)((StandardComponent)component).Property).OptionalUnitInformations.TryGetValue(optionalUnit.TypeNo.Trim(),out optionalUnitInformation))
                    {
                        SetOptionalUnitProperty(optionalUnit,optionalUnitInformation,drawOptionalUnit);
                    }

                    drawOptionalUnit.Parent = this;
                    drawOptionalUnit.SetDefaultProperty(component, optionalUnitProperty);
                        
                    drawOptionalUnit.SetComponent(optionalUnit);
                    ((OptionalUnit)drawOptionalUnit.GetComponent()).ComponentType = OPTIONALUNIT;
                    drawOptionalUnit.GetComponent().Parent = datacomponent;

                    // Add to first if the optional unit is docking.
                    if (drawOptionalUnit.Docking)
                        OptionalUnits.AddToFirst(drawOptionalUnit);
                    else
                        OptionalUnits.AddToLast(drawOptionalUnit);
                    // Growing the virtual rectangle after each unit means the next docked unit,
                    // which takes VirtualRect as its ComponentRect, already sits outside the
                    // earlier ones; e.g. body X=200 width 100 plus a left-docked unit 30 wide
                    // gives X=170 width 130 for the next.
                    UpdateVirtualRect(drawOptionalUnit);
                }
            }
        }
        /// <summary>
        /// Set Optional Unit Property
        /// </summary>
        /// <param name="optionalUnitData">OptionalUnitData</param>
        /// <param name="optionalUnitInformation">OptionalUnitInformation</param>
        /// <param name="optionalUnitComponent">OptionalUnitDrawComponent</param>
        private void SetOptionalUnitProperty(OptionalUnit optionalUnitData, OptionalUnitInformation optionalUnitInformation, DrawOptionalUnit optionalUnitComponent)
        {
            // Copies position and dock settings into the data object, then picks the draw unit's
            // reference rectangle; Dock is compared case-insensitively through ToUpper.
            optionalUnitData.ComponentPosition = optionalUnitInformation.ComponentPosition;
            optionalUnitData.OptionalUnitPosition = optionalUnitInformation.OptionalUnitPosition;
            optionalUnitData.Dock = optionalUnitInformation.Dock;
            optionalUnitData.Docking = optionalUnitInformation.Docking;
            if (optionalUnitInformation.Docking)
            {
                /// Check for the optional unit docking IF TOP or Bottom set Rect as Vertical
                /// otherwise set rect as Horizontal
                if (optionalUnitInformation.Dock.ToUpper() == "TOP" || optionalUnitInformation.Dock.ToUpper() == "BOTTOM")
                    optionalUnitComponent.ComponentRect = VirtualRectVertical;
                else
                    optionalUnitComponent.ComponentRect = VirtualRectHorizontal;
            }
            else
            {
                // Undocked units are placed against the plain body rectangle, which docked growth
                // never changes.
                optionalUnitComponent.ComponentRect = rectangle;
            }
        }
        /// <summary>
        /// Update Virtual Rect
        /// </summary>
        /// <param name="optionalUnit">DrawOptionalUnit</param>
        private void UpdateVirtualRect(DrawOptionalUnit optionalUnit)
        {
            // Undocked units change nothing. LEFT and RIGHT widen the horizontal rectangle, TOP
            // and BOTTOM heighten the vertical one, and LEFT and TOP also move the origin back so
            // it grows outward; e.g. vertical Y=100 height 50 with a 20 px TOP unit becomes Y=80
            // height 70. Any other Dock value is handled like LEFT.
            Rectangle r = optionalUnit.GetRect();
            if (!optionalUnit.Docking)
                return;

            switch (optionalUnit.Dock.ToUpper())
            {
                case "LEFT":
                    VirtualRectHorizontal.X -= r.Width;
                    VirtualRectHorizontal.Width += r.Width;
                    break;
                case "RIGHT":
                    VirtualRectHorizontal.Width += r.Width;
                    break;
                case "TOP":
                    VirtualRectVertical.Y -= r.Height;
                    VirtualRectVertical.Height += r.Height;
                    break;
                case "BOTTOM":
                    VirtualRectVertical.Height += r.Height;
                    break;
                default:
                    VirtualRectHorizontal.X -= r.Width;
                    VirtualRectHorizontal.Width += r.Width;
                    break;
            }
        }
        #endregion

        #region Accessory

        /// <summary>
        /// Update Virtual Rect
        /// </summary>
        /// <param name="Accessory">DrawAccessory</param>
        private void UpdateVirtualRect(DrawAccessory Accessory)
        {
            // Same growth rules as the optional-unit overload, reading the accessory's rectangle
            // and dock side.
            Rectangle r = Accessory.GetRect();
            if (!Accessory.Docking)
                return;

            switch (Accessory.Dock.ToUpper())
            {
                case "LEFT":
                    VirtualRectHorizontal.X -= r.Width;
                    VirtualRectHorizontal.Width += r.Width;
                    break;
                case "RIGHT":
                    VirtualRectHorizontal.Width += r.Width;
                    break;
                case "TOP":
                    VirtualRectVertical.Y -= r.Height;
                    VirtualRectVertical.Height += r.Height;
                    break;
                case "BOTTOM":
                    VirtualRectVertical.Height += r.Height;
                    break;
                default:
                    VirtualRectHorizontal.X -= r.Width;
                    VirtualRectHorizontal.Width += r.Width;
                    break;
            }
        }
        
        /// <summary>
        /// Set Accessories
        /// </summary>
        /// <param name="component"></param>
        private void SetAccessories(IComponent component)
        {
            // Any exception is logged and swallowed, so the accessory list can be left partly
            // built.
            try
            {
                Accessories.Clear();

                if (((StandardComponent)component).Accessories.Count > 0)
                {
                    ComponentProperties componentProperties = new ComponentProperties();
                    ConfigurationManager.Default.GetStandardComponentProperties(((StandardComponent)component).ComponentType, out componentProperties);
                    // This instance is replaced by GetAccessoryProperty's out value on each loop
                    // pass.
                    IProperty accessoryProperty = new AccessoryProperty();

                    foreach (Accessory accessory in ((StandardComponent)component).Accessories)
                    {
                        componentProperties.GetAccessoryProperty(accessory.TypeNo.Trim(), out accessoryProperty);
                        // Each new accessory starts 20 px right of the body's right edge, level
                        // with its top.
                        Point initialLocation = new Point(rectangle.X + rectangle.Width + 20, rectangle.Y);

                        DrawAccessory drawAccessory = (DrawAccessory)GalroRia.Drawing.Factory.DrawFactory.GetDrawComponent(ACCESSORY, initialLocation, 0, false, DrawingSite);
                        drawAccessory.SetDefaultProperty(component, accessoryProperty);
                        drawAccessory.Parent = this;


                        // This helper calls SetComponent on the draw accessory, which has to
                        // happen before GetComponent is cast on the next line.
                        SetAccessoryProperties(component, accessory, drawAccessory);
                        
                        ((Accessory)drawAccessory.GetComponent()).ComponentType = ACCESSORY;
                        // Links the accessory's data to this tracker's data component as its
                        // parent.
                        drawAccessory.GetComponent().Parent = datacomponent;

                        // Add to first if the accessory is docking.
                        if (drawAccessory.Docking)
                            Accessories.AddToFirst(drawAccessory);
                        else
                            Accessories.AddToLast(drawAccessory);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Default.Log(ex);
            }
        }
        /// <summary>
        /// Set Accessory Properties and Update virtual rect
        /// </summary>
        /// <param name="component"></param>
        /// <param name="accessory"></param>
        /// <param name="drawAccessory"></param>
        private void SetAccessoryProperties(IComponent component, IComponent accessory, DrawAccessory drawAccessory)
        {
            try
            {
                // Default reference rectangle, kept when the component's property has no entry for
                // this accessory type.
                drawAccessory.ComponentRect = VirtualRectHorizontal;

                AccessoryProperties accessoryProperties;
                // Looked up by TypeNo as stored, without the Trim used in the configuration
                // lookup.
                if (((ComponentProperty)((StandardComponent)component).Property).AccessoryProperty.TryGetValue(((Accessory)accessory).TypeNo, out accessoryProperties))
                {
                    drawAccessory.ComponentPosition = accessoryProperties.ComponentPosition;
                    drawAccessory.AccessoryPosition = accessoryProperties.AccessoryPosition;
                    drawAccessory.Docking = accessoryProperties.Docking;
                    drawAccessory.Dock = accessoryProperties.Dock;
                    // Dock and Docking are copied before UpdateVirtualRect runs below, which reads
                    // them to decide how to grow.
                    if (accessoryProperties.Docking)
                    {
                        /// Check for the accessories docking IF RIGHT or LEFT set Rect as Horizontal
                        /// otherwise set rect as Vertical
                        if (accessoryProperties.Dock.ToUpper() == "RIGHT" || accessoryProperties.Dock.ToUpper() == "LEFT")
                        {
                            drawAccessory.ComponentRect = VirtualRectHorizontal;
                        }
                        else
                        {
                            drawAccessory.ComponentRect = VirtualRectVertical;
                        }
                    }
                    else
                    {
                        drawAccessory.ComponentRect = rectangle;
                    }
                }

                // Setting the component before UpdateVirtualRect lets GetRect report the
                // accessory's size; any failure is logged and the accessory stays in whatever
                // state it reached.
                drawAccessory.SetComponent(accessory);
                UpdateVirtualRect(drawAccessory);
            }
            catch (System.Exception ex)
            {
                Logger.Default.Log(ex);
            }
        }
        #endregion

        #region Basic Method
        /// <summary>
        /// To initialise the Rectangle
        /// </summary>
        private void Init()
        {
            // Builds the hover brush and pen; it runs in every constructor.
            HBrush = new System.Drawing.Drawing2D.HatchBrush(
                            System.Drawing.Drawing2D.HatchStyle.WideDownwardDiagonal, Color.Lime);

            HatchPen = new Pen(HBrush, 1);
        }
        public override void SnapToGrid()
        {
            try
            {
                // Starting at Int32.MinValue makes both loops run at least once. Each loop counts
                // down one pixel at a time until the value divides by the grid size; e.g. X=37
                // with grid 10 stops at 30 and Move receives X offset -7. A zero grid size throws
                // DivideByZeroException, which is logged.
                int checkWidth = Int32.MinValue, checkHeight = Int32.MinValue;

                int snapWidth = rectangle.X;
                int snapHeight = rectangle.Y;

                while (checkWidth != 0)
                {
                    checkWidth = snapWidth % DrawingSite.GridSize.Width;
                    if (!checkWidth.Equals(0)) snapWidth--;
                }
                while (checkHeight != 0)
                {
                    checkHeight = snapHeight % DrawingSite.GridSize.Height;
                    if (!checkHeight.Equals(0)) snapHeight--;
                }

                if (checkWidth.Equals(0) && checkHeight.Equals(0))
                {
                    Point p = new Point();
                    // Gives the signed step from the current position to the snapped position.
                    p.X = rectangle.X > snapWidth ? snapWidth - rectangle.X : rectangle.X - snapWidth;
                    p.Y = rectangle.Y > snapHeight ? snapHeight - rectangle.Y : rectangle.Y - snapHeight;
                    Move(p);
                }
            }
            catch (System.Exception ex)
            {
                Logger.Default.Log(ex);
            }
        }

        /// <summary>
        /// To get the page number to be print for the given DrawTracker
        /// </summary>
        /// <param name="printSettings"></param>
        /// <param name="counter"></param>
        /// <returns></returns>
        public override int GetPrintPage(WCFPrintSettings printSettings, int counter)
        {
            // Counters 0 to 3 pick the top-left, top-right, bottom-left and bottom-right corners;
            // any other counter returns page 1.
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
        public override void Print(Graphics g, WCFPrintSettings printSettings)
        {
            // Page offsets shift the body into page-local coordinates; the labels below are
            // shifted the same way.
            Rectangle rect = new Rectangle(rectangle.X - printSettings.PageOffsetX, rectangle.Y - printSettings.PageOffsetY, rectangle.Width, rectangle.Height);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // The font is refreshed from the drawing site on every print.
            DefaultFont = DrawingSite.font;

            g.DrawImage(componentImage, rect);
            // Outline precedence is selected, then hovered (hatch), then default.
            if (IsSelected)
                g.DrawRectangle(SelectedPen, rect);
            else if (Hovered)
            {
                g.DrawRectangle(HatchPen, rect);
            }
            else
                g.DrawRectangle(DefaultPen, rect);

            // The labels are 8 points; the page's zoom transform scales them with the rest.
            Font font = new Font(DefaultFont.FontFamily, 8, DefaultFont.Style);


            // Draw Name
            if (printSettings.showComponentName)
                g.DrawString(datacomponent.Name, font, Brushes.Black,
                (float)(VirtualRectVertical.X - printSettings.PageOffsetX), (float)(VirtualRectVertical.Y - 18 - printSettings.PageOffsetY));

            // Draw Program File Name
            if (printSettings.showProgramFileName)
                g.DrawString(programFileName, font, Brushes.Black,
                    (float)(VirtualRectHorizontal.X + VirtualRectHorizontal.Width + 10 - printSettings.PageOffsetX),
                    (float)(VirtualRectHorizontal.Y + VirtualRectVertical.Height / 2 + 18 - printSettings.PageOffsetY));

            // Draw Type No
            if (printSettings.showTypeNo)
                g.DrawString(typeNo, font, Brushes.Black,
                (float)(VirtualRectVertical.X - printSettings.PageOffsetX), (float)(VirtualRectVertical.Y + VirtualRectVertical.Height + 18 - printSettings.PageOffsetY));
            
            /// Paint OptionalUnit
            OptionalUnits.Print(g, printSettings);
            /// Paint Accessory
            Accessories.Print(g, printSettings);
            /// Paint Port
            Ports.Print(g, printSettings);
            /// Paint Connector
            Connectors.Print(g, printSettings);
        }

        /// <summary>
        /// Nothing is drawn when ValidateComponentPosition fails; the children are painted after
        /// the body, so they appear on top of it.
        /// </summary>
        public override void Paint(Graphics g)
        {
            if (!ValidateComponentPosition())
                return;

            // The font is refreshed from the drawing site on every paint.
            DefaultFont = DrawingSite.font;

            // The image fills the body rectangle, while the labels below use the virtual
            // rectangles so they sit beyond docked children.
            g.DrawImage(componentImage, rectangle);


            // Same outline precedence as Print: selected, then hovered, then default.
            if (IsSelected)
            {
                g.DrawRectangle(SelectedPen, rectangle);
            }
            else if (Hovered)
            {
                g.DrawRectangle(HatchPen, rectangle);
            }
            else
            {
                g.DrawRectangle(DefaultPen, rectangle);
            }

            // Draw Name
            if (DrawingSite.ShowName)
                g.DrawString(datacomponent.Name, DefaultFont, Brushes.Black,
                (float)VirtualRectVertical.X, (float)(VirtualRectVertical.Y - 18));

            // Draw Program File Name
            if (DrawingSite.ShowProgramFileName)
                g.DrawString(programFileName, DefaultFont, Brushes.Black,
                    (float)(VirtualRectHorizontal.X + VirtualRectHorizontal.Width + 10),
                    (float)(VirtualRectHorizontal.Y + VirtualRectVertical.Height / 2 + 18));

            // Draw Type No
            if (DrawingSite.ShowType)
                g.DrawString(typeNo, DefaultFont, Brushes.Black,
                (float)VirtualRectVertical.X, (float)(VirtualRectVertical.Y + VirtualRectVertical.Height + 18));

            /// Paint OptionalUnit
            OptionalUnits.Paint(g);
            /// Paint Accessory
            Accessories.Paint(g);
            /// Paint Port
            Ports.Paint(g);
            /// Paint Connector
            Connectors.Paint(g);
        }

        /// <summary>
        /// Offsetting by -5 and then inflating by 20 on each side repaints a margin around the
        /// body; e.g. (100,100,50,40) becomes (75,75,90,80).
        /// </summary>
        public override void Invalidate()
        {
            Rectangle r = rectangle;
            r.Offset(-5, -5);
            r.Inflate(20, 20);
            DrawingSite.Invalidate(r);
            // Optional units and accessories repaint their own areas, which can lie outside the
            // body margin.
            OptionalUnits.Invalidate();
            Accessories.Invalidate();
        }

        public override void Resize(int width, int height)
        {
            base.Resize(width, height);
            // Invalidated after the base resize so the area at the new size is repainted.
            Invalidate();
        }

        public override void SetHovered(bool hovered, Point Pt, bool ConnectionEffect)
        {
            // The same hover flag is pushed to every child, port and connector, followed by a
            // single repaint.
            this.Hovered = hovered;
            foreach (DrawAccessory drawAccessory in Accessories.List)
            {
                drawAccessory.SetHovered(hovered, Pt, ConnectionEffect);
            }
            foreach (DrawOptionalUnit drawOptionalUnit in OptionalUnits.List)
            {
                drawOptionalUnit.SetHovered(hovered, Pt, ConnectionEffect);
            }
            Ports.SetHovered(hovered, Pt, ConnectionEffect);
            Connectors.SetHovered(hovered, Pt, ConnectionEffect);
            Invalidate();
        }

        /// <summary>
        /// Gives default ports only to items whose IsModified is false and then sets IsModified, so
        /// each item gets defaults at most once across calls.
        /// </summary>
        public void SetDefaultPortForOptionalUnitAndAccessories()
        {
            ComponentProperties componentProperties = new ComponentProperties();
            // Configuration lookup by the data component's type; here TypeNo is used untrimmed.
            ConfigurationManager.Default.GetStandardComponentProperties(((StandardComponent)datacomponent).ComponentType, out componentProperties);

            /// Setting Default port location for Accessory
            IProperty accessoryProperty;
            foreach (Accessory accessory in ((StandardComponent)datacomponent).Accessories)
            {
                if (!accessory.IsModified)
                {
                    accessoryProperty = new AccessoryProperty();
                    componentProperties.GetAccessoryProperty(accessory.TypeNo, out accessoryProperty);

                    accessory.SetAccessoryDefaultPort(accessoryProperty);
                    accessory.IsModified = true;
                }
            }

            /// Setting Default port location for OptionalUnit
            IProperty optionalUnitProperty;
            foreach (OptionalUnit optionalUnit in ((StandardComponent)datacomponent).OptionalUnits)
            {
                if (!optionalUnit.IsModified)
                {
                    optionalUnitProperty = new OptionalUnitProperty();
                    componentProperties.GetOptionalUnitProperty(optionalUnit.TypeNo, out optionalUnitProperty);

                    optionalUnit.SetOptionalUnitDefaultPort(optionalUnitProperty);
                    optionalUnit.IsModified = true;
                }
            }
        }
        #endregion
        public override void SetComponent(IComponent component)
        {
            // The tracker's geometry is written into the data component before it is stored.
            component.StartXCoordinate = rectangle.X;
            component.StartYCoordinate = rectangle.Y;
            component.EndXCoordinate = EndXCoordinate;
            component.EndYCoordinate = EndYCoordinate;
            component.Height = Height;
            component.Width = Width;
            datacomponent = component;

            programFileName = System.IO.Path.GetFileName(((StandardComponent)datacomponent).ProgramFileName);

            // Load Image
            try
            {
                // The image path is the component folder's directory plus "\Images\" plus the
                // image name, with backslashes converted to the platform separator.
                string rootPath = ResourceManager.Default.GetMLString("COMPONENTE_0");
                string cMFilePath = ConfigurationManager.Default.GetComponentFolderPath(rootPath, ((StandardComponent)component).ComponentType);
                // The web server unit is handled when TypeNo names it directly, or when TypeNo is
                // the OTHERS value and OtherTypeNo names it. Its data is then normalised: TypeNo
                // is set to that name, OtherTypeNo is cleared and the image comes from the Units
                // table. If either lookup fails, no new image is set.
                if (((StandardComponent)component).TypeNo == "Web Server Unit(FC3A/FC4A/FC5A)" || 
                  ( ((StandardComponent)component).TypeNo.ToUpper() == ApplicationConstant.OTHERS 
                  && ((StandardComponent)component).OtherTypeNo == "Web Server Unit(FC3A/FC4A/FC5A)"))
                {
                    ComponentProperties componentProperties = new ComponentProperties();
                    IProperty property = new ComponentProperty();
                    if(ConfigurationManager.Default.StandardComponentProperties.TryGetValue(((StandardComponent)datacomponent).ComponentType,out componentProperties))
                    {
                        ((StandardComponent)component).TypeNo = "Web Server Unit(FC3A/FC4A/FC5A)";
                        if(componentProperties.Units.TryGetValue(((StandardComponent)component).TypeNo,out property))
                        {
                            Bitmap _image = new Bitmap((System.IO.Path.GetDirectoryName(cMFilePath) + "\\Images\\" + property.Image.Trim()).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                            SetImage(_image);
                            ((Component)(StandardComponent)component).ImageName = property.Image.Trim();
                            ((StandardComponent)component).OtherTypeNo = String.Empty;
                        }
                    }
                }
                else
                {
                    // All other types take their image from the component's own Property.Image.
                    cMFilePath = System.IO.Path.GetDirectoryName(cMFilePath) + "\\Images\\" + ((StandardComponent)component).Property.Image.Trim();
                    Bitmap _image = new Bitmap(cMFilePath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    SetImage(_image);
                    // Kept like the Web Server Unit's, for SetViewState to load the same picture.
                    ((Component)(StandardComponent)component).ImageName = ((StandardComponent)component).Property.Image.Trim();
                }
            }
            catch
            {
                // Any failure while loading the image becomes ImageNotFoundException, which ends
                // SetComponent before the virtual rectangles and children are rebuilt.
                throw new ImageNotFoundException();
            }

            // Both virtual rectangles must return to the body before the children are added,
            // because UpdateVirtualRect only grows them; without this reset, repeated calls would
            // keep enlarging them.
            VirtualRectHorizontal = rectangle;
            VirtualRectVertical = rectangle;

            // Ports are rebuilt only when TypeNo or OtherTypeNo differs from the cached values;
            // while the cache is still empty, a non-empty TypeNo always triggers a rebuild.
            if (typeNo != ((StandardComponent)datacomponent).TypeNo || ((StandardComponent)datacomponent).OtherTypeNo != othertypeNo)
                SetPort();

            // The cache is updated after the comparison above.
            typeNo = ((StandardComponent)datacomponent).TypeNo.ToUpper() == OTHERS ? ((StandardComponent)datacomponent).OtherTypeNo : ((StandardComponent)datacomponent).TypeNo;
            othertypeNo = ((StandardComponent)datacomponent).OtherTypeNo;

            // Optional units are placed before accessories, and both grow the same virtual
            // rectangles.
            setOptionalUnits(component);
            SetAccessories(component);
            SetConnector();
        }
        /// <summary>
        /// Restores a saved component. The stored ImageName is used instead of Property.Image, so
        /// the picture matches the one chosen by SetComponent. Existing child draw objects get
        /// their view state reapplied rather than being rebuilt. Ports and connectors are rebuilt
        /// on every call, and an image load failure here is not caught.
        /// </summary>
        public override void SetViewState(IComponent component)
        {
            StartXCoordinate = component.StartXCoordinate;
            StartYCoordinate = component.StartYCoordinate;
            Height = component.Height;
            Width = component.Width;
            datacomponent = component;

            programFileName = Path.GetFileName((((StandardComponent)datacomponent).ProgramFileName));
            typeNo = ((StandardComponent)datacomponent).TypeNo.ToUpper() == OTHERS ? ((StandardComponent)datacomponent).OtherTypeNo : ((StandardComponent)datacomponent).TypeNo;
            othertypeNo = ((StandardComponent)datacomponent).OtherTypeNo;

            string rootPath = ResourceManager.Default.GetMLString("COMPONENTE_0");
            string cMFilePath = ConfigurationManager.Default.GetComponentFolderPath(rootPath, ((StandardComponent)component).ComponentType);

            /// Set Accessory
            foreach (DrawAccessory drawAccessory in Accessories.List)
            {
                drawAccessory.SetViewState(drawAccessory.GetComponent());
            }
            /// Set Optional Unit
            foreach (DrawOptionalUnit drawOptionalUnit in OptionalUnits.List)
            {
                drawOptionalUnit.SetViewState(drawOptionalUnit.GetComponent());
            }

            // Builds the same directory-plus-Images path that SetComponent uses.
            cMFilePath = Path.GetDirectoryName(cMFilePath) + "\\Images\\" + ((Data.Component)((StandardComponent)component)).ImageName.Trim();

            Bitmap _image = new Bitmap(cMFilePath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            SetImage(_image);
            SetPort();
            SetConnector();
        }
        public void SetPort()
        {
            // Rebuilds from the data ports, skipping any port whose FixedLocation falls outside
            // the tracker's current GetRect().
            Ports.Clear();
            DrawPort _drawPort;
            foreach (IPort port in ((StandardComponent)datacomponent).Ports)
            {
                if (!GetRect().Contains(port.FixedLocation))
                    continue;
                _drawPort = new DrawPort(port.MovingLocation, port.FixedLocation, DrawingSite);
                _drawPort.DataPort = (Port)port;
                Ports.Add(_drawPort);
            }
        }
        public void SetConnector()
        {
            // Rebuilds one DrawConnector for each data connector, with no filtering.
            Connectors.Clear();

            DrawConnector _drawConnector;
            foreach (IConnector connector in ((StandardComponent)datacomponent).Connectors)
            {
                _drawConnector = new DrawConnector(connector.ConnectorLocation, DrawingSite);
                _drawConnector.DataPort = (Connector)connector;
                Connectors.Add(_drawConnector);
            }
        }
        /// <summary>
        /// Returns false when the ports fail their own check; otherwise true if the top-left or
        /// bottom-right corner lies in the site rectangle. E.g. a site of (0,0,800,600) and a body
        /// at (-60,-50,50,40) puts both corners outside, so Paint skips it.
        /// </summary>
        public override bool ValidateComponentPosition()
        {
            Point pt = new Point(rectangle.X, rectangle.Y);
            Point pt2 = new Point((rectangle.X + rectangle.Width), (rectangle.Y + rectangle.Height));
            if(!Ports.ValidateComponentPosition())
                return false;
            return DrawingSite.getRect().Contains(pt) || DrawingSite.getRect().Contains(pt2);
        }
    }
}
