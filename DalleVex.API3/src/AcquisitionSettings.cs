using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{  
    /// <summary>
    /// COM clients see this class through an AutoDual interface, so its public member order and
    /// signatures form the dispatch layout; reordering or removing members breaks early-bound
    /// scripting clients.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AcquisitionSettings
    {
        /// <summary>
        /// Every member forwards to this inner object, and the wrapper holds no state of its own,
        /// so reads always reflect the live setting.
        /// </summary>
        internal IAcquisitionSettings Instance { get; }

        /// <summary>
        /// Internal so that only the library can wrap an inner settings object; COM clients cannot
        /// create one directly.
        /// </summary>
        internal AcquisitionSettings(IAcquisitionSettings instance)
        {
            Instance = instance;
        }

        // Property Get/Let handlers for: Averages
        public int Averages
        {
            get { return Instance.Averages; }
            set { Instance.Averages = value; }
        }
        // Property Get/Let handlers for: AcquisitionType
        public AcqLengthType AcquisitionType
        {
            get { return (AcqLengthType)Instance.AcquisitionType; }
            set { Instance.AcquisitionType = (DalleVex.API.AcqLengthType)value; }
        }
        // Property Get/Let handlers for: AcquisitionSamples
        public int AcquisitionSamples
        {
            get { return Instance.AcquisitionSamples; }
            set { Instance.AcquisitionSamples = value; }
        }
        // Property Get/Let handlers for: AcquisitionSeconds
        public double AcquisitionSeconds
        {
            get { return Instance.AcquisitionSeconds; }
            set { Instance.AcquisitionSeconds = value; }
        }
        // Property Get/Let handlers for: TriggerType
        public TriggerType TriggerType
        {
            get { return (TriggerType)Instance.TriggerType; }
            set { Instance.TriggerType = (DalleVex.API.TriggerType)value; }
        }
        // Property Get/Let handlers for: TriggerChannel
        public InputChannelIndex TriggerChannel
        {
            get { return (InputChannelIndex)Instance.TriggerChannel; }
            set { Instance.TriggerChannel = (DalleVex.API.InputChannelIndex)value; }
        }
        // Property Get/Let handlers for: TriggerInput
        public TelviRixInputSelection TriggerInput
        {
            get { return (TelviRixInputSelection)Instance.TriggerInput; }
            set { Instance.TriggerInput = (DalleVex.API.TelviRixInputSelection)value; }
        }
        // Property Get/Let handlers for: TriggerLevel
        public DoubleSetting TriggerLevel
        {
            // A new DoubleSetting wrapper is built on every read, so two reads give distinct
            // wrapper objects over the same inner setting. Compare values, not references.
            get { return new DoubleSetting(Instance.TriggerLevel); }
        }
        // Property Get/Let handlers for: LevelTriggerSlope
        public LevelSlopeType LevelTriggerSlope
        {
            get { return (LevelSlopeType)Instance.LevelTriggerSlope; }
            set { Instance.LevelTriggerSlope = (DalleVex.API.LevelSlopeType)value; }
        }
        // Property Get/Let handlers for: TriggerTimeout
        public double TriggerTimeout
        {
            get { return Instance.TriggerTimeout; }
            set { Instance.TriggerTimeout = value; }
        }
        // Property Get/Let handlers for: DelayTimeInSeconds
        public double DelayTimeInSeconds
        {
            // Delay is exposed both in seconds and in samples; UseDelayTimeInSeconds is a separate
            // flag, and this wrapper does not relate the two.
            get { return Instance.DelayTimeInSeconds; }
            set { Instance.DelayTimeInSeconds = value; }
        }
        // Property Get/Let handlers for: UseDelayTimeInSeconds
        public bool UseDelayTimeInSeconds
        {
            get { return Instance.UseDelayTimeInSeconds; }
            set { Instance.UseDelayTimeInSeconds = value; }
        }
        // Property Get/Let handlers for: DelayTimeInSamples
        public double DelayTimeInSamples
        {
            get { return Instance.DelayTimeInSamples; }
            set { Instance.DelayTimeInSamples = value; }
        }
        // Property Get/Let handlers for: PdmSignalSource
        public PdmSignalSource PdmSignalSource
        {
            get { return (PdmSignalSource)Instance.PdmSignalSource; }
            set { Instance.PdmSignalSource = (DalleVex.API.PdmSignalSource)value; }
        }
        // Property Get/Let handlers for: AnalogInputBandwidth
        public SignalAnalyzerBandwidthType AnalogInputBandwidth
        {
            get { return (SignalAnalyzerBandwidthType)Instance.AnalogInputBandwidth; }
            set { Instance.AnalogInputBandwidth = (DalleVex.API.SignalAnalyzerBandwidthType)value; }
        }
        // Property Get/Let handlers for: NestedSweep
        public NestedSweepSettings NestedSweep
        {
            // Like the other child settings, this returns a fresh wrapper on each read, and the
            // inner object stays owned by the acquisition settings.
            get { return new NestedSweepSettings(Instance.NestedSweep); }
        }
        // Property Get/Let handlers for: SaveToFileSettings
        public SaveAcquisitionToFileSettings SaveToFileSettings
        {
            get { return new SaveAcquisitionToFileSettings(Instance.SaveToFileSettings); }
        }
    }

}
