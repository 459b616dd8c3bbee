using DalleVex.API;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace DalleVex.API3
{
    /// <summary>
    /// Collection wrapper. Items come back wrapped, from the indexer and from enumeration alike.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MeterDataFromXyTraceCollection : IEnumerable
    {
        internal IMeterDataFromXyTraceCollection Instance { get; }
        internal MeterDataFromXyTraceCollection(IMeterDataFromXyTraceCollection instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Builds a new wrapper on every access; range checks on the index are left to the inner
        /// collection.
        /// </summary>
        public MeterDataFromXyTrace this[int index] { get { return new MeterDataFromXyTrace(Instance[index]); } }

        public MeterDataFromXyTrace Add() { return new MeterDataFromXyTrace(Instance.Add()); }

        /// <summary>
        /// Count and Remove come from IDerivedDataTraceCollection, so Instance must implement it
        /// too.
        /// </summary>
        public int Count { get { return ((IDerivedDataTraceCollection)Instance).Count; } }

        public void Remove(int index) { ((IDerivedDataTraceCollection)Instance).Remove(index); }

        /// <summary>
        /// Enumerating goes through the indexer, so it yields MeterDataFromXyTrace wrappers.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }

}
