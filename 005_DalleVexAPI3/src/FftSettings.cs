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

        internal FftSettings(DalleVex.API.IFftSettings instance)
        {
            Instance = instance;
        }

        #region IFftSettings Member

        public AveragingType AveragingType
        {
            get => Instance.AveragingType;
            set => Instance.AveragingType = value;
        }

        public FFTLength FFTLength
        {
            get => Instance.FFTLength;
            set => Instance.FFTLength = value;
        }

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
            get => Instance.WindowType;
            set => Instance.WindowType = value;
        }

        #endregion

        #region DalleVex.API.ITriggeredAcquisitionSettings Member

        public AcqLengthType AcquisitionType
        {
            get => Instance.AcquisitionType;
            set => Instance.AcquisitionType = value;
        }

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
            get => Instance.TriggerType;
            set => Instance.TriggerType = value;
        }

        public InputChannelIndex TriggerChannel
        {
            get => Instance.TriggerChannel;
            set => Instance.TriggerChannel = value;
        }

        public TelviRixInputSelection TriggerInput
        {
            get => Instance.TriggerInput;
            set => Instance.TriggerInput = value;
        }

        /// <summary>
        /// New DoubleSetting wrapper per read; changes go through it to the shared TriggerLevel
        /// object.
        /// </summary>
        public DoubleSetting TriggerLevel => new DoubleSetting(Instance.TriggerLevel);

        public LevelSlopeType LevelTriggerSlope
        {
            get => Instance.LevelTriggerSlope;
            set => Instance.LevelTriggerSlope = value;
        }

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

        public double DelayTimeInSamples
        {
            get => Instance.DelayTimeInSamples;
            set => Instance.DelayTimeInSamples = value;
        }

        public PdmSignalSource PdmSignalSource
        {
            get => Instance.PdmSignalSource;
            set => Instance.PdmSignalSource = value;
        }

        public SignalAnalyzerBandwidthType AnalogInputBandwidth
        {
            get => Instance.AnalogInputBandwidth;
            set => Instance.AnalogInputBandwidth = value;
        }

        /// <summary>
        /// Both nested objects are wrapped anew on each get.
        /// </summary>
        public NestedSweepSettings NestedSweep => new NestedSweepSettings(Instance.NestedSweep);

        public SaveAcquisitionToFileSettings SaveToFileSettings => new SaveAcquisitionToFileSettings(Instance.SaveToFileSettings);

        #endregion
    }
}
