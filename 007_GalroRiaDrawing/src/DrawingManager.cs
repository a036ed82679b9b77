using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections.Generic;
using GalroRia.Common;
using GalroRia.Common.Enums;
using GalroRia.ConfigurationManagement;
using GalroRia.Data;
using GalroRia.Drawing.Exception;
using GalroRia.Drawing.Factory;
using GalroRia.Drawing.Interfaces;
using GalroRia.ConfigurationManager;
using GalroRia.Drawing.UI;
using GalroRia.ResourceManager;
using GalroRia.CommunicationManager;
using GalroRia.Drawing.DrawObjects;
namespace GalroRia.Drawing
{
    /// <summary>
    /// Class to abstract all the operations to be
    /// performed on the drawing area.
    /// </summary>
    public class DrawingManager : IObserver
    {
        /// <summary>
        /// Intial number of components in multicable
        /// is 3. This is read from 
        /// GalroRia.ini file
        /// </summary>
        private const int INITIALNOOFCOMPONENTS = 3;
        //Constants Declaration for Scroll Speed
        /// <summary>
        /// Constant for Component scrolling speed.
        /// </summary>
        private const int COMPONENTSCROLLSPEED = 8;
        /// <summary>
        ///  Index for Paste Menu Item
        /// </summary>
        private const int PASTE = 0;
        /// <summary>
        /// Index of Clear System Configuration Menu Item.
        /// </summary>
        private const int CLEAR_SYSTEM_CONFIGURATIO = 1;

        /// <summary>
        ///  Index of Grid Setting Item.
        /// </summary>
        private const int GRID_SETTINGS = 2;

        /// <summary>
        /// Index of Cut menu item.
        /// </summary>
        private const int CUT = 0;

        /// <summary>
        /// Index of copy menu item.
        /// </summary>
        private const int COPY = 1;

        /// <summary>
        /// Index of Delete menu item.
        /// </summary>
        private const int DELETE = 2;

        /// <summary>
        /// Index of Edit Component menu item.
        /// </summary>
        private const int EDIT_COMPONENT = 4;
        //Added for the CR6-019 Add no of component in the drawing 
        /// <summary>
        /// Index of Increase toa number of component 
        /// of multicable.
        /// </summary>
        private const int INCREASE_NO_OF_COMPONENT = 6;
        //Added for the CR6-019 Add no of component in the drawing  
        /// <summary>
        ///  Index of decrease of total number of component
        /// of multicable.
        /// </summary>
        private const int DECREASE_NO_OF_COMPONENT = 7;
        /// <summary>
        /// Index of Reshape cable menu item.
        /// </summary>
        private const int RESHAPE_CABLE = 8;
        /// <summary>
        /// Index of Edit program file menu item.
        /// </summary>
        private const int EDIT_PROGRAM_FILE = 5;
        /// <summary>
        /// Delegate for edit component event.
        /// </summary>
        public DelegateEditComponent DelegateForEditComponent = null;

        /// <summary>
        /// No of component of a multicable.
        /// </summary>
        private int NumberOfComponents;
        /// <summary>
        /// true if given component is 
        /// in resize mode.
        /// </summary>
        private bool isResizeComponent = false;

        /// <summary>
        /// Selected connector is stored in this variable.
        /// </summary>
        private string SelectedConnector = string.Empty;

        /// <summary>
        /// ToolTip for Component
        /// </summary>
        private SuperTooltipControl toolTipComponent = new SuperTooltipControl();

        /// <summary>
        /// Vertical scrolling propeties.
        /// </summary>
        private DevComponents.DotNetBar.VScrollBarAdv vScroll = null;

        /// <summary>
        /// Command for move command that is executed
        /// while moving components.
        /// </summary>
        private MoveCommand MoveCmd = null;

        /// <summary>
        /// Command that is executed while moving a port.
        /// </summary>
        private MovePortCommand MovePortCommand;

        /// <summary>
        /// Drawing panel on which the components are drawn.
        /// </summary>
        protected DrawingPanel DrawingPanel;

        /// <summary>
        /// Side bar holding the component images.
        /// </summary>
        protected SideBar ComponentList;

        /// <summary>
        /// Components drawn on the drawing site.
        /// </summary>
        public DrawList<IDrawComponent> Components;

        /// <summary>
        /// Currently selected component.
        /// </summary>
        protected IDrawComponent selectedEntity;

        /// <summary>
        /// Currently hovered component.
        /// </summary>
        protected IDrawComponent hoveredEntity;

        /// <summary>
        /// Reference point of the last mouse position.
        /// </summary>
        protected Point refp;

        /// <summary>
        /// Component Hovered Over.
        /// Initially set to null.
        /// </summary>
        private IDrawComponent HoveredComponent = null;

        /// <summary>
        /// Stores the reference to the cable
        /// which is present between two standard components as 
        /// straight cable.
        /// </summary>
        public DrawCable straightCable = null;

        /// <summary>
        /// enable snap to grid for standard component
        /// </summary>
        private bool EnableSnap = false;

        /// <summary>
        /// Temporary Point for calculating the coordinates of the Selected Connector
        /// </summary>
        Point pt = new Point();

        /// <summary>
        /// ToolTipInfo for showing the ToolTip on the Components
        /// </summary>
        SuperTooltipInfo toolTipInfo = new SuperTooltipInfo();

        /// <summary>
        /// References to document manager storing the working drawing.
        /// </summary>
        private DocumentManager documentManager = DocumentManager.GetInstance();

        /// <summary>
        /// Rectangle of the rubberband selection.
        /// </summary>
        protected Rectangle MultiSelectRect = new Rectangle();

        /// <summary>
        /// Starting point of rubberband selection.
        /// </summary>
        protected Point TempStartMultiSelect = new Point();

        /// <summary>
        /// is rubberband selection in progress.
        /// </summary>
        protected bool Rubberbandselection = false;

        /// <summary>
        /// how much should scroll by if wheel is rotated.
        /// </summary>
        private int wheelScroll = 0;

        /// <summary>
        /// Flag to check whether the cable is
        /// moved.
        /// </summary>
        private bool isCableMoved = false;

        /// <summary>
        /// Flag to check whether the component movement
        /// is started.
        /// </summary>
        private bool StartMove = false;

        /// <summary>
        /// Flag to check whether the port is currently moving.
        /// </summary>
        private bool MovePortStart = false;

        /// <summary>
        /// Flag value for Ctrl key Down event.
        /// </summary>
        private bool IsCtrlKeyDown = false;
        /// <summary>
        /// Flag value for shift key down event.
        /// </summary>
        private bool IsShiftKeyDown = false;

        /// <summary>
        /// List of Selected Components
        /// </summary>
        protected DrawList<IDrawComponent> selectedComponents = new DrawList<IDrawComponent>();

        /// <summary>
        /// Set to true if tracking.
        /// </summary>
        protected bool tracking = false;

        /// <summary>
        /// Browsing brush.
        /// </summary>
        private HatchBrush HBrush = new HatchBrush(HatchStyle.WideDownwardDiagonal, Color.White);

        /// <summary>
        /// Standard Component Properties.
        /// </summary>
        private ComponentProperties standardComponentProperties = new ComponentProperties();

        /// <summary>
        /// Document object for printing.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();


        /// <summary>
        /// To state of snap to grid
        /// </summary>
        private bool snapToGrid = false;


        /// <summary>
        /// Gets or sets the Cable to be reshaped.
        /// </summary>
        public DrawCable StraightCable
        {
            get { return straightCable; }
            set { straightCable = value; }
        }

        /// <summary>
        /// Gets or sets the Vertical Scroll.
        /// </summary>
        public VScrollBarAdv VScroll
        {
            get { return vScroll; }
            set { vScroll = value; }
        }

        #region IDrawing Members
        
        /// <summary>
        /// method to destroy list and all the elements in
        /// the list.
        /// </summary>
        public virtual void Dispose()
        {
            if (Components == null)
                return;

            Components.Dispose();
        }
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="drawingpanel">Drawing Panel</param>
        /// <param name="imagelist">Image List</param>
        public DrawingManager(DrawingPanel drawingpanel, ImageList imagelist)
        {

            this.DrawingPanel = drawingpanel;
            // The hatched white brush gives the dashed look of the rubber band outline.
            pen = new Pen(HBrush, 1);
            // The component images are taken from the image list, as from the side bar's.
            this.ComponentList = new SideBar { ImagesMedium = imagelist };
            DrawingPanel.AllowDrop = true;
            DrawingPanel.BackColor = System.Drawing.Color.White;

            DrawingPanel.Location = new System.Drawing.Point(0, 0);
            DrawingPanel.Name = "DrawingPanel";
            DrawingPanel.ShowGrid = true;
            DrawingPanel.TabIndex = 0;
            DrawingPanel.AutoScroll = true;   


            DrawingPanel.DragDrop += new System.Windows.Forms.DragEventHandler(DrawingPan_DragDrop);
            DrawingPanel.Paint += new PaintEventHandler(DrawingPan_Paint);
            DrawingPanel.MouseDown += new MouseEventHandler(OnMouseDown);
            DrawingPanel.MouseUp += new MouseEventHandler(OnMouseUp);
            DrawingPanel.MouseMove += new MouseEventHandler(OnMouseMove);
            DrawingPanel.KeyDown += new KeyEventHandler(OnKeyDown);
            DrawingPanel.KeyUp += new KeyEventHandler(OnKeyUp);
            DrawingPanel.Resize += new EventHandler(DrawingPan_Resize);


            Components = new DrawList<IDrawComponent>();
            tempPoint = new Point();
            scrollPoint = new Point();


            // Registering as an observer makes document loads call Update, which redraws all
            // views.
            documentManager.RegisterObserver(this);

            InitToolTipComponent();
        }

        private Point tempPoint;
        private Point scrollPoint;

        private Pen pen;
        /// <summary>
        /// Context Menu Strip for invoking the context
        /// menu while doing opertion on the drawing site.
        /// </summary>
        private ContextMenuStrip contextMenuStrip;

        /// <summary>
        /// Initialises the ToolTip for the Components
        /// </summary>
        private void InitToolTipComponent()
        {
            toolTipComponent.Size = new Size(0, 0);
            toolTipComponent.AutoSize = true;
            toolTipComponent.MouseDown += new MouseEventHandler(toolTipComponent_MouseDown);
            toolTipComponent.MouseMove += new MouseEventHandler(toolTipComponent_MouseMove);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="drawingpanel">Drawing panel</param>
        /// <param name="ComponentList">List of Components</param>
        public DrawingManager(DrawingPanel drawingpanel, SideBar ComponentList)
        {

            this.DrawingPanel = drawingpanel;
            pen = new Pen(HBrush, 1);
            this.ComponentList = ComponentList;

            DrawingPanel.AllowDrop = true;
            DrawingPanel.BackColor = System.Drawing.Color.White;
            DrawingPanel.Location = new System.Drawing.Point(0, 0);
            DrawingPanel.Name = "DrawingPanel";
            DrawingPanel.ShowGrid = true;
            DrawingPanel.TabIndex = 0;
            DrawingPanel.AutoScroll = true;

            DrawingPanel.DragDrop += new System.Windows.Forms.DragEventHandler(DrawingPan_DragDrop);
            DrawingPanel.Paint += new PaintEventHandler(DrawingPan_Paint);
            DrawingPanel.MouseDown += new MouseEventHandler(OnMouseDown);
            DrawingPanel.MouseUp += new MouseEventHandler(OnMouseUp);
            DrawingPanel.MouseMove += new MouseEventHandler(OnMouseMove);
            DrawingPanel.KeyDown += new KeyEventHandler(OnKeyDown);           
            // The wheel is taken from the parent, so the parent must exist at construction; this
            // constructor throws if it is null.
            DrawingPanel.Parent.MouseWheel += new MouseEventHandler(OnMouseWheel);
            DrawingPanel.Validated += new EventHandler(OnValidated);
            DrawingPanel.KeyUp +=new KeyEventHandler(OnKeyUp);
            DrawingPanel.Resize += new EventHandler(DrawingPan_Resize);

            Components = new DrawList<IDrawComponent>();
            tempPoint = new Point();
            scrollPoint = new Point();


            documentManager.RegisterObserver(this);
            InitToolTipComponent();
        }



        /// <summary>
        /// Printing document.
        /// </summary>
        public System.Drawing.Printing.PrintDocument PrintDocument
        {
            get { return printDocument; }
            set { printDocument = value; }
        }



        /// <summary>
        /// Accessing the status of snap to grid
        /// </summary>
        public bool SnapToGrid
        {
            get { return snapToGrid; }
            set { snapToGrid = value; }
        }

        /// <summary>
        /// property to access the selected component.
        /// </summary>
        public IComponent SelectedComponent
        {
            get
            {
                return (SelectedEntity != null) ? SelectedEntity.GetComponent() : null;
            }
        }

        /// <summary>
        /// Returns the hit component.
        /// </summary>
        public IDrawComponent SelectedEntity
        {
            get { return selectedEntity; }
            set 
            { 
                selectedEntity = value; 
            }
        }
      

        /// <summary>
        /// Returns all the selected components in
        /// the drawing site.
        /// </summary>
        public DrawList<IDrawComponent> SelectedComponents
        {
            get 
            {
                // The list is rebuilt from each component's IsSelected flag on every read. Callers
                // that index it repeatedly, as the mouse handlers do, pay a full scan each time
                // and always get the same shared instance back.
                selectedComponents.Clear();

                foreach (IDrawComponent component in Components.List)
                {
                    if(component.IsSelected)
                        selectedComponents.Add(component);
                }
                return selectedComponents; 
            }
        }
        /// <summary>
        /// Returns the number of component in
        /// the drawing site.
        /// </summary>
        public int ComponentsCount
        {
            get
            {
                return Components.Count;
            }
        }

        /// <summary>
        /// Returns the data components. 
        /// </summary>
        public DataComponents<IComponent> DataComponents
        {
            get { return this.SelectedComponents.DataComponents; }
        }


        /// <summary>
        /// Returns whether the selected component is a cable
        /// or not.
        /// </summary>
        public bool IsCableSelected
        {
            get 
            {
                return (selectedEntity is DrawMultiCable || 
                        selectedEntity is DrawCable);
            }

        }

        /// <summary>
        /// Drawing Site added and removed by
        /// this add and delete operation.
        /// </summary>
        public DrawingPanel DrawSite
        {
            get { return DrawingPanel; }
        }

        /// <summary>
        /// Sets the Context Menu Strip.
        /// </summary>
        public ContextMenuStrip ContextMenuStrip
        {
            set
            {

                this.contextMenuStrip = value;
                DrawingPanel.ContextMenuStrip = value;

            }
        }

        /// <summary>
        /// Enable or disable items as per 
        /// selected entity.
        /// </summary>
        /// <param name="menu">Context menu to be initialised.</param>
        public void OnContextMenuClick(ContextMenuStrip menu)
        {

            #region Component is MultiCable

            // The increase and decrease items follow the cable's min and max component limits.
            if (selectedEntity is DrawMultiCable)
            {
                //Add  the code for Increase No of components and  decrease the no of components

                if (((DrawMultiCable)selectedEntity).NoofComponents < ((DrawMultiCable)selectedEntity).GetMaximumNOfComponent())
                    menu.Items[INCREASE_NO_OF_COMPONENT].Enabled = true;
                else
                    menu.Items[INCREASE_NO_OF_COMPONENT].Enabled = false;

                if (((DrawMultiCable)selectedEntity).NoofComponents > ((DrawMultiCable)selectedEntity).GetMinimumNOfComponent())
                    menu.Items[DECREASE_NO_OF_COMPONENT].Enabled = true;
                else
                    menu.Items[DECREASE_NO_OF_COMPONENT].Enabled = false;

                menu.Items[EDIT_COMPONENT].Enabled = SelectedComponents.Count == 1; // CR:6-010

                menu.Items[RESHAPE_CABLE].Enabled = false;
            }
            #endregion

            #region Component is cable
            else if (selectedEntity is DrawCable)
            {
                menu.Items[INCREASE_NO_OF_COMPONENT].Enabled = false;

                menu.Items[DECREASE_NO_OF_COMPONENT].Enabled = false;

                menu.Items[EDIT_COMPONENT].Enabled = SelectedComponents.Count == 1; // CR:6-010

                // CR:6-017 added a reshape cable
                menu.Items[RESHAPE_CABLE].Enabled = true;
            }

            #endregion

            #region SelectedEntity is Standard Component.
            else if (SelectedEntity is DrawStandardComponent)
            {
                // For a standard component, editing is allowed only with a single selection and
                // when the communication layer reports its program file under the working folder
                // as opened.
                menu.Items[EDIT_COMPONENT].Enabled = SelectedComponents.Count == 1 && CommunicationManager.CommunicationManager.Default.IsProgramFileOpend(documentManager.ActiveDocument.GetWorkingFolder()
                                                            + "\\" + SelectedComponent.ProgramFileName); // CR:6-010

                // CR:6-017 Edit Program File
                menu.Items[EDIT_PROGRAM_FILE].Enabled = !string.IsNullOrEmpty(SelectedComponent.ProgramFileName);
            }
            #endregion

            #region Component is picture or text

            else if (SelectedEntity is DrawPictureComponent || SelectedEntity is DrawTextComponent)
            {
                menu.Items[EDIT_COMPONENT].Enabled = SelectedComponents.Count == 1; // CR:6-010

                menu.Items[EDIT_PROGRAM_FILE].Enabled = false;    // CR:6-017
            }
            #endregion

            #region No Component Selected
            else if (SelectedEntity == null)
            {
                // Paste is enabled only when the undo clipboard holds data.
                menu.Items[PASTE].Enabled = (UndoRedoManager.Default.ClipBoard.Data != null);
                menu.Items[CLEAR_SYSTEM_CONFIGURATIO].Enabled = DocumentManager.GetInstance().ActiveDocument.ComponentCount > 0;
                menu.Items[GRID_SETTINGS].Enabled = true;
            }
            #endregion
        }

        /// <summary>
        /// Callback For The DragDrop event
        /// </summary>
        /// <param name="sender">Object Sender Parameter</param>
        /// <param name="e">Event Arguments</param>
        public void DrawingPan_DragDrop(object sender, DragEventArgs e)
        {
            // Drop coordinates come in screen space; they are made client relative and then
            // unzoomed before the item is placed.
            Point pt = DrawingPanel.PointToClient(new Point(e.X, e.Y));
            pt = TransformPointsWithZoom(pt);

            // The drag data must be a sidebar ButtonItem whose Tag names the component type.
            ButtonItem nButtonItem = (ButtonItem)e.Data.GetData("DevComponents.DotNetBar.ButtonItem");
            IDrawComponent component = CreateDrawComponent(pt, nButtonItem.Tag.ToString());

            if (snapToGrid && (component is DrawStandardComponent || component is DrawPictureComponent || component is DrawTextComponent))
                component.SnapToGrid();

            // The command is executed and then recorded, so the drop can be undone as a single
            // step.
            AddCommand addCmd = new AddCommand();
            addCmd.SetState(component.GetComponent());
            addCmd.Execute();
            UndoRedoManager.Default.AddCommand(addCmd);
        }

        /// <summary>
        /// Creates the Draw component.
        /// </summary>
        /// <param name="ptDrawingLocation">Location coordinate where
        /// the drawing has to be drawn.</param>
        /// <param name="ComponentType">Type of Component to be drawn showed.</param>
        /// <returns>Returns the Draw Components</returns>
        public IDrawComponent CreateDrawComponent(Point ptDrawingLocation, string ComponentType)
        {
            Bitmap image = (Bitmap)ComponentList.ImagesMedium.Images[ComponentType];

            // The profile name is looked up through the translation table, but the slave count
            // below reads the profile by its plain name.
            string fileName = MultiLanguage.Default.GetMLString("GalroRia.ini");

            string netWorkType = GalroRia.ConfigurationManager.Configuration.Default.Profiles[fileName].GetValue("CABLE_DEFAULT_NETWORK_TYPE", "TYPE", string.Empty);
            // A generic cable entry is mapped to the draw type of the default network from the
            // profile; other types are used as given.
            string drawType = ComponentType == "CABLE" ? DrawFactory.GetDrawType(netWorkType) : ComponentType;

            DrawFactory.NetworkName = netWorkType;
            NumberOfComponents = GalroRia.ConfigurationManager.Configuration.Default.Profiles["GalroRia.ini"]
                                       .GetValue("CABLE_DEFAULT_NETWORK_TYPE", "SLAVES", 2);
            IDrawComponent component = DrawFactory.GetDrawComponent
                            (drawType, ptDrawingLocation, NumberOfComponents,
                             false, DrawingPanel);
            component.SetText(ComponentType);
            component.SetDrawingSite(DrawingPanel);
            component.SetImage(image);
            DrawingPanel.Invalidate();
            string comType = component.GetWCFType().ToUpper();

            if (comType == "STANDARDCOMPONENT")
            {
                try
                {
                    // A failed add (no open document) leaves the component without its data object,
                    // so the casts that follow throw before it joins Components and is drawn.
                    component.SetComponent(documentManager.AddComponent(component.GetWCFType()));
                }
                catch
                {
                }

                ((StandardComponent)component.GetComponent()).ComponentType = ComponentType;
                ((StandardComponent)component.GetComponent()).SetDefaultProperty();
                component.SetComponent(component.GetComponent());
                Components.Add(component);
            }
            else if (comType == "PICTURECOMPONENT")
            {
                try
                {
                    component.SetComponent(documentManager.AddComponent(component.GetWCFType()));
                }
                catch
                {
                }

                ((PictureComponent)component.GetComponent()).ComponentType = ComponentType;
                ((PictureComponent)component.GetComponent()).SetDefaultProperty();
                component.SetComponent(component.GetComponent());
                Components.Add(component);
                // A new picture is selected and passed at once to the edit delegate, which must be
                // set before anything is dropped.
                component.SetSelected(true);
                selectedComponents.Add(component);

                DelegateForEditComponent(component.GetComponent());
            }
            else if (comType == "TEXTCOMPONENT")
            {
                try
                {
                    component.SetComponent(documentManager.AddComponent(component.GetWCFType()));
                }
                catch (System.Exception e)
                {
                    Logger.Default.Log(e);
                }
                ((TextComponent)component.GetComponent()).ComponentType = ComponentType;
                ((TextComponent)component.GetComponent()).SetDefaultProperty();
                component.SetComponent(component.GetComponent());
                Components.Add(component);
                // Text components are added to the selected list without SetSelected, unlike
                // pictures.
                selectedComponents.Add(component);
                DelegateForEditComponent(component.GetComponent());
            }
            else if (comType == "CABLE" || comType == "MULTICABLE" || comType == "NETWORKCABLE")
            {
                try
                {
                    component.SetComponent(documentManager.AddComponent(netWorkType));
                }
                catch (System.Exception e)
                {
                    Logger.Default.Log(e);
                }

                CableComponentProperties CableComponentProperties = new CableComponentProperties();

                ConfigurationManagement.ConfigurationManager.Default.GetCableComponentProperties("CABLE", out CableComponentProperties);

                NetworkProperty nProp = new NetworkProperty();
                IComponent compo = component.GetComponent();
                if (compo is CableComponent)
                {

                    CableComponentProperties.GetNetworkProperty(netWorkType, out nProp);
                    ((CableComponent)component.GetComponent()).NoOfComponents = (int)nProp.MinNoOfComponents;
                    // Power cables keep their defaults; every other network type gets
                    // SetDefaultProperty after the component count is set.
                    if(string.Compare(netWorkType,"POWERCABLE",true) != 0 )
                    ((CableComponent)component.GetComponent()).SetDefaultProperty();
                    ((CableComponent)component.GetComponent()).NetworkType = netWorkType;
                    ((CableComponent)compo).NWProperty = nProp;
                }
                else
                {
                    CableComponentProperties.GetNetworkProperty(netWorkType, out nProp);

                    ((MultiCableComponent)compo).network.NWProperty = nProp;
                    ((MultiCableComponent)compo).NoOfComponents = NumberOfComponents;
                    ((MultiCableComponent)compo).NWProperty.MaxNoOfComponents = nProp.MaxNoOfComponents;
                    ((MultiCableComponent)compo).NWProperty.MinNoOfComponents = nProp.MinNoOfComponents;
                    ((MultiCableComponent)compo).SetDefaultProperty();
                    ((MultiCableComponent)compo).network.Name = netWorkType;
                    ((MultiCableComponent)compo).NetworkType = netWorkType;

                    ((MultiCableComponent)compo).NWProperty = nProp;
                }           
                Components.Add(component);
            }
            return component;
        }

        /// <summary>
        /// Call back for resize event of drawing panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DrawingPan_Resize(object sender, EventArgs e)
        {
            DrawingPanel.ChangeScrollRect();
        }

        /// <summary>
        /// Paint call back on the drawing panel.
        /// </summary>
        /// <param name="sender">Obejct Sender</param>
        /// <param name="e">Paint Event Strip</param>
        public void DrawingPan_Paint(object sender, PaintEventArgs e)
        {
            Graphics g1 = e.Graphics;
            g1.SmoothingMode = SmoothingMode.AntiAlias;

            // The zoom is a world transform (mono's GDI+ ignores PageScale), so the components, their
            // labels and the rubber band are all drawn in unzoomed drawing coordinates.
            g1.ScaleTransform(DrawingPanel.ScaleZoom, DrawingPanel.ScaleZoom);
            Components.Paint(g1);

            // The rubber band is drawn with the hatched pen after the items, so it appears on top.
            if (Rubberbandselection)
                e.Graphics.DrawRectangle(pen, MultiSelectRect);
        }

        /// <summary>
        /// Callback for scroll event of drawing panel
        /// </summary>
        /// <param name="sender">Object Sender</param>
        /// <param name="e">Scroll Event</param>
        public void OnScroll(object sender, ScrollEventArgs e)
        {
            DrawingPanel.ChangeScrollRect();
          
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // Only the change along the scrolled axis is passed on; the other axis is zero.
                scrollPoint.X = e.NewValue - e.OldValue;
                scrollPoint.Y = 0;
            }
            else
            {
                scrollPoint.Y = e.NewValue - e.OldValue;
                scrollPoint.X = 0;
            }

            Components.Scroll(scrollPoint);
            DrawingPanel.Invalidate();
        }


        /// <summary>
        /// Used when scroll is from properties panel 
        /// to update the position of drawing site
        /// </summary>
        /// <param name="e"></param>
        public void ScrollV(ScrollEventArgs e)
        {
            ((DevComponents.DotNetBar.PanelEx)DrawingPanel.Parent).Top += (e.OldValue - e.NewValue) * COMPONENTSCROLLSPEED ;
        }


        /// <summary>
        /// Used when scroll is from properties panel 
        /// to update the position of drawing site
        /// </summary>
        /// <param name="e"></param>
        public void ScrollH(ScrollEventArgs e)
        {
            ((DevComponents.DotNetBar.PanelEx)DrawingPanel.Parent).Left += (e.OldValue - e.NewValue) * COMPONENTSCROLLSPEED;
        }
        /// <summary>
        /// Scrolls the drawing site vertically
        /// when the mouse wheel is rotated.
        /// </summary>
        /// <param name="e"></param>
        public void ScrollWheel(MouseEventArgs e)
        {
            try
            {
                // Scrolling stays within a scroll value of 0 to 100: at 0 only downward scrolling
                // is allowed and at 100 only upward. Each step moves the parent panel by
                // SmallChange times 8 pixels, e.g. a SmallChange of 5 moves it 40 pixels.
                if (((vScroll.Value != 0 || e.Delta < 0) && vScroll.Value < 100) || (e.Delta > 0 && vScroll.Value == 100))
                {
                    scrollPoint.Y = e.Delta > 0 ? vScroll.SmallChange * COMPONENTSCROLLSPEED : -vScroll.SmallChange * COMPONENTSCROLLSPEED;
                    scrollPoint.X = 0;

                    // Wheel up (positive Delta) lowers the scroll value and raises the panel Top,
                    // so the content moves down.
                    vScroll.Value += e.Delta > 0 ? -vScroll.SmallChange : vScroll.SmallChange;
                    DrawingPanel.ChangeScrollRect();

                    if (DrawingPanel.Parent is DevComponents.DotNetBar.PanelEx)
                        ((DevComponents.DotNetBar.PanelEx)DrawingPanel.Parent).Top += scrollPoint.Y;
                }
            }
            catch
            { }
        }
        /// <summary>
        /// These functions set and reset the key flags
        /// used for zooming and multi selection.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl sets both flags: Ctrl held makes the wheel zoom and also adds clicks to the
            // selection.
            if (e.Control)
            { 
                IsCtrlKeyDown = true;
                IsShiftKeyDown = true;
            }
            }
        /// <summary>
        /// Releasing any key clears the modifier flags and cancels a rubber band that is in
        /// progress.
        /// </summary>
        void OnKeyUp(object sender, KeyEventArgs e)
        {
            IsCtrlKeyDown = false;
            Rubberbandselection = false;
            IsShiftKeyDown = false;
        }
        /// <summary>
        /// Losing validation clears Ctrl so zoom mode cannot stick after focus leaves the panel.
        /// </summary>
        void OnValidated(object sender,EventArgs e)
        {
            IsCtrlKeyDown = false;
            Rubberbandselection = false;
        }


        // Added as Part of Multi Selection 
        /// <summary>
        /// Finds if any component is hit while moving
        /// a group of components.
        /// </summary>
        /// <param name="tempPoint">Mouse point.</param>
        /// <returns>True if any component found, 
        /// false otherwise.</returns>
        public bool IsSomeComponentHit(Point tempPoint)
        {
            // Only selected items count as a hit, and the first one hit becomes selectedEntity so
            // the group drag has an anchor.
            foreach (IDrawComponent component in Components.List)
            {
                if (component.Hit(tempPoint) && component.IsSelected)
                {
                    selectedEntity = component;
                    return true;
                }
            }
            return false;
        }

        #region  Call backs for mouse events enabling the user for performing the operations on the Drawing site
        /// <summary>
        /// Callback for mouse-down event of
        /// drawing panel.
        /// </summary>
        /// <param name="sender">Object Sender</param>
        /// <param name="e">Mouse Event</param>
        protected void OnMouseDown(object sender, MouseEventArgs e)
        {
            toolTipComponent.Hide();

            // The first selected cable is remembered as StraightCable before the selection below
            // is cleared, so a later reshape command still knows which cable to use; a press on
            // a cable makes that cable the one.
            if (SelectedComponents != null && SelectedComponents.Count > 0 && SelectedComponents[0] is DrawCable)
            {
                StraightCable = SelectedComponents[0] as DrawCable;

            }

            tempPoint = TransformPointsWithZoom(new Point(e.X, e.Y));

            // resize start point
            if (SelectedComponents.Count == 1 && (SelectedComponents[0] is DrawPictureComponent || SelectedComponents[0] is DrawTextComponent))
            {
                IDrawObject hitObj = SelectedComponents[0].HitConnector(tempPoint);
                if (hitObj != null)
                {
                    isResizeComponent = true;
                    SelectedConnector = ((ConnectionPoint)hitObj).Name;
                }
            }

            // With several items selected, pressing on one of them keeps the group selected so it
            // can be dragged together.
            if (SelectedComponents.Count > 1)
                if (IsSomeComponentHit(tempPoint))
                    return;

            // if we're trying to multi-select don't deselect what we already have

            if (!IsShiftKeyDown)
            {
                Components.SetSelection(false);
                selectedEntity = null;
            }
        

            // if we're not clicking on something with a rubberband selection start, clear we have
            resetRubberBandSelection();

            // iterate through the Components and see if we hit something
            for (int i = Components.Count - 1; i >= 0; i--)
            {
                IDrawComponent c = Components[i].HitComponent(tempPoint);

                if (c != null)
                {
                    if (c is DrawCable)
                    {
                        StraightCable = (DrawCable)c;
                        // A press on the cable body, not on either end, marks the whole cable as
                        // moved; pressing an end point reshapes it instead.
                        if (!((DrawCable)c).From.Hit(tempPoint) && !((DrawCable)c).To.Hit(tempPoint))
                            isCableMoved = true;
                    }
                    selectedEntity = c;
                    tracking = true;

                    selectedEntity.SetSelected(true);

                    // remember where the component was 
                    refp = tempPoint;

                    selectedEntity.SetHitPoint(tempPoint);

                    break;
                }
            }

            // A press on empty space, or on an accessory or optional unit, starts a rubber band
            // instead of bringing anything forward.
            if (selectedEntity != null && !(selectedEntity is DrawOptionalUnit) && !(selectedEntity is DrawAccessory))
            {               
                Components.BringToFront(selectedEntity);
            }
            else
            {
                // we're in a rubberband select
                // so record where we we clicked first
                TempStartMultiSelect.X = tempPoint.X;
                TempStartMultiSelect.Y = tempPoint.Y;
                Rubberbandselection = true;
            }
        }
        /// <summary>
        /// Call back for mouse-up event of 
        /// drawing panel.
        /// </summary>
        /// <param name="sender">Object Sender</param>
        /// <param name="e">Event arguments for mouse up</param>
        protected void OnMouseUp(object sender, MouseEventArgs e)
        {
            DrawingPanel.Cursor = Cursors.Default;
            isResizeComponent = false;

            foreach (IDrawComponent component in SelectedComponents.List)
            {
                if (SnapToGrid && EnableSnap && (component is DrawStandardComponent || component is DrawPictureComponent || component is DrawTextComponent))
                    component.SnapToGrid();
            }


            // With several items selected, a release over one of them keeps the selection and
            // returns here; a group move made by the drag is committed first.
            if (SelectedComponents.Count > 1)
                if (IsSomeComponentHit(tempPoint))
                {
                    if (StartMove)
                    {
                        MoveCmd.SetComponent(Components.SelectedAttachedComponents);
                        UndoRedoManager.Default.AddCommand(MoveCmd);
                        StartMove = false;
                    }
                    return;
                }


            // A right button release only snaps. It skips selection changes so the context menu
            // acts on the current selection.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                return;

            // tempPoint is recomputed here, after the multi-selection hit test above, which used
            // the point left over from the last mouse move.
            tempPoint = TransformPointsWithZoom(new Point(e.X, e.Y));

            if (SelectedComponents.Count > 0 && e.Button == System.Windows.Forms.MouseButtons.Left)
            {

                // Only movement of a standard component is allowed.
                // Draw Acccessories is an inner component and gets attached 
                // to the drawstandardcomponent that lies underneath it.

                for (int i = 0; i < Components.Count; i++)
                {
                    // This local hides the field of the same name, so this.selectedEntity below
                    // refers to the item grabbed at mouse down, and the local is the item under
                    // the release point.
                    IDrawComponent selectedEntity = Components[i].HitComponent(tempPoint);
                    // When the release point hits nothing and a cable is being dragged, the
                    // cable's end points are tried instead, so dropping a cable with an end over a
                    // component still attaches it. tempPoint is moved to the end that hit.
                    if (selectedEntity == null && this.selectedEntity is DrawCable)
                    {
                        selectedEntity = Components[i].HitComponent(((DrawCable)this.selectedEntity).From.Point);
                        if (selectedEntity != null)
                            tempPoint = ((DrawCable)this.selectedEntity).From.Point;
                        if (selectedEntity == null)
                        {
                            selectedEntity = Components[i].HitComponent(((DrawCable)this.selectedEntity).To.Point);
                            if (selectedEntity != null)
                                tempPoint = ((DrawCable)this.selectedEntity).To.Point;
                        }
                    }
                    if (selectedEntity != null)
                    {
                        selectedEntity.SetHitPoint(tempPoint);
                        if (SnapToGrid && EnableSnap)
                            selectedEntity.SnapToGrid();
                        // Only items after i in the list are tried as attach targets, so attaching
                        // depends on list order. BringToFront in OnMouseDown changes that order.
                        for (int j = i + 1; j < Components.Count; j++)
                        {
                            IDrawComponent component1 = Components[j].HitComponent(tempPoint);

                            if (component1 != null)
                            {
                                component1.SetHitPoint(tempPoint);
                                try
                                {
                                    // The name check keeps the same component from being attached
                                    // twice on repeated releases over it.
                                    if (!(selectedEntity.AttachedComponentsName.Contains(Components[j].GetComponent().Name)))                                        
                                        selectedEntity.Attach(Components[j]);
                                }
                                catch (CableConnectionException ex)
                                {
                                    Logger.Default.Log(ex);
                                    // A failed attach leaves the handler at once, so the move and
                                    // port commands below are not pushed to undo and
                                    // StartMove/MovePortStart stay set until the next release.
                                    return;
                                }
                                catch
                                { return; }
                                tracking = false;
                            }
                        }

                    }
                }
            }

            // The move command is pushed before Execute, and with SelectedAttachedComponents as it
            // is after the drag, so it records the end state against the state captured when the
            // drag started in CreateMoveCommand.
            if (StartMove)
            {
                MoveCmd.SetComponent(Components.SelectedAttachedComponents);
                UndoRedoManager.Default.AddCommand(MoveCmd);
                MoveCmd.Execute();
                StartMove = false;
            }
            if (MovePortStart)
            {
                UndoRedoManager.Default.AddCommand(this.MovePortCommand);
                this.MovePortCommand.Execute();
                MovePortStart = false;
            }
            if (!IsShiftKeyDown)
                Components.SetSelection(false);

            if (Rubberbandselection) // Finally was there a rubberband on screen?
            {
                for (int x = 0; x < Components.Count; x++)
                {
                    // remove current selection if ctrl or shift not down
                    if (!IsShiftKeyDown)
                        Components[x].SetSelected(false);

                    Components[x].SetHovered(false, new Point(0, 0), false);

                    // Only items wholly inside the rubber band are selected; items it merely
                    // touches are not.
                    if (MultiSelectRect.Contains((Components[x]).GetRect()))
                    {
                        Components[x].SetSelected(true);
                    }
                }  

                if (SelectedComponents.Count == 0)
                {
                    //if click with no rectangle drawn, defocus
                    resetRubberBandSelection();
                }

                Rubberbandselection = false; // clear flag
            }

            if (selectedEntity != null)
            {
                // If we decended into a group and didn't drag 
                // then back out
                bool flag = false;

                for (int i = 0; i < Components.Count; i++)
                {
                    // A cable stays selected only if the release lands on that same cable. Any
                    // other item hit is deselected, so releasing a cable over a device leaves the
                    // device unselected.
                    if (this.selectedEntity is DrawCable)
                    {
                        if (Components[i] is DrawCable && Components[i].Hit(tempPoint) && Components[i].Equals(this.SelectedEntity))
                        {
                            flag = true;
                            this.isCableMoved = false;
                            Components[i].SetSelected(true);
                            break;
                        }
                        else
                        {
                            Components[i].SetHovered(false, tempPoint, false);
                            Components[i].SetSelected(false);
                            Components[i].SetIntersected(tempPoint, false);
                        }
                    }
                    else
                    {
                        if (Components[i].Hit(tempPoint))
                        {
                            flag = true;
                            Components[i].SetSelected(true);
                            break;
                        }
                        else
                        {
                            Components[i].SetHovered(false, tempPoint, false);
                            Components[i].SetSelected(false);
                            Components[i].SetIntersected(tempPoint, false);
                        }
                    }
                }

                if (!flag)
                {
                    selectedEntity.SetSelected(false);
                    selectedEntity.SetHovered(false, tempPoint, false);
                    selectedEntity.SetIntersected(tempPoint, false);
                    selectedEntity = null;
                }
            }
            tracking = false;

            // Accessories and optional units hit here are taken out of the top level list; they
            // are drawn as children of their standard component.
            if (selectedEntity is DrawAccessory || selectedEntity is DrawOptionalUnit)
                Components.Remove(selectedEntity);

            // EnableSnap is set only while a single item is dragged, so snapping applies just on
            // the release that ends a real drag, not on a plain click.
            EnableSnap = false;

        }

    

        /// <summary>
        /// Call back for mouse-move event on 
        /// drawing area.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">Mouse event arguments.</param>
        public void OnMouseMove(object sender, MouseEventArgs e)
        {
            tempPoint = TransformPointsWithZoom(new Point(e.X, e.Y));
            DrawingPanel.Cursor = Cursors.Default;

            if (selectedEntity == null && e.Button == System.Windows.Forms.MouseButtons.Left && Rubberbandselection)
            {
                MultiSelectRect.X = TempStartMultiSelect.X < tempPoint.X ? TempStartMultiSelect.X : tempPoint.X;
                MultiSelectRect.Y = TempStartMultiSelect.Y < tempPoint.Y ? TempStartMultiSelect.Y : tempPoint.Y;
                MultiSelectRect.Width = TempStartMultiSelect.X < tempPoint.X ? tempPoint.X - TempStartMultiSelect.X : TempStartMultiSelect.X - tempPoint.X;
                MultiSelectRect.Height = TempStartMultiSelect.Y < tempPoint.Y ? tempPoint.Y - TempStartMultiSelect.Y : TempStartMultiSelect.Y - tempPoint.Y;
            }

            if (SelectedComponents.Count > 0 && e.Button == System.Windows.Forms.MouseButtons.Left)
            {

                // Dragging outside all selected items clears the rubber band rectangle so it is
                // not drawn during a move.
                if (!SelectedComponents.IsSomeComponentHit(tempPoint))
                    resetRubberBandSelection();
                try
                {
                    if (SelectedComponents.Count == 1)
                    {
                        if (SelectedComponents[0] is DrawStandardComponent)
                            DrawingPanel.Cursor = Cursors.SizeAll;


                        // change mouse pointer and resize
                        if (isResizeComponent && (SelectedComponents[0] is DrawPictureComponent || SelectedComponents[0] is DrawTextComponent))
                        {
                            ChangeMousePointer();
                           
                            if (SelectedComponents[0] is DrawPictureComponent)
                                ((DrawPictureComponent)SelectedComponents[0]).Resize(tempPoint.X - refp.X, tempPoint.Y - refp.Y);
                            else
                                ((DrawTextComponent)SelectedComponents[0]).Resize(tempPoint.X - refp.X, tempPoint.Y - refp.Y);
                        }

                        // move component
                        else if (!isResizeComponent)
                        {
                            // Accessories and optional units cannot be moved alone; they move with
                            // their standard component.
                            if (!(SelectedComponents[0].GetType().Equals(typeof(DrawAccessory))) && !(SelectedComponents[0].GetType().Equals(typeof(DrawOptionalUnit))))
                            {


                                // The undo snapshot is taken once, before the first Move, so it
                                // holds the positions from before the drag.
                                CreateMoveCommand();
                                SelectedComponents[0].Move(new Point(tempPoint.X - refp.X, tempPoint.Y - refp.Y));
                                SelectedComponents[0].SetHitPoint(tempPoint);
                                if (SelectedComponents[0] is DrawStandardComponent || SelectedComponents[0] is DrawPictureComponent || SelectedComponents[0] is DrawTextComponent)
                                    EnableSnap = true;
                            }

                        }
                    }
                    else
                    {
                        DrawingPanel.Cursor = Cursors.SizeAll;
                        // As for one item, the undo snapshot is taken before the first Shift.
                        CreateMoveCommand();
                        Point offset = new Point(tempPoint.X - refp.X, tempPoint.Y - refp.Y);

                        for (int i = 0; i < SelectedComponents.Count; i++)
                        {
                            // Several selected items are moved with Shift by the same offset, so
                            // their relative layout is kept.
                            SelectedComponents[i].Shift(offset);
                        }
                    }
                    CreateMoveCommand();

                    // A drag that starts on an accessory records its port once per drag; the
                    // command is committed in OnMouseUp.
                    if (!MovePortStart && SelectedComponents[0] is DrawAccessory)
                    {  
                        MovePortCommand = new MovePortCommand();
                        MovePortCommand.SetState(SelectedComponents[0].HitPort(tempPoint));
                        MovePortStart = true;
                    }

                    refp = tempPoint;

                }
                catch (CableMovementException ex)
                {

                    if (selectedEntity != null)
                        selectedEntity.SetSelected(false);
                    tracking = false;
                    selectedEntity = null;
                    Components.SetSelection(false);
                    Logger.Default.Log(ex);
                    return;
                }
                catch (ComponentMovementException ex)
                {
                    if (selectedEntity != null)
                        selectedEntity.SetSelected(false);
                    tracking = false;
                    selectedEntity = null;
                    Components.SetSelection(false);
                    Logger.Default.Log(ex);
                    return;
                }

                DrawingPanel.Invalidate();

            }

            // refp is updated on every move, even with no button down, so the next drag delta
            // starts from the latest pointer position.
            refp = tempPoint; // CR: 7

            for (int i = 0; i < Components.Count; i++)
            {
                if (selectedEntity != Components[i])
                {
                    IDrawComponent tempHoveredEntity = Components[i].HitComponent(tempPoint);
                    // While a cable body is dragged, its end points are also tested for hovering,
                    // so the target under a cable end is highlighted before the drop.
                    if (tempHoveredEntity == null && selectedEntity is DrawCable && isCableMoved)
                    {
                        tempHoveredEntity = Components[i].HitComponent(((DrawCable)selectedEntity).From.Point);
                        if (tempHoveredEntity != null)
                            tempPoint = ((DrawCable)selectedEntity).From.Point;
                        if (tempHoveredEntity == null)
                        {
                            tempHoveredEntity = Components[i].HitComponent(((DrawCable)selectedEntity).To.Point);
                            if (tempHoveredEntity != null)
                                tempPoint = ((DrawCable)selectedEntity).To.Point;
                        }
                    }
                    if (tempHoveredEntity != null)
                    {
                        hoveredEntity = tempHoveredEntity;
                        hoveredEntity.SetHitPoint(tempPoint);
                    }
                    else
                    {
                        Components[i].SetHovered(false, tempPoint, false);
                        Components[i].SetIntersected(tempPoint, false);
                       
                    }
                }
            }

            if (hoveredEntity != null)
            {
                // Auto scroll on hover is asked for only while the left button drags a cable.
                bool autoScroll = ((selectedEntity is DrawCable || selectedEntity is DrawMultiCable) && e.Button == System.Windows.Forms.MouseButtons.Left);
                hoveredEntity.SetHovered(true, tempPoint, autoScroll);
                
                string intersectionName = string.Empty;
                hoveredEntity.SetIntersected(tempPoint, hoveredEntity.IsIntersectionHit(tempPoint));
            }
           
            if (hoveredEntity != null)
            {
                // The tooltip is rebuilt only when the pointer moves onto another item. Items with
                // no comment clear hoveredEntity, so the tooltip is hidden below.
                if (hoveredEntity != HoveredComponent && !isResizeComponent)
                {
                    if (!string.IsNullOrEmpty(hoveredEntity.GetComponent().Comment))
                    {
                        HoveredComponent = hoveredEntity;
                        toolTipComponent.Visible = true;
                        pt.X = Cursor.Position.X;
                        // The tooltip is placed 15 pixels below the cursor in screen coordinates,
                        // so it does not cover the point being hovered.
                        pt.Y = Cursor.Position.Y + 15;                                        
                        toolTipComponent.Text = HoveredComponent.GetComponent().Comment;
                        toolTipInfo.BodyText = toolTipComponent.Text;
                        toolTipInfo.Color = eTooltipColor.Yellow ;
                        toolTipComponent.ShowTooltip(toolTipInfo, pt.X, pt.Y, false);   
                        
                    }
                    else
                    {
                        hoveredEntity = null;
                    }
                }
            }

            if (hoveredEntity == null)
            {
                HoveredComponent = null;
                toolTipComponent.Hide();
            }

            // hoveredEntity only lives for one mouse move; it is found again on each event.
            hoveredEntity = null;

            DrawingPanel.Invalidate();
        }


       

    

        /// <summary>
        /// Creates the Move Command
        /// </summary>
        private void CreateMoveCommand()
        {
            // StartMove guards against a new snapshot on every mouse move; it is cleared only when
            // OnMouseUp commits the command.
            if (!StartMove)
            {
                MoveCmd = new MoveCommand();
                MoveCmd.SetState(Components.SelectedAttachedComponents);
                StartMove = true;
            }
        }


        /// <summary>
        /// This calls either Zoom function or Scroll function depending on the 
        /// status of IsCntrlKeyDown Status.When Mouse wheel is rotated 
        /// while pressing CTRL key then zooming functionality is activated on the drawing site
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnMouseWheel(object sender, MouseEventArgs e)
        {
            if (IsCtrlKeyDown == true)
            {

                // Wheel down zooms in by 0.1 with no upper bound. Wheel up zooms out only while
                // the scale is above 0.5, so the smallest reachable scale is about 0.5 or a step
                // below it.
                if (e.Delta < 0)
                {
                    DrawingPanel.ScaleZoom = DrawingPanel.ScaleZoom + 0.1f;
                }
                else
                {
                    if (DrawingPanel.ScaleZoom > 0.5f)
                    {
                         DrawingPanel.ScaleZoom = DrawingPanel.ScaleZoom - 0.1f;
                      
                    }
                }
            }
            else
            {
                ScrollWheel(e);
            }
        }
        #endregion

        #region Auxilary Functions used as part of drawing operation.
        /// <summary>
        /// Changes the mouse pointer according to the
        /// connector selected.
        /// </summary>
        private void ChangeMousePointer()
        {
            switch (SelectedConnector.ToUpper())
            {
                case "BOTTOM LEFT CONNECTOR":
                case "TOP RIGHT CONNECTOR":
                    DrawingPanel.Cursor = Cursors.SizeNESW;
                    break;
                case "BOTTOM RIGHT CONNECTOR":
                case "TOP LEFT CONNECTOR":
                    DrawingPanel.Cursor = Cursors.SizeNWSE;
                    break;
                case "TOP CONNECTOR":
                case "BOTTOM CONNECTOR":
                    DrawingPanel.Cursor = Cursors.SizeNS;
                    break;
                case "RIGHT CONNECTOR":
                case "LEFT CONNECTOR":
                    DrawingPanel.Cursor = Cursors.SizeWE;
                    break;
            }
        }
        /// <summary>
        /// Detaches multicable components.
        /// </summary>
        /// <param name="component">Component to be detached.</param>
        private void DetachMulticableComponents(IDrawComponent component)
        {
            for (int i = 0; i < Components.Count; i++)
            {
                if (Components[i] is DrawMultiCable)
                {
                    DrawMultiCable multiView = (DrawMultiCable)Components[i];
                    multiView.DetachComponents(component.GetComponent());
                }
            }
        }

        /// <summary>
        /// Detaches cable components.
        /// </summary>
        /// <param name="component">Component to be detached.</param>
        private void DetachcableComponents(IDrawComponent component)
        {
            for (int i = 0; i < Components.Count; i++)
            {
                if (Components[i] is DrawCable)
                {
                    DrawCable cableView = (DrawCable)Components[i];
                    cableView.DetachComponents(component.GetComponent());
                }
            }
        }
        /// <summary>
        /// Performs opertaion of attaching multicable 
        /// components.
        /// </summary>
        private void AttachMulticableComponents()
        {
            int count = 0;
            for (int i = 0; i < Components.Count; i++)
            {
                if (Components[i] is DrawMultiCable)
                {
                    IComponent attchedComponent = null;
                    DrawMultiCable MultiView = (DrawMultiCable)Components[i];
                    MultiCableComponent muticablecomponent = (MultiCableComponent)MultiView.GetComponent();
                    int slaves = muticablecomponent.SlaveComponents.Count;
                    for (int j = 0; j < slaves; j++)
                    {
                        count = (int)((CableComponent)muticablecomponent.SlaveComponents[j]).AttachedComponents.Count;
                        for (int k = 0; k < count; k++)
                        {

                            string str = ((CableComponent)muticablecomponent.SlaveComponents[j]).AttachedComponents[k].ToString();
                            try
                            {
                                attchedComponent = documentManager.ActiveDocument.GetComponent(str);
                                // Names with no matching component are removed from the slave's
                                // list so stale links are dropped.
                                if (attchedComponent == null)
                                {
                                    ((CableComponent)muticablecomponent.SlaveComponents[j]).AttachedComponents.Remove(str);
                                    count--;
                                    k--;
                                }

                            }
                            catch (System.Exception e)
                            {
                                Logger.Default.Log(WCFLogLevel.WARN, e.ToString());
                                ((CableComponent)muticablecomponent.SlaveComponents[j]).AttachedComponents.Remove(str);
                                count--;
                                k--;
                            }
                            if (attchedComponent is StandardComponent)
                            {
                                AttachStandardComponent((StandardComponent)attchedComponent, muticablecomponent, MultiView, Components, j);

                            }
                            if (attchedComponent is Accessory)
                            {
                                AttachAccessory((Accessory)attchedComponent, muticablecomponent, MultiView, Components, j);
                            }
                            if (attchedComponent is OptionalUnit)
                            {
                                AttachOptionalUnit((OptionalUnit)attchedComponent, muticablecomponent, MultiView, Components, j);
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Performs operation of attaching standard components.
        /// </summary>
        /// <param name="attchedComponent">Standard component.</param>
        /// <param name="muticablecomponent">Multicable Component</param>
        /// <param name="MultiView">Draw MultiCable reference.</param>
        /// <param name="Components">Components of drawing area.</param>
        /// <param name="index">Index of master slave component.</param>
        private void AttachStandardComponent(StandardComponent attchedComponent, MultiCableComponent muticablecomponent, DrawMultiCable MultiView,
                                            DrawList<IDrawComponent> Components, int index)
        {
            for (int i = 0; i < Components.Count; i++)
            {
                // The component is tried at both ends of the slave segment;
                // CheckandAtatchComponent attaches only where the point lies on it.
                if (Components[i].GetComponent() is StandardComponent && attchedComponent.Name == Components[i].GetComponent().Name)
                {
                    tempPoint.X = muticablecomponent.SlaveComponents[index].StartXCoordinate;
                    tempPoint.Y = muticablecomponent.SlaveComponents[index].StartYCoordinate;
                    CheckandAtatchComponent(MultiView, Components[i], tempPoint);
                    tempPoint.X = muticablecomponent.SlaveComponents[index].EndXCoordinate;
                    tempPoint.Y = muticablecomponent.SlaveComponents[index].EndYCoordinate;                    
                    CheckandAtatchComponent(MultiView, Components[i], tempPoint);
                }
            }
        }
        /// <summary>
        /// Performs operaiton of attaching accessories.
        /// </summary>
        /// <param name="attchedComponent">Accessory component.</param>
        /// <param name="muticablecomponent">Multicable component.</param>
        /// <param name="MultiView">Draw multicable component.</param>
        /// <param name="Components">Components of drawing area.</param>
        /// <param name="index">Index of multicable in array.</param>
        private void AttachAccessory(Accessory attchedComponent, MultiCableComponent muticablecomponent, DrawMultiCable MultiView,
                                     DrawList<IDrawComponent> Components, int index)
        {
            for (int i = 0; i < Components.Count; i++)
            {
                if (Components[i].GetComponent() is StandardComponent)
                {
                    StandardComponent component = (StandardComponent)Components[i].GetComponent();
                    foreach (Accessory acc in component.Accessories)
                    {
                        if (attchedComponent.Name == acc.Name)
                        {
                            tempPoint.X = muticablecomponent.SlaveComponents[index].StartXCoordinate;
                            tempPoint.Y = muticablecomponent.SlaveComponents[index].StartYCoordinate;

                            foreach (DrawComponent accessory in (((DrawStandardComponent)Components[i]).Accessories.List))
                            {
                                DrawAccessory my_accessory = ((DrawAccessory)accessory);
                                if (attchedComponent.Name == my_accessory.GetComponent().Name)
                                {
                                    CheckandAtatchComponent(MultiView, my_accessory, tempPoint);
                                    break;
                                }
                            }

                            tempPoint.X = muticablecomponent.SlaveComponents[index].EndXCoordinate;
                            tempPoint.Y = muticablecomponent.SlaveComponents[index].EndYCoordinate;
                            foreach (DrawComponent accessory in ((DrawStandardComponent)Components[i]).Accessories.List)
                            {
                                DrawAccessory my_accessory = (DrawAccessory)accessory;
                                if (attchedComponent.Name == my_accessory.GetComponent().Name)
                                {
                                    CheckandAtatchComponent(MultiView, my_accessory, tempPoint);
                                    break;
                                }
                            }

                            // Stops after the first matching accessory name on this component.
                            break;
                        }

                    }
                }
            }
        }



        /// <summary>
        /// Performs operaiton of attaching Optional units.
        /// </summary>
        /// <param name="attchedComponent">Optional unit component.</param>
        /// <param name="muticablecomponent">Multicable component.</param>
        /// <param name="MultiView">Draw multicable component.</param>
        /// <param name="Components">Components of drawing area.</param>
        /// <param name="index">Index of multicable in array.</param>
        private void AttachOptionalUnit(OptionalUnit attchedComponent, MultiCableComponent muticablecomponent, DrawMultiCable MultiView,
                                     DrawList<IDrawComponent> Components, int index)
        {
            for (int i = 0; i < Components.Count; i++)
            {
                if (Components[i].GetComponent() is StandardComponent)
                {
                    StandardComponent component = (StandardComponent)Components[i].GetComponent();
                    foreach (OptionalUnit optunit in component.OptionalUnits)
                    {
                        if (attchedComponent.Name == optunit.Name)
                        {
                            tempPoint.X = muticablecomponent.SlaveComponents[index].StartXCoordinate;
                            tempPoint.Y = muticablecomponent.SlaveComponents[index].StartYCoordinate;

                            foreach (DrawComponent accessory in (((DrawStandardComponent)Components[i]).OptionalUnits.List))
                            {
                                DrawOptionalUnit my_optionalUnit = (DrawOptionalUnit)accessory;
                                if (attchedComponent.Name == my_optionalUnit.GetComponent().Name)
                                {
                                    CheckandAtatchComponent(MultiView, my_optionalUnit, tempPoint);
                                    break;
                                }
                            }

                            tempPoint.X = muticablecomponent.SlaveComponents[index].EndXCoordinate;
                            tempPoint.Y = muticablecomponent.SlaveComponents[index].EndYCoordinate;
                            foreach (DrawComponent accessory in ((DrawStandardComponent)Components[i]).OptionalUnits.List)
                            {
                                DrawOptionalUnit my_optionalUnit = (DrawOptionalUnit)accessory;
                                if (attchedComponent.Name == my_optionalUnit.GetComponent().Name)
                                {
                                    CheckandAtatchComponent(MultiView, my_optionalUnit, tempPoint);
                                    break;
                                }
                            }

                            break;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Performs operation of attaching cable 
        /// components.
        /// </summary>
        private void AttachcableComponenets()
        {
            int count = 0;
            for (int i = 0; i < Components.Count; i++)
            {
                if (Components[i] is DrawCable)
                {
                    DrawCable cableView = (DrawCable)Components[i];
                    CableComponent cablecomponent = (CableComponent)cableView.GetComponent();
                    count = (int)cablecomponent.AttachedComponents.Count;
                    for (int j = 0; j < count; j++)
                    {

                        string str = cablecomponent.AttachedComponents[j].ToString();
                        IComponent attchedComponent = null;
                        try
                        {
                            attchedComponent = documentManager.ActiveDocument.GetComponent(str);

                            if (attchedComponent == null)
                            {
                                cablecomponent.AttachedComponents.Remove(str);
                                // count and j are lowered because the list shrank, so the entry
                                // after a removed one is read next.
                                count--;
                                j--;
                            }

                        }
                        catch (System.Exception e)
                        {
                            Logger.Default.Log(WCFLogLevel.WARN, e.ToString());
                            cablecomponent.AttachedComponents.Remove(str);
                            count--;
                            j--;
                        }
                        if (attchedComponent is StandardComponent)
                            for (int k = 0; k < Components.Count; k++)
                            {
                                if (str == Components[k].GetComponent().Name)
                                {
                                    tempPoint.X = cablecomponent.StartXCoordinate;
                                    tempPoint.Y = cablecomponent.StartYCoordinate;
                                    CheckandAtatchComponent(cableView, Components[k], tempPoint);
                                    tempPoint.X = cablecomponent.EndXCoordinate;
                                    tempPoint.Y = cablecomponent.EndYCoordinate;
                                    CheckandAtatchComponent(cableView, Components[k], tempPoint);
                                    break;
                                }
                            }
                        else if (attchedComponent is OptionalUnit)
                        {
                            for (int k = 0; k < Components.Count; k++)
                            {
                                if (Components[k].GetComponent() is StandardComponent)
                                {
                                    StandardComponent component = (StandardComponent)Components[k].GetComponent();
                                    foreach (OptionalUnit optunit in component.OptionalUnits)
                                    {
                                        if (str == optunit.Name)
                                        {
                                            tempPoint.X = cablecomponent.StartXCoordinate;
                                            tempPoint.Y = cablecomponent.StartYCoordinate;

                                            foreach (DrawComponent accessory in (((DrawStandardComponent)Components[k]).OptionalUnits.List))
                                            {
                                                DrawOptionalUnit my_optionalUnit = (DrawOptionalUnit)accessory;
                                                if (str == my_optionalUnit.GetComponent().Name)
                                                {
                                                    CheckandAtatchComponent(cableView, my_optionalUnit, tempPoint);
                                                    break;
                                                }
                                            }

                                            tempPoint.X = cablecomponent.EndXCoordinate;
                                            tempPoint.Y = cablecomponent.EndYCoordinate;
                                            foreach (DrawComponent accessory in ((DrawStandardComponent)Components[k]).OptionalUnits.List)
                                            {
                                                DrawOptionalUnit my_optionalUnit = (DrawOptionalUnit)accessory;
                                                if (str == my_optionalUnit.GetComponent().Name)
                                                {
                                                    CheckandAtatchComponent(cableView, my_optionalUnit, tempPoint);
                                                    break;
                                                }
                                            }
                                            break;
                                        }

                                    }
                                }
                            }
                        }
                        else if (attchedComponent is Accessory)
                        {
                            for (int k = 0; k < Components.Count; k++)
                            {
                                if (Components[k].GetComponent() is StandardComponent)
                                {
                                    StandardComponent component = (StandardComponent)Components[k].GetComponent();
                                    foreach (Accessory acc in component.Accessories)
                                    {
                                        if (str == acc.Name)
                                        {
                                            tempPoint.X = cablecomponent.StartXCoordinate;
                                            tempPoint.Y = cablecomponent.StartYCoordinate;

                                            foreach (DrawComponent accessory in (((DrawStandardComponent)Components[k]).Accessories.List))
                                            {
                                                DrawAccessory my_accessory = (DrawAccessory)accessory;
                                                if (str == my_accessory.GetComponent().Name)
                                                {
                                                    CheckandAtatchComponent(cableView, my_accessory, tempPoint);
                                                    break;
                                                }
                                            }

                                            tempPoint.X = cablecomponent.EndXCoordinate;
                                            tempPoint.Y = cablecomponent.EndYCoordinate;
                                            foreach (DrawComponent accessory in ((DrawStandardComponent)Components[k]).Accessories.List)
                                            {
                                                DrawAccessory my_accessory = (DrawAccessory)accessory;
                                                if (str == my_accessory.GetComponent().Name)
                                                {
                                                    CheckandAtatchComponent(cableView, my_accessory, tempPoint);
                                                    break;
                                                }
                                            }
                                            break;
                                        }

                                    }
                                }
                            }
                        }


                    }
                }
            }
        }
        /// <summary>
        /// Performs the operation of drawing components 
        /// based on the component List
        /// </summary>
        /// <param name="componentList">Component List</param>
        private void Draw(List<GalroRia.Common.IComponent> componentList)
        {
            // A redraw rebuilds every view from the data model; existing views are disposed first.
            Components.ClearAndDispose();
            string iamgename = string.Empty;
            CableComponentProperties CableComponentProperties = new CableComponentProperties();
            ConfigurationManagement.ConfigurationManager.Default.GetCableComponentProperties("CABLE", out CableComponentProperties);

            foreach (GalroRia.Common.IComponent componentObj2 in componentList)
            {
                Point pt = new Point(componentObj2.StartXCoordinate, componentObj2.StartYCoordinate);
                int noofSlaves = 0;
                bool neworkflag = false;
                // The draw type defaults to the data class name without its namespace; cables
                // replace it with the type of their network.
                string drwType = componentObj2.GetType().ToString().Substring(componentObj2.GetType().ToString().LastIndexOf(".") + 1);

                if (componentObj2 is MultiCableComponent)
                {
                    Network network = ((MultiCableComponent)componentObj2).network;
                    noofSlaves = network.NoOfComponents;
                    neworkflag = network.GetNeworkFlag();
                    drwType = DrawFactory.GetDrawType(network.NetworkType);
                    
                    NetworkProperty nProp = new NetworkProperty();

                    CableComponentProperties.GetNetworkProperty(network.Name, out nProp);
                    ((MultiCableComponent)componentObj2).NWProperty = nProp;

                }
                else if (componentObj2 is CableComponent)
                {
                    Network network = ((CableComponent)componentObj2).network;
                    noofSlaves = network.NoOfComponents;
                    drwType = DrawFactory.GetDrawType(network.NetworkType);
                   
                    NetworkProperty nProp = new NetworkProperty();
                    CableComponentProperties.GetNetworkProperty(network.NetworkType, out nProp);
                    ((CableComponent)componentObj2).NWProperty = nProp;                   
                }              

                IDrawComponent component = DrawFactory.GetDrawComponent(drwType, pt, noofSlaves,neworkflag, DrawingPanel);
                component.SetText(componentObj2.GetType().ToString());
                component.SetDrawingSite(DrawingPanel);

                if (componentObj2 is StandardComponent)
                {
                    iamgename = GalroRia.ConfigurationManager.Configuration.Default.
                                    Profiles[MultiLanguage.Default.GetMLString("COMPONENTE_0")].GetValue(((StandardComponent)componentObj2).ComponentType, "IMAGE", string.Empty);

                    if (iamgename != string.Empty)
                    {
                        component.SetImage(new Bitmap(String.Format("{0}\\ConfigurationData\\Component\\" + iamgename, ConfigurationManagement.ConfigurationManager.Default.ApplicationPath).Replace('\\', System.IO.Path.DirectorySeparatorChar)));
                    }
                }

                if (componentObj2 is PictureComponent)
                {
                    iamgename = documentManager.ActiveDocument.GetWorkingFolder() + "\\" + componentObj2.ImageName;
                    ((DrawPictureComponent)component).Height = componentObj2.Height;
                    ((DrawPictureComponent)component).Width = componentObj2.Width;
                    component.SetViewState(componentObj2);
                    component.SetComponent(componentObj2);
                    if (iamgename != string.Empty && System.IO.File.Exists(iamgename))
                    {
                        // The picture is read through a stream that is then closed, so the file is
                        // not kept locked; the bitmap is a copy that does not need the stream.
                        System.IO.StreamReader streamReader = new System.IO.StreamReader(iamgename);
                        Bitmap bitmap = new Bitmap(System.Drawing.Image.FromStream(streamReader.BaseStream));
                        component.SetImage(bitmap);
                        streamReader.Close();
                    }
                    else
                    {
                        // A missing picture file falls back to the sidebar icon of its component
                        // type.
                        component.SetImage((Bitmap)ComponentList.ImagesMedium.Images[((PictureComponent)componentObj2).ComponentType]);
                    }
                }
                if (componentObj2 is TextComponent)
                {
                    ((DrawTextComponent)component).Height = componentObj2.Height;
                    ((DrawTextComponent)component).Width = componentObj2.Width;
                    component.SetViewState(componentObj2);
                    component.SetComponent(componentObj2);
                }

                try
                {
                    if (componentObj2 is StandardComponent)
                    {
                        component.SetComponent(componentObj2);
                        component.SetViewState(componentObj2);
                    }
                    else if (componentObj2 is CableComponent || componentObj2 is MultiCableComponent)
                    {
                        component.SetViewState(componentObj2);
                    }
                }
                catch (System.Exception e)
                {
                    Logger.Default.Log(WCFLogLevel.WARN, e.ToString());
                    // If restoring a view fails, the sidebar icon for its component type is used;
                    // this cast assumes the item is a standard component.
                    component.SetImage((Bitmap)ComponentList.ImagesMedium.Images[((StandardComponent)component.GetComponent()).ComponentType]);
                }
                Components.Add(component);
            }
            // Attaching runs after every view is in the list, since cables look up their targets
            // by name.
            AttachComponents();
            DrawingPanel.Invalidate();
        }

        /// <summary>
        /// Checks wheather given component is hit
        /// and attaches it to the view.
        /// </summary>
        /// <param name="view">Component View.</param>
        /// <param name="component">Component to be checked.</param>
        /// <param name="pt">Point of hit.</param>
        /// <returns>true if attached, false otherwise.</returns>
        private bool CheckandAtatchComponent(IDrawComponent view, IDrawComponent component, Point pt)
        {
            // Both sides get the hit point first, because Hit and Attach test against the stored
            // hit point.
            view.SetHitPoint(pt);
            component.SetHitPoint(pt);
            if (component.Hit(pt))
            {
                view.Attach(component);
                return true;
            }
            return false;
        }

        /// <summary>Deletes the components.
        /// </summary>
        /// <param name="componentview">The componentview.</param>
        private void DeleteComponent(IDrawComponent componentview)
        {
            documentManager.DeleteComponent(componentview.GetComponent().Name);
            Components.Remove(componentview);
        }
        /// <summary>
        /// Attaches the components.
        /// </summary>
        private void AttachComponents()
        {
            AttachMulticableComponents();
            AttachcableComponenets();
        }
        /// <summary>
        /// Detaches the components.
        /// </summary>
        /// <param name="component">Component to be detached.</param>
        private void DetachComponents(IDrawComponent component)
        {
            DetachMulticableComponents(component);
            DetachcableComponents(component);
        }
        /// <summary>
        /// Deletes all the components on the drawing area.
        /// </summary>
        private void DeleteAllComponents()
        {
            // Each item is detached from every cable before its data is deleted, so no cable keeps
            // a reference to a deleted component.
            for (int i = 0; i < Components.Count; i++)
            {
                DetachComponents((IDrawComponent)Components[i]);
                documentManager.DeleteComponent(Components[i].GetComponent().Name);
            }

            Components.ClearAndDispose();
        }
        /// <summary>
        /// Adds the component view.
        /// </summary>
        /// <param name="componentView">The component view.</param>
        private void AddComponentView(IDrawComponent componentView)
        {
            Components.Add(componentView);
        }
        /// <summary>
        /// Deletes the component view.
        /// </summary>
        /// <param name="componentView">The component view.</param>
        private void DeleteComponentView(IDrawComponent componentView)
        {
            Components.Remove(componentView);
        }

        /// <summary>
        /// Function to calculate the fill Point as seen on the drawing site.
        /// </summary>
        /// <param name="pt">Point in device coordinates.</param>
        public Point TransformPointsWithZoom(Point pt)
        {
            // A Graphics object is created on every call only to borrow its transform; this method
            // runs on every mouse move and mouse down.
            Graphics g = DrawingPanel.CreateGraphics();

            // The scroll position is divided by the zoom because the page scale set below
            // multiplies the translation again; e.g. AutoScrollPosition.X of -200 at zoom 2.0
            // translates by -100 page units, which is -200 device pixels.
            g.TranslateTransform(DrawingPanel.AutoScrollPosition.X / DrawingPanel.ScaleZoom, DrawingPanel.AutoScrollPosition.Y / DrawingPanel.ScaleZoom);
            g.PageUnit = GraphicsUnit.Pixel;
            g.PageScale = DrawingPanel.ScaleZoom;
            Point[] tpt = new Point[1];
            Size size = new Size(DrawingPanel.AutoScrollOffset);
            tpt[0] = new Point(pt.X - size.Width, pt.Y - size.Height);
            // Device to page coordinates removes both the zoom and the scroll offset, so every hit
            // test and stored position works in unzoomed drawing coordinates. At zoom 2.0 with no
            // scroll, a click at (100, 60) becomes (50, 30).
            // Mono's GDI+ does not transform points, so device to page is done here: page = device / zoom.
            tpt[0] = new Point((int)Math.Round(tpt[0].X / DrawingPanel.ScaleZoom), (int)Math.Round(tpt[0].Y / DrawingPanel.ScaleZoom));
            return tpt[0];
        }
        /// <summary>
        /// resets the rubber band selection
        /// parameters.
        /// </summary>
        private void resetRubberBandSelection()
        {
            MultiSelectRect.X = 0;
            MultiSelectRect.Y = 0;
            MultiSelectRect.Height = 0;
            MultiSelectRect.Width = 0;
        }

        /// <summary>
        /// MouseDown Event of the ToolTip for the Components
        /// </summary>
        /// <param name="sender">Object that fired this event</param>
        /// <param name="e">MouseEventArgs</param>
        void toolTipComponent_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks on the tooltip are mapped back into panel coordinates and sent on, so the
            // tooltip does not swallow input over the item.
            MouseEventArgs me = new MouseEventArgs(e.Button, e.Clicks, (DrawSite.PointToClient(toolTipComponent.Location).X + e.X), (DrawSite.PointToClient(toolTipComponent.Location).Y + e.Y), e.Delta);
            OnMouseDown(sender, me);
        }

        /// <summary>
        /// MouseMouse Event of the ToolTip for the Components
        /// </summary>
        /// <param name="sender">Object that fired this event</param>
        /// <param name="e">MouseEventArgs</param>
        void toolTipComponent_MouseMove(object sender, MouseEventArgs e)
        {
            MouseEventArgs me = new MouseEventArgs(e.Button, e.Clicks, (DrawSite.PointToClient(toolTipComponent.Location).X + e.X), (DrawSite.PointToClient(toolTipComponent.Location).Y + e.Y), e.Delta);
            OnMouseMove(sender, me);
        }

        /// <summary>
        /// Updates the snap to grid
        /// </summary>
        public void UpdateSnapToGrid()
        {
            try
            {
                // Scrolling steps match the grid cell size, so one scroll step moves by one cell.
                DrawSite.HorizontalScroll.SmallChange = DrawSite.GridSize.Width;
                DrawSite.VerticalScroll.SmallChange = DrawSite.GridSize.Height;

                if (SnapToGrid)
                {
                    foreach (IDrawComponent component in Components.List)
                    {
                        if (component is ComponentTracker)
                        {
                            ((ComponentTracker)component).SnapToGrid();
                        }
                    }
                }
            }
            catch (System.Exception)
            {
 
            }
        }
        /// <summary>
        /// Checks if the Port Intersection is hit or not
        /// </summary>
        /// <param name="hitPoint">Point to find hit</param>
        /// <returns>IPort Interface Reference</returns>
        public IPort IsPortIntersectionHit(Point hitPoint)
        {
            string cmp = string.Empty;
            string cable = string.Empty;
            IPort port = null;
            hitPoint = TransformPointsWithZoom(hitPoint);
            foreach (DrawComponent component in Components.List)
            {
                if (component.HitFromPoint(hitPoint))
                {
                    if (component is DrawCable || component is DrawMultiCable)
                    {
                        cable = component.GetComponent().Name;
                    }
                    else if (component is DrawStandardComponent)
                    {
                        if (standardComponentProperties != null)
                        {
                            // Accessory ports come first, then optional units, then the
                            // component's own ports; the first port found wins.
                            foreach (DrawAccessory acc in (((DrawStandardComponent)component).Accessories).List)
                            {
                                port = acc.HitFromPort(hitPoint);
                                cmp = acc.GetComponent().Name;
                                if (port != null)
                                    break;
                            }
                            if (port == null)
                            {
                                foreach (DrawOptionalUnit optunit in (((DrawStandardComponent)component).OptionalUnits).List)
                                {
                                    port = optunit.HitFromPort(hitPoint);
                                    cmp = optunit.GetComponent().Name;
                                    if (port != null)
                                        break;
                                }
                            }
                            if (port == null)
                            {
                                port = component.HitFromPort(hitPoint);
                                cmp = component.GetComponent().Name;
                            }
                        }

                    }
                }

                // A port counts only when both a cable and a component lie under the point; the
                // port is then tagged with both names.
                if (cmp != string.Empty && cable != string.Empty && port != null)
                {
                    port.PrimaryComponentName = cmp;
                    port.CableComponentName = cable;
                    break;
                }
            }
            return port;
        }
        /// <summary>
        /// Function to update the Grid Settings
        /// </summary>
        /// <param name="gridSettings"></param>
        public void UpdateGridSettings(GridSettings gridSettings)
        {
            DrawingPanel.GridColor = gridSettings.GridColor;
            // Any grid style other than Line is drawn as crosses.
            DrawingPanel.GridType = (gridSettings.GridStyle == Common.Enums.GridStyle.Line) ? DrawingEnum.GridTypes.Lines : DrawingEnum.GridTypes.Cross;

            DrawingPanel.GridSize = new Size(gridSettings.HorizontalInterval, gridSettings.VerticalInterval);
            DrawingPanel.GridPen = new Pen(gridSettings.GridColor);
            SnapToGrid = gridSettings.SnapToGrid;
        }
        /// <summary>
        /// Function to update the Display Settings
        /// </summary>
        /// <param name="dispalySettings"></param>
        public void UpdateDisplaySettings(DisplaySettings dispalySettings)
        {
            DrawingPanel.ShowName = dispalySettings.ShowName;
            DrawingPanel.ShowProgramFileName = dispalySettings.ShowProgramFileName;
            DrawingPanel.ShowType = dispalySettings.ShowType;
            DrawingPanel.ShowGrid = dispalySettings.ShowGrid;            
        }

        /// <summary>
        /// Function which zooms the drawing site to the given scale.
        /// </summary>
        /// <param name="scale"></param>
        public void Zoom(float scale)
        {
            // The scroll area is recalculated before the new scale is set.
            DrawingPanel.ChangeScrollRect();
            DrawingPanel.ScaleZoom = scale;
            
        }
        /// <summary>
        /// Function to update the Drawing Site appearence
        /// </summary>
        public void UpdateDrawingSite()   // CR : 8
        {
            DrawingPanel.ChangeScrollRect();
        }

        #endregion
        /// <summary>
        /// Returns the component for editing
        /// </summary>
        /// <param name="index">Index of the Components.</param>
        /// <returns></returns>
        public IDrawComponent GetComponentForEdit(int index)
        {
            try
            {
                return Components[index];
            }
            catch (System.Exception e1)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, e1.Message);
            }
            return null;
        }

        #region IObserver Members 

        /// <summary>
        /// Updates the data to the corresponding view.
        /// when the document added and deletedo pertion is 
        /// performed.
        /// </summary>
        /// <param name="systemConfigurationName"></param>
        /// <param name="componentList"></param>
        /// <param name="progrmaFiles"></param>
        public void Update(string systemConfigurationName, List<Common.IComponent> componentList, List<string> progrmaFiles)
        {

            Draw(componentList);
        }

        /// <summary>
        /// Update the value of all components.
        /// 
        /// </summary>
        public void UpdateData()
        {
            for (int i = 0; i < Components.Count; i++)
            {
                Components[i].UpdateData();
            }
        }
        /// <summary>
        /// Updates the data to the corresponding view.
        /// when the components is to be edited.
        /// </summary>
        /// <param name="component"></param>
        public void Update(GalroRia.Common.IComponent component)
        {
            try
            {
                // The view to update is found by name when the current selection is a different
                // component.
                if (selectedEntity == null || selectedEntity.GetComponent().Name != component.Name)
                {
                    selectedEntity = Components.FindComponent(component.Name);
                }

                // No view has the name after the undo of a rename; the full update that
                // DocumentManager.UpdateComponent sends next draws the component anew.
                if (selectedEntity == null)
                    return;

                if ((component is MultiCableComponent) || (component is CableComponent))
                {
                    UpdateCable(component);
                }
                else if (component is PictureComponent || component is TextComponent)
                {
                    SelectedEntity.SetViewState(component);
                    
                    SelectedEntity.SetComponent(component);
                }
                else
                {
                    SelectedEntity.SetComponent(component);
                    ((ComponentTracker)SelectedEntity).SetDefaultPortForOptionalUnitAndAccessories();
                    SelectedEntity.SetViewState(component);
                }                
            }
            catch (ImageNotFoundException)
            {
                SelectedEntity.SetImage((Bitmap)ComponentList.ImagesMedium.Images[((StandardComponent)SelectedEntity.GetComponent()).ComponentType]);
            }
            SelectedEntity.Invalidate();
            DrawSite.Invalidate();
            
        }

        /// <summary>
        /// Updates the cable in the view.
        /// 1)Update the cable if the cable name changes and the network
        /// type also changes.
        /// 2)Update the cable if only the the cable name is changed.
        /// 3)Update nit the cable
        /// </summary>
        /// <param name="component">Component to be updated.</param>
        private void UpdateCable(IComponent component)
        {
            Network network = null;
            if (component.GetType().IsInstanceOfType(new MultiCableComponent()))
            {
                network = ((MultiCableComponent)component).network;
            }
            else
            {
                network = ((CableComponent)component).network;
            }
            Network premultinetwork = null;
            int noofComponents = 0;
            bool neworkflag = false;

            noofComponents = network.NoOfComponents;
            string drawtype = DrawFactory.GetDrawType(network.NetworkType);

            // The previous undo state decides whether the cable can be updated in place or has to
            // be rebuilt.
            IComponent preComponent = (IComponent)UndoRedoManager.Default.GetPreviousState();
            if (preComponent.GetType().IsInstanceOfType(new MultiCableComponent()))
            {
                MultiCableComponent preMultiCable = (MultiCableComponent)preComponent;
                premultinetwork = preMultiCable.network;
            }
            else
            {
                premultinetwork = ((CableComponent)preComponent).network;
            }

            if (!string.IsNullOrEmpty(premultinetwork.NetworkType))
            {
                // If the draw type is unchanged, the existing view is updated and the method
                // returns. A changed network type clears the connection type and the port data of
                // the attached items.
                if (drawtype == DrawFactory.GetDrawType(premultinetwork.NetworkType))
                {
                    switch (drawtype)
                    {
                        case "CABLECOMPONENT":
                            if (premultinetwork.NetworkType != network.NetworkType)
                            {
                                ((CableComponent)SelectedEntity.GetComponent()).ConnectionTypeName = string.Empty;
                                foreach (DrawComponent attachedComponent in ((DrawCable)SelectedEntity).AttachedComponents)
                                {
                                   ((Data.Component)attachedComponent.GetComponent()).ClearPortInforamtion();
                                }
                            }
                            return;
                        case "NETWORK":
                        case "MULTICABLECOMPONENT":
                            ((DrawMultiCable)SelectedEntity).NoofComponents = network.NoOfComponents;
                            ((MultiCableComponent)SelectedEntity.GetComponent()).ConnectionTypeName = string.Empty;
                            SelectedEntity.Invalidate();
                            DrawSite.Invalidate();
                            return;
                            
                    }
                }
                else
                {
                    if (component is MultiCableComponent)
                    {
                        ((MultiCableComponent)component).PortConfigration.ClearPortInformation();
                    }
                }

            }
            // Otherwise the view is replaced by a new one of the new draw type at the same
            // starting point, under the original name.
            Point pt;
            if (SelectedEntity.GetType().IsInstanceOfType(new DrawMultiCable()) || SelectedEntity.GetType().IsInstanceOfType(new DrawNetworkCable()))
            {
                pt = ((DrawMultiCable)SelectedEntity).StartPoint;
            }
            else
            {
                pt = ((DrawCable)SelectedEntity).From.Point;
            }

            DrawFactory.NetworkName = network.Name;
            IDrawComponent component1;
            component1 = DrawFactory.GetDrawComponent(drawtype, pt, network.NoOfComponents, neworkflag, DrawingPanel);
            component1.SetText(drawtype);
            try
            {
                DeleteComponent(SelectedEntity);
                this.selectedEntity = component1;
                component1.SetComponent(documentManager.AddComponent(component1.GetWCFType()));
                string name = component.Name;
               
                // The new data object takes over the old name so references to the cable still
                // resolve.
                documentManager.RenameComponent(name, component1.GetComponent());
                IComponent iComponent;
                iComponent = component1.GetComponent();
                if (iComponent.GetType().IsInstanceOfType(new MultiCableComponent()))
                {
                    ((MultiCableComponent)iComponent).network = network;
                    ((DrawMultiCable)component1).CableType = drawtype;
                }
                else
                {
                    ((CableComponent)iComponent).network = network;
                    ((DrawCable)component1).NetworkType = network.NetworkType;
                }
                iComponent.IsModified = true;
            }
            catch (System.Exception)
            {

            }
            component1.SetDrawingSite(DrawingPanel);
            
            Components.Add(component1);
        }

        #endregion

        /// <summary>
        /// Selects all the components of the drawing site.
        /// </summary>
        public void SelectAllComponent()
        {
            // Every item is selected; selectedEntity ends on the first item in the list.
            for (int i = Components.Count - 1; i >= 0; i--)
            {
                this.selectedEntity = Components[i];
                this.selectedEntity.SetSelected(true);
            }
            
        }

        #region Printing

        /// <summary>
        /// Method which prints the drawing..
        /// </summary>
        /// <param name="g">Graphics to print on.</param>
        /// <param name="printSettings">Print configration</param>
        public  void Print(System.Drawing.Graphics g, WCFPrintSettings printSettings)
        {
            Components.Print(g, printSettings);
        }

        #endregion
       
    }
}
