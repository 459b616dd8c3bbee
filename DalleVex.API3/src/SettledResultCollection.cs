using System.Collections;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Gets the settled results (magnitude or phase) calculated byt he FenmeVio settling meter for a particular settling meter type.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class SettledResultCollection : IEnumerable
    {
        /// <summary>
        /// The wrapped backend collection; every member of this class forwards to it and keeps no
        /// state of its own.
        /// </summary>
        internal DalleVex.API.ISettledResultCollection Instance { get; }

        internal SettledResultCollection(DalleVex.API.ISettledResultCollection instance) { Instance = instance; }

        /// <summary>
        /// Gets the count of items contained in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }

        /// <summary>
        /// Gets the settled result based on the zero-based integer index.
        /// </summary>
        /// <param name="index">zero-based integer index</param>
        /// <returns>settled result</returns>
        public SettledResult this[int index]
        {
            get
            {
                // A new wrapper is built on every access, so two reads of the same index give
                // distinct objects that share one backend item.
                return new SettledResult(Instance[index]);
            }
        }
        /// <summary>
        /// Gets the settled result based on the meter type.
        /// </summary>
        public SettledResult this[SettlingMeterType index]
        {
            get
            {
                // Lookup by meter type goes to the backend's own indexer, not to a search of the
                // integer-indexed items.
                return new SettledResult(Instance[(DalleVex.API.SettlingMeterType)index]);
            }
        }

        /// <summary>
        /// Gets a .Net enumerator for this collection.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // Enumeration yields SettledResult wrappers, as the indexers do.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
