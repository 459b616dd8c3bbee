/*
 * Extends ObservableCollection so that every non-null item is subscribed for PropertyChanged while
 * it sits in the collection. Each such change is forwarded as ItemPropertyChanged, with the item
 * as sender. Each overridden collection operation pairs the base call with attaching the new item
 * or detaching the old one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace FenmeVio.UiModel.Common
{
    /// <summary>
    /// An observable collection that also reports property changes of its items through
    /// ItemPropertyChanged, for as long as they are in the collection.
    /// </summary>
    public class ObservableNotifiableCollection<T> : ObservableCollection<T> where T : INotifyPropertyChanged
    {
        public event EventHandler<ItemPropertyChangedEventArgs> ItemPropertyChanged;

        /// <summary>
        /// Calls Add once per item, so CollectionChanged fires for each item rather than once for
        /// the batch.
        /// </summary>
        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (item != null)
            {
                item.PropertyChanged += OnItemPropertyChanged;
            }
        }

        protected override void SetItem(int index, T item)
        {
            Detach(this[index]);
            base.SetItem(index, item);
            if (item != null)
            {
                item.PropertyChanged += OnItemPropertyChanged;
            }
        }

        protected override void RemoveItem(int index)
        {
            Detach(this[index]);
            base.RemoveItem(index);
        }

        /// <summary>
        /// Clear does not go through RemoveItem, so the items are detached here before the base
        /// empties the list.
        /// </summary>
        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                Detach(item);
            }
            base.ClearItems();
        }

        /// <summary>
        /// An item held twice is subscribed twice and forwards each change twice. Removing one copy
        /// removes one subscription, so the other copy still forwards changes once.
        /// </summary>
        private void Detach(T item)
        {
            if (item != null)
            {
                item.PropertyChanged -= OnItemPropertyChanged;
            }
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemPropertyChanged?.Invoke(sender, new ItemPropertyChangedEventArgs(e.PropertyName));
        }
    }
}
