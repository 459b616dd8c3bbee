using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <summary>
    /// Multitone analyzer panel: averages, phase reference, the trigger (type, level, channel,
    /// delay, timeout) and the frequency correction with its offset and skirt width. Rows whose
    /// setting is inactive for the chosen trigger type are hidden.
    /// </summary>
    internal class MultitoneAnalysisControl : SettingsTableControl
    {
        public MultitoneAnalysisControl()
        {
            Name = "MultitoneAnalysisControl";
        }

        /// <summary>
        /// Binds the rows to the measurement until Disconnect.
        /// </summary>
        public void Connect(MultitoneAnalyzerMeasurement measurement)
        {
            var setup = measurement.ContextRecord.SetupContext;
            AddSetting("Averages", measurement.AveragesSetting);
            Bind(AddChannel("Phase Reference", measurement.PhaseReferenceChannelSetting, setup),
                measurement.PhaseReferenceChannelSetting, EventBindings.Type.Visible);
            AddSetting("Trigger", measurement.TriggerTypeSetting);
            AddSetting("Trigger Level", measurement.TriggerLevel, EventBindings.Type.Visible);
            Bind(AddChannel("Trigger Channel", measurement.TriggerChannelSetting, setup),
                measurement.TriggerChannelSetting, EventBindings.Type.Visible);
            AddSetting("Retrigger Delay", measurement.TriggerDelay, EventBindings.Type.Visible);
            AddSetting("Trigger timeout", measurement.TriggerTimeoutEnabledSetting, EventBindings.Type.Visible);
            AddSetting("Timeout", measurement.TriggerTimeoutSetting, EventBindings.Type.Enabled);
            AddSetting("Frequency correction", measurement.FrequencyCorrectionEnabledSetting);
            AddSetting("Max Frequency Offset", measurement.MaxFrequencyShift, EventBindings.Type.Enabled);
            AddSetting("Skirt Width", measurement.SkirtWidth, EventBindings.Type.Enabled);
        }
    }
}
