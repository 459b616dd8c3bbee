using DalleVex.API;
using System.Runtime.InteropServices;
using System.Collections;

namespace DalleVex.API3
{
    /// <summary>
    /// A collection of ImportOutputEqCurveStep objects
    /// </summary>
    /// <remarks>
    /// The sequence name can be one of the following sequences:
    /// <para>---------- API Mode: Single Sequence</para>
    /// <para>Data Import - Output EQ</para>
    /// </remarks>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ImportOutputEqCurveStepCollection : IEnumerable
    {
        /// <summary>
        /// The wrapped collection supplied at construction; every member forwards to it.
        /// </summary>
        internal IImportOutputEqCurveStepCollection Instance { get; }

        internal ImportOutputEqCurveStepCollection(IImportOutputEqCurveStepCollection instance)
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
        /// Gets the ImportOutputEqCurveStep at the supplied index.
        /// </summary>
        /// <param name="index">Zero-based index of the step to fetch.</param>
        public ImportOutputEqCurveStep this[int index]
        {
            get
            {
                // Builds a new wrapper on each call, so repeated reads of one index are not
                // reference-equal. Out-of-range handling is left to the wrapped collection.
                return new ImportOutputEqCurveStep(Instance[index]);
            }
        }

        /// <summary>
        /// Adds a new step to the collection.
        /// </summary>
        public ImportOutputEqCurveStep Add()
        {
            // The step is created by the wrapped collection and then wrapped here.
            return new ImportOutputEqCurveStep(Instance.Add());
        }

        /// <summary>
        /// Enumeration yields ImportOutputEqCurveStep wrappers, as the indexer does.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
