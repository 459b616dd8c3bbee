using DalleVex.API;
using System.Collections;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a collection of steps that stop sending the PDM control code.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class StopSendingPdmControlCodeStepCollection : IEnumerable
    {
        /// <summary>
        /// Count, the indexer and Add all act on this inner collection directly.
        /// </summary>
        internal IStopSendingPdmControlCodeStepCollection Instance { get; }

        internal StopSendingPdmControlCodeStepCollection(IStopSendingPdmControlCodeStepCollection instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets the number of elements in the collection.
        /// </summary>
        /// <value>
        /// The number of elements in the collection.
        /// </value>
        public int Count
        {
            get { return Instance.Count; }
        }

        /// <summary>
        /// Returns the <see cref="StopSendingPdmControlCodeStep"/> at the specified index.
        /// </summary>
        /// <value>
        /// The element at the specified index.
        /// </value>
        /// <param name="index">The zero - based index of the element to get.</param>
        public StopSendingPdmControlCodeStep this[int index]
        {
            // Each access wraps the inner item anew, so reference equality between two reads of
            // the same index does not hold.
            get { return new StopSendingPdmControlCodeStep(Instance[index]); }
        }

        /// <summary>
        /// Adds a StopSendingPdmControlCodeStep step to this collection.
        /// </summary>
        /// <returns>The newly created StopSendingPdmControlCodeStep.</returns>
        public StopSendingPdmControlCodeStep Add()
        {
            // The inner collection creates and stores the step; the wrapper returned is the only
            // typed handle the caller gets.
            return new StopSendingPdmControlCodeStep(Instance.Add());
        }

        /// <summary>
        /// The enumerator yields StopSendingPdmControlCodeStep wrappers as the indexer does.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
