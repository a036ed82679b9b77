/*
 * Keeps an ordered list of drawing items and forwards painting, printing, moving, selection and
 * hit testing to each of them through IDrawComponent. The list order is the paint order: Paint
 * walks from index 0 upward, so later items are drawn over earlier ones. AddToFirst, SendToBack
 * and BringToFront change stacking by moving items within the list. Item data is pulled out as
 * DataComponents by calling UpdateData before GetComponent, so the returned components match the
 * current drawing state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GalroRia.Drawing.Interfaces;
using System.Drawing;
using GalroRia.Drawing.DrawObjects;
using GalroRia.Common;
using GalroRia.Data;
using System.Xml.Serialization;
using GalroRia.ConfigurationManagement.ConfigurationDataObjects;
using GalroRia.ConfigurationManagement;

namespace GalroRia.Drawing
{
    /// <summary>
    /// Every member that touches an item casts T to IDrawComponent, so storing a T that doesn't
    /// implement it leads to InvalidCastException when those members run.
    /// </summary>
    public class DrawList<T>
    {
        #region Private Fields
        private List<T> list;
        /// <summary>
        /// Scratch list rebuilt on each BringToFront call to hold the cables that must end up on
        /// top.
        /// </summary>
        private List<T> tempList;
        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the live backing list, so changes made through it bypass the duplicate checks in
        /// the Add methods.
        /// </summary>
        public List<T> List
        {
            get
            {
                return this.list;
            }
        }

        public T this[int index]
        {
            get
            {
                return list[index];
            }
            set
            {
                list[index] = value;
            }
        }
        public DataComponents<IComponent> DataComponents
        {
            get
            {
                // An empty list yields an empty collection; otherwise there is one component per
                // item, in list order.
                DataComponents<IComponent> cs = new DataComponents<IComponent>();
                if (list.Count > 0)
                {
                    IDrawComponent d;
                    foreach (T t in list)
                    {
                        d = (IDrawComponent)t;
                        d.UpdateData();
                        cs.Add(d.GetComponent());
                    }
                }
                return cs;
            }
        }

        /// <summary>
        /// Linear search returning the first item whose component Name equals name, or null when
        /// none matches or the list is empty.
        /// </summary>
        public IDrawComponent FindComponent(string name)
        {
            if (list.Count > 0)
            {
                IDrawComponent d;
                foreach (T t in list)
                {
                    d = (IDrawComponent)t;
                    if (d.GetComponent().Name == name)
                    {
                        return d;
                    }
                }
            }
            return null;
        }
        public DataComponents<IComponent> SelectedAttachedComponents
        {
            get
            {
                DataComponents<IComponent> cs = new DataComponents<IComponent>();
                IDrawComponent d, d1;

                foreach (T t in list)
                {
                    d = (IDrawComponent)t;
                    if (d.IsSelected)
                    {
                        d.UpdateData();
                        cs.Add(d.GetComponent());
                        // Attached items are looked up by name, and names with no matching item
                        // are skipped. No duplicate filtering happens here, so an item attached to
                        // two selected items, or itself selected, is added each time.
                        foreach (string s in d.AttachedComponentsName)
                        {
                            d1 = this.FindComponent(s);
                            if (d1 != null)
                            {
                                d1.UpdateData();
                                cs.Add(d1.GetComponent());
                            }
                        }
                    }
                }
                return cs;
            }
        }

        public int Count
        {
            get
            {
                return list.Count;
            }
        }


        #endregion

        #region Constructors

        public DrawList()
        {
            this.list = new List<T>();
        }

        /// <summary>
        /// Copies the collection into a new list; null gives an empty list.
        /// </summary>
        public DrawList(IEnumerable<T> collection)
        {
            this.list = collection != null ? new List<T>(collection) : new List<T>();
        }

        #endregion

        #region Public Methods

        public void Paint(Graphics g)
        {
            for (int i = 0; i < list.Count; i++)
            {
                ((IDrawComponent)list[i]).Paint(g);
            }
        }

        /// <summary>
        /// To print 
        /// </summary>
        /// <param name="g"></param>
        /// <param name="printSettings"></param>
        public void Print(Graphics g, WCFPrintSettings printSettings)
        {
            for (int i = 0; i < list.Count; i++)
            {
                ((IDrawComponent)list[i]).Print(g, printSettings);
            }
        }
        public void Invalidate()
        {
            for (int i = 0; i < list.Count; i++)
            {
                ((IDrawComponent)list[i]).Invalidate();
            }
        }

        public void Scroll(Point pt)
        {

            // Unlike Move and Shift, Scroll refreshes each item's data right after moving it.
            for (int i = 0; i < list.Count; i++)
            {
                ((IDrawComponent)list[i]).Scroll(pt);
                ((IDrawComponent)list[i]).UpdateData();
            }
        }

        public void Move(Point pt)
        {

            for (int i = 0; i < list.Count; i++)
            {
                ((IDrawComponent)list[i]).Move(pt);
            }
        }

        public void Shift(Point pt)
        {

            for (int i = 0; i < list.Count; i++)
            {
                ((IDrawComponent)list[i]).Shift(pt);
            }
        }

        public void ValidatePosition(Point p)
        {

            for (int i = 0; i < list.Count; i++)
            {
                ((IDrawComponent)list[i]).ValidatePosition(p);
            }
        }

        /// <summary>
        /// Duplicates are ignored: an item already present keeps its position instead of moving to
        /// the front.
        /// </summary>
        public void AddToFirst(T t)
        {
            if (!list.Contains(t))
                list.Insert(0, t);
        }

        public void AddToLast(T t)
        {
            if (!list.Contains(t))
            {
                list.Add(t);
            }
        }
        public void Add(T t)
        {
            if (!list.Contains(t))
                list.Add(t);
        }

        public void Remove(T t)
        {
            // Absent items are ignored, since List.Remove just returns false.
            list.Remove(t);
        }

        public void Clear()
        {
            list.Clear();
        }

        /// <summary>
        /// Only DrawPictureComponent items are disposed before the list is emptied; other items are
        /// just dropped.
        /// </summary>
        public void ClearAndDispose()
        {
            IDrawComponent drawComp;
            foreach (T t in this.List)
            {
                drawComp = (IDrawComponent)t;
                if (drawComp is DrawPictureComponent)
                {
                    ((DrawComponent)drawComp).Dispose();
                }
            }
            list.Clear();
        }

        /// <summary>
        /// Stops at the first item whose Hit returns true; an empty list gives false.
        /// </summary>
        public bool IsSomeComponentHit(Point tempPoint)
        {
            IDrawComponent drawComp;
            foreach (T t in list)
            {
                drawComp = (IDrawComponent)t;
                if (drawComp.Hit(tempPoint))
                {
                    return true;
                }
            }
            return false;
        }

        public void SetSelection(bool status)
        {
            IDrawComponent drawComp;
            foreach (T t in list)
            {
                drawComp = (IDrawComponent)t;
                drawComp.SetSelected(status);
            }
        }

        /// <summary>
        /// Moves t to the end, then moves every DrawCable and DrawMultiCable after it, in their
        /// existing order, so cables stay above other items. Example: [A, Cable1, B] with t = A
        /// becomes [Cable1, B, A] and then [B, A, Cable1]. t is appended even if it wasn't in the
        /// list.
        /// </summary>
        public void BringToFront(T t)
        {
            tempList = new List<T>();
            T drawCableComp;

            foreach (T th in this.List)
            {
                drawCableComp = th;
                if (drawCableComp is DrawCable || drawCableComp is DrawMultiCable)
                {
                    if (!tempList.Contains(drawCableComp))
                        tempList.Add(drawCableComp);
                }
            }
            list.Remove(t);
            list.Add(t);

            foreach (T t1 in tempList)
            {
                drawCableComp = t1;

                list.Remove(drawCableComp);
                list.Add(drawCableComp);
            }
        }

        /// <summary>
        /// Moves t to index 0, so it is drawn first and lies under everything else; like
        /// BringToFront, it inserts t even when it wasn't present.
        /// </summary>
        public void SendToBack(T t)
        {
            list.Remove(t);
            list.Insert(0, t);
        }

        public void SetViewState(GalroRia.Common.IComponent component)
        {
            IDrawComponent drawComp;
            foreach (T t in list)
            {
                drawComp = (IDrawComponent)t;
                drawComp.SetViewState(component);
            }
        }

        /// <summary>
        /// Calls the dispose of all pictures. 
        /// This is used for closing of the project so as to release the lock over the Directories.
        /// </summary>
        public void Dispose()
        {
            // Unlike ClearAndDispose, items stay in the list; picture items are disposed and their
            // image set to null.
            IDrawComponent drawComp;
            foreach (T t in this.List)
            {
                drawComp = (IDrawComponent)t;
                if (drawComp is DrawPictureComponent)
                {
                    ((DrawComponent)drawComp).Dispose();
                    ((DrawComponent)drawComp).SetImage(null);
                }
            }
        }
        #endregion
    }


}
