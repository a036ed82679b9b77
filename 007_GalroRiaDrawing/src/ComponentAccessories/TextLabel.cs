/*
 * Draws a text label on a DrawingPanel, with a transparent background by default. It fills its
 * rectangle, draws a red border while hovered or selected, draws its text 10 pixels in from the
 * corner, and repaints a padded area after each resize.
 */
using System;
using System.Linq;
using System.Drawing;
using GalroRia.Drawing.Interfaces;
using GalroRia.Drawing.UI;
using GalroRia.Drawing.DrawObjects;

namespace GalroRia.Drawing.ComponentAccessories
{
    class TextLabel : DrawStandardComponent
    {
        public TextLabel(DrawingPanel s)
            : base(s)
        {
            this.BackColor = Color.Transparent;
        }

        public override bool Hit(Point p)
        {
  // A point counts as a hit only if the 5×5 square starting there lies wholly inside the label, so
  // points within 5 pixels of the right or bottom edge miss.
  return rectangle.Contains(new Rectangle(p, new Size(5, 5)));
        }

        /// <summary>
        /// 绘制图形
        /// </summary>
        /// <param name="graphics"></param>
        public override void Paint(Graphics graphics)
        {
            graphics.FillRectangle(backColorBrush, rectangle);//画布
            if (Hovered || IsSelected)//边框
                graphics.DrawRectangle(new Pen(Color.Red, 2), rectangle);
            if (text != string.Empty)
                graphics.DrawString(text, DefaultFont, Brushes.Black, rectangle.X + 10, rectangle.Y + 10);
        }

        public override void Invalidate()
        {
            Rectangle r = rectangle;
            // Shifting 5 pixels up and left and then growing 20 on every side leaves margins of 25
            // at the top-left and 15 at the bottom-right. For example, (100,100,50,20) becomes
            // (75,75,90,60).
            r.Offset(-5,-5);
            r.Inflate(20, 20);
            DrawingSite.Invalidate(r);
        }

        public override void Resize(int width, int height)
        {
            base.Resize(width, height);
            Invalidate();
        }
    }
}
