/*
 * Builds one SettlingParameters per settling item of an ISettlingInfo and holds them in a list.
 * Every item also gets the info's unit references. Count and the type indexer read the list
 * through InvokeServices.DoInvoke, while ToArray reads it directly and keeps only active items.
 * Disposing the collection disposes each item and empties the list.
 */
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel
{
    public class SettlingParametersCollection : System.MarshalByRefObject, System.IDisposable
    {
        #region Private Fields

        readonly List<SettlingParameters> _items;

        bool _disposed;

        #endregion

        #region Internal Ctor's

        internal SettlingParametersCollection(ISettlingInfo settlingInfo)
        {
            // Each item carries its own settler and settling type, and all items share the same
            // UnitReferences object from the info.
            _items = settlingInfo.SettlingItems.Select(i => new SettlingParameters(i.Settler, i.SettlingType,
                settlingInfo.UnitReferences)).ToList();
        }

        #endregion

        #region Public Properties

        public int Count
        {
            get
            {
                // Count includes inactive items, so it can be larger than the length of ToArray().
                return InvokeServices.DoInvoke(
                         new InvokeServices.MethodInvoke<int>(
                           () => _items.Count)
                       );
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Items keep list order: three items with the second inactive give a two-element array,
        /// and none active gives an empty array.
        /// </summary>
        public SettlingParameters[] ToArray()
        {
            var tmp = new List<SettlingParameters>();
            foreach (var item in _items)
            {
                if (item.IsActive)
                {
                    tmp.Add(item);
                }
            }

            return tmp.ToArray();
        }

        #endregion

        #region Private Properties

        protected DalleVex.API.ISettlingParameters this[SettlingParametersType index]
        {
            get
            {
                return InvokeServices.DoInvoke(
                         new InvokeServices.MethodInvoke<SettlingParameters>(
                           () => 
                           {
                               // The first item with a matching type wins, and a type that no item
                               // has yields null.
                               foreach (var item in _items)
                               {
                                   if (item.SettlingType == index)
                                   {
                                       return item;
                                   }
                               }
                               return null; 
                           })
                       ); 
            }
        }

        #endregion

        #region IDisposable Methods

        public void Dispose()
        {
          Dispose(true);
          System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
          if (!this._disposed)
          {
            // Items are released only when disposing is true, and the check on _disposed makes any
            // later call do nothing.
            if (disposing && _items != null)
            {
                foreach (var item in _items)
                {
                    item.Dispose();
                }

                // After clearing, Count returns zero and ToArray returns an empty array.
                _items.Clear();
            }
          }
          _disposed = true;
        }

        #endregion

    }
}
