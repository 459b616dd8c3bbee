/*
 * Binds the HDMI input settings of a signal path setup and lets the user edit the custom EDID
 * through the editor. The settings pass through from HdmiInSettings. The EDID bytes, however, live
 * on the setup's context record, and the edit command reads them, hands them to the editor and
 * stores whatever comes back.
 */
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Om.Common;


namespace FenmeVio.UiModel
{
    /// <summary>
    /// UI model for Hdmi input settings.
    /// </summary>
    public class HdmiInputSettingsUiModel : ConnectorUiModel
    {
        private readonly SignalPathSetupMeasurement _setup;
        private readonly HdmiInputSettings _settings;
        private readonly ISignalPathSetupEditor _editor;
        private ICustomKind_ReadWrite<byte[]> _edidDataSource;
        private readonly BasicCommand _editEdidCommand;

        public HdmiInputSettingsUiModel()
        {
        }

        public HdmiInputSettingsUiModel(SignalPathSetupMeasurement setup, ISignalPathSetupEditor editor)
        {
            _setup = setup;
            _settings = setup.HdmiInSettings;
            _editor = editor;
            // The EDID source is captured once here, so edits go to the object that was current at
            // construction time.
            _edidDataSource = setup.ContextRecord.HdmiInput.CustomEdid;
            _editEdidCommand = new BasicCommand(ShowEdidEditor, () => true);
        }

        #region Settings Editors
        public DalleVex.FenmeVio.UserModel.IntSetting InputBitDepthSetting => _settings.DigitalInputBitDepthSetting;
        public EnumSetting<HdmiSinkEdidType> SinkEdidTypeSetting => _settings.SinkEdidTypeSetting;
        public DalleVex.FenmeVio.UserModel.BoolSetting DisableCecSetting => _settings.DisableCecSetting;
        public EnumSetting<CecDeviceType> CecLogicalAddressSetting => _settings.CecLogicalAddressSetting;
        #endregion

        #region Commands
        public ICommand EditEdidCommand => _editEdidCommand;
        #endregion

        #region callbacks
        private void ShowEdidEditor()
        {
            // Round trip: the current bytes go to the editor and its return value replaces them.
            // The editor must therefore return the same bytes to leave the EDID unchanged.
            _edidDataSource.Value = _editor.ShowEdidEditor(_edidDataSource.Value);
        }
        #endregion

        #region Overrides of UiModelBase
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                // The null check covers the parameterless constructor, which never creates the
                // command.
                _editEdidCommand?.Dispose();
            }
        }
        #endregion
    }
}
