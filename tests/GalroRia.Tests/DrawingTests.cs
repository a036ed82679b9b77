/*
 * Tests the drawing through the real DrawingPanel and DrawingManager in a shown form. Drops call
 * the manager's drag-drop handler with a ButtonItem tagged with the component type. Mouse work
 * raises the panel's protected mouse handlers through the Site subclass. The Window fixture is
 * built once and shared by every test, so the constructor only resets the document, zoom and
 * observers, giving each test an empty drawing at zoom 1. Assertions read both the drawn objects
 * (rectangles, port points, cable ends) and the data components behind them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GalroRia.Data;
using GalroRia.Drawing;
using GalroRia.Drawing.DrawObjects;
using GalroRia.Drawing.UI;
using Xunit;

namespace GalroRia.Tests
{
    using ConfigurationManager = GalroRia.ConfigurationManagement.ConfigurationManager;

    /// <summary>
    /// The drawing as the main window hosts it: a DrawingPanel in a PanelEx with its DrawingManager,
    /// driven by drops from the component list and by the mouse.
    /// </summary>
    [Collection("ShippedConfiguration")]
    public class DrawingTests : IClassFixture<DrawingTests.Window>
    {
        /// <summary>
        /// One window for the class. Its DrawingManager stays registered with the document manager,
        /// so the document manager is let go afterwards and the next user gets a fresh one.
        /// </summary>
        public class Window : IDisposable
        {
            public readonly Site Site;
            public readonly DrawingManager Manager;
            readonly Form form = new Form { ClientSize = new Size(900, 700) };

            public Window()
            {
                // The same set-up as DataTests: shipped configuration loaded, singleton created,
                // then its application path pointed back at the shipped copy.
                string startupPath = ShippedConfiguration.Load();
                DocumentManager.GetInstance();
                ConfigurationManager.Default.ApplicationPath = startupPath;
                PanelEx parent = new PanelEx { Dock = DockStyle.Fill };
                // The panel is larger than the 900x700 form and sits in a PanelEx inside it. The
                // form is shown so the panel has a screen position for PointToScreen in Drop.
                Site = new Site { Size = new Size(2000, 1846) };
                parent.Controls.Add(Site);
                form.Controls.Add(parent);
                form.Show();
                // Each type the tests drop gets a blank 32x32 image under its name in the side
                // bar's image list.
                SideBar componentList = new SideBar { ImagesMedium = new ImageList() };
                foreach (string type in new[] { "PLC", "HG", "CABLE" })
                    componentList.ImagesMedium.Images.Add(type, new Bitmap(32, 32));
                Manager = new DrawingManager(Site, componentList);
            }

            public void Dispose()
            {
                form.Dispose();
                DocumentManager.GetInstance().Dispose(true);
            }
        }

        public class Site : DrawingPanel
        {
            /// <summary>
            /// A left press, one move and a release, the shortest drag the panel sees. Equal points
            /// make it a click.
            /// </summary>
            public void Mouse(Point down, Point up)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, down.X, down.Y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, up.X, up.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, up.X, up.Y, 0));
            }

            public void Hover(Point at)
            {
                // A move with no button held, as the pointer resting over a point before a press.
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, at.X, at.Y, 0));
            }
        }

        readonly Site site;
        readonly DrawingManager manager;
        readonly DocumentManager documentManager = DocumentManager.GetInstance();

        public DrawingTests(Window window)
        {
            site = window.Site;
            manager = window.Manager;
            if (documentManager.ActiveDocument != null)
                documentManager.CloseDocumentWithoutSave();
            documentManager.NewDocument(string.Empty);
            // ZoomChangesTheScrollAreaAndTheMousePoints leaves zoom at 2, so every test puts it
            // back to 1. NotifyObservers then makes the drawing pick up the new empty document.
            manager.Zoom(1f);
            documentManager.NotifyObservers();
        }

        void Drop(string type, int x, int y)
        {
            // The drag event carries screen coordinates, so the panel point is converted first.
            // The data is keyed by ButtonItem's full type name, with the component type in Tag.
            Point screen = site.PointToScreen(new Point(x, y));
            DataObject data = new DataObject("DevComponents.DotNetBar.ButtonItem", new ButtonItem { Tag = type });
            manager.DrawingPan_DragDrop(site, new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        DrawStandardComponent Unit(string type)
        {
            // Single throws when no unit, or more than one, has that type, so each test drops each
            // type at most once.
            return manager.Components.List.OfType<DrawStandardComponent>().Single(unit => ((StandardComponent)unit.GetComponent()).ComponentType == type);
        }

        DrawStraightCable Cable(int index)
        {
            return manager.Components.List.OfType<DrawStraightCable>().ElementAt(index);
        }

        Point PortEnd(DrawStandardComponent unit, int port)
        {
            // MovingPoint is the drawn end of a port, where a cable end is dragged to connect.
            return unit.Ports.List[port].MovingPoint.Point;
        }

        /// <summary>
        /// A controller at (100,100), a display at (400,100) and a cable from the controller's first
        /// port to the display's first port, drawn by dragging the cable's ends.
        /// </summary>
        DrawStraightCable Connect()
        {
            Drop("PLC", 100, 100);
            Drop("HG", 400, 100);
            Drop("CABLE", 200, 300);
            DrawStraightCable cable = Cable(0);
            // Each end of the cable is dragged from where the drop left it onto the first port of
            // one unit.
            site.Mouse(cable.From.Point, PortEnd(Unit("PLC"), 0));
            site.Mouse(cable.To.Point, PortEnd(Unit("HG"), 0));
            return cable;
        }

        [Fact]
        public void DroppedControllerAndDisplayAreDrawnWithTheirPorts()
        {
            Drop("PLC", 100, 100);
            Drop("HG", 400, 100);

            // At zoom 1 a dropped unit's top-left lands on the drop point.
            Assert.Equal(new Point(100, 100), Unit("PLC").GetRect().Location);
            Assert.Equal(new Point(400, 100), Unit("HG").GetRect().Location);
            Assert.Equal(2, Unit("PLC").Ports.Count);
            Assert.Equal(2, Unit("HG").Ports.Count);
            // The drawn port end and the data port's MovingLocation agree.
            Assert.Equal(PortEnd(Unit("PLC"), 0), Unit("PLC").Ports.List[0].DataPort.MovingLocation);
        }

        [Fact]
        public void CableDrawnFromPortToPortConnectsBothEndsInTheData()
        {
            DrawStraightCable cable = Connect();

            CableComponent data = (CableComponent)cable.GetComponent();
            // Attached components are listed in the order the ends were connected, From first.
            Assert.Equal(new[] { Unit("PLC").GetComponent().Name, Unit("HG").GetComponent().Name }, data.AttachedComponents.Cast<string>());
            Assert.Equal(data.Name, Unit("HG").Ports.List[0].DataPort.CableComponentName);
            Assert.Equal(new Point(data.EndXCoordinate, data.EndYCoordinate), PortEnd(Unit("HG"), 0));
        }

        [Fact]
        public void MovedComponentKeepsItsCableAttachedAndUndoPutsItBack()
        {
            DrawStraightCable cable = Connect();
            Point start = PortEnd(Unit("PLC"), 0);

            // A drag from (140,130), inside the PLC at (100,100), moves it by (50,30).
            site.Mouse(new Point(140, 130), new Point(190, 160));

            // (100,100) plus (50,30) gives (150,130). The cable's From end follows the port.
            Assert.Equal(new Point(150, 130), Unit("PLC").GetRect().Location);
            Assert.Equal(PortEnd(Unit("PLC"), 0), cable.From.Point);
            // The cable's data start moves by the same (50,30) offset.
            Assert.Equal(new Point(start.X + 50, start.Y + 30), new Point(cable.GetComponent().StartXCoordinate, cable.GetComponent().StartYCoordinate));

            // The move is one undoable step. Undo restores the unit, the cable end and the
            // attachment.
            UndoRedoManager.Default.Undo();

            Assert.Equal(new Point(100, 100), Unit("PLC").GetRect().Location);
            Assert.Equal(start, Cable(0).From.Point);
            Assert.Contains(Cable(0), Unit("PLC").AttachedComponents);
        }

        [Fact]
        public void GroupMovedTogetherIsUndoneTogether()
        {
            Drop("PLC", 100, 100);
            Drop("HG", 400, 100);
            // A drag on empty space from (50,50) to (700,400) draws a selection box around both
            // units.
            site.Mouse(new Point(50, 50), new Point(700, 400));
            // The pointer rests on the PLC before the press, as a user would hover before
            // dragging.
            site.Hover(new Point(140, 130));

            // Dragging the PLC moves the whole selection, so the display at (400,100) also moves
            // by (50,30), to (450,130).
            site.Mouse(new Point(140, 130), new Point(190, 160));
            Assert.Equal(new Point(450, 130), Unit("HG").GetRect().Location);

            // A single undo puts both units back.
            UndoRedoManager.Default.Undo();
            Assert.Equal(new Point(100, 100), Unit("PLC").GetRect().Location);
            Assert.Equal(new Point(400, 100), Unit("HG").GetRect().Location);
        }

        [Fact]
        public void CableListingAComponentNoLongerThereKeepsTheOthersAttached()
        {
            DrawStraightCable cable = Connect();
            ((CableComponent)cable.GetComponent()).AttachedComponents.Insert(0, "Gone");

            // After a name matching no component is put first, the refresh drops it and keeps the
            // two real attachments in order.
            documentManager.NotifyObservers();

            Assert.Equal(new[] { Unit("PLC").GetComponent().Name, Unit("HG").GetComponent().Name }, ((CableComponent)Cable(0).GetComponent()).AttachedComponents.Cast<string>());
            Assert.Contains(Cable(0), Unit("PLC").AttachedComponents);
        }

        [Fact]
        public void ReshapedCableBendsLevelWithItsEndsAndItsMiddleIsDraggedSideways()
        {
            DrawStraightCable cable = Connect();
            // A click on the cable's From end selects it. The click on empty space at (10,600)
            // leaves it as the manager's StraightCable.
            site.Mouse(cable.From.Point, cable.From.Point);
            site.Mouse(new Point(10, 600), new Point(10, 600));
            Assert.Same(cable, manager.StraightCable);

            // Turning Reshape on and calling ReshapeCable gives the cable its two middle points.
            cable.Reshape = true;
            cable.ReshapeCable();
            // The grab point is Middle1's x at the height halfway between the two ends.
            Point middle = new Point(cable.Middle1.Point.X, (cable.From.Point.Y + cable.To.Point.Y) / 2);
            site.Mouse(middle, new Point(middle.X + 40, middle.Y));

            // After the sideways drag the first bend stays level with From and the second with To.
            // The second bend's x follows the drag to middle.X + 40.
            Assert.Equal(cable.From.Point.Y, cable.Middle1.Point.Y);
            Assert.Equal(cable.To.Point.Y, cable.Middle2.Point.Y);
            Assert.Equal(middle.X + 40, cable.Middle2.Point.X);
            // The reshape and Middle1 are written back to the data component.
            Assert.True(cable.GetComponent().Reshape);
            Assert.Equal(cable.Middle1.Point, cable.GetComponent().Middle1);
        }

        [Fact]
        public void ZoomChangesTheScrollAreaAndTheMousePoints()
        {
            manager.Zoom(2f);

            // At zoom 2 the scroll area is the client size halved in each direction.
            Assert.Equal(new Rectangle(0, 0, site.ClientSize.Width / 2, site.ClientSize.Height / 2), site.ScrollRect);
            // Mouse points are divided by the zoom: (200,100) at zoom 2 becomes (100,50).
            Assert.Equal(new Point(100, 50), manager.TransformPointsWithZoom(new Point(200, 100)));
        }

        [Fact]
        public void SecondCableOnAnOccupiedPortIsRefused()
        {
            DrawStraightCable first = Connect();
            Drop("CABLE", 200, 400);
            DrawStraightCable second = Cable(1);

            // The second cable's From end is dragged onto the PLC's first port, which the first
            // cable already holds.
            site.Mouse(second.From.Point, PortEnd(Unit("PLC"), 0));

            Assert.Empty(((CableComponent)second.GetComponent()).AttachedComponents);
            // The port keeps the first cable, and the second cable stays unattached on both sides.
            Assert.Equal(first.GetComponent().Name, Unit("PLC").Ports.List[0].DataPort.CableComponentName);
            Assert.DoesNotContain(second, Unit("PLC").AttachedComponents);
        }
    }
}
