using System;
using System.Collections.Generic;
using System.Collections;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// Contains information about the KeyBox on the TelviRix instance
    /// </summary>
    public class KeyBoxInfo : MarshalByRefObject, IAPxKeyBoxInfo, IEnumerable
    {
        /// <summary>
        /// A snapshot taken when the object is created; later key box changes are not reflected.
        /// </summary>
        private readonly List<KeyBoxItem> _items = new List<KeyBoxItem>();
        internal KeyBoxInfo()
        {
            foreach(var item in OmManager.Instance.GetKeyBoxItems())
            {
                _items.Add(new KeyBoxItem(item.Name, item.Description, item.Expiration));
            }
        }

        /// <summary>
        /// Returns the enumerator for the collection
        /// </summary>
        public IEnumerator GetEnumerator() => new TelviRixListEnumerator<KeyBoxItem>(_items);

        /// <summary>
        /// Returns the number of key box items available.
        /// </summary>
        public int Count => InvokeServices.DoInvoke(() => _items.Count);

        /// <summary>
        /// Returns the key box item at the specified index.
        /// </summary>
        /// <param name="index">
        /// Index of the defined key box item
        /// </param>
        /// <returns>
        /// A key box item defining an TelviRix Key Box value
        /// </returns>
        public IAPxKeyBoxItem this[int index]
            => InvokeServices.DoInvoke(() =>
            {
                // Throws for any index outside 0 to Count - 1.
                UserModelUtils.CheckRange(index, _items.Count);
                return _items[index];
            });

        /// <summary>
        /// Returns the system clock value on the TelviRix instance
        /// </summary>
        public DateTime SystemClock
            => InvokeServices.DoInvoke(() => OmManager.Instance.GetRTC(true));
    }

    /// <summary>
    /// Read-only <see cref="IAPxKeyBoxItem"/>
    /// </summary>
    internal class KeyBoxItem : MarshalByRefObject, IAPxKeyBoxItem
    {
        public string Name { get; }
        public string Description { get; }
        public DateTime ExpirationDate { get; }
        public bool HasExpirationDate { get; }

        public KeyBoxItem(string name, string description, DateTime expiration)
        {
            Name = name;
            Description = description;
            ExpirationDate = expiration;
            // DateTime.MaxValue is the marker for an entry that never expires.
            HasExpirationDate = expiration < DateTime.MaxValue;
        }
    }
}
