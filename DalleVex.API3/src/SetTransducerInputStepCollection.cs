using System.Collections;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a set of input transducer steps
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
	public sealed class SetTransducerInputStepCollection : IEnumerable
	{
        /// <summary>
        /// The wrapped collection of transducer-input steps.
        /// </summary>
        internal DalleVex.API.ISetTransducerInputStepCollection Instance { get; }

		internal SetTransducerInputStepCollection(DalleVex.API.ISetTransducerInputStepCollection instance) { Instance = instance; }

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
        /// Gets the sequence step at the specified sequence index.
        /// </summary>
        /// <param name="index">of sequence step to retrieve</param>
        /// <returns>newly created  step</returns>
        public SetTransducerInputStep this[int index]
		{
			get
			{
				// A new wrapper is built on every access; keeping one does not pin the step to
				// this index.
				return new SetTransducerInputStep(Instance[index]);
			}
		}

        /// <summary>
        /// Adds a transducer step to the sequence.
        /// </summary>
        /// <returns>newly added step</returns>
        public SetTransducerInputStep Add()
		{
			// The step is created by the backend, and a wrapper is returned around it.
			return new SetTransducerInputStep(Instance.Add());
		}

        /// <summary>
        /// Gets a .Net enumerator for this collection.
        /// </summary>
        /// <returns>item enumerator</returns>
        public IEnumerator GetEnumerator()
		{
			// Enumeration yields SetTransducerInputStep wrappers around the backend's items.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
