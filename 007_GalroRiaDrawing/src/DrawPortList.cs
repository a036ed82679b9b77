using System.Drawing;
using GalroRia.Drawing.DrawObjects;
using GalroRia.Drawing.Interfaces;

namespace GalroRia.Drawing
{
    /// <summary>
    /// The ports or power connectors of a component, with the hit tests and state changes the
    /// component passes on to all of them.
    /// </summary>
    public class DrawConnectionList<T> : DrawList<T> where T : DrawComponent
    {
        /// <summary>
        /// The first item whose connection point lies under p, or null.
        /// </summary>
        public T HitPort(Point p)
        {
            foreach (T item in List)
            {
                if (item.HitConnector(p) != null)
                    return item;
            }
            return null;
        }

        public IDrawObject HitConnector(Point p)
        {
            T item = HitPort(p);
            return item == null ? null : item.HitConnector(p);
        }

        public bool Hit(Point p)
        {
            return IsSomeComponentHit(p);
        }

        public void SetHovered(bool hovered, Point pt, bool connectionEffect)
        {
            foreach (T item in List)
                item.SetHovered(hovered, pt, connectionEffect);
        }

        public void SetHitPoint(Point hitPoint)
        {
            foreach (T item in List)
                item.SetHitPoint(hitPoint);
        }

        public void UpdateData()
        {
            foreach (T item in List)
                item.UpdateData();
        }
    }

    public class DrawPortList : DrawConnectionList<DrawPort>
    {
        public DrawPort HitFromPort(Point p)
        {
            foreach (DrawPort port in List)
            {
                if (port.HitFromPoint(p))
                    return port;
            }
            return null;
        }

        public bool HitFrom(Point p)
        {
            return HitFromPort(p) != null;
        }

        public void SetSelected(bool selected)
        {
            SetSelection(selected);
        }

        public void SetIntersected(Point pt, bool intersected)
        {
            foreach (DrawPort port in List)
                port.SetIntersected(pt, intersected);
        }

        /// <summary>
        /// True when every port is in place, and so for a component without ports.
        /// </summary>
        public bool ValidateComponentPosition()
        {
            foreach (DrawPort port in List)
            {
                if (!port.ValidateComponentPosition())
                    return false;
            }
            return true;
        }
    }

    public class DrawPowerConnectorList : DrawConnectionList<DrawConnector>
    {
    }
}
