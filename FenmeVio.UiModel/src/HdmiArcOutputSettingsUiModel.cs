using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Settings panel for the HDMI ARC output: physical layer, transmitter negotiation, the output
    /// format, the custom EDID (edited through the editor) and the transmit-side CEC dialog.
    /// </summary>
    public class HdmiArcOutputSettingsUiModel : ConnectorUiModel
    {
        private readonly HdmiArcOutputSettings _settings;
        private readonly ISignalPathSetupEditor _editor;
        private readonly BasicCommand _showCec;
        private readonly BasicCommand _editEdidCommand;

        public HdmiArcOutputSettingsUiModel(HdmiArcOutputSettings settings, ISignalPathSetupEditor editor, SignalPathSetupMeasurement setup)
        {
            _settings = settings;
            _editor = editor;
            _showCec = new BasicCommand(() => _editor.ShowTxCecDialog(OutputConnectorType.ArcStream));
            _editEdidCommand = new BasicCommand(EditEdid);
        }

        public EnumSetting<ArcPhysicalLayerMode> PhysicalLayerModeSetting => _settings.PhysicalLayerModeSetting;

        public EnumSetting<ArcTransmitterNegotiation> TransmitterSetting => _settings.TransmitterStateSetting;

        public IntSetting BitDepthSetting => _settings.OutputBitDepthSetting;

        public BoolSetting OutputDitherSetting => _settings.OutputDitherSetting;

        public ICommand ShowCec => _showCec;

        public ICommand EditEdidCommand => _editEdidCommand;

        /// <summary>
        /// The editor gives back the source bytes when the user cancels, so storing its result is
        /// always safe.
        /// </summary>
        private void EditEdid()
        {
            _settings.CustomEdid = _editor.ShowEdidEditor(_settings.CustomEdid);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                _showCec.Dispose();
                _editEdidCommand.Dispose();
            }
        }
    }
}
