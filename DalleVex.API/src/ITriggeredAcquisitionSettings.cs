using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Acquisition length, trigger and delay settings for a triggered acquisition.
    /// </summary>
    public interface ITriggeredAcquisitionSettings
    {
        /// <summary>
        /// Acquisition length type.
        /// </summary>
        AcqLengthType AcquisitionType
        {
            get;
            // Decides whether AcquisitionSamples or AcquisitionSeconds defines the length.
            set;
        }

        /// <summary>
        /// Acquisition length in number of samples.
        /// </summary>
        int AcquisitionSamples
        {
            get;
            // Holds the length in samples; which length applies depends on AcquisitionType.
            set;
        }

        /// <summary>
        /// Acquisition length in seconds.
        /// </summary>
        double AcquisitionSeconds
        {
            get;
            // Holds the length in seconds; which length applies depends on AcquisitionType.
            set;
        }


        /// <summary>
        /// Trigger configuration setting.
        /// </summary>
        TriggerType TriggerType
        {
            set;
            // Accessor order has no effect; get and set behave as in the other properties.
            get;
        }

        /// <summary>
        /// Trigger input.
        /// </summary>
        InputChannelIndex TriggerChannel
        {
            get;
            // TriggerChannel and TriggerInput together pick the trigger source.
            set;
        }

        /// <summary>
        /// Trigger input.
        /// </summary>
        TelviRixInputSelection TriggerInput
        {
            get;
            set;
        }

        /// <summary>
        /// Setting for trigger threshold level.
        /// </summary>
        IDoubleSetting TriggerLevel
        {
            get;
        }

        /// <summary>
        /// Setting for trigger slope.
        /// </summary>
        LevelSlopeType LevelTriggerSlope
        {
            get;
            set;
        }

        /// <summary>
        /// Setting for maximum amount of time to wait before starting the next sweep
        /// </summary>
        double TriggerTimeout
        {
            get;
            // A plain double; the unit is not stated by this interface.
            set;
        }

        /// <summary>
        /// Gets/Sets the trigger delay in seconds.
        /// Must call UseDelayTimeInSeconds to
        /// make the value get used next acquisition.
        /// </summary>
        double DelayTimeInSeconds
        {
            get;
            // Only applied when UseDelayTimeInSeconds is true.
            set;
        }

        /// <summary>
        /// Use the DelayTimeInSeconds setting for the next acquisition.
        /// Delays the signal grab to allow for the possible latencies between
        /// the input and output and settling time of any filter.
        /// </summary>
        bool UseDelayTimeInSeconds
        {
            get;
            // Setting this to true makes the seconds delay apply from the next acquisition.
            set;
        }

        /// <summary>
        /// Gets/Sets the trigger delay in samples.
        /// Must call UseDelayTimeInSamples to
        /// make the value get used next acquisition.
        /// </summary>
        double DelayTimeInSamples
        {
            get;
            // Declared as a double although it counts samples.
            set;
        }

        /// <summary>
        /// PDM signal source type.
        /// </summary>
        PdmSignalSource PdmSignalSource
        {
            get;
            // PDM source and analog bandwidth sit alongside the trigger settings on this
            // interface.
            set;
        }

        /// <summary>
        /// Analog input bandwidth.
        /// </summary>
        SignalAnalyzerBandwidthType AnalogInputBandwidth
        {
            get;
            set;
        }

        /// <summary>
        /// Nested sweep settings.
        /// </summary>
        INestedSweepSettings NestedSweep
        {
            // Read-only: the nested sweep is changed through the returned object.
            get;
        }

        /// <summary>
        /// Save acquisition to file setting.
        /// </summary>
        ISaveAcquisitionToFileSettings SaveToFileSettings
        {
            // Read-only: file saving is changed through the returned object.
            get;
        }
    }
}
