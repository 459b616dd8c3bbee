using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <summary>
    /// Measurement recorder panel: sweep time and reading rate, the trigger, the notch and bandpass
    /// tuning, the phase reference channels and the analog input bandwidth. Rows whose setting is
    /// inactive (for example the trigger level without a level trigger) are hidden.
    /// </summary>
    internal class MeasurementRecorderAnalysisControl : SettingsTableControl
    {
        public MeasurementRecorderAnalysisControl()
        {
            Name = "MeasurementRecorderAnalysisControl";
        }

        /// <summary>
        /// Binds the rows to the measurement until Disconnect.
        /// </summary>
        public void Connect(MeasurementRecorderMeasurement measurement)
        {
            var setup = measurement.ContextRecord.SetupContext;
            AddSetting("Sweep Time", measurement.SweepTimeSetting);
            AddSetting("Reading Rate", measurement.ReadingRateSetting);
            AddTrigger(measurement.TriggerTypeSetting, measurement.TriggerInputSetting, measurement.TriggerChannelSetting,
                measurement.TriggerLevelSetting, measurement.LevelSlopeSetting, measurement.TriggerTimeoutSetting, setup);
            AddSetting("Notch Tuning", measurement.NotchTuningModeSetting, EventBindings.Type.Visible);
            AddSetting("Notch Frequency", measurement.NotchTuningFrequencySetting, EventBindings.Type.Visible);
            AddSetting("Bandpass Tuning", measurement.FilterTuningMode, EventBindings.Type.Visible);
            AddSetting("Bandpass Frequency", measurement.FixedTuningFrequencySetting, EventBindings.Type.Visible);
            AddSetting("Min Frequency", measurement.BandpassRectangularBandMinFrequency, EventBindings.Type.Visible);
            AddSetting("Max Frequency", measurement.BandpassRectangularBandMaxFrequency, EventBindings.Type.Visible);
            AddSetting("Selectivity", measurement.SelectivityTypeSetting, EventBindings.Type.Visible);
            // One reference per input; an input that has none gets no row.
            for (int i = 0; i < measurement.PhaseReferenceChannelSettings.Length; i++)
            {
                var reference = measurement.PhaseReferenceChannelSettings[i];
                if (reference != null)
                    Bind(AddChannel("Phase Reference " + (char)('A' + i), reference, setup),
                        reference, EventBindings.Type.Visible);
            }
            AddSetting("Bandwidth", measurement.AnalogInputBandwidthSetting, EventBindings.Type.Visible);
        }
    }
}
