/*
 * Wraps a private list of items with index access, add and remove, and moves that swap an item
 * with its neighbour. Items are found by IndexOf, so moves and the can-move checks act on the
 * first equal item. A property grid shows the collection through its type converter, and ToString
 * stays empty.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace DalleVex.Core
{
    /// <summary>
    /// An ordered list of items that a property grid shows as one child per item
    /// (EnumerableCollectionConverter); items can be moved up and down within it.
    /// </summary>
    [TypeConverter(typeof(EnumerableCollectionConverter))]
    public class EnumerableCollection<T> : IEnumerable<T>
    {
        private readonly List<T> items = new List<T>();

        public EnumerableCollection(string itemName)
        {
            ItemName = itemName;
        }

        /// <summary>The name of the collection as shown to the user.</summary>
        [Browsable(false)]
        public string ItemName { get; }

        [Browsable(false)]
        public int Count => items.Count;

        public T this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public int IndexOf(T item) => items.IndexOf(item);

        public void Add(T item) => items.Add(item);

        public bool Remove(T item) => items.Remove(item);

        /// <summary>
        /// False both for the first item (index 0) and for an item not in the list, where IndexOf
        /// gives -1.
        /// </summary>
        public bool CanItemMoveUp(T item) => items.IndexOf(item) > 0;

        public bool CanItemMoveDown(T item)
        {
            int index = items.IndexOf(item);
            return index >= 0 && index < items.Count - 1;
        }

        public void MoveItemUp(T item)
        {
            if (CanItemMoveUp(item))
            {
                Swap(items.IndexOf(item), -1);
            }
        }

        public void MoveItemDown(T item)
        {
            if (CanItemMoveDown(item))
            {
                Swap(items.IndexOf(item), 1);
            }
        }

        /// <summary>
        /// Exchanges the item at index with the one step places away; callers pass -1 or 1 only
        /// after a can-move check, e.g. index 2 with step -1 swaps items 1 and 2.
        /// </summary>
        private void Swap(int index, int step)
        {
            T other = items[index + step];
            items[index + step] = items[index];
            items[index] = other;
        }

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public override string ToString() => string.Empty;
    }
}
