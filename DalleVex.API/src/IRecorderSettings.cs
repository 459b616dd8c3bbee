/*
 * Settings for the recorder measurement, which inherits bench-mode measurement behaviour,
 * acquisition and WAV file saving settings, and every recorder result graph, and adds run mode,
 * timing, reading rate, nested sweep and trigger settings.
 */
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    public interface IRecorderSettings : IBenchModeMeasurement, ISaveAcquisitionToFileSettings, ISaveDataToWavFileSettings, IRecorderResults
    {
        TimeSweepRunMode Mode { get; set; }
        double FixedTime { get; set; }
        double PreSweepDelay { get; set; }

        INestedSweepSettings NestedSweep { get; }
        RecorderReadingRate ReadingRate { get; set; }
        bool MakeSettledReadings { get; set; }
        TriggerType Trigger { get; set; }
        TelviRixInputSelection TriggerInput { get; set; }

        /// <summary>
        /// Unlike the other trigger members, this has no setter and returns a setting object
        /// instead.
        /// </summary>
        IDoubleSetting TriggerLevel { get; }
        LevelSlopeType LevelTriggerSlope { get; set; }
        InputChannelIndex TriggerChannel { get; set; }

        double TriggerTimeout { get; set; }

    }
}
