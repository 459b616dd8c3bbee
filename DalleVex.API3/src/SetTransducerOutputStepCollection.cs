using System.Collections;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a set of Output transducer steps
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
	public sealed class SetTransducerOutputStepCollection : IEnumerable
	{
        /// <summary>
        /// The wrapped collection of transducer-output steps.
        /// </summary>
        internal DalleVex.API.ISetTransducerOutputStepCollection Instance { get; }

		internal SetTransducerOutputStepCollection(DalleVex.API.ISetTransducerOutputStepCollection instance) { Instance = instance; }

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
        public SetTransducerOutputStep this[int index]
		{
			get
			{
				// A new wrapper is built on each access, around the backend step at that index.
				return new SetTransducerOutputStep(Instance[index]);
			}
		}

        /// <summary>
        /// Adds a transducer step to the sequence.
        /// </summary>
        /// <returns>newly added step</returns>
        public SetTransducerOutputStep Add()
		{
			// The backend creates the step; this method only wraps it.
			return new SetTransducerOutputStep(Instance.Add());
		}

        /// <summary>
        /// Gets a .Net enumerator for this collection.
        /// </summary>
        /// <returns>item enumerator</returns>
        public IEnumerator GetEnumerator()
		{
			// Enumeration yields SetTransducerOutputStep wrappers, as the indexer does.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
