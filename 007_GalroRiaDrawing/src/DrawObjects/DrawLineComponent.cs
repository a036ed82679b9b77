using System.Drawing;
using GalroRia.Drawing.Interfaces;
using GalroRia.Drawing.UI;
using IComponent = GalroRia.Common.IComponent;

namespace GalroRia.Drawing.DrawObjects
{
    /// <summary>
    /// A drawing made of connection points and the lines between them: a port, a cable, a
    /// multi-cable or one of its branches. It is always painted, and repaints the area around its
    /// points.
    /// </summary>
    public abstract class DrawLineComponent : DrawComponent
    {
        protected DrawLineComponent()
        {
        }

        protected DrawLineComponent(DrawingPanel site)
            : base(site)
        {
        }

        public override void Invalidate()
        {
            Rectangle r = GetRect();
            r.Inflate(10, 10);
            DrawingSite.Invalidate(r);
        }

        public override bool ValidateComponentPosition()
        {
            return true;
        }

        /// <summary>
        /// A cable is connected by the component: it checks its rules and then records itself on
        /// the cable. Lines do not connect to lines.
        /// </summary>
        public override void Attach(IDrawComponent component)
        {
            if (!(component is DrawLineComponent))
                component.Attach(this);
        }

        public override void SetComponent(IComponent component)
        {
            datacomponent = component;
            UpdateData();
        }

        public override void SetViewState(IComponent component)
        {
        }

        public override void UpdateData()
        {
        }
    }
}
