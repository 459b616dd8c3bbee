/*
 * Presents the wrapped trace collection to COM clients, forwarding Count and Remove and building a
 * new trace wrapper for each item that is read.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Indexing, Add and enumeration all wrap their results.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class StatisticsMeterDataTraceCollection : IEnumerable
    {
        internal StatisticsMeterDataTraceCollection(API.IStatisticsMeterDataTraceCollection instance) =>
            Instance = instance;

        internal API.IStatisticsMeterDataTraceCollection Instance { get; }
        public StatisticsMeterDataTrace this[int index] => new StatisticsMeterDataTrace(Instance[index]);

        public StatisticsMeterDataTrace Add() => new StatisticsMeterDataTrace(Instance.Add());

        public int Count => Instance.Count;

        public void Remove(int index) => Instance.Remove(index);
        /// <summary>
        /// Count is read again on every iteration, so a Remove during enumeration lowers the bound
        /// the loop checks.
        /// </summary>
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }
}
