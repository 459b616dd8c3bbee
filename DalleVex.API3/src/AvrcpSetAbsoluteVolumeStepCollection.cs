/*
 * Exposes the step collection to COM as an enumerable of AvrcpSetAbsoluteVolumeStep wrappers,
 * where the indexer, Add and enumeration each build a new wrapper over the underlying step.
 */
using DalleVex.API;
using System.Collections;
using System.Collections.Generic;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class AvrcpSetAbsoluteVolumeStepCollection : IEnumerable
    {
        internal IAvrcpSetAbsoluteVolumeStepCollection Instance { get; }

        internal AvrcpSetAbsoluteVolumeStepCollection(IAvrcpSetAbsoluteVolumeStepCollection instance)
        {
            Instance = instance;
        }

        public int Count => Instance.Count;

        public AvrcpSetAbsoluteVolumeStep this[int index] => new AvrcpSetAbsoluteVolumeStep(Instance[index]);

        public AvrcpSetAbsoluteVolumeStep Add()
        {
            return new AvrcpSetAbsoluteVolumeStep(Instance.Add());
        }

        public IEnumerator GetEnumerator()
        {
            // Count is re-read on every pass, so an Add during enumeration extends the loop, and
            // an empty collection yields nothing.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
