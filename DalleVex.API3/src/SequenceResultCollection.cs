/*
 * Lists the results of one measurement on one signal path for COM callers, forwarding to a wrapped
 * ISequenceResultCollection. A result can be looked up by position, by
 * DalleVex.API.MeasurementResultType or by name, and each lookup returns a new SequenceResult
 * wrapper. Pass/fail and error summaries sit alongside.
 */
using DalleVex.API;
using System.Collections;

namespace DalleVex.API3
{
    /// <summary>
    /// COM bridge for <see cref="ISequenceResultCollection"/>.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SequenceResultCollection : IEnumerable
    {
        internal ISequenceResultCollection Instance { get; }

        internal SequenceResultCollection(ISequenceResultCollection instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// The enumerator reads this again on each loop pass and walks positions 0 to Count−1
        /// through the int indexer.
        /// </summary>
        public int Count => Instance.Count;

        public SequenceResult this[int index] => new SequenceResult(Instance[index]);

        public string SignalPathName => Instance.SignalPathName;
        public string MeasurementName => Instance.MeasurementName;
        /// <summary>
        /// This indexer takes the DalleVex.API type directly. ContainsResult instead takes
        /// MeasurementResultTypeEnum and converts it with ToMeasurementResultType before
        /// forwarding.
        /// </summary>
        public SequenceResult this[DalleVex.API.MeasurementResultType index] => new SequenceResult(Instance[index]);

        public SequenceResult this[string index] => new SequenceResult(Instance[index]);

        public bool PassedLimitChecks => Instance.PassedLimitChecks;
        public bool HasErrors => Instance.HasErrors;
        public string ErrorMessage => Instance.ErrorMessage;
        public bool ContainsResult(MeasurementResultTypeEnum resultType) => Instance.ContainsResult(resultType.ToMeasurementResultType());

        public bool ContainsResult(string resultName) => Instance.ContainsResult(resultName);

        /// <summary>
        /// Yields SequenceResult wrappers, as the indexer does.
        /// </summary>
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }
}
