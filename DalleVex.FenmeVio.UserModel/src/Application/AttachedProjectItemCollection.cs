/*
 * Exposes every blob in the blob store as a collection of AttachedProjectItem for the API. The
 * list is filled once in the constructor, so blobs added to or removed from the store later are
 * not reflected in it. Count and both indexers run through InvokeServices.DoInvoke. The nested
 * enumerator walks the collection through the interface int indexer, so each step gets the same
 * range check. DeleteAllUnusedItems works on the blob store and the statebase references rather
 * than on the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Core.Services;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Application
{
    internal class AttachedProjectItemCollection : MarshalByRefObject, IProjectItemCollection
    {
        /// <summary>
        /// Snapshot taken at construction; nothing in this class adds or removes entries
        /// afterwards.
        /// </summary>
        private readonly List<AttachedProjectItem> _items;

        public AttachedProjectItemCollection()
        {
            _items = new List<AttachedProjectItem>();

            foreach (var blobHandle in BlobStore.Instance.GetAllBlobHandles())
                _items.Add(new AttachedProjectItem(blobHandle));
        }

        #region IEnumerable class

        /// <summary>
        /// Position starts at -1, before the first element. The base class receives the count at
        /// creation, while Count rereads the collection on each call.
        /// </summary>
        private class Enumerator : TelviRixEnumerator
        {
            private readonly IProjectItemCollection _collection;
            private int _index = -1;

            public Enumerator(IProjectItemCollection items)
                : base(items.Count)
            { _collection = items; }

            protected override int Count
            {
                get { return _collection.Count; }
            }

            protected override void ResetInternal()
            {
                _index = -1;
            }

            public override object Current
            {
                get
                { 
                    // Reading Current before the first MoveNext, or after MoveNext has returned
                    // false, throws.
                    if (_index < 0 || _index >= _collection.Count)
                        throw new InvalidOperationException(); 
                    // Goes through the collection's int indexer, which adds its own range check
                    // and DoInvoke call.
                    return _collection[_index];
                }
            }

            protected override bool MoveNextInternal()
            {
                _index++;
                return (_index < _collection.Count); 
            }
        }

        #endregion

        #region IEnumerable

        public IEnumerator GetEnumerator()
        {
            return new Enumerator(this);
        }

        #endregion

        #region IProjectItemCollection

        /// <summary>Gets the number of objects in the collection.</summary> 
        public int Count
        {
            get { return InvokeServices.DoInvoke(new InvokeServices.MethodInvoke<int>(delegate
                    { return _items.Count; }));
            }
        }

        /// <summary>Gets the ProjectItem by an integer index.</summary>
        IProjectItem IProjectItemCollection.this[int index]
        {
            get { return InvokeServices.DoInvoke(new InvokeServices.MethodInvoke<AttachedProjectItem>(
                delegate
                {
                    // The valid range is 0 to Count-1; e.g. with 3 items, index 3 or -1 raises
                    // DataItem_OutOfRange.
                    if (index < 0 || index > _items.Count - 1)
                        throw ApiExtensions.MakeException(APError.DataItem_OutOfRange);
                    return _items[index];
                }));
            }
        }

        /// <summary>Gets the ProjectItem by a string index (the project file name). 
        /// If the item is not found, an exception is thrown.</summary>
        IProjectItem IProjectItemCollection.this[string index]
        {
            get { return InvokeServices.DoInvoke(new InvokeServices.MethodInvoke<AttachedProjectItem>(
                delegate
                {
                    foreach (var entry in _items)
                    {
                        // The comparison ignores case under the invariant culture, so "Data.CSV"
                        // finds "data.csv"; if names repeat, the first in store order is returned.
                        if (String.Compare(index, entry.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
                            return entry;
                    }
                    throw ApiExtensions.MakeException(APError.DataItem_NotFound);
                }));
            }
        }

        /// <summary>Removes only the unused attached files from the project.</summary>
        public void DeleteAllUnusedItems()
        {
            InvokeServices.DoInvoke(new InvokeServices.MethodInvoke2(delegate
            {
                // Collects every blob handle referenced in the current statebase, then asks the
                // blob store for the blobs outside that set.
                var blobHandles =
                        BlobStore.Instance.GetUnusedBlobs(
                            OmManager.GetReferencedBlobHandles(OmManager.Instance.Statebase));
                // Removal touches only the blob store; _items keeps its AttachedProjectItem
                // entries, including those for removed blobs.
                foreach (var handle in blobHandles)
                    BlobStore.Instance.RemoveBlob(handle);
            }));
        }

        #endregion
    }
}
