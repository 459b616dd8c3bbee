using DalleVex.API;
using System.Runtime.InteropServices;
using System.Collections;

namespace DalleVex.API3
{
    /// <summary>
    /// A collection of ImportResultDataStep objects
    /// </summary>
    /// <remarks>
    /// The sequence name can be one of the following sequences:
    /// <para>---------- API Mode: Single Sequence</para>
    /// <para>Data Import - Results</para>
    /// </remarks>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ImportResultDataStepCollection : IEnumerable
    {
        /// <summary>
        /// The wrapped collection supplied at construction; every member forwards to it and this
        /// class keeps no state of its own.
        /// </summary>
        internal IImportResultDataStepCollection Instance { get; }

        internal ImportResultDataStepCollection(IImportResultDataStepCollection instance)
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
        /// Gets the ImportResultDataStep at the supplied index.
        /// </summary>
        /// <param name="index">Zero-based index of the step to fetch.</param>
        public ImportResultDataStep this[int index]
        {
            get
            {
                // Each call builds a new wrapper, so two reads of the same index give distinct
                // objects over one step. Index checks are left to the wrapped collection.
                return new ImportResultDataStep(Instance[index]);
            }
        }

        /// <summary>
        /// Adds a new step to the collection.
        /// </summary>
        public ImportResultDataStep Add()
        {
            // The step is created by the wrapped collection first and then wrapped.
            return new ImportResultDataStep(Instance.Add());
        }

        /// <summary>
        /// Enumeration yields ImportResultDataStep wrappers, as the indexer does.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
