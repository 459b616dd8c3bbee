using DalleVex.API;
using System.Runtime.InteropServices;
using System.Collections;

namespace DalleVex.API3
{
    /// <summary>
    /// A collection of ImportAmplifierCorrectionCurveStep objects
    /// </summary>
    /// <remarks>
    /// The sequence name can be one of the following sequences:
    /// <para>---------- API Mode: Single Sequence</para>
    /// <para>Data Import - Amp. Correction Curve</para>
    /// <para>---------- API Mode: Multi Sequence</para>
    /// <para>Fast Data Import - Amp. Correction Curve</para>
    /// </remarks>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ImportAmplifierCorrectionCurveStepCollection : IEnumerable
    {
        /// <summary>
        /// The wrapped collection supplied at construction; every member forwards to it and this
        /// class keeps no state of its own.
        /// </summary>
        internal IImportAmplifierCorrectionCurveStepCollection Instance { get; }

        internal ImportAmplifierCorrectionCurveStepCollection(IImportAmplifierCorrectionCurveStepCollection instance)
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
        /// Gets the ImportAmplifierCorrectionCurveStep at the supplied index.
        /// </summary>
        /// <param name="index">Zero-based index of the step to fetch.</param>
        public ImportAmplifierCorrectionCurveStep this[int index]
        {
            get
            {
                // Each call builds a new wrapper around the step returned for that index, so two
                // reads of the same index give distinct wrapper objects over one step. Index range
                // checks are left to the wrapped collection.
                return new ImportAmplifierCorrectionCurveStep(Instance[index]);
            }
        }

        /// <summary>
        /// Adds a new step to the collection.
        /// </summary>
        public ImportAmplifierCorrectionCurveStep Add()
        {
            // The new step is created by the wrapped collection and only then wrapped here.
            return new ImportAmplifierCorrectionCurveStep(Instance.Add());
        }

        /// <summary>
        /// Enumeration yields the wrapper type the indexer returns.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
