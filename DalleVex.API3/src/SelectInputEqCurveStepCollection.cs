/*
 * Indexes, enumerates and extends an ISelectInputEqCurveStepCollection for COM clients and wraps
 * each inner step returned by the indexer or by Add in a new SelectInputEqCurveStep.
 */
using System.Runtime.InteropServices;
using System.Collections;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SelectInputEqCurveStepCollection : IEnumerable
    {
        internal ISelectInputEqCurveStepCollection Instance { get; }

        internal SelectInputEqCurveStepCollection(ISelectInputEqCurveStepCollection instance)
        {
            this.Instance = instance;
        }

        public int Count
        {
            get { return Instance.Count; }
        }

        public SelectInputEqCurveStep this[int index]
        {
            get { return new SelectInputEqCurveStep(Instance[index]); }
        }

        /// <summary>
        /// Wraps whatever the inner Add returns; the new step's position is read from its StepIndex
        /// and is not assumed here.
        /// </summary>
        public SelectInputEqCurveStep Add()
        {
            return new SelectInputEqCurveStep(Instance.Add());
        }

        public IEnumerator GetEnumerator()
        {
            // Enumeration yields SelectInputEqCurveStep wrappers, as the indexer does.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
