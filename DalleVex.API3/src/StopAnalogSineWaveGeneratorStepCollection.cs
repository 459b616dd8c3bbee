using DalleVex.API;
using System.Collections;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a collection of steps that stop the analog sine wave generator.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class StopAnalogSineWaveGeneratorStepCollection : IEnumerable
    {
        /// <summary>
        /// Every member forwards to this inner collection, so Count and the indexer always reflect
        /// its current contents.
        /// </summary>
        internal IStopAnalogSineWaveGeneratorStepCollection Instance { get; }

        internal StopAnalogSineWaveGeneratorStepCollection(IStopAnalogSineWaveGeneratorStepCollection instance)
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
        /// Returns the <see cref="StopAnalogSineWaveGeneratorStep"/> at the specified index.
        /// </summary>
        /// <value>
        /// The element at the specified index.
        /// </value>
        /// <param name="index">The zero - based index of the element to get.</param>
        public StopAnalogSineWaveGeneratorStep this[int index]
        {
            // A new wrapper is made on each access, so two reads of the same index give different
            // wrapper objects that share one inner step; compare steps by StepIndex, not by
            // reference.
            get { return new StopAnalogSineWaveGeneratorStep(Instance[index]); }
        }

        /// <summary>
        /// Adds a StopAnalogSineWaveGeneratorStep step to this collection.
        /// </summary>
        /// <returns>The newly created StopAnalogSineWaveGeneratorStep.</returns>
        public StopAnalogSineWaveGeneratorStep Add()
        {
            // Add creates the step in the inner collection first and then wraps it, so Count goes
            // up by one before the caller gets the result.
            return new StopAnalogSineWaveGeneratorStep(Instance.Add());
        }

        /// <summary>
        /// Enumeration yields wrapped StopAnalogSineWaveGeneratorStep objects, as the indexer does.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
