/*
 * Indexes, enumerates and extends an ISendPdmControlCodeIndefinitelyStepCollection for COM clients
 * and wraps each inner step from the indexer or from Add in a new
 * SendPdmControlCodeIndefinitelyStep.
 */
using System.Runtime.InteropServices;
using System.Collections;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SendPdmControlCodeIndefinitelyStepCollection : IEnumerable
    {
        /// <summary>
        /// The single inner collection that Count, the indexer, Add and enumeration all go through.
        /// </summary>
        internal ISendPdmControlCodeIndefinitelyStepCollection Instance { get; }

        internal SendPdmControlCodeIndefinitelyStepCollection(ISendPdmControlCodeIndefinitelyStepCollection instance)
        {
            this.Instance = instance;
        }

        public int Count
        {
            get { return Instance.Count; }
        }

        public SendPdmControlCodeIndefinitelyStep this[int index]
        {
            get { return new SendPdmControlCodeIndefinitelyStep(Instance[index]); }
        }

        /// <summary>
        /// Returns a wrapper over the newly added inner step, so the caller can set its code, edge
        /// and bit order through it.
        /// </summary>
        public SendPdmControlCodeIndefinitelyStep Add()
        {
            return new SendPdmControlCodeIndefinitelyStep(Instance.Add());
        }

        public IEnumerator GetEnumerator()
        {
            // Enumeration yields SendPdmControlCodeIndefinitelyStep wrappers, as the indexer does.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
