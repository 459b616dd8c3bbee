using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Triggered acquisition settings.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class TriggeredAcquisitionSettings
    {
        /// <summary>
        /// Wraps the acquisition settings; members forward to it with no checks in this wrapper.
        /// </summary>
        internal ITriggeredAcquisitionSettings Instance { get; private set; }

        internal TriggeredAcquisitionSettings(ITriggeredAcquisitionSettings instance)
        {
            Instance = instance;
        }


        /// <summary>
        /// Sets the acquisition type, which is determined by the method used to calculate the acquisition time.
        /// </summary>
        public AcqLengthType AcquisitionType
        {
            // Decides whether AcquisitionSamples or AcquisitionSeconds is used; the other one is
            // ignored.
            get { return (AcqLengthType)Instance.AcquisitionType; }
            set { Instance.AcquisitionType = (DalleVex.API.AcqLengthType)value; }
        }

        /// <summary>
        /// Access the acquisition time in samples. This setting has meaning only when the acquisition type is set for time in samples.
        /// </summary>
        public int AcquisitionSamples
        {
            // Only takes effect when AcquisitionType is time in samples.
            get { return Instance.AcquisitionSamples; }
            set { Instance.AcquisitionSamples = value; }
        }

        /// <summary>
        /// Access the acquisition time in seconds. This setting has meaning only when the acquisition type is set for time in seconds.
        /// </summary>
        public double AcquisitionSeconds
        {
            // Only takes effect when AcquisitionType is time in seconds.
            get { return Instance.AcquisitionSeconds; }
            set { Instance.AcquisitionSeconds = value; }
        }

        /// <summary>
        /// Sets the trigger type.
        /// </summary>
        public TriggerType TriggerType
        {
            get { return (TriggerType)Instance.TriggerType; }
            set { Instance.TriggerType = (DalleVex.API.TriggerType)value; }
        }

        /// <summary>
        /// Sets the trigger channel.
        /// </summary>
        public InputChannelIndex TriggerChannel
        {
            get { return (InputChannelIndex)Instance.TriggerChannel; }
            set { Instance.TriggerChannel = (DalleVex.API.InputChannelIndex)value; }
        }

        /// <summary>
        /// Access the trigger input selection used by trigger types that use both a channel and input selection such as Level, Remote, and Tone. 
        /// This selection is available until FormatChanged is triggered.
        /// </summary>
        public TelviRixInputSelection TriggerInput
        {
            // Per the doc comment, this selection only stays valid until FormatChanged fires.
            get { return (TelviRixInputSelection)Instance.TriggerInput; }
            set { Instance.TriggerInput = (DalleVex.API.TelviRixInputSelection)value; }
        }

        /// <summary>
        /// Access to the trigger threshold read-only object for level triggering. Use this object to determine the allowable range of trigger levels.
        /// </summary>
        public DoubleSetting TriggerLevel
        {
            get { return new DoubleSetting(Instance.TriggerLevel); }
        }

        /// <summary>
        /// Determines whether an acquisition is started only if the input is below or above the Level Trigger Level. 
        /// This setting is available only if the AnalysisTriggerType is set to TriggerType.AnalogLevel.
        /// </summary>
        public LevelSlopeType LevelTriggerSlope
        {
            // Only available when the trigger type is TriggerType.AnalogLevel.
            get { return (LevelSlopeType)Instance.LevelTriggerSlope; }
            set { Instance.LevelTriggerSlope = (DalleVex.API.LevelSlopeType)value; }
        }

        /// <summary>
        /// Sets the trigger timeout. The units are in seconds.
        /// </summary>
        public double TriggerTimeout
        {
            get { return Instance.TriggerTimeout; }
            set { Instance.TriggerTimeout = value; }
        }

        /// <summary>
        /// Sets the time between a trigger and the start of the acquisition in seconds. Use UseDelayTimeInSeconds to select whether to use DelayTimeInSeconds or DelayTimeInSamples.
        /// </summary>
        public double DelayTimeInSeconds
        {
            // Used only when UseDelayTimeInSeconds is true; otherwise DelayTimeInSamples applies.
            get { return Instance.DelayTimeInSeconds; }
            set { Instance.DelayTimeInSeconds = value; }
        }

        /// <summary>
        /// Selects whether to use DelayTimeInSeconds or DelayTimeInSamples.
        /// </summary>
        public bool UseDelayTimeInSeconds
        {
            get { return Instance.UseDelayTimeInSeconds; }
            // Chooses which of the two delay properties takes effect; the other keeps its value
            // but is ignored.
            set { Instance.UseDelayTimeInSeconds = value; }
        }

        /// <summary>
        /// Sets the time between a trigger and the start of the acquisition in samples. Use UseDelayTimeInSeconds to select whether to use DelayTimeInSeconds or DelayTimeInSamples.
        /// </summary>
        public double DelayTimeInSamples
        {
            // Typed as double even though it counts samples; used only when UseDelayTimeInSeconds
            // is false.
            get { return Instance.DelayTimeInSamples; }
            set { Instance.DelayTimeInSamples = value; }
        }

        /// <summary>
        /// (Optional) Sets the input signal source.
        /// </summary>
        public PdmSignalSource PdmSignalSource
        {
            get { return (PdmSignalSource)Instance.PdmSignalSource; }
            set { Instance.PdmSignalSource = (DalleVex.API.PdmSignalSource)value; }
        }

        /// <summary>
        /// Sets the analog input bandwidth. Note, some companion hardware components like the AP2700 and AP2750 do not support this setting.
        /// </summary>
        public SignalAnalyzerBandwidthType AnalogInputBandwidth
        {
            // Per the doc comment, some companion hardware does not support this setting.
            get { return (SignalAnalyzerBandwidthType)Instance.AnalogInputBandwidth; }
            set { Instance.AnalogInputBandwidth = (DalleVex.API.SignalAnalyzerBandwidthType)value; }
        }

        /// <summary>
        /// Access the sweep sequencing settings.
        /// </summary>
        public NestedSweepSettings NestedSweep
        {
            get { return new NestedSweepSettings(Instance.NestedSweep); }
        }

        /// <summary>
        /// Gets the file saving settings.
        /// </summary>
        public SaveAcquisitionToFileSettings SaveToFileSettings
        {
            get { return new SaveAcquisitionToFileSettings(Instance.SaveToFileSettings); }
        }

    }
}
