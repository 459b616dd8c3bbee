/*
 * Exposes the speaker output's analog ranges and battery settings from the signal path setup for
 * binding, plus a command that switches the battery on or off. The command is made once and
 * disposed with this model.
 */
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Bindable view of the speaker (and acoustic playback) output: the output ranges and the
    /// battery supply, which ToggleBatteryCommand switches on and off.
    /// </summary>
    public class SpeakerOutputSettingsUiModel : ConnectorUiModel
    {
        private readonly SignalPathSetupMeasurement _setup;
        private readonly FenmeVio.UiModel.Commands.BasicCommand _toggleBatteryCommand;

        public SpeakerOutputSettingsUiModel(SignalPathSetupMeasurement setup, ISignalPathSetupEditor editor)
        {
            _setup = setup;
            // BatteryOnSetting is read on every run, so the command inverts whatever the setup's
            // battery setting holds at that moment: true becomes false and false becomes true.
            _toggleBatteryCommand = new FenmeVio.UiModel.Commands.BasicCommand(() => BatteryOnSetting.Value = !BatteryOnSetting.Value);
        }

        public AnalogOutputRanges RangeSettings => _setup.AnalogOutputChannelSettings.AnalogRangeSettings;

        public BoolSetting BatteryOnSetting => _setup.BatterySetting;

        public DoubleSetting BatteryVoltsSetting => _setup.BatteryVoltsSetting;

        public System.Windows.Input.ICommand ToggleBatteryCommand => _toggleBatteryCommand;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                _toggleBatteryCommand.Dispose();
            }
        }
    }
}
