using System.Drawing;
using GalroRia.Common;
using GalroRia.Drawing.UI;

namespace GalroRia.Drawing.DrawObjects
{
    /// <summary>
    /// A picture placed on the drawing. It is framed, moved and resized with the eight handles
    /// like a text component, and shows its image stretched over its rectangle.
    /// </summary>
    internal class DrawPictureComponent : DrawTextComponent
    {
        public DrawPictureComponent(DrawingPanel site, Point pt)
            : base(site, pt)
        {
            type = "PICTURECOMPONENT";
        }

        public override void Paint(Graphics g)
        {
            if (!ValidateComponentPosition()) return;
            if (componentImage != null)
                g.DrawImage(componentImage, rectangle);
            g.DrawRectangle(IsSelected ? SelectedPen : Pens.Black, rectangle);
            if (IsSelected)
            {
                foreach (ConnectionPoint handle in connectionPoints)
                {
                    handle.Hovered = true;
                    handle.Paint(g);
                }
            }
        }

        public override void Print(Graphics g, WCFPrintSettings printSettings)
        {
            Rectangle rect = new Rectangle(rectangle.X - printSettings.PageOffsetX, rectangle.Y - printSettings.PageOffsetY, rectangle.Width, rectangle.Height);
            if (componentImage != null)
                g.DrawImage(componentImage, rect);
        }

        /// <summary>
        /// Unlike a text component no font is read; only the place and size are given to the data.
        /// </summary>
        public override void SetComponent(IComponent component)
        {
            component.StartXCoordinate = rectangle.X;
            component.StartYCoordinate = rectangle.Y;
            component.Height = Height;
            component.Width = Width;
            datacomponent = component;
        }

        public override void SetViewState(IComponent component)
        {
            rectangle = new Rectangle(component.StartXCoordinate, component.StartYCoordinate, component.Width, component.Height);
            StartXCoordinate = rectangle.X;
            StartYCoordinate = rectangle.Y;
            datacomponent = component;
            UpdateConnectionPoint();
        }

        /// <summary>
        /// Releases the image, and with it the lock on its file.
        /// </summary>
        public override void Dispose()
        {
            if (componentImage != null)
                componentImage.Dispose();
        }
    }
}
