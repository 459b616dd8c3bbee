/*
 * Wraps the amplifier settings from the setup context. The speaker connection becomes an enum
 * setting, registered for the report and exposed as Output. The driver fault status is read fresh
 * on each access through InvokeServices.DoInvoke. Dispose releases the setting and drops the
 * context reference.
 */
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// The signal path's power amplifier output (BmPowerAmp connector): the speaker connector it
    /// drives, shown in the report, and the driver fault status the instrument reports.
    /// </summary>
    public class PowerAmplifierSettings : UserModelSettingsContainer, IPowerAmplifierSettings
    {
        private AmplifierSettingsKind _settings;

        internal PowerAmplifierSettings(SignalPathSetupContext setup)
        {
            _settings = setup.AmplifierSettings;
            // Output reads and writes go through this wrapper, so they reach the speaker
            // connection held in the context.
            OutputSetting = new EnumSetting<PowerAmplifierOutput>(_settings.SpeakerConnection);
            AddSettingToReport(ReportLabel.OutputChannel, OutputSetting);
        }

        public EnumSetting<PowerAmplifierOutput> OutputSetting { get; private set; }

        public PowerAmplifierOutput Output
        {
            get { return OutputSetting.Value; }
            set { OutputSetting.Value = value; }
        }

        public PowerAmpFaultStatus GetDriverFaultStatus => InvokeServices.DoInvoke(() => _settings.DriverFaultStatus.Value);

        protected override void Dispose(bool disposing)
        {
            // The null check makes a repeated Dispose skip the release, while the base dispose
            // still runs on every call.
            if (disposing && OutputSetting != null)
            {
                OutputSetting.Dispose();
                OutputSetting = null;
                _settings = null;
            }
            base.Dispose(disposing);
        }
    }
}
