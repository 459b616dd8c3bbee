/*
 * Chooses the settings page for one input from its current connector type, and builds the title
 * from the input's display name. The base ConnectorSettingsDialog's OnConnectorChanged handler is
 * attached to the input model's ActiveConnectorChanged event, so a change of connector reaches the
 * base class. Dispose detaches that handler again. Both overrides read _inputModel, which is
 * assigned before LoadPage runs.
 */
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel.Measurements;
using FenmeVio.UiModel;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// The further settings of an input's connector, opened from the signal path setup: the
    /// serial receiver, the PDM input or the multichannel PDM input.
    /// </summary>
    internal class InputConnectorSettingsDialog : ConnectorSettingsDialog
    {
        private readonly SignalPathSetupMeasurement _setup;
        /// <summary>
        /// Not readonly, because Dispose sets it to null once the handler has been removed.
        /// </summary>
        private InputSettingsUiModel _inputModel;

        public InputConnectorSettingsDialog(SignalPathSetupMeasurement setup, InputSettingsUiModel inputModel)
        {
            _setup = setup;
            _inputModel = inputModel;
            _inputModel.ActiveConnectorChanged += OnConnectorChanged;
            LoadPage();
        }

        protected override string CreateTitle()
        {
            // The title format resource gets the input's display name and the localized name of
            // its connector type.
            return string.Format(Properties.Resources.ConnectorSettingsTitle, _inputModel.DisplayName, ResourceService.GetString(_inputModel.ConnectorType));
        }

        protected override Control CreatePage()
        {
            // DigitalSerial and SerDes share the serial page, and PDM and PdmInput share the PDM
            // page. PDM16 gets the multichannel page, and any other connector type gives null.
            switch (_inputModel.ConnectorType)
            {
                case InputConnectorType.DigitalSerial:
                case InputConnectorType.SerDes:
                    var serial = new AdvancedSignalPathSetupSerialInput();
                    // The loopback of input 1 (its generator monitor) locks the data line mode.
                    serial.Connect(_setup.DigitalInputBitDepthSetting, _setup.SerialRxModSettings,
                        _setup.ContextRecord.SerialRx.MckMultiplierValid, _setup.ContextRecord.InputSettings[0].GenMon);
                    return serial;
                case InputConnectorType.PDM:
                case InputConnectorType.PdmInput:
                    return new AdvancedSignalPathSetupPdmInputControl(_setup.PdmInSettings);
                case InputConnectorType.PDM16:
                    return new AdvancedSignalPathSetupMultiChPdmInputControl(_setup.MultiChPdmInputSettings);
                default:
                    return null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Setting the field to null makes a second Dispose(true) skip the unsubscribe; _setup
            // needs no cleanup because no handler was attached to it.
            if (disposing && _inputModel != null)
            {
                _inputModel.ActiveConnectorChanged -= OnConnectorChanged;
                _inputModel = null;
            }

            base.Dispose(disposing);
        }
    }
}
