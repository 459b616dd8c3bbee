using System.Collections;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Implements IEnumerable so that COM clients can iterate it with For Each.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class MeasurementStepCollection : IEnumerable
    {
	    internal IMeasurementStepCollection Instance { get; } 
        internal MeasurementStepCollection(IMeasurementStepCollection instance)
        {
            Instance = instance;
        }

        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }
        /// <summary>
        /// The indexer wraps each item in a MeasurementStep, as the enumeration below does.
        /// </summary>
        public MeasurementStep this[int index]
        {
            get
            {
                return new MeasurementStep(Instance[index]);
            }
        }

        /// <summary>
        /// Yields MeasurementStep wrappers, the same as the indexer.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
