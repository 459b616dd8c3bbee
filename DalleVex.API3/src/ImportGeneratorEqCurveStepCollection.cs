using DalleVex.API;
using System.Runtime.InteropServices;
using System.Collections;

namespace DalleVex.API3
{
    /// <summary>
    /// A collection of ImportGeneratorEqCurveStep objects
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ImportGeneratorEqCurveStepCollection : IEnumerable
    {
        /// <summary>
        /// The wrapped collection supplied at construction; every member forwards to it and this
        /// class keeps no state of its own.
        /// </summary>
        internal IImportGeneratorEqCurveStepCollection Instance { get; }

        internal ImportGeneratorEqCurveStepCollection(IImportGeneratorEqCurveStepCollection instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets the number of steps in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }

        /// <summary>
        /// Gets the ImportGeneratorEqCurveStep at the supplied index.
        /// </summary>
        /// <param name="index">Zero-based index of the step to fetch.</param>
        public ImportGeneratorEqCurveStep this[int index]
        {
            get
            {
                // Each call builds a new wrapper, so repeated reads of one index give distinct
                // wrappers over the same step. Out-of-range handling is left to the wrapped
                // collection.
                return new ImportGeneratorEqCurveStep(Instance[index]);
            }
        }

        /// <summary>
        /// Adds a new step to the collection.
        /// </summary>
        public ImportGeneratorEqCurveStep Add()
        {
            return new ImportGeneratorEqCurveStep(Instance.Add());
        }

        /// <summary>
        /// Enumeration yields ImportGeneratorEqCurveStep wrappers, as the indexer does.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
