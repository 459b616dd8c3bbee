using System.Collections.Generic;
using System.Collections;
using API = DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Contains derived data traces for a result
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DerivedDataTraceCollection : IEnumerable
    {
        /// <summary>
        /// The traces are owned by the inner collection, and removing one changes Count
        /// immediately.
        /// </summary>
        internal API.IDerivedDataTraceCollection Instance { get; }

        internal DerivedDataTraceCollection(API.IDerivedDataTraceCollection instance)
        {
            Instance = instance;
        }

        /// <summary>Gets the number of derived data objects defined for a result.</summary>
        public int Count => Instance.Count;

        /// <summary>Removes a derived data trace from the collection.</summary>
        public void Remove(int index) => Instance.Remove(index);

        /// <summary>
        /// Gets an enumerator for this collection.
        /// </summary>
        public IEnumerator GetEnumerator() => Instance.GetEnumerator();
    }
}
