using System.Collections.Generic;

namespace GalroRia.Common
{
    /// <summary>
    /// Components handed to commands and the clipboard. clone() copies every component, so undo
    /// and paste work on objects separate from the originals.
    /// </summary>
    public class DataComponents<T> where T : class, IComponent
    {
        private List<T> list = new List<T>();

        public List<T> List
        {
            get { return list; }
        }

        public void Add(T component)
        {
            list.Add(component);
        }

        /// <summary>
        /// Returns the first component with the given name, or null.
        /// </summary>
        public T FindComponent(string name)
        {
            return list.Find(component => component.Name == name);
        }

        public DataComponents<T> clone()
        {
            DataComponents<T> copy = new DataComponents<T>();
            foreach (T component in list)
            {
                copy.Add((T)component.Clone());
            }
            return copy;
        }
    }
}
