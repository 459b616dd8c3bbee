using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// A list that views follow, whose changes can be gathered: while a delay from
    /// <see cref="DelayNotification"/> is open nothing is told, and when the last delay closes one
    /// Reset tells every change at once (if there was any). AddRange, RemoveRange and ReplaceList
    /// are told once each the same way.
    /// </summary>
    public class ObservableList<T> : ObservableCollection<T>
    {
        private int _delays;
        private bool _changedWhileDelayed;

        public void AddRange(IEnumerable<T> items)
        {
            using (DelayNotification())
            {
                foreach (T item in items)
                {
                    Add(item);
                }
            }
        }

        public void RemoveRange(int index, int count)
        {
            using (DelayNotification())
            {
                for (int i = 0; i < count; i++)
                {
                    RemoveAt(index);
                }
            }
        }

        /// <summary>Makes the list hold just these items.</summary>
        public void ReplaceList(IEnumerable<T> items)
        {
            using (DelayNotification())
            {
                Clear();
                AddRange(items);
            }
        }

        /// <summary>Holds back the change notices until the returned delay is disposed.</summary>
        public NotificationDelay DelayNotification()
        {
            _delays++;
            return new NotificationDelay(this);
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (_delays > 0)
            {
                _changedWhileDelayed = true;
                return;
            }
            base.OnCollectionChanged(e);
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (_delays == 0)
            {
                base.OnPropertyChanged(e);
            }
        }

        private void EndDelay()
        {
            if (--_delays > 0 || !_changedWhileDelayed)
            {
                return;
            }
            _changedWhileDelayed = false;
            base.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            base.OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            base.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>An open delay of a list's notices; the list's edits can be made through it.</summary>
        public sealed class NotificationDelay : IDisposable
        {
            private ObservableList<T> _list;

            internal NotificationDelay(ObservableList<T> list)
            {
                _list = list;
            }

            public int Count => _list.Count;

            public void Add(T item) => _list.Add(item);

            public void AddRange(IEnumerable<T> items) => _list.AddRange(items);

            public void Clear() => _list.Clear();

            public void Dispose()
            {
                _list?.EndDelay();
                _list = null;
            }
        }
    }
}
