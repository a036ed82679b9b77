/*
 * Base class for design-editor components. It stores a name, a type tag, start and end
 * coordinates, size, a reshape flag with two middle points, lists of ports and connectors, a
 * comment, a program file name and a parent. The copy constructor, which Clone uses, copies the
 * scalar fields and fills new lists with each port's and connector's Clone result. Serialization,
 * cloning and validation are virtual; the base versions return an empty string or null, or do
 * nothing, and derived classes such as CableComponent override them with their own XML layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GalroRia.Common;
using GalroRia.ConfigurationManagement;

namespace GalroRia.Data
{
    [Serializable]
    public class Component : IComponent, IXMLSerialize, ISerialize, ICloneable, IValidate
    {
        private string name = null;
        private string objectType = null;
        private int startXCoordinate;
        private int startYCoordinate;
        private int endXCoordinate;
        private int endYCoordinate;
        private int width;
        private int height;
        protected string programFileName = string.Empty;
        private bool isModified = false;
        private string imageName = string.Empty;

        private bool reshape = false;
        private Point middle1 = new Point();
        private Point middle2 = new Point();
        /// <summary>
        /// Ports keep insertion order, which decides which port Port(Point) returns when hit areas
        /// overlap.
        /// </summary>
        private List<IPort> ports = new List<IPort>();
        private List<IConnector> connectors = new List<IConnector>();
        private string comment = string.Empty;
        private IComponent parent = null;

        public Component()
        {
        }

        /// <summary>
        /// Point is a struct, so middle1 and middle2 are copied by value. Ports and connectors go
        /// into this instance's own lists through their Clone methods.
        /// </summary>
        public Component(Component obj)
        {
            this.name = obj.name;
            this.objectType = obj.objectType;
            this.startXCoordinate = obj.startXCoordinate;
            this.startYCoordinate = obj.startYCoordinate;
            this.endXCoordinate = obj.endXCoordinate;
            this.endYCoordinate = obj.endYCoordinate;
            this.width = obj.width;
            this.height = obj.height;
            this.isModified = obj.isModified;
            this.imageName = obj.imageName;
            // Reshape Property
            this.reshape = obj.reshape;
            this.middle1 = obj.middle1;
            this.middle2 = obj.middle2;

            foreach (IPort port in obj.Ports)
                this.ports.Add((IPort)port.Clone());

            foreach(IConnector connector in obj.Connectors)
                this.Connectors.Add((IConnector)connector.Clone());
        }

        public IComponent Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// Reshape flag
        /// </summary>
        public bool Reshape
        {
            get { return reshape; }
            set { reshape = value; }
        }

        /// <summary>
        /// Middle1 Point
        /// </summary>
        public Point Middle1
        {
            get { return middle1; }
            set { middle1 = value; }
        }

        /// <summary>
        /// Middle2 Point
        /// </summary>
        public Point Middle2
        {
            get { return middle2; }
            set { middle2 = value; }
        }

        /// <summary>
        /// Ports property to maintain multiple
        /// ports information
        /// </summary>
        public List<IPort> Ports
        {
            get { return ports; }
            set { ports = value; }
        }

        public List<IConnector> Connectors
        {
            get { return connectors; }
            set { connectors = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string ObjectType
        {
            get { return objectType; }
            set { objectType = value; }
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

        public bool IsModified
        {
            get { return isModified; }
            set { isModified = value; }
        }

        public string ImageName
        {
            get { return imageName; }
            set { imageName = value; }

        }

        /// <summary>
        /// Serializes the component. Needs to be overriden by the extended components
        /// </summary>
        /// <returns></returns>
        public virtual string Serialize()
        {
            return string.Empty;
        }

        public virtual void DeSerialize(string xmlString)
        {
        }

        public virtual void DeSerialize(XMLNode xmlNode)
        {
        }

        public virtual XMLNode CreateXMLStructure()
        {
            return null;
        }    

        /// <summary>
        /// Derived classes override this to return their own type; the base copy is a plain
        /// Component.
        /// </summary>
        public virtual object Clone()
        {
            Component component = new Component(this);
            return component;        
        }

        public virtual IError Validate() // Data Validation
        {
            return null;
        }

        /// <summary>
        /// AddPort method to Add Port in the port list
        /// </summary>
        /// <param name="port"></param>
        public void AddPort(IPort port)
        {
            ports.Add(port);
        }

        /// <summary>
        /// DeletePort method to Delete Port from the port list
        /// </summary>
        /// <param name="port"></param>
        public void DeletePort(IPort port)
        {
            // List.Remove drops only the first entry equal to port and does nothing if the port is
            // absent.
            ports.Remove(port);
        }

        /// <summary>
        /// UpdatePort method to update the port values
        /// </summary>
        /// <param name="port"></param>
        public void UpdatePort(IPort oldPort, IPort newPort)
        {
            if (Ports.Contains(oldPort))
            {
                DeletePort(oldPort);
                AddPort(newPort);
            }
        }

        public IPort CurrentPort
        {
            get { return null; }
        }

        /// <summary>
        /// Hit-tests a 20 by 20 square centred on each port's MovingLocation and returns the first
        /// port, in list order, whose square contains pt, or null if none does. Example: a port at
        /// (100, 50) gives a square at X 90, Y 40. Rectangle.Contains includes the left and top
        /// edges and excludes the right and bottom, so (90, 40) and (109, 59) hit while (110, 50)
        /// misses.
        /// </summary>
        public IPort Port(Point pt)
        {
            // A single rectangle is reused, and every field is reset for each port before the
            // test.
            Rectangle rect = new Rectangle();

            foreach (IPort p in Ports)
            {
                rect.X = p.MovingLocation.X - 10;
                rect.Y = p.MovingLocation.Y - 10;
                rect.Height = 20;
                rect.Width = 20;
                if (rect.Contains(pt))
                    return p;
            }
            return null;
        }

        /// <summary>
        /// Matches by exact, case-sensitive name. The base returns itself or null, and derived
        /// components can override this to search their own children.
        /// </summary>
        public virtual IComponent GetSubComponent(string name)
        {
            return (this.name == name) ? this : null;
        }

        public string ProgramFileName
        {
            get { return programFileName; }
            set { programFileName=value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        /// <summary>
        /// The foreach casts each entry to the concrete Port class, so the list must hold only Port
        /// instances or the loop throws InvalidCastException.
        /// </summary>
        public void ClearPortInforamtion()
        {
            foreach (Port currentPort in Ports)
                currentPort.ClearPort();
            
        }
    }
}
