using System.Collections.Generic;
using System.Drawing;
using GalroRia.Common;
using GalroRia.Drawing.UI;

namespace GalroRia.Drawing.Interfaces
{
    /// <summary>
    /// An item of the drawing as DrawingManager and the lists handle it: it paints and prints
    /// itself, answers hit tests, moves, connects to other items and keeps its data component in
    /// step with what is drawn.
    /// </summary>
    public interface IDrawComponent
    {
        bool IsSelected { get; set; }
        List<string> AttachedComponentsName { get; }

        void Paint(Graphics g);
        void Print(Graphics g, WCFPrintSettings printSettings);

        bool Hit(Point p);
        IDrawComponent HitComponent(Point p);
        IDrawObject HitConnector(Point p);
        IPort HitPort(Point p);
        bool IsIntersectionHit(Point p);

        void Invalidate();
        void Move(Point p);
        void Shift(Point p);
        void Scroll(Point p);
        void ValidatePosition(Point p);
        Rectangle GetRect();
        void SnapToGrid();

        void Attach(IDrawComponent component);
        IComponent GetComponent();
        void SetComponent(IComponent component);
        void SetViewState(IComponent component);
        void UpdateData();
        string GetWCFType();

        void SetSelected(bool selected);
        void SetHovered(bool hovered, Point pt, bool connectionEffect);
        void SetIntersected(Point pt, bool intersected);
        void SetHitPoint(Point hitPoint);
        void SetImage(Bitmap image);
        void SetText(string text);
        void SetDrawingSite(DrawingPanel panel);
    }
}
