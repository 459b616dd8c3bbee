/*
 * Exposes the FFT and triggered-acquisition settings to COM clients by forwarding every member to
 * the one IFftSettings reference passed in at construction, which is the only state the wrapper
 * holds. Enum-typed members convert between the API3 enums and the DalleVex.API enums of the same
 * name by a plain cast. Members that return nested settings objects build a fresh wrapper around
 * the underlying object on each read. The wrapper keeps no cache, so any number of wrappers over
 * the same settings see each other's changes at once.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Standalone wrapper for the FFT and triggered-acquisition settings alone, with the same
    /// forwarding members as FftAnalyzer but no start, stop or data calls.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class FftSettings
    {
        /// <summary>
        /// Exposed internally so other wrappers can pass the underlying settings on.
        /// </summary>
        internal DalleVex.API.IFftSettings Instance { get; }

        /// <summary>
        /// Internal, so COM clients cannot create one; assembly code builds it around an existing
        /// settings object and stores that reference as given.
        /// </summary>
        internal FftSettings(DalleVex.API.IFftSettings instance)
        {
            Instance = instance;
        }

        #region IFftSettings Member

        public AveragingType AveragingType
        {
            // The cast goes by underlying number, so each API3 AveragingType member must have the
            // same value as its DalleVex.API counterpart. An out-of-range value passes through
            // unchecked, and this holds for every enum cast in this class.
            get => (AveragingType)Instance.AveragingType;
            set => Instance.AveragingType = (DalleVex.API.AveragingType)value;
        }

        public FFTLength FFTLength
        {
            get => (FFTLength)Instance.FFTLength;
            set => Instance.FFTLength = (DalleVex.API.FFTLength)value;
        }

        /// <summary>
        /// Forwarded separately from FFTLength; this wrapper does nothing to keep the two in step.
        /// </summary>
        public int FFTLengthSamples
        {
            get => Instance.FFTLengthSamples;
            set => Instance.FFTLengthSamples = value;
        }

        public int Averages
        {
            get => Instance.Averages;
            set => Instance.Averages = value;
        }

        public WindowType WindowType
        {
            get => (WindowType)Instance.WindowType;
            set => Instance.WindowType = (DalleVex.API.WindowType)value;
        }

        #endregion

        #region DalleVex.API.ITriggeredAcquisitionSettings Member

        public AcqLengthType AcquisitionType
        {
            get => (AcqLengthType)Instance.AcquisitionType;
            set => Instance.AcquisitionType = (DalleVex.API.AcqLengthType)value;
        }

        /// <summary>
        /// Samples and seconds are forwarded independently, and neither is checked here against
        /// AcquisitionType.
        /// </summary>
        public int AcquisitionSamples
        {
            get => Instance.AcquisitionSamples;
            set => Instance.AcquisitionSamples = value;
        }

        public double AcquisitionSeconds
        {
            get => Instance.AcquisitionSeconds;
            set => Instance.AcquisitionSeconds = value;
        }

        public TriggerType TriggerType
        {
            get => (TriggerType)Instance.TriggerType;
            set => Instance.TriggerType = (DalleVex.API.TriggerType)value;
        }

        public InputChannelIndex TriggerChannel
        {
            get => (InputChannelIndex)Instance.TriggerChannel;
            set => Instance.TriggerChannel = (DalleVex.API.InputChannelIndex)value;
        }

        /// <summary>
        /// TriggerChannel and TriggerInput are two separate forwarded values, and setting one does
        /// not touch the other here.
        /// </summary>
        public TelviRixInputSelection TriggerInput
        {
            get => (TelviRixInputSelection)Instance.TriggerInput;
            set => Instance.TriggerInput = (DalleVex.API.TelviRixInputSelection)value;
        }

        /// <summary>
        /// New DoubleSetting wrapper per read; changes go through it to the shared TriggerLevel
        /// object.
        /// </summary>
        public DoubleSetting TriggerLevel => new DoubleSetting(Instance.TriggerLevel);

        public LevelSlopeType LevelTriggerSlope
        {
            get => (LevelSlopeType)Instance.LevelTriggerSlope;
            set => Instance.LevelTriggerSlope = (DalleVex.API.LevelSlopeType)value;
        }

        /// <summary>
        /// Passed through as a double with no unit conversion or range check.
        /// </summary>
        public double TriggerTimeout
        {
            get => Instance.TriggerTimeout;
            set => Instance.TriggerTimeout = value;
        }

        public double DelayTimeInSeconds
        {
            get => Instance.DelayTimeInSeconds;
            set => Instance.DelayTimeInSeconds = value;
        }

        /// <summary>
        /// Chooses which of the two delay values below applies.
        /// </summary>
        public bool UseDelayTimeInSeconds
        {
            get => Instance.UseDelayTimeInSeconds;
            set => Instance.UseDelayTimeInSeconds = value;
        }

        /// <summary>
        /// Stored as a double even though it counts samples, so a fractional value such as 2.5
        /// reaches the underlying object unchanged.
        /// </summary>
        public double DelayTimeInSamples
        {
            get => Instance.DelayTimeInSamples;
            set => Instance.DelayTimeInSamples = value;
        }

        public PdmSignalSource PdmSignalSource
        {
            get => (PdmSignalSource)Instance.PdmSignalSource;
            set => Instance.PdmSignalSource = (DalleVex.API.PdmSignalSource)value;
        }

        public SignalAnalyzerBandwidthType AnalogInputBandwidth
        {
            get => (SignalAnalyzerBandwidthType)Instance.AnalogInputBandwidth;
            set => Instance.AnalogInputBandwidth = (DalleVex.API.SignalAnalyzerBandwidthType)value;
        }

        /// <summary>
        /// Both nested objects are wrapped anew on each get.
        /// </summary>
        public NestedSweepSettings NestedSweep => new NestedSweepSettings(Instance.NestedSweep);

        /// <summary>
        /// Like NestedSweep, two reads give two distinct wrappers over the same underlying object.
        /// </summary>
        public SaveAcquisitionToFileSettings SaveToFileSettings => new SaveAcquisitionToFileSettings(Instance.SaveToFileSettings);

        #endregion
    }
}
