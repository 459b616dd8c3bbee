/*
 * Presents an IDigitalSyncDelayStepCollection to COM with a count, an indexer, Add and foreach
 * support. Each indexer read and each Add builds a new DigitalSyncDelayStep wrapper over the inner
 * item, so wrappers are never shared or reused between calls.
 */
using System.Collections.Generic;
using System.Collections;
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DigitalSyncDelayStepCollection : System.Collections.IEnumerable
    {
        internal IDigitalSyncDelayStepCollection Instance { get; private set; }
        internal DigitalSyncDelayStepCollection(IDigitalSyncDelayStepCollection instance)
        {
            Instance = instance;
        }
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }
        public DigitalSyncDelayStep this[int index]
        {
            get
            {
                // Builds a fresh wrapper on every access. Index checks are left to the inner
                // collection.
                return new DigitalSyncDelayStep(Instance[index]);
            }
        }
        public DigitalSyncDelayStep Add()
        {
            return new DigitalSyncDelayStep(Instance.Add());
        }
        /// <summary>
        /// The enumerator goes through the indexer, so it yields DigitalSyncDelayStep wrappers.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Count is re-read on every pass, so steps added while the loop runs are also yielded.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
