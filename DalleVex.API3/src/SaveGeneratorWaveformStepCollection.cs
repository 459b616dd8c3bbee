/*
 * Gives COM and .NET callers an indexed, enumerable view of an
 * ISaveGeneratorWaveformStepCollection and wraps each inner step in a new
 * SaveGeneratorWaveformStep on access; this collection wrapper has no Add.
 */
using System.Runtime.InteropServices;
using System.Collections;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SaveGeneratorWaveformStepCollection : IEnumerable
    {
        internal ISaveGeneratorWaveformStepCollection Instance { get; }

        internal SaveGeneratorWaveformStepCollection(ISaveGeneratorWaveformStepCollection instance)
        {
            this.Instance = instance;
        }

        public int Count
        {
            get { return Instance.Count; }
        }

        public SaveGeneratorWaveformStep this[int index]
        {
            get { return new SaveGeneratorWaveformStep(Instance[index]); }
        }

        /// <summary>
        /// A lazy iterator: nothing is read until the first MoveNext, and Instance.Count is read
        /// again before each step, so removing steps mid-loop ends the loop early rather than
        /// indexing past a fixed bound.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // Enumerates by index, so it yields SaveGeneratorWaveformStep wrappers like the indexer.
            for (int i = 0; i < Instance.Count; i++)
            {
                yield return this[i];
            }
        }
    }
}
