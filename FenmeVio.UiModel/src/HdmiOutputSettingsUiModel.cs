/*
 * Exposes the HDMI output settings for binding and offers two commands that call into the signal
 * path setup editor. The commands are made once in the constructor and capture the editor. This
 * model owns them and disposes them in its Dispose. The CEC command always passes
 * OutputConnectorType.Hdmi. The setting properties read through to the settings object on every
 * access.
 */
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Settings panel for the HDMI output; the commands open the editor's CEC (transmit side) and
    /// status bits and info frames dialogs.
    /// </summary>
    public class HdmiOutputSettingsUiModel : ConnectorUiModel
    {
        private readonly HdmiOutputSettings _settings;
        private readonly ISignalPathSetupEditor _editor;
        private readonly BasicCommand _showCec;
        private readonly BasicCommand _showStatusUserBits;

        public HdmiOutputSettingsUiModel(HdmiOutputSettings settings, ISignalPathSetupEditor editor)
        {
            _settings = settings;
            _editor = editor;
            _showCec = new BasicCommand(() => _editor.ShowTxCecDialog(OutputConnectorType.Hdmi));
            _showStatusUserBits = new BasicCommand(() => _editor.ShowStatusBitsAndInfoFramesDialog());
        }

        public EnumSetting<HdmiAudioFormat> AudioFormatSetting => _settings.AudioFormatSetting;

        public EnumSetting<HdmiVideoFormat> VideoFormatSetting => _settings.VideoFormatSetting;

        public EnumSetting<HdmiColorDepth> VideoColorDepthSetting => _settings.ColorDepthSetting;

        public IntSetting OutputBitDepthSetting => _settings.OutputBitDepthSetting;

        public BoolSetting OutputDitherSetting => _settings.OutputDitherSetting;

        public BoolSetting PassThroughSetting => _settings.PassThroughSetting;

        public BoolSetting EnableHdcpEncryptionSetting => _settings.EnableHdcpEncryptionSetting;

        public EnumSetting<CecDeviceType> CecLogicalAddressSetting => _settings.CecLogicalAddressSetting;

        public ICommand ShowCec => _showCec;

        public ICommand ShowStatusUserBits => _showStatusUserBits;

        /// <summary>
        /// The base is disposed before the commands. Both commands are created in the constructor,
        /// so neither is null here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                _showCec.Dispose();
                _showStatusUserBits.Dispose();
            }
        }
    }
}
