using DalleVex.API;
using System.Runtime.InteropServices;
using System.Collections;

namespace DalleVex.API3
{
    /// <summary>
    /// A collection of ImportLimitsDataStep objects
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ImportLimitsDataStepCollection : IEnumerable
    {
        /// <summary>
        /// The wrapped collection supplied at construction; this class keeps no state of its own.
        /// </summary>
        internal IImportLimitsDataStepCollection Instance { get; }

        internal ImportLimitsDataStepCollection(IImportLimitsDataStepCollection instance)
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
        /// Gets the ImportLimitsDataStep at the supplied index.
        /// </summary>
        /// <param name="index">Zero-based index of the step to fetch.</param>
        public ImportLimitsDataStep this[int index]
        {
            get
            {
                // Each call wraps the step afresh, so two reads of one index give different
                // wrapper objects over the same step.
                return new ImportLimitsDataStep(Instance[index]);
            }
        }

        /// <summary>
        /// Adds a new step to the collection.
        /// </summary>
        public ImportLimitsDataStep Add()
        {
            return new ImportLimitsDataStep(Instance.Add());
        }

        /// <summary>
        /// Enumeration returns ImportLimitsDataStep wrappers, as the indexer does.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
