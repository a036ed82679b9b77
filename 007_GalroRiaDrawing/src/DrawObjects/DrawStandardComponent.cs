/*
 * Models a rectangular component on a DrawingPanel that owns optional units, accessories, ports
 * and connectors and carries them along whenever it moves, scrolls or shifts. Move and Shift check
 * the new position first, then translate the parts and the rectangle, then copy the geometry into
 * the data component through UpdateData. Attach checks a cable against the power and port rules,
 * snaps its end onto the port or connector under HitPoint, and records the link on both sides.
 * HitPoint is read by Attach and the validation, so SetHitPoint must run before Attach.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using GalroRia.Drawing.Exception;
using GalroRia.Drawing.Interfaces;
using GalroRia.Common;
using GalroRia.Drawing.UI;
using GalroRia.ResourceManager;
using GalroRia.Data;
using IComponent = GalroRia.Common.IComponent;

namespace GalroRia.Drawing.DrawObjects
{
    /// <summary>
    /// 表示构成绘图的标准零件类
    /// </summary>
    public class DrawStandardComponent : DrawComponent
    {
        #region private variables

        private Color backColor = Color.SteelBlue;
        /// <summary>
        /// These bounds drive hit testing, position checks and invalidation. Init sets them to
        /// 100×75 at the origin.
        /// </summary>
        protected Rectangle rectangle;
        /// <summary>
        /// Both virtual rectangles are translated in step with rectangle in Move, Scroll and Shift.
        /// </summary>
        protected Rectangle VirtualRectHorizontal;
        protected Rectangle VirtualRectVertical;
        /// <summary>
        /// The hit-test and UpdateData loops cast these entries to DrawOptionalUnit and
        /// DrawAccessory, so each list must hold only that type.
        /// </summary>
        public DrawList<DrawComponent> OptionalUnits = new DrawList<DrawComponent>();
        public DrawList<DrawComponent> Accessories = new DrawList<DrawComponent>();
        /// <summary>
        /// SetBrush rebuilds this brush whenever BackColor changes.
        /// </summary>
        protected Brush backColorBrush;

        #endregion

        #region properties

        [Browsable(false)]
        public Bitmap ComponentImage
        {
            get { return componentImage; }
            set { componentImage = value; }
        }
        /// <summary>
        /// 获取或设置Shape的宽度
        /// </summary>
        [Description("The width of the shape")]
        [Category("Layout")]
        [Browsable(true)]
        public int Width
        {
            get { return rectangle.Width; }
            set {
                // Resize is virtual, so a subclass such as TextLabel can add its own repaint.
                Resize(value, Height);
            }
        }
        /// <summary>
        /// 获取或设置Shape的高度
        /// </summary>
        [Browsable(true)]
        [Description("The height of the shape")]
        [Category("Layout")]
        public int Height
        {
            get { return rectangle.Height; }
            set {
                Resize(Width, value);
            }
        }

        /// <summary>
        /// 获取或设置左上角点的X坐标值
        /// </summary>
            [Browsable(true)]
        [Description("The x-coordinate of the upper-left corner")]
        [Category("Layout")]
        public int X
        {
            get
            {
                return rectangle.X;
            }
            set
            {
                // The absolute value is turned into an offset for Move; moving X from 40 to 100
                // calls Move(60,0). If Move throws, the site is not invalidated.
                Point p = new Point(value - rectangle.X, 0);
                Move(p);

                // The whole site is repainted rather than the new rectangle, so the area the
                // component left is redrawn too.
                DrawingSite.Invalidate();
            }
        }
        /// <summary>
        /// 获取或设置左上角点的Y坐标值
        /// </summary>
       
         [Description("The y-coordinate of the upper-left corner")]
        [Category("Layout")]
          [Browsable(true)]
        public int Y
        {
            get
            {
                return rectangle.Y;
            }
            set
            {
                Point p = new Point(0, value - rectangle.Y);
                Move(p);
                DrawingSite.Invalidate();
                
            }
        }

        /// <summary>
        /// 流程对象背景颜色
        /// </summary>
        [Browsable(true)]
        [Category("Layout")]
        [Description("The backcolor of the shape")]
        public Color BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                backColor = value;
                // The brush is rebuilt before the repaint so the new colour is used.
                SetBrush();
                Invalidate();
            }
        }
        [Browsable(false)]
        public Point Location
        {
            get { return new Point(rectangle.X, rectangle.Y); }
            set
            {
                // Move takes an offset, so the new location minus the current one is passed. Going
                // from (10,10) to (30,5) moves by (20,-5).
                Point p = new Point(value.X - rectangle.X, value.Y - rectangle.Y);
                Move(p);
                Invalidate();
            }
        }

        /// <summary>
        /// 是否为直连线
        /// </summary>
        public bool StraightCable
        {
            get { return straightCable; }
            set { straightCable = value; }
        }


        #endregion

        #region constructors

        /// <summary>
        /// 构造
        /// </summary>
        public DrawStandardComponent()
        {
            type = "STANDARDCOMPONENT";
            // Init runs after type is set in both constructors, so every instance starts with the
            // default geometry, pens and brush.
            Init();
        }

        /// <summary>
        /// 构造基本组件
        /// </summary>
        /// <param name="site">所属画板</param>
        public DrawStandardComponent(DrawingPanel site)
            : base(site)
        {
            type = "STANDARDCOMPONENT";
            Init();
        }

        #endregion

        #region methods

        #region private methods

        private void Init()
        {
            VirtualRectHorizontal = new Rectangle();
            VirtualRectVertical = new Rectangle();
            temprect = new Rectangle();
            rectangle = new Rectangle(0, 0, 100, 75);
            AttachedComponents = new List<IDrawComponent>();
            DefaultPen = new Pen(Color.Empty, 1);
            SelectedPen = new Pen(Color.OrangeRed, 3);
            SetBrush();
        }

        private void SetBrush()
        {
            backColorBrush = new SolidBrush(backColor);
        }
       
        /// <summary>
        /// Scratch points reused by ValidateComponentPosition.
        /// </summary>
        private Point ValidatePoint1 = new Point();
        private Point ValidatePoint2 = new Point();
        private bool straightCable=false;
        
        /// <summary>
        /// 移动附属组件
        /// </summary>
        /// <param name="p">移动坐标点</param>
        private void MoveAttachedComponents(Point p)
        {
            // The first pass claims each attached straight cable that has no Originator and moves
            // it by p. A cable already claimed by another component is left alone. The second pass
            // clears only the claims this component made, so the next move starts unmarked.
            DrawStraightCable currDrawStraightCable = null;
            for (int i = 0; i < AttachedComponents.Count; i++)
            {
                if (AttachedComponents[i] is DrawStraightCable)
                {
                    currDrawStraightCable = (DrawStraightCable)AttachedComponents[i];
                    if (currDrawStraightCable != null)
                    {
                        if (currDrawStraightCable.Originator == null)
                        {
                            currDrawStraightCable.Originator = this;
                            AttachedComponents[i].Move(p);
                        }
                    }
                }
            }
            for (int i = 0; i < AttachedComponents.Count; i++)
            {
                if (AttachedComponents[i] is DrawStraightCable)
                {
                    currDrawStraightCable = (DrawStraightCable)AttachedComponents[i];
                    if (currDrawStraightCable != null)
                    {
                        if (currDrawStraightCable.Originator == this)
                        {
                            currDrawStraightCable.Originator = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 验证零件是否允许相连
        /// </summary>
        /// <param name="compToValidate">验证的零件</param>
        /// <param name="compValidateWith">依附的零件</param>
        private void ValidateAttachComponent(IDrawComponent CompToValidate, DrawComponent CompValidateWith)
        {
            IDrawComponent idc;
            IDrawComponent idc1;
            // Power-cable branch: the cable's NetworkType must be "POWERCABLE" when upper-cased,
            // and a connector must lie under HitPoint. ComponentType is compared with upper-case
            // "POWERSUPPLY", so the stored type must already be upper case.
            if ((CompToValidate is DrawCable) && ((CableComponent)CompToValidate.GetComponent()).NetworkType.ToUpper() == "POWERCABLE"&&Connectors.HitPort(HitPoint)!=null)
            {
                // Any component other than a power supply accepts only one power cable; an
                // existing one throws CableConnectionException.
                foreach (IDrawComponent item in this.AttachedComponents)
                {
                    idc = item;
                    if ((idc is DrawCable) && ((CableComponent)idc.GetComponent()).NetworkType.ToUpper() == "POWERCABLE" && ((StandardComponent)GetComponent()).ComponentType != "PowerSupply".ToUpper())//电源组件可以接多根电源线
                        throw new CableConnectionException();

                }

                // Each component already on the other end must pair a power supply with a
                // non-supply. Both supplies, or neither, throws.
                foreach (IDrawComponent item in ((DrawComponent)CompToValidate).AttachedComponents)
                {
                    idc = item;
                    if (((StandardComponent)idc.GetComponent()).ComponentType == "PowerSupply".ToUpper() && ((StandardComponent)GetComponent()).ComponentType == "PowerSupply".ToUpper())
                        throw new CableConnectionException();
                    if (((StandardComponent)idc.GetComponent()).ComponentType != "PowerSupply".ToUpper() && ((StandardComponent)GetComponent()).ComponentType != "PowerSupply".ToUpper())
                        throw new CableConnectionException();
                    // Voltages match if either string contains the other; "220V" and "AC220V"
                    // pass, while "110V" and "220V" fail. On failure the cable is detached and a
                    // message is shown before the throw.
                    if (!((StandardComponent)GetComponent()).Property.RatedVoltage.Contains(((StandardComponent)idc.GetComponent()).Property.RatedVoltage))
                    {
                        if (!((StandardComponent)idc.GetComponent()).Property.RatedVoltage.Contains(((StandardComponent)GetComponent()).Property.RatedVoltage))
                        {
                            Detach(CompToValidate);
                            WCFMessageBox.Show(MultiLanguage.Default.GetMLString("DIFFRENCE_ROTED_VOLTAGE"), WCFMessageBox.BUTTON.Button_OK, WCFMessageBox.CODE.MSGBOX_CODE_EXCLAMATION, WCFMessageBox.DEFAULTBUTTON.DEFAPPLMODAL);
                            throw new CableConnectionException();
                        }
                    }


                }


            }
            else
            {
                // For every other cable, the PLC check runs only when the cable is already
                // attached to something and a port lies under HitPoint.
                if (((DrawComponent)CompToValidate).AttachedComponents.Count != 0 && Ports.HitPort(HitPoint) != null)
                {
                    ValidateMultiplePLCConnection(CompToValidate);
                }
                // Straight and half-straight cables are compared through their ParentComponent. A
                // cable already attached, or a different item owning a connector at HitPoint, is
                // rejected.
                foreach (IDrawComponent item in CompValidateWith.AttachedComponents)
                {
                    idc = item;
                    idc1 = idc;

                    if (item is DrawHalfStraightCable || item is DrawStraightCable)
                        idc1 = ((DrawStraightCable)item).ParentComponent;

                    if (idc1 == CompToValidate)
                        throw new CableConnectionException();

                    if (item.HitConnector(HitPoint) != null)
                    {
                        if (idc != CompToValidate)
                            throw new CableConnectionException();

                    }

                }
            }
        }
        #endregion

        #region public methods
        public override IDrawObject HitConnector(Point p)
        {
            // Ports take precedence over connectors; null means neither has a connection point at
            // p.
            if (Ports.HitConnector(p) != null)
            {
                return Ports.HitConnector(p);
            }
            else if (Connectors.HitConnector(p) != null)
            {
                return Connectors.HitConnector(p);
            }
            else
                return null;
        }

        /// <summary>
        /// Draws nothing; subclasses paint.
        /// </summary>
        public override void Paint(Graphics g)
        {
        }

        Rectangle temprect;
        public override bool Hit(Point p)
        {
            // The hit area is the rectangle grown 10 pixels on every side, so (50,50,100,75) tests
            // against (40,40,120,95). temprect is reused to avoid allocating.
            temprect.X = rectangle.X - 10;
            temprect.Y = rectangle.Y - 10;
            temprect.Height = rectangle.Height + 20;
            temprect.Width = rectangle.Width + 20;
            return Connectors.Hit(p) || temprect.Contains(p) || Ports.Hit(p) ;
        }

        public override bool HitFromPoint(Point p)
        {
           // Only accessories, optional units and ports are tested here; the body rectangle is
           // not.
           foreach(DrawAccessory dA in Accessories.List)
            {
                if(dA.HitFromPoint(p))
                {
                    return true;
                }
            }
          foreach(DrawOptionalUnit dOU in OptionalUnits.List)
            {
              if(dOU.HitFromPoint(p))
              {
                  return true;
              }
            }
            return Ports.HitFrom(p);
        }

        public override IDrawComponent HitComponent(Point p)
        {
            IDrawComponent idc;
            // A hit inside a child returns the child unit itself rather than the nested result.
            // Children are tested before the body, so an overlapping child wins.
            foreach (DrawAccessory item in Accessories.List)
            {
                idc = item.HitComponent(p);
                if (idc != null)
                {
                    return item;
                }
            }
            IDrawComponent idc2;
            foreach (DrawOptionalUnit item in OptionalUnits.List)
            {
                idc2 = item.HitComponent(p);
                if (idc2 != null)
                {
                    return item;
                }
            }
            if (Hit(p))
            {
                return this;
            }
            return null;
        }

        public override void Invalidate()
        {
            // Only the current rectangle is repainted, not the 10-pixel hit margin.
            DrawingSite.Invalidate(this.rectangle);
        }

        /// <summary>
        /// 移动操作
        /// </summary>
        /// <param name="p">移动坐标点</param>
        public override void Move(Point p)
        {
            // Validation runs outside the try, so a rejected position throws before anything moves
            // and is not caught below.
            ValidatePosition(p);
            DrawStraightCable currDrawStraightCable = null;
            try
            {
                // Order of steps: attached cables, children, ports, connectors and the reshaped
                // cable move first, then the rectangle. UpdateData then copies the new position
                // into the data component.
                MoveAttachedComponents(p);

                OptionalUnits.Move(p);
                Accessories.Move(p);
                Ports.Move(p);
                Connectors.Move(p);
                MoveReshapeCable();//重绘被选中的线
                rectangle.X += p.X;
                VirtualRectHorizontal.X += p.X;
                VirtualRectVertical.X += p.X;
                rectangle.Y += p.Y;
                VirtualRectHorizontal.Y += p.Y;
                VirtualRectVertical.Y += p.Y;
                UpdateData();
                Invalidate();
            }
            catch (CableMovementException ex)
            {
                // Clears this component's Originator claims, which would otherwise stay set after
                // a failed move, then logs and rethrows.
                for (int i = 0; i < AttachedComponents.Count; i++)
                {
                    if (AttachedComponents[i] is DrawStraightCable)
                    {
                        currDrawStraightCable = (DrawStraightCable)AttachedComponents[i];
                        if (currDrawStraightCable != null)
                        {
                            if (currDrawStraightCable.Originator == this)
                            {
                                currDrawStraightCable.Originator = null;
                            }
                        }
                    }
                }
                Logger.Default.Log(ex);
                throw;
            }
            catch (ComponentMovementException ex)
            {
                // Same cleanup for a component movement failure raised during the moves.
                for (int i = 0; i < AttachedComponents.Count; i++)
                {
                    if (!(AttachedComponents[i] is DrawStraightCable))
                        continue;
                    currDrawStraightCable = (DrawStraightCable)AttachedComponents[i];
                    if (currDrawStraightCable != null)
                    {
                        if (currDrawStraightCable.Originator == this)
                        {
                            currDrawStraightCable.Originator = null;
                        }
                    }
                }
                Logger.Default.Log(ex);
                throw;
            }
        }

        public virtual void Resize(int width, int height)
        {
            // Only the size changes; there is no repaint or UpdateData. The Width and Height
            // setters and SetImage route through here.
            rectangle.Height = height;
            rectangle.Width = width;

        }

        /// <summary>
        /// 连接操作
        /// </summary>
        /// <param name="component"></param>
        public override void Attach(IDrawComponent component)
        {
            // Returns without doing anything for null, for another standard component, or when
            // either side has no connection point at HitPoint. Every exception is caught, so
            // callers never see a rejection; most are only logged.
            try
            {
                if (component == null)
                    return;
                if (component is DrawStandardComponent)
                    return;
                // The point hit on this component is cast to ConnectionPoint, so the port or
                // connector objects must be of that type.
                ConnectionPoint inputNode = (ConnectionPoint)HitConnector(HitPoint);
                IDrawObject outputNode = component.HitConnector(HitPoint);
                if (inputNode == null || outputNode == null)
                    return;
                ValidateAttachComponent(component, this);

                // Components other than power supplies also check the cable against each optional
                // unit and accessory, so it cannot take a point already used on a child.
                if (((StandardComponent)this.datacomponent).ComponentType != "PowerSupply".ToUpper())//PowerSupply连接信号线和光纤电缆
                {
                    foreach (DrawComponent optionalUnit in OptionalUnits.List)
                        ValidateAttachComponent(component, optionalUnit);
                    foreach (DrawComponent accessory in Accessories.List)
                        ValidateAttachComponent(component, accessory);
                }

                DrawConnector connector = Connectors.HitPort(HitPoint);
                DrawPort port = Ports.HitPort(HitPoint);

                // Power cables must land on a connector and all other cables on a port; otherwise
                // the throw reaches the general catch and is logged.
                if (component is DrawCable && ((CableComponent)component.GetComponent()).NetworkType.ToUpper() == "POWERCABLE")
                {
                    if (connector == null)
                        throw new CableConnectionException();
                }
                else
                {
                    if (port == null)
                        throw new CableConnectionException();
                }
                if (typeof(DrawMultiCable).IsInstanceOfType(component))
                {
                    ((DrawMultiCable)component).SetHitPoint(HitPoint);
                    ((DrawMultiCable)component).AttachComponents(this);
                    if (port != null)
                        port.MovingPoint.IsVisible = true;
                }
                // The bend at the end being attached is aligned with the node: Middle1 follows the
                // From end, Middle2 follows the To end.
                if (component is DrawCable)
                {
                    DrawCable cable = (DrawCable)component;
                    cable.AttachComponents(this);
                    if (cable.From.Hit(HitPoint))
                    {
                        cable.Middle1.PointY = inputNode.PointY;
                    }
                    else if (cable.To.Hit(HitPoint))
                    {
                        cable.Middle2.PointY = inputNode.PointY;
                    }
                    if (port != null)
                        port.MovingPoint.IsVisible = true;
                }
                // When the hit object is a cable, its straight segment is claimed while its end
                // snaps onto inputNode. With the input at (200,150) and From at (195,148), it
                // moves (5,2). The cable is then released and linked both ways, including in the
                // port's own list.
                if (outputNode is DrawCable)
                {
                    IDrawComponent node = (IDrawComponent)outputNode;
                    IDrawObject cable = ((IDrawComponent)outputNode).HitConnector(HitPoint);
                    ((DrawStraightCable)cable).Originator = this;
                    if (((DrawStraightCable)cable).From.Hit(HitPoint))
                        ((DrawStraightCable)cable).Move(new Point(inputNode.Point.X - ((DrawStraightCable)cable).From.Point.X, inputNode.Point.Y - ((DrawStraightCable)cable).From.Point.Y));
	            else if (((DrawStraightCable)cable).To.Hit(HitPoint))
                        ((DrawStraightCable)cable).Move(new Point(inputNode.Point.X - ((DrawStraightCable)cable).To.Point.X, inputNode.Point.Y - ((DrawStraightCable)cable).To.Point.Y));
                    ((DrawStraightCable)cable).Originator = null;

                    AttachedComponents.Add(node);
                    outputNode.Attach(this);
                    if (port != null)
                        port.AttachedComponents.Add(node);
                }
                else
                {
                    // Otherwise the hit object is a single connection point, moved onto inputNode
                    // by the same offset and linked to it.
                    Point nodePt = ((ConnectionPoint)outputNode).Point;
                    outputNode.Move(new Point(inputNode.Point.X - nodePt.X, inputNode.Point.Y - nodePt.Y));
                    inputNode.Attach(outputNode);
                    AttachedComponents.Add(component);
                }
                if (port != null)
                {
                    // The port's data records the cable's name and this component's name.
                    port.DataPort.CableComponentName = component.GetComponent().Name;
                    port.DataPort.PrimaryComponentName = datacomponent.Name;
                }
                
            }
            catch (MultiplePLCConnectedException ex)
            {
                // Shows a message and does not log.
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("CANNOT_CONNECT_0"), WCFMessageBox.BUTTON.Button_OK, WCFMessageBox.CODE.MSGBOX_CODE_INFORMATION, WCFMessageBox.DEFAULTBUTTON.DEFAPPLMODAL);
            }
            catch (System.Exception ex)
            {
                // CableConnectionException from validation ends here too: it is logged and the
                // attach stops partway.
                Logger.Default.Log(ex);
            }
        }

        /// <summary>
        /// 取消附属操作
        /// </summary>
        /// <param name="cablecomponent"></param>
        public override void Detach(IDrawComponent cablecomponent)
        {
            // The cable must be non-null and have a data component, since its name is read.
            AttachedComponents.Remove(cablecomponent);
            AttachedComponentsName.Remove(cablecomponent.GetComponent().Name);
        }

        /// <summary>
        /// 编辑Shape
        /// </summary>
        /// <param name="selected">编辑变量</param>
        public override void SetSelected(bool selected)
        {
            IsSelected = selected;
            // Selection is passed to ports only, not to optional units or accessories.
            Ports.SetSelected(selected);
            Invalidate();
        }


        public override void SetComponent(IComponent component)
        {
            // Copies the view geometry into the data object before adopting it; SetViewState
            // copies in the other direction.
            component.StartXCoordinate = StartXCoordinate;
            component.StartYCoordinate = StartYCoordinate;
            component.EndXCoordinate = EndXCoordinate;
            component.EndYCoordinate = EndYCoordinate;
            component.Height = Height;
            component.Width = Width;
            datacomponent = component;
        }

        public override void SetViewState(IComponent component)
        {
            this.StartXCoordinate = component.StartXCoordinate;
            this.StartYCoordinate = component.StartYCoordinate;
            this.EndXCoordinate = component.EndXCoordinate;
            this.EndYCoordinate = component.EndYCoordinate;
            // Height and Width go through Resize, each keeping the other's current value.
            this.Height = component.Height;
            this.Width = component.Width;
            datacomponent = component;
        }

        public override void UpdateData()
        {
            if (this.datacomponent != null)
            {
                // Does nothing without a data component. The start point comes from the rectangle;
                // the end coordinates come from this object's own fields.
                datacomponent.StartXCoordinate = rectangle.X;
                datacomponent.StartYCoordinate = rectangle.Y;
                datacomponent.EndXCoordinate = EndXCoordinate;
                datacomponent.EndYCoordinate = EndYCoordinate;
                datacomponent.Height = Height;
                datacomponent.Width = Width;
                foreach (DrawAccessory accessory in Accessories.List)
                {
                    accessory.UpdateData();
                }
                foreach (DrawOptionalUnit optionalUnit in OptionalUnits.List)
                {
                    optionalUnit.UpdateData();
                }
                Ports.UpdateData();
                Connectors.UpdateData();
            }
        }

        public override void Scroll(Point p)
        {
            // Scrolling subtracts p, while Move and Shift add it; a scroll of (0,30) lifts the
            // rectangle 30 pixels. It skips validation and UpdateData, so data coordinates keep
            // their earlier values.
            rectangle.X=rectangle.X - p.X;
            VirtualRectHorizontal.X -= p.X;
            VirtualRectVertical.X -= p.X;
            rectangle.Y = rectangle.Y - p.Y;
            VirtualRectHorizontal.Y -= p.Y;
            VirtualRectVertical.Y -= p.Y;
            Ports.Scroll(p);
            Connectors.Scroll(p);
            OptionalUnits.Scroll(p);
            Accessories.Scroll(p);

            Invalidate();
        }

        /// <summary>
        /// 获取矩形区域
        /// </summary>
        /// <returns></returns>
        public override Rectangle GetRect()
        {
            return rectangle;
        }

        public override void Shift(Point p)
        {
            // Unlike Move, Shift does not move attached cables or reshape the cable.
            base.Shift(p);
            ValidatePosition(p);
            Ports.Shift(p);
            OptionalUnits.Shift(p);
            Accessories.Shift(p);
            Connectors.Shift(p);
            rectangle.X = rectangle.X + p.X;
            VirtualRectHorizontal.X = VirtualRectHorizontal.X + p.X;
            VirtualRectVertical.X = VirtualRectVertical.X + p.X;
            rectangle.Y = rectangle.Y + p.Y;
            VirtualRectHorizontal.Y = VirtualRectHorizontal.Y + p.Y;
            VirtualRectVertical.Y = VirtualRectVertical.Y + p.Y;
            UpdateData();
            Invalidate();
        }

        /// <summary>
        /// 验证位置
        /// </summary>
        /// <param name="p">坐标点</param>
        public override void ValidatePosition(Point p)
        {
            // Ports are checked only when the move is upward or purely horizontal (p.Y <= 0);
            // optional units and accessories are always checked.
            if (p.Y <= 0)//向上移动
            {
                Ports.ValidatePosition(p);
            }
            OptionalUnits.ValidatePosition(p);
            Accessories.ValidatePosition(p);
            Rectangle r = GetRect();
            r.X += p.X;
            r.Y += p.Y;
            // The moved rectangle must lie wholly inside ScrollRect. With ScrollRect
            // (0,0,1000,800), a rectangle at (950,100,100,75) moved by (10,0) ends at x=1060 and
            // throws.
            if (!DrawingSite.ScrollRect.Contains(r))
            {
                throw new ComponentMovementException();
            }
        }

        /// <summary>
        /// 验证零件位置
        /// </summary>
        /// <returns></returns>
        public override bool ValidateComponentPosition()
        {
            ValidatePoint1.X = rectangle.X;
            ValidatePoint1.Y = rectangle.Y;
            ValidatePoint2.X =rectangle.X+rectangle.Width;
            ValidatePoint2.Y =rectangle.Y+rectangle.Height;
            // The position counts as valid when either the top-left or the bottom-right corner
            // lies in the site rectangle; the ports then decide.
            if (DrawingSite.getRect().Contains(ValidatePoint1) || DrawingSite.getRect().Contains(ValidatePoint2))
                return Ports.ValidateComponentPosition();
            return false;
        }

        /// <summary>
        /// 配置图片
        /// </summary>
        /// <param name="image">默认图片</param>
        /// <remarks></remarks>
        public override void SetImage(Bitmap image)
        {
            base.SetImage(image);
            // The image must be non-null; the size is copied from the image and then passed
            // through the virtual Resize so subclasses react.
            rectangle.Height = image.Height;
            rectangle.Width = image.Width;
            Resize(image.Width, image.Height);
        }

        /// <summary>
        /// 是否相交判断
        /// </summary>
        /// <param name="Pt">当前点</param>
        /// <returns></returns>
        public override bool IsIntersectionHit(Point Pt)
        {
            IDrawObject obj;
            // Returns true as soon as any attached item has a connection point at Pt. For
            // multi-cables, only their DrawLConnection subcomponents are tested, and break ends
            // just the inner loop.
            foreach (IDrawComponent item in AttachedComponents)
            {
                obj = null;
                if(item is DrawMultiCable)
                {
                    foreach (IDrawComponent item1 in ((DrawMultiCable)item).SubComponents)
                    {
                        if(item1 is DrawLConnection)
                        {
                            obj = ((DrawLConnection)item1).HitConnector(Pt);
                            if (obj != null)
                            {
                                break;                                
                            }
                        }
                    }
                }
                else
                { 
                obj = item.HitConnector(Pt);
                }
                if (obj != null)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 获取节点
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        private IPort GetPort(Point pt)
        {
            // Asks the data component, so datacomponent must be set.
            return datacomponent.Port(pt);
        }

        /// <summary>
        /// 节点相交设置
        /// </summary>
        /// <param name="Pt">当前点</param>
        /// <param name="p">布尔值</param>
        public override void SetIntersected(Point Pt, bool p)
        {
            // A hit on this component's own port or connector gets the flag p. Otherwise ports are
            // cleared at Pt whatever p is, while children always receive p.
            ConnectionPoint node = (ConnectionPoint)HitConnector(Pt);
            if (node != null)
            {
                node.IsIntersected = p;
            }
            else
            {
                Ports.SetIntersected(Pt, false);
            }

            foreach (DrawAccessory item in Accessories.List)
            {
                item.SetIntersected(Pt, p);
            }
            foreach (DrawOptionalUnit item in OptionalUnits.List)
            {
                item.SetIntersected(Pt, p);
            }
        }

        /// <summary>
        /// 设置HitPoint
        /// </summary>
        /// <param name="hitPoint">光标点</param>
        public override void SetHitPoint(Point hitPoint)
        {
            // Only ports and connectors receive the point; Attach and the validation read HitPoint
            // afterwards.
            HitPoint = hitPoint;
            Ports.SetHitPoint(hitPoint);
            Connectors.SetHitPoint(hitPoint);
        }

        #endregion

        #endregion

    }
}
