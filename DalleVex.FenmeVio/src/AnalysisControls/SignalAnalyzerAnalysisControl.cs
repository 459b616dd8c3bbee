using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <summary>
    /// Signal analyzer and signal acquisition panel: the acquisition length, the FFT settings
    /// (signal analyzer) or averages (signal acquisition), the trigger and its delay, the analog
    /// input bandwidth, the PDM source and where the acquired audio is saved. Rows whose setting is
    /// inactive (for example the trigger level without a level trigger) are hidden.
    /// </summary>
    internal class SignalAnalyzerAnalysisControl : SettingsTableControl
    {
        public SignalAnalyzerAnalysisControl()
        {
            Name = "SignalAnalyzerAnalysisControl";
        }

        /// <summary>
        /// Binds the rows to the settings until Disconnect; the setup context lists the trigger
        /// channels.
        /// </summary>
        public void Connect(SignalPathSetupContext setupContext, TriggeredAcquisitionSettings settings)
        {
            if (settings is FftSettings fft)
            {
                AddSetting("FFT Length", fft.FftLengthSetting);
                AddSetting("Window", fft.WindowTypeSetting);
                AddSetting("Averaging", fft.AveragingTypeSetting);
                AddSetting("Averages", fft.AveragesSetting, EventBindings.Type.Visible);
            }
            else if (settings is AcquisitionSettings acquisition)
            {
                AddSetting("Averages", acquisition.AveragesSetting, EventBindings.Type.Visible);
            }
            AddSetting("Acquisition Length", settings.AcqLenTypeSetting, EventBindings.Type.Visible);
            AddSetting("Samples", settings.AcqLenSamplesSetting, EventBindings.Type.Visible);
            AddSetting("Seconds", settings.AcqLenSecondsSetting, EventBindings.Type.Visible);
            AddTrigger(settings.TriggerTypeSetting, settings.TriggerInputSetting, settings.TriggerChannelSetting,
                settings.TriggerLevelSetting, settings.LevelSlopeSetting, settings.TriggerTimeoutSetting, setupContext);
            AddSetting("Delay in seconds", settings.UseDelayTimeSetting, EventBindings.Type.Visible);
            AddSetting("Delay", settings.DelayTimeSetting, EventBindings.Type.Visible);
            AddSetting("Delay Frames", settings.DelayFramesSetting, EventBindings.Type.Visible);
            AddSetting("Bandwidth", settings.AnalogInputBandwidthSetting, EventBindings.Type.Visible);
            AddSetting("PDM Source", settings.PdmSignalSourceSetting, EventBindings.Type.Visible);
            if (settings.RecordSettings != null)
                AddRecordSettings(settings.RecordSettings);
        }
    }
}
