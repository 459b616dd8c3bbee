using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using API = DalleVex.API;


namespace DalleVex.API3
{
    /// <summary>Use this to access TelviRix516 hardware faults.</summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TelviRix516Faults
    {
        /// <summary>
        /// This is the wrapped fault source. Each property below queries it on every read, so
        /// values are live rather than a snapshot. Two reads in a row can therefore differ.
        /// </summary>
        internal DalleVex.API.IAPx516Faults Instance { get; }

        /// <summary>
        /// The constructor is internal, so instances come only from FenmeVio_Application.TelviRix516Fault,
        /// which builds a new wrapper on every access.
        /// </summary>
        internal TelviRix516Faults(DalleVex.API.IAPx516Faults instance)
        {
            // The instance is stored without a null check. A null would fail only when a fault
            // property is first read.
            Instance = instance;
        }

        /// <summary>OVL indicator for channel 1 output.</summary>
        public bool Ch1OutputOvl { get { return Instance.Ch1OutputOvl; } }

        /// <summary>OVL indicator for channel 2 output.</summary>
        public bool Ch2OutputOvl { get { return Instance.Ch2OutputOvl; } }

        /// <summary>PROT indicator for any input.</summary>
        public bool Get516FaultStatus { get { return Instance.Get516FaultStatus; } }

        /// <summary>Protection fault indicator for channel 1.</summary>
        public bool Ch1InputProtect { get { return Instance.Ch1InputProtect; } }

        /// <summary>Protection fault indicator for channel 2.</summary>
        public bool Ch2InputProtect { get { return Instance.Ch2InputProtect; } }
    }

    /// <summary>Use this to access TelviRix517 hardware faults.</summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TelviRix517Faults
    {
        /// <summary>
        /// This is the wrapped fault source. Every indicator below is re-read from it on each
        /// access, with no caching.
        /// </summary>
        internal DalleVex.API.IAPx517Faults Instance { get; }

        /// <summary>
        /// The constructor is internal, so instances come only from FenmeVio_Application.TelviRix517Fault,
        /// which builds a new wrapper on every access.
        /// </summary>
        internal TelviRix517Faults(DalleVex.API.IAPx517Faults instance)
        {
            // The instance is stored without a null check. A null would fail only when an
            // indicator is first read.
            Instance = instance;
        }

        /// <summary>Over load fault indicator for power amplifier.</summary>
        public bool PowerAmplifierOverload { get { return Instance.PowerAmplifierOverload; } }

        /// <summary>Over protection fault indicator for power amplifier.</summary>
        public bool PowerAmplifierProtect { get { return Instance.PowerAmplifierProtect; } }

        /// <summary>Temperature fault indicator for power amplifier.</summary>
        public bool PowerAmplifierTemperature { get { return Instance.PowerAmplifierTemperature; } }

        /// <summary>Over load fault indicator for headphone amplifier.</summary>
        public bool HeadphoneAmplifierOverload { get { return Instance.HeadphoneAmplifierOverload; } }

        /// <summary>Over protection fault indicator for headphone amplifier.</summary>
        public bool HeadphoneAmplifierProtect { get { return Instance.HeadphoneAmplifierProtect; } }

        /// <summary>Left channel temperature fault indicator for headphone amplifier.</summary>
        public bool HeadphoneAmplifierLeftTemperature { get { return Instance.HeadphoneAmplifierLeftTemperature; } }

        /// <summary>Right channel temperature fault indicator for headphone amplifier.</summary>
        public bool HeadphoneAmplifierRightTemperature { get { return Instance.HeadphoneAmplifierRightTemperature; } }

        /// <summary>Protection fault indicator for mic input channel 1.</summary>
        public bool MicInputCh1Protect { get { return Instance.MicInputCh1Protect; } }

        /// <summary>Protection fault indicator for mic input channel 2.</summary>
        public bool MicInputCh2Protect { get { return Instance.MicInputCh2Protect; } }
    }

    /// <summary>Information about the software keys found in the key box.</summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TelviRixKeyBoxInfo : IEnumerable
    {
        /// <summary>
        /// The indexer wraps each item in TelviRixKeyBoxItem. GetEnumerator walks the indexer, so
        /// foreach also yields TelviRixKeyBoxItem wrappers.
        /// </summary>
        internal DalleVex.API.IAPxKeyBoxInfo Instance { get; }
        /// <summary>
        /// The constructor is internal and stores the instance without a null check. Count, the
        /// indexer and SystemClock all read through to that instance on every call.
        /// </summary>
        internal TelviRixKeyBoxInfo(DalleVex.API.IAPxKeyBoxInfo instance) { Instance = instance; }

        /// <summary>Get the number of items found.</summary>
        public int Count { get { return Instance.Count; } }

        /// <summary>Get an item in the collection using its index (0 based).  Index values must be within the range 0 to Count-1.</summary>
        public TelviRixKeyBoxItem this[int index] { get { return new TelviRixKeyBoxItem(Instance[index]); } }

        /// <summary>Get a current date-time value associated with this key's memory.</summary>
        public DateTime SystemClock { get { return Instance.SystemClock; } }

        /// <summary>Get an enumerator.</summary>
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }
}
