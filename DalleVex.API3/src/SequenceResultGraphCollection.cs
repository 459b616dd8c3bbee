/*
 * Gives COM callers a count, a position indexer and enumeration over a measurement's result
 * graphs. Each item from the wrapped ISequenceResultGraphCollection is put in a new
 * SequenceResultGraph on every access.
 */
using DalleVex.API;
using System.Collections;

namespace DalleVex.API3
{
    /// <summary>
    /// COM bridge for <see cref="ISequenceResultGraphCollection"/>.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SequenceResultGraphCollection : IEnumerable
    {
        internal ISequenceResultGraphCollection Instance { get; }

        internal SequenceResultGraphCollection(ISequenceResultGraphCollection instance)
        {
            this.Instance = instance;
        }

        public int Count => Instance.Count;

        public SequenceResultGraph this[int index] => new SequenceResultGraph(Instance[index]);

        /// <summary>
        /// The loop rereads Count on each pass and goes through the indexer, so enumeration also
        /// yields fresh wrappers.
        /// </summary>
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }
}
