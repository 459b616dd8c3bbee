/*
 * Presents a wrapped ISequenceCollection to COM as an indexable, enumerable list of sequences.
 * Each indexer read, ActiveSequence and Add builds a fresh SequenceSettings wrapper around the
 * underlying object, so two reads of the same sequence give two distinct wrapper objects.
 */
using DalleVex.API;
using System.Collections;

namespace DalleVex.API3
{
    /// <summary>
    /// COM bridge for <see cref="ISequenceCollection"/>.
    /// The indexer returns a SequenceSettings wrapper.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SequenceCollection : IEnumerable
    {
        internal ISequenceCollection Instance { get; }

        internal SequenceCollection(ISequenceCollection instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// The enumerator reads this on each loop pass, so a Delete made during enumeration
        /// shortens the loop. For example, with 3 sequences, deleting one after the first yield
        /// stops the loop after position 1.
        /// </summary>
        public int Count => Instance.Count;

        /// <summary>
        /// A new wrapper is built on every access, so comparing wrappers by reference does not show
        /// whether they wrap the same sequence.
        /// </summary>
        public SequenceSettings this[int index] => new SequenceSettings(Instance[index]);

        public SequenceSettings this[string index] => new SequenceSettings(Instance[index]);

        public SequenceSettings ActiveSequence => new SequenceSettings(Instance.ActiveSequence);

        public void Activate(string sequenceName) => Instance.Activate(sequenceName);

        public SequenceSettings Add(string name) => new SequenceSettings(Instance.Add(name));

        public void Delete(string sequenceName) => Instance.Delete(sequenceName);

        public void Delete(int index) => Instance.Delete(index);

        /// <summary>
        /// Enumerates through the indexer, so its items are SequenceSettings wrappers.
        /// </summary>
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }
}
