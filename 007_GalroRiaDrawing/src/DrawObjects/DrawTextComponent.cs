/*
 * Draws a movable, resizable text box on a drawing panel, with eight connection points that act as
 * resize handles, and keeps its geometry in step with a data component. The box's bounds live in
 * the rectangle field; Move, Shift, Scroll and a committed Resize change it and then reposition
 * the handles through UpdateConnectionPoint. HitConnector records which handle was hit, and Resize
 * later reads that record to decide which edges move. SetComponent pushes the view's geometry into
 * a data component, SetViewState pulls geometry out of one, and UpdateData writes the current
 * bounds back; both setters also load the font and text brush from the data component's strings.
 * Paint and Print share the same drawing steps, with Print offsetting the box by the page origin.
 */
using System;
using System.Collections.Generic;
using GalroRia.Common;
using Interfaces = GalroRia.Drawing.Interfaces;
using System.Drawing;
using System.Drawing.Drawing2D;
using GalroRia.Drawing.UI;
using GalroRia.Drawing.Exception;

namespace GalroRia.Drawing.DrawObjects
{
    /// <summary>
    /// The data component given to SetComponent or SetViewState must be a
    /// GalroRia.Data.TextComponent, because Paint, Print, GetFont and GetBrush cast datacomponent
    /// to that type.
    /// </summary>
    internal class DrawTextComponent : DrawComponent
    {
        /// <summary>
        /// Upper-cased forms of the handle names set in Init; HitConnector stores
        /// cp.Name.ToUpper(), so "Bottom Left Connector" becomes BOTTOM_LEFT_CONNECTOR and
        /// ResiseRect can switch on it. Renaming a handle in Init without matching these stops
        /// resizing from that handle.
        /// </summary>
        private const string BOTTOM_LEFT_CONNECTOR = "BOTTOM LEFT CONNECTOR";
        private const string TOP_RIGHT_CONNECTOR = "TOP RIGHT CONNECTOR";
        private const string BOTTOM_RIGHT_CONNECTOR = "BOTTOM RIGHT CONNECTOR";
        private const string TOP_LEFT_CONNECTOR = "TOP LEFT CONNECTOR";
        private const string TOP_CONNECTOR = "TOP CONNECTOR";
        private const string BOTTOM_CONNECTOR = "BOTTOM CONNECTOR";
        private const string RIGHT_CONNECTOR = "RIGHT CONNECTOR";
        private const string LEFT_CONNECTOR = "LEFT CONNECTOR";

        /// <summary>
        /// Upper-cased name of the last handle hit by HitConnector; it stays null until a handle is
        /// hit, and a miss leaves the previous value in place.
        /// </summary>
        private string SelectedConnector;
        /// <summary>
        /// The box's bounds; a mutable struct field, so in-place calls such as Inflate change the
        /// shape itself.
        /// </summary>
        protected Rectangle rectangle;
        protected Brush backColorBrush;
        private Rectangle temprect;
        private Pen HatchPen;
        private HatchBrush HBrush;
        private SolidBrush FontBrush;

        protected ConnectionPoint cBottom;
        protected ConnectionPoint cLeft;
        protected ConnectionPoint cRight;
        protected ConnectionPoint cTop;
        protected ConnectionPoint cTopLeft;
        protected ConnectionPoint cTopRight;
        protected ConnectionPoint cBottomLeft;
        protected ConnectionPoint cBottomRight;
        private Font font;
        private Color color;
        /// <summary>
        /// Holds every handle created in Init in hit-test order: bottom, left, right, top, then the
        /// four corners; where handles overlap, the earlier one wins in HitConnector.
        /// </summary>
        protected List<ConnectionPoint> connectionPoints = new List<ConnectionPoint>();
        private Color backColor = Color.SteelBlue;
        /// <summary>
        /// Scratch corners reused by ValidateComponentPosition.
        /// </summary>
        private Point ValidatePoint1 = new Point();
        private Point ValidatePoint2 = new Point();
        /// <summary>
        /// Cleared by every Move that passes validation.
        /// </summary>
        private bool straightCable = false;

        #region Properties

        [System.ComponentModel.Browsable(false)]
        public System.Drawing.Bitmap ComponentImage
        {
            get { return componentImage; }
            set { componentImage = value; }
        }

        [System.ComponentModel.Description("The width of the shape")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Layout")]
        public int Width
        {
            get { return rectangle.Width; }
            set { rectangle.Width = value; }
        }

        [System.ComponentModel.Description("The height of the shape")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Layout")]
        public int Height
        {
            get { return rectangle.Height; }
            set { rectangle.Height = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("The x-coordinate of the upper-left corner")]
        [System.ComponentModel.Category("Layout")]
        public int X
        {
            get { return rectangle.X; }
            set
            {
                // Turns the absolute value into a horizontal offset for Move, e.g. X going from 40
                // to 55 moves by (15, 0); an offset that leaves the scroll area throws
                // ComponentMovementException from ValidatePosition, which Move runs before its try
                // block.
                Point p = new Point(value - rectangle.X, 0);
                Move(p);
                DrawingSite.Invalidate();
            }
        }

        [System.ComponentModel.Category("Layout")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("The y-coordinate of the upper-left corner")]
        public int Y
        {
            get { return rectangle.Y; }
            set
            {
                // Same as X but vertical; afterwards the whole panel is repainted, beyond the box
                // area that Move already invalidates.
                Point p = new Point(0, value - rectangle.Y);
                Move(p);
                DrawingSite.Invalidate();
            }
        }

        [System.ComponentModel.Category("Layout")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("The backcolor of the shape")]
        public System.Drawing.Color BackColor
        {
            get { return backColor; }
            set
            {
                // The brushes are rebuilt so the new colour takes effect, then the box area is
                // repainted.
                backColor = value;
                SetBrush();
                Invalidate();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Point Location
        {
            get { return new Point(rectangle.X, rectangle.Y); }
            set
            {
                Point p = new Point(value.X - rectangle.X, value.Y - rectangle.Y);
                Invalidate();
            }
        }

        public bool StraightCable
        {
            get { return straightCable; }
            set { straightCable = value; }
        }
        #endregion Properties

        public DrawTextComponent()
        {
            type = "TEXTCOMPONENT";
            Init();
        }

        public DrawTextComponent(DrawingPanel site)
            : base(site)
        {
            type = "TEXTCOMPONENT";
            Init();
        }

        /// <summary>
        /// Places the default 100×75 box with its top-left corner at pt and records that corner as
        /// the start coordinates.
        /// </summary>
        public DrawTextComponent(DrawingPanel site, Point pt)
            : base(site)
        {
            type = "TEXTCOMPONENT";
            Init();
            
            rectangle.X = pt.X;
            rectangle.Y = pt.Y;
            StartXCoordinate = rectangle.X;
            StartYCoordinate = rectangle.Y;

            Height = rectangle.Height;
            Width = rectangle.Width;
        }

        /// <summary>
        /// Builds the default box at the origin, the pens and brushes, and the eight handles. The
        /// points passed to the ConnectionPoint constructors are provisional; UpdateConnectionPoint
        /// at the end moves each handle to its final place using its own size.
        /// </summary>
        private void Init()
        {
            temprect = new Rectangle();
            rectangle = new Rectangle(0, 0, 100, 75); //default values.
            AttachedComponents = new List<Interfaces.IDrawComponent>();
            DefaultPen = new Pen(Color.Empty, 1f);
            SelectedPen = new Pen(Color.OrangeRed, 1f);

            SetBrush();
            
            cBottom = new ConnectionPoint(new Point(rectangle.Left + rectangle.Width / 2, rectangle.Bottom), false);
            // Only the four side handles have IsDragOverEffec turned off; the corner handles keep
            // their default.
            cBottom.IsDragOverEffec = false;
            cBottom.DrawingSite = DrawingSite;
            cBottom.Name = "Bottom connector";
            connectionPoints.Add(cBottom);

            cLeft = new ConnectionPoint(new Point(rectangle.Left, rectangle.Top + rectangle.Height / 2), false);
            cLeft.IsDragOverEffec = false;
            cLeft.DrawingSite = DrawingSite;
            cLeft.Name = "Left connector";
            connectionPoints.Add(cLeft);

            cRight = new ConnectionPoint(new Point(rectangle.Right, rectangle.Top + rectangle.Height / 2), false);
            cRight.IsDragOverEffec = false;
            cRight.DrawingSite = DrawingSite;
            cRight.Name = "Right connector";
            connectionPoints.Add(cRight);

            cTop = new ConnectionPoint(new Point(rectangle.Left + rectangle.Width / 2, rectangle.Top), false);
            cTop.IsDragOverEffec = false;
            cTop.DrawingSite = DrawingSite;
            cTop.Name = "Top connector";
            connectionPoints.Add(cTop);

            cBottomLeft = new ConnectionPoint(new Point(rectangle.Left, rectangle.Bottom-5), false);
            cBottomLeft.DrawingSite = DrawingSite;
            cBottomLeft.Name = "Bottom Left Connector";
            connectionPoints.Add(cBottomLeft);

            cBottomRight = new ConnectionPoint(new Point(rectangle.Right, rectangle.Bottom - 5), false);
            cBottomRight.DrawingSite = DrawingSite;
            cBottomRight.Name = "Bottom Right Connector";
            connectionPoints.Add(cBottomRight);

            cTopLeft = new ConnectionPoint(new Point(rectangle.Left, rectangle.Top), false);
            cTopLeft.DrawingSite = DrawingSite;
            cTopLeft.Name = "Top Left Connector";
            connectionPoints.Add(cTopLeft);

            cTopRight = new ConnectionPoint(new Point(rectangle.Right, rectangle.Top), false);
            cTopRight.DrawingSite = DrawingSite;
            cTopRight.Name = "Top Right Connector";
            connectionPoints.Add(cTopRight);


            UpdateConnectionPoint();
        }

        /// <summary>
        /// Creates the fill brush from backColor and the 4-pixel hatched grey and white pen that
        /// Paint and Print use as the selection border.
        /// </summary>
        private void SetBrush()
        {
            backColorBrush = new SolidBrush(backColor);

            HatchBrush HBrush = new HatchBrush(HatchStyle.Percent60, Color.Gray, Color.White);

            HatchPen = new Pen(HBrush, 4f);
        }

        private void MoveAttachedComponents(Point p)
        { }

        /// <summary>
        /// Returns the first handle in connectionPoints that contains p and records its upper-cased
        /// name for a later Resize; returns null when no handle is hit.
        /// </summary>
        public override Interfaces.IDrawObject HitConnector(Point p)
        {
            foreach (ConnectionPoint cp in connectionPoints)
            {
                if (cp.Hit(p))
                {
                    SelectedConnector = cp.Name.ToUpper();
                    return cp;
                }
            }

            return null;
        }

        /// <summary>
        /// Draws nothing when ValidateComponentPosition fails. A selected box gets the hatched
        /// border; an unselected one gets a thin black border only while its text is empty, so an
        /// empty box stays visible.
        /// </summary>
        public override void Paint(System.Drawing.Graphics g)
        {
            if (!ValidateComponentPosition()) return;
            DefaultFont = DrawingSite.font;

            if (IsSelected)
            {
                g.DrawRectangle(HatchPen, rectangle);
            }
            else
            {
                if (string.IsNullOrEmpty(((GalroRia.Data.TextComponent)datacomponent).Text))
                    g.DrawRectangle(Pens.Black, rectangle);
            }

            // Shrinks the box by 4 pixels on each side as a text margin and restores it right
            // after; because rectangle is the shape's own bounds, dropping the second Inflate
            // would shrink the box by 8 pixels on every paint.
            rectangle.Inflate(-4, -4);
            g.DrawString(((GalroRia.Data.TextComponent)datacomponent).Text, font, FontBrush, rectangle, StringFormat.GenericTypographic);
            rectangle.Inflate(4, 4);
            // Handles are drawn only for a selected box, and inside that branch Hovered is always
            // set to true.
            for (int i = 0; i < connectionPoints.Count; i++)
            {
                if (IsSelected)
                {
                    connectionPoints[i].Hovered = Hovered || IsSelected;
                    connectionPoints[i].Paint(g);
                }
            }
        }

        public override bool Hit(Point p)
        {
            if (GetRect().Contains(p))
            {
                return true;
            }
            return false;
        }

        public override Interfaces.IDrawComponent HitComponent(Point p)
        {
            if (Hit(p))
            {
                return this;
            }
            else
                return null;
        }

        /// <summary>
        /// Requests a repaint of only the box's own area, not the whole panel.
        /// </summary>
        public override void Invalidate()
        {
            DrawingSite.Invalidate(rectangle);
        }

        /// <summary>
        /// Translates by the offset p. ValidatePosition runs first, so a move that would leave the
        /// scroll area throws before any state changes; otherwise the bounds, start coordinates,
        /// data component and handles are updated in that order and the box is repainted.
        /// </summary>
        public override void Move(Point p)
        {
            ValidatePosition(p);

            try
            {
                rectangle.X += p.X;
                rectangle.Y += p.Y;
                StartXCoordinate = rectangle.X;
                StartYCoordinate = rectangle.Y;
                UpdateData();
                UpdateConnectionPoint();
                Invalidate();
                StraightCable = false;
            }
            catch (Drawing.Exception.CableMovementException Ex)
            {
                GalroRia.Common.Logger.Default.Log(Ex);
            }
        }

        /// <summary>
        /// Treats width and height as drag deltas of the handle in SelectedConnector, working on a
        /// copy and committing only if both sides stay above 10 pixels; e.g. a 12-pixel-high box
        /// dragged up by 5 from its bottom handle would become 7 high and is left unchanged. With
        /// no matching handle recorded, nothing changes.
        /// </summary>
        public virtual void Resize(int width, int height)
        {
            Rectangle temprect = new Rectangle(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
            temprect = ResiseRect(width, height, temprect);

            if (temprect.Height > 10 && temprect.Width > 10)
            {
                rectangle.X = temprect.X;
                rectangle.Y = temprect.Y;
                rectangle.Height = temprect.Height;
                rectangle.Width = temprect.Width;
                UpdateConnectionPoint();
            }
        }

        /// <summary>
        /// Top and left handles move the origin by the delta and shrink the size by the same
        /// amount, so the opposite edge stays fixed; right and bottom handles change only the size.
        /// For TOP_LEFT with (10, 20) on (50, 50, 100, 75) the result is (60, 70, 90, 55). A null
        /// or unmatched name returns the copy unchanged.
        /// </summary>
        private Rectangle ResiseRect(int width, int height, Rectangle temprect)
        {
            switch (SelectedConnector)
            {
                
                case TOP_CONNECTOR:
                    temprect.Y += height;
                    temprect.Height -= height;
                    break;

                case TOP_LEFT_CONNECTOR:
                    temprect.Y += height;
                    temprect.Height -= height;
                    temprect.X += width;
                    temprect.Width -= width;
                    break;

                case TOP_RIGHT_CONNECTOR:
                    temprect.Y += height;
                    temprect.Height -= height;
                    temprect.Width += width;
                    break;

                case RIGHT_CONNECTOR:
                    temprect.Width += width;
                    break;

                case BOTTOM_CONNECTOR:
                    temprect.Height += height;
                    break;

                case BOTTOM_LEFT_CONNECTOR:
                    temprect.Height += height;
                    temprect.X += width;
                    temprect.Width -= width;
                    break;

                case BOTTOM_RIGHT_CONNECTOR:
                    temprect.Height += height;
                    temprect.Width += width;
                    break;

                case LEFT_CONNECTOR:
                    temprect.X += width;
                    temprect.Width -= width;
                    break;
            }
            return temprect;
        }

        /// <summary>
        /// Places each handle's top-left corner so the handle lies inside the box: right and bottom
        /// handles are pulled in by a handle's width or height, and middle handles are centred by
        /// subtracting half their own size. The right and bottom offsets all use cTopRight's size.
        /// For a 100×75 box at the origin and a 6×6 handle, cTop goes to (47, 0) and cBottomRight
        /// to (94, 69).
        /// </summary>
        public void UpdateConnectionPoint()
        {
            cTopLeft.Update(rectangle.Left, rectangle.Top);

            cTopRight.Update(rectangle.Right - cTopRight.GetRect().Width, rectangle.Top);

            cBottomLeft.Update(rectangle.Left, rectangle.Bottom - cTopRight.GetRect().Height);

            cBottomRight.Update(rectangle.Right - cTopRight.GetRect().Width, rectangle.Bottom - cTopRight.GetRect().Height);

            cLeft.Update(rectangle.Left, (rectangle.Top + (rectangle.Height / 2)) - cLeft.GetRect().Height / 2);

            cRight.Update(rectangle.Right - cTopRight.GetRect().Width, (rectangle.Top + (rectangle.Height / 2)) - cRight.GetRect().Height / 2);

            cBottom.Update((rectangle.Left + rectangle.Width / 2) - cBottom.GetRect().Width / 2, rectangle.Bottom - cTopRight.GetRect().Height);

            cTop.Update((rectangle.Left + rectangle.Width / 2) - cTop.GetRect().Width / 2, rectangle.Top);
        }

        public override void Attach(Interfaces.IDrawComponent component)
        {
        }

        public override void Detach(Interfaces.IDrawComponent cablecomponent)
        {
        }

        /// <summary>
        /// Invalidates the box so the next Paint shows or hides the hatched border and the handles,
        /// then realigns the handles.
        /// </summary>
        public override void SetSelected(bool selected)
        {
            IsSelected = selected;
            this.Invalidate();
            UpdateConnectionPoint();
        }

        /// <summary>
        /// Pushes this view's coordinates and size into the given data component and keeps it as
        /// datacomponent. The font and text brush are then loaded from it; a failed cast or string
        /// conversion is logged and leaves the previous font and brush, and if GetFont throws,
        /// GetBrush is not reached.
        /// </summary>
        public override void SetComponent(IComponent component)
        {
            component.StartXCoordinate = StartXCoordinate;
            component.StartYCoordinate = StartYCoordinate;
            component.EndXCoordinate = EndXCoordinate;
            component.EndYCoordinate = EndYCoordinate;

            component.Height = Height;
            component.Width = Width;

            this.datacomponent = component;

            try
            {
                this.font = GetFont((GalroRia.Data.TextComponent)component);
                GetBrush((GalroRia.Data.TextComponent)component);
            }
            catch (System.Exception ex)
            {
                GalroRia.Common.Logger.Default.Log(ex);
            }
        }

        /// <summary>
        /// Parses obj.Color with the standard Color type converter. An empty string gives black; a
        /// string the converter cannot parse throws to the caller, which logs it.
        /// </summary>
        void GetBrush(GalroRia.Data.TextComponent obj)
        {
            System.ComponentModel.TypeConverter tc = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color));
            if (!string.IsNullOrEmpty(obj.Color))
                FontBrush = new SolidBrush((Color)tc.ConvertFromString(obj.Color));
            else
                FontBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// Parses obj.Font with the standard Font type converter, and when obj.Script is non-zero
        /// rebuilds the font with that value as the GDI character set argument. An empty font
        /// string falls back to DrawingSite.font, and Script is then not applied.
        /// </summary>
        private Font GetFont(GalroRia.Data.TextComponent obj)
        {
            Font result = null;

            System.ComponentModel.TypeConverter tc = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font));
            if (!string.IsNullOrEmpty(obj.Font))
                result = (Font)tc.ConvertFromString(obj.Font);

            if (result != null)
            {
                if (obj.Script != 0)
                    result = new Font(result.FontFamily, result.Size, result.Style, result.Unit, obj.Script);
            }
            return result == null ? DrawingSite.font : result;


        }

        /// <summary>
        /// The reverse of SetComponent: loads coordinates and size from the data component into
        /// this view and its rectangle, then loads the font and brush with the same logging of
        /// failures.
        /// </summary>
        public override void SetViewState(IComponent component)
        {
            StartXCoordinate = component.StartXCoordinate;
            StartYCoordinate = component.StartYCoordinate;
            EndXCoordinate = component.EndXCoordinate;
            EndYCoordinate = component.EndYCoordinate;

            Height = component.Height;
            Width = component.Width;

            this.datacomponent = component;

            rectangle.X = component.StartXCoordinate;
            rectangle.Y = component.StartYCoordinate;
            rectangle.Height = component.Height;
            rectangle.Width = component.Width;

            try
            {
                this.font = GetFont((GalroRia.Data.TextComponent)component);
                GetBrush((GalroRia.Data.TextComponent)component);
            }
            catch (System.Exception ex)
            {
                GalroRia.Common.Logger.Default.Log(ex);
            }
        }

        /// <summary>
        /// Writes the current rectangle origin and size to the data component; the End coordinates
        /// are copied from the view unchanged. Does nothing before a data component is set.
        /// </summary>
        public override void UpdateData()
        {
            if (datacomponent != null)
            {
                datacomponent.StartXCoordinate = rectangle.X;
                datacomponent.StartYCoordinate = rectangle.Y;
                datacomponent.EndXCoordinate = EndXCoordinate;
                datacomponent.EndYCoordinate = EndYCoordinate;

                datacomponent.Height = Height;
                datacomponent.Width = Width;
            }
        }

        /// <summary>
        /// Moves the box opposite to the scroll offset p; e.g. scrolling by (0, 20) moves a box at
        /// Y 100 to Y 80. Unlike Move it skips validation and does not call UpdateData, so the
        /// stored coordinates are not changed by scrolling.
        /// </summary>
        public override void Scroll(Point p)
        {
            rectangle.X = rectangle.X - p.X;
            rectangle.Y = rectangle.Y - p.Y;
            UpdateConnectionPoint();
            Invalidate();
        }

        public override Rectangle GetRect()
        {
            return rectangle;
        }

        /// <summary>
        /// Translates by p like Move, but only after base.Shift has run; the position check comes
        /// after that call and its exception is not caught here. StraightCable is left as it is.
        /// </summary>
        public override void Shift(System.Drawing.Point p)
        {
            base.Shift(p);
            ValidatePosition(p);

            rectangle.X += p.X;
            rectangle.Y += p.Y;
            UpdateConnectionPoint();
            UpdateData();
            Invalidate();
        }

        /// <summary>
        /// Throws ComponentMovementException unless the box offset by p lies wholly inside
        /// DrawingSite.ScrollRect. Example: ScrollRect (0, 0, 1000, 800), box (950, 10, 100, 75)
        /// and p (10, 0) give a right edge of 1060, so it throws.
        /// </summary>
        public override void ValidatePosition(Point p)
        {
            Rectangle temp = GetRect();
            temp.X = temp.X + p.X;
            temp.Y = temp.Y + p.Y;

            if (!DrawingSite.ScrollRect.Contains(temp))
            {
                throw new Exception.ComponentMovementException();
            }
        }

        /// <summary>
        /// Counts the box as visible when its top-left or bottom-right corner lies inside
        /// DrawingSite.getRect(); only then is Ports.ValidateComponentPosition() consulted. A box
        /// that overlaps the visible area with both of these corners outside returns false and is
        /// neither painted nor printed.
        /// </summary>
        public override bool ValidateComponentPosition()
        {
            ValidatePoint1.X = rectangle.X;
            ValidatePoint1.Y = rectangle.Y;
            ValidatePoint2.X = rectangle.X + rectangle.Width;
            ValidatePoint2.Y = rectangle.Y + rectangle.Height;

            if (DrawingSite.getRect().Contains(ValidatePoint1) || DrawingSite.getRect().Contains(ValidatePoint2))
            {
                return Ports.ValidateComponentPosition();
            }
            return false;
        }

        public override void SetImage(Bitmap image)
        {
            base.SetImage(image);
        }

        /// <summary>
        /// Reports whether Pt hits a connector of any attached component. For a DrawMultiCable only
        /// its DrawLConnection sub-components are tested; the break ends that inner scan and the
        /// check below then returns true.
        /// </summary>
        public override bool IsIntersectionHit(Point Pt)
        {
            Interfaces.IDrawObject obj;
            foreach (Interfaces.IDrawComponent Comp in AttachedComponents)
            {
                obj = null;
                if (Comp is DrawMultiCable)
                {
                    foreach (Interfaces.IDrawComponent Comp1 in ((DrawMultiCable)Comp).SubComponents)
                    {
                        if (Comp1 is DrawLConnection)
                        {
                            obj = ((DrawLConnection)Comp1).HitConnector(Pt);
                            if (obj != null)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    obj = Comp.HitConnector(Pt);
                }

                if (obj != null)
                {
                    return true;
                }
            }
            return false;
        }

        private IPort GetPort(Point pt)
        {
            return datacomponent.Port(pt);
        }

        /// <summary>
        /// Marks the handle under Pt as intersected or not; because this goes through HitConnector,
        /// a hit also overwrites SelectedConnector.
        /// </summary>
        public override void SetIntersected(Point Pt, bool p)
        {
            ConnectionPoint cp = (ConnectionPoint)HitConnector(Pt);
            if (cp != null)
            {
                cp.IsIntersected = p;
            }
        }

        public override void SetHitPoint(Point hitPoint)
        {
            HitPoint = hitPoint;
        }

        /// <summary>
        /// Counter values 0 to 3 pick the top-left, top-right, bottom-left or bottom-right corner
        /// and return the page that corner falls on; any other counter returns 1.
        /// </summary>
        public override int GetPrintPage(GalroRia.Common.WCFPrintSettings printSettings, int counter)
        {
            if (counter == 0)
                return printSettings.GetPageNo(rectangle.Location);
            else if (counter == 1)
                return printSettings.GetPageNo(new System.Drawing.Point(rectangle.Right, rectangle.Location.Y));
            else if (counter == 2)
                return printSettings.GetPageNo(new System.Drawing.Point(rectangle.X, rectangle.Bottom));
            else if (counter == 3)
                return printSettings.GetPageNo(new System.Drawing.Point(rectangle.Right, rectangle.Y+rectangle.Height));
            else
                return 1;
        }

        /// <summary>
        /// Follows the same steps as Paint, but draws at the box position minus the page offset,
        /// with anti-aliasing, and with the default string format instead of GenericTypographic.
        /// </summary>
        public override void Print(System.Drawing.Graphics g, GalroRia.Common.WCFPrintSettings printSettings)
        {
            if (!ValidateComponentPosition()) return;
            
            Rectangle tempRect = new Rectangle(rectangle.X - printSettings.PageOffsetX, rectangle.Y - printSettings.PageOffsetY, rectangle.Width, rectangle.Height);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            DefaultFont = DrawingSite.font;

            if (IsSelected)
            {
                g.DrawRectangle(HatchPen, tempRect);
            }
            else
            {
                if (string.IsNullOrEmpty(((GalroRia.Data.TextComponent)datacomponent).Text))
                    g.DrawRectangle(Pens.Black, tempRect);
            }

            // tempRect is a local copy, so this Inflate pair does not change the box itself.
            tempRect.Inflate(-4, -4);
            g.DrawString(((GalroRia.Data.TextComponent)datacomponent).Text, font, FontBrush, (RectangleF)tempRect);
            tempRect.Inflate(4, 4);
            for (int i = 0; i < connectionPoints.Count; i++)
            {
                if (IsSelected)
                {
                    connectionPoints[i].Hovered = Hovered || IsSelected;
                    connectionPoints[i].Print(g, printSettings);
                }
            }
        }

        /// <summary>
        /// Snaps the position down to the grid, then rounds each side length to the nearest grid
        /// multiple. Any exception, including one from a zero grid size or a move rejected by
        /// ValidatePosition, is logged and the remaining steps are skipped.
        /// </summary>
        public override void SnapToGrid()
        {
            try
            {
                // Starting at int.MinValue makes each loop run at least once; tx and ty are
                // decremented until they are multiples of the grid size, e.g. X 37 with a grid
                // width of 10 stops at 30.
                int a = int.MinValue, b = int.MinValue;
                int tx = rectangle.X, ty = rectangle.Y;

                while (a != 0)
                {
                    a = tx % DrawingSite.GridSize.Width;
                    if (!a.Equals(0))
                        tx--;
                }

                while (b != 0)
                {
                    b = ty % DrawingSite.GridSize.Height;
                    if (!b.Equals(0))
                        ty--;
                }

                // tx never exceeds rectangle.X, so the offset works out to tx minus X, zero or
                // negative; with X 37 and tx 30 the box moves by -7.
                if (a.Equals(0) && b.Equals(0))
                {
                    Point p = new Point();
                    p.X = rectangle.X > tx ? tx - rectangle.X : rectangle.X - tx;
                    p.Y = rectangle.Y > ty ? ty - rectangle.Y : rectangle.Y - ty;
                    this.Move(p);
                }
                // With a grid width of 15 and a box width of 100, tw is 10, more than half the
                // grid, so Resize(5, 0) asks for width 105; a remainder of 7 or less is trimmed
                // instead. Resize applies these deltas through SelectedConnector, so which edge
                // moves, and whether anything changes, depends on the last handle hit.
                int tw = rectangle.Width % DrawingSite.GridSize.Width;
                int th = rectangle.Height % DrawingSite.GridSize.Height;

                if (tw != 0)
                {
                    if (tw > DrawingSite.GridSize.Width / 2)
                        Resize(DrawingSite.GridSize.Width - tw, 0);
                    else
                        Resize(-tw, 0);
                }

                if (th != 0)
                {
                    if (th > DrawingSite.GridSize.Height / 2)
                        Resize(0, DrawingSite.GridSize.Height - th);
                    else
                        Resize(0, -th);
                }
            }
            catch (System.Exception Ex)
            {
                GalroRia.Common.Logger.Default.Log(Ex);
            }
        }

        public override bool HitFromPoint(Point p)
        {
            return false;
        }
    }
}
