/*
 * Wraps a derived data trace that pairs a reference input channel with a comparison input channel,
 * and the collection that holds such traces, exposing both to COM through AutoDual class
 * interfaces. Every member forwards to the held Instance. The collection's indexer and Add return
 * new wrapper objects around the interfaces they get.
 */
using System.Collections;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SensitivityMeterDataTrace
    {
        internal ISensitivityMeterDataTrace Instance { get; }

        internal SensitivityMeterDataTrace(ISensitivityMeterDataTrace instance) =>
            Instance = instance;

        public InputChannelIndex ReferenceChannel
        {
            // Channel indexes cross between the two InputChannelIndex enums by numeric value with
            // no validation, so the enums must stay aligned. The comparison channel below works
            // the same way.
            get => (InputChannelIndex)Instance.ReferenceChannel;
            set => Instance.ReferenceChannel = (DalleVex.API.InputChannelIndex)value;
        }

        public InputChannelIndex ComparisonChannel
        {
            get => (InputChannelIndex)Instance.ComparisonChannel;
            set => Instance.ComparisonChannel = (DalleVex.API.InputChannelIndex)value;
        }

        #region IDerivedDataTrace

        public string Name { get => Instance.Name; set => Instance.Name = value; }
        public void Delete() => Instance.Delete();

        #endregion
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SensitivityMeterDataTraceCollection : IEnumerable
    {
        internal ISensitivityMeterDataTraceCollection Instance { get; }

        internal SensitivityMeterDataTraceCollection(ISensitivityMeterDataTraceCollection instance) =>
            Instance = instance;

        /// <summary>
        /// A fresh wrapper is returned per read, so reference equality does not hold between two
        /// reads of the same index.
        /// </summary>
        public SensitivityMeterDataTrace this[int index] => new SensitivityMeterDataTrace(Instance[index]);

        public SensitivityMeterDataTrace Add() => new SensitivityMeterDataTrace(Instance.Add());

        #region IDerivedDataTraceCollection

        public int Count => Instance.Count;
        public void Remove(int index) => Instance.Remove(index);

        #endregion

        #region IEnumerable
        /// <summary>
        /// Enumeration hands back SensitivityMeterDataTrace wrappers, as the indexer does.
        /// </summary>
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
        #endregion
    }
}
