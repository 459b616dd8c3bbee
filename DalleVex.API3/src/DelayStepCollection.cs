using System.Collections.Generic;
using System.Collections;
using API = DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Delay Step Collection
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DelayStepCollection : IEnumerable
    {
        /// <summary>
        /// Each indexer read or Add call creates a new step wrapper, so reference equality between
        /// wrappers does not show that they are the same step.
        /// </summary>
        internal API.IDelayStepCollection Instance { get; }

        internal DelayStepCollection(API.IDelayStepCollection instance)
        {
            // The inner collection is kept as given, without a null check.
            Instance = instance;
        }

        /// <summary>Gets the number of steps in the collection</summary>
        public int Count => Instance.Count;

        /// <summary>
        /// Returns the step at the specified index
        /// </summary>
        /// <param name="index">The index of the desired step</param>
        public DelayStep this[int index] => new DelayStep(Instance[index]);

        /// <summary>
        /// Adds a Delay Step to the end of the sequence
        /// </summary>
        /// <returns>The added step</returns>
        public DelayStep Add() => new DelayStep(Instance.Add());
        /// <summary>
        /// Gets an enumerator for this collection.
        /// </summary>
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }

    }
}
