/*
 * Binds the HDMI ARC input settings of a signal path setup and offers a command that asks the
 * editor to open the CEC dialog for the HDMI ARC connector. Bit depth comes from the setup itself,
 * while scaling, fixed rate and physical layer mode come from its HdmiArcInSettings.
 */
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;

namespace FenmeVio.UiModel
{
    public class HdmiArcInputSettingsUiModel : ConnectorUiModel
    {
        private readonly SignalPathSetupMeasurement _setup;
        private readonly HdmiArcInputSettings _settings;
        private readonly BasicCommand _showCec;
        private readonly ISignalPathSetupEditor _editor;

        public HdmiArcInputSettingsUiModel()
        {
        }

        public HdmiArcInputSettingsUiModel(SignalPathSetupMeasurement setup, ISignalPathSetupEditor editor)
        {
            _setup = setup;
            _editor = editor;
            _settings = setup.HdmiArcInSettings;
            // The can-execute delegate always returns true. The command is disposed together with
            // this model.
            _showCec = new BasicCommand(ShowCecDialog, () => true);
        }

        #region Settings Editors
        public IIntSetting BitDepthSetting => _setup.DigitalInputBitDepthSetting;
        public IEnumSetting<InputFrequencyScalingType> ScaleFreqSetting => _settings.InputFrequencyScalingTypeSetting;
        public IDoubleSetting FixedRateSetting => _settings.FixedInputSampleRateSetting;
        public EnumSetting<ArcPhysicalLayerMode> PhysicalLayerModeSetting => _settings.PhysicalLayerModeSetting;
        #endregion

        #region Commands
        public ICommand ShowCec => _showCec;
        #endregion

        #region callbacks
        /// <summary>
        /// Delegates entirely to the editor, naming the HDMI ARC connector type. This model neither
        /// reads nor stores any result.
        /// </summary>
        private void ShowCecDialog()
        {
            _editor.ShowRxCecDialog(InputConnectorType.Hdmi_Arc);
        }
        #endregion

        #region Overrides of UiModelBase
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                _showCec.Dispose();
            }
        }
        #endregion
    }
}
