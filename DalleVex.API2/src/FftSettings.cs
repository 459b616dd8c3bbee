namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class FftSettings
    {
        internal readonly DalleVex.API.IFftSettings Instance;
        internal FftSettings(DalleVex.API.IFftSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Type of averaging
        /// </summary>
        public AveragingType AveragingType
        {
            get { return Instance.AveragingType; }
            set { Instance.AveragingType = value; }
        }

        /// <summary>
        /// FFT length
        /// </summary>
        public FFTLength FFTLength
        {
            get { return Instance.FFTLength; }
            set { Instance.FFTLength = value; }
        }

        /// <summary>
        /// FFT length
        /// </summary>
        public int FFTLengthSamples
        {
            get { return Instance.FFTLengthSamples; }
            set { Instance.FFTLengthSamples = value; }
        }

        /// <summary>
        /// Number of FFT averages
        /// </summary>
        public int Averages
        {
            get { return Instance.Averages; }
            set { Instance.Averages = value; }
        }

        /// <summary>
        /// FFT window type
        /// </summary>
        public WindowType WindowType
        {
            get { return Instance.WindowType; }
            set { Instance.WindowType = value; }
        }

        /// <summary>
        /// Acquisition length type
        /// </summary>
        public AcqLengthType AcquisitionType
        {
            get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionType; }
            set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionType = value; }
        }

        /// <summary>
        /// Length of measurement acquisition in samples
        /// </summary>
        public int AcquisitionSamples
        {
            get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionSamples; }
            set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionSamples = value; }
        }

        /// <summary>
        /// Length of measurement acquisition in seconds
        /// </summary>
        public double AcquisitionSeconds
        {
            get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionSeconds; }
            set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionSeconds = value; }
        }

        /// <summary>
        /// Type of acquisition trigger
        /// </summary>
        public TriggerType TriggerType
        {
            get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerType; }
            set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerType = value; }
        }

        /// <summary>
        /// Channel providing the trigger
        /// </summary>
        public InputChannelIndex TriggerChannel
        {
            get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerChannel; }
            set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerChannel = value; }
        }

        /// <summary>
        /// Input providing the trigger
        /// </summary>
        public TelviRixInputSelection TriggerInput
        {
            get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerInput; }
            set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerInput = value; }
        }

        /// <summary>
        /// Signal threshold (in user's units) that generates the trigger edge
        /// </summary>
        public DoubleSetting TriggerLevel
        {
            get { return new DoubleSetting(((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerLevel); }
        }

        /// <summary>
        /// Type of signal transition that generates the trigger edge
        /// </summary>
        public LevelSlopeType LevelTriggerSlope
        {
            get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).LevelTriggerSlope; }
            set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).LevelTriggerSlope = value; }
        }

        /// <summary>
        /// The period of time in seconds that will be utilized by the Analyzer attempting to detect a trigger edge
        /// </summary>
        public double TriggerTimeout
        {
            get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerTimeout; }
            set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerTimeout = value; }
        }

        /// <summary>
        /// The acquisition post-trigger delay in seconds
        /// </summary>
        public double DelayTimeInSeconds
        {
            get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).DelayTimeInSeconds; }
            set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).DelayTimeInSeconds = value; }
        }

        /// <summary>
        /// Specifies whether to program the delay time in units of seconds (true) or samples (false)
        /// </summary>
        public bool UseDelayTimeInSeconds
        {
            get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).UseDelayTimeInSeconds; }
            set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).UseDelayTimeInSeconds = value; }
        }

        /// <summary>
        /// The acquisition post-trigger delay, in sampling clock periods, and also in samples
        /// </summary>
        public double DelayTimeInSamples
        {
            get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).DelayTimeInSamples; }
            set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).DelayTimeInSamples = value; }
        }

        /// <summary>
        /// Which source to use when digitizing a PDM input signal
        /// </summary>
        public PdmSignalSource PdmSignalSource
        {
            get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).PdmSignalSource; }
            set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).PdmSignalSource = value; }
        }

        /// <summary>
        /// The bandwidth setting for analog input channels
        /// </summary>
        public SignalAnalyzerBandwidthType AnalogInputBandwidth
        {
            get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AnalogInputBandwidth; }
            set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AnalogInputBandwidth = value; }
        }

        /// <summary>
        /// The settings for defining a nested sweep
        /// </summary>
        public NestedSweepSettings NestedSweep
        {
            get { return new NestedSweepSettings(((DalleVex.API.ITriggeredAcquisitionSettings)Instance).NestedSweep); }
        }

        /// <summary>
        /// Configures saving the captured time domain waveforms (before FFTs)
        /// </summary>
        public SaveAcquisitionToFileSettings SaveToFileSettings
        {
            get { return new SaveAcquisitionToFileSettings(((DalleVex.API.ITriggeredAcquisitionSettings)Instance).SaveToFileSettings); }
        }
    }
}
