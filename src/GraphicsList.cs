using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace RegCsharp
{
    /// <summary>
    /// List of the shapes of one kind on the drawing area. UpdateList numbers them by position, so
    /// that Number = index + 1.
    /// </summary>
    [Serializable]
    public class GraphicsList<T> : IEnumerable<T> where T : Shapes
    {
        private readonly List<T> list = new List<T>();

        public int Count
        {
            get { return list.Count; }
        }

        public T this[int index]
        {
            get { return index >= 0 && index < list.Count ? list[index] : null; }
            set { list[index] = value; }
        }

        public void Add(T o)
        {
            list.Add(o);
        }

        public void Delete(int index)
        {
            list.RemoveAt(index);
        }

        public void UnselectAll()
        {
            foreach (T o in list) o.Selected = false;
        }

        public void UpdateList()
        {
            for (int i = 0; i < list.Count; i++) list[i].Number = i + 1;
        }

        public int SelectionCount
        {
            get { return list.FindAll(o => o.Selected).Count; }
        }

        public T GetSelectedObject(int index)
        {
            return list.FindAll(o => o.Selected)[index];
        }

        /// <summary>
        /// Adds every shape that the rectangle touches to the selection.
        /// </summary>
        public void SelectInRectangle(Rectangle rectangle)
        {
            foreach (T o in list)
                if (o.IntersectsWith(rectangle)) o.Selected = true;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
