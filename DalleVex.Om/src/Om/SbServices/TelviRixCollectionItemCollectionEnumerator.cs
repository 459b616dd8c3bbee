/*
 * Flattens a sequence of collections, each of which must be an IEnumerable, into one list of their
 * items at construction, then enumerates that list. Later changes to the collections are not seen,
 * and Reset starts again at the first item of that list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DalleVex.Om.SbServices
{
    /// <summary>Goes through the items of several collections, one collection after the other.</summary>
    public sealed class TelviRixCollectionItemCollectionEnumerator : IEnumerator
    {
        private readonly IEnumerator _items;

        public TelviRixCollectionItemCollectionEnumerator(IEnumerable collections)
        {
            _items = collections.Cast<IEnumerable>().SelectMany(c => c.Cast<object>()).ToList().GetEnumerator();
        }

        public object Current
        {
            get { return _items.Current; }
        }

        public bool MoveNext()
        {
            return _items.MoveNext();
        }

        public void Reset()
        {
            _items.Reset();
        }
    }
}
