/*
 * Binds the headphone amplifier's output channels and sense channel, taken from the signal path's
 * amplifier state, to settings, and reads the fault status from that same state. The constructor
 * wraps both statevars and adds them to the report list in order, output channel first. The public
 * properties forward to the settings, and Dispose releases them once.
 */
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// The signal path's headphone amplifier output (BmHeadphoneDriver connector): the channels it
    /// drives and the channel whose current is sensed, shown in the report, and the fault status
    /// the instrument reports.
    /// </summary>
    public class HeadphoneAmplifierSettings : UserModelSettingsContainer, IHeadphoneAmplifierSettings
    {
        private AmplifierSettingsKind _settings;

        internal HeadphoneAmplifierSettings(SignalPathSetupContext setup)
        {
            _settings = setup.AmplifierSettings;
            OutputSetting = new EnumSetting<HeadphoneAmplifierOutput>(_settings.HeadphoneChannels);
            AddSettingToReport(ReportLabel.OutputChannel, OutputSetting);
            SenseChannelSetting = new EnumSetting<AmplifierSenseChannel>(_settings.ImpedanceChannel);
            AddSettingToReport(ReportLabel.DriverSenseChannel, SenseChannelSetting);
        }

        public EnumSetting<HeadphoneAmplifierOutput> OutputSetting { get; private set; }

        public EnumSetting<AmplifierSenseChannel> SenseChannelSetting { get; private set; }

        public HeadphoneAmplifierOutput Output
        {
            get { return OutputSetting.Value; }
            set { OutputSetting.Value = value; }
        }

        public AmplifierSenseChannel SenseChannel
        {
            get { return SenseChannelSetting.Value; }
            set { SenseChannelSetting.Value = value; }
        }

        /// <summary>
        /// The fault status is read through InvokeServices.DoInvoke on every access and is never
        /// cached, so each read returns the instrument's current state.
        /// </summary>
        public HeadphoneFaultStatus GetHpFaultStatus => InvokeServices.DoInvoke(() => _settings.HeadphoneFaultStatus.Value);

        protected override void Dispose(bool disposing)
        {
            // The first Dispose nulls OutputSetting, so this check makes any later call skip the
            // teardown; the base dispose still runs on every call.
            if (disposing && OutputSetting != null)
            {
                OutputSetting.Dispose();
                OutputSetting = null;
                SenseChannelSetting.Dispose();
                SenseChannelSetting = null;
                _settings = null;
            }
            base.Dispose(disposing);
        }
    }
}
