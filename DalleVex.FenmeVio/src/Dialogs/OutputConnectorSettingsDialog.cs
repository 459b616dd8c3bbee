/*
 * Chooses the settings page for the output from the model's active output connector, and titles
 * the page with the fixed output title. The base's OnConnectorChanged handler is attached to the
 * setup measurement's OutputConnectorChanged event, not to the model. Dispose removes the handler
 * from the setup measurement again. The editor is needed only by the digital page, which gets its
 * status bits dialog as a callback.
 */
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel.Measurements;
using FenmeVio.UiModel;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// The further settings of the output connector, opened from the signal path setup: the
    /// analog output (configuration and ranges), its ADC test bias, the digital output (with the
    /// status bits dialog of the editor), the serial transmitter, the PDM output or the speaker.
    /// </summary>
    internal class OutputConnectorSettingsDialog : ConnectorSettingsDialog
    {
        /// <summary>
        /// Not readonly, because Dispose sets it to null; null also marks that the handler is
        /// already removed.
        /// </summary>
        private SignalPathSetupMeasurement _setup;
        private readonly ISignalPathSetupEditor _editor;
        private readonly OutputSettingsUiModel _outputModel;

        public OutputConnectorSettingsDialog(SignalPathSetupMeasurement setup, ISignalPathSetupEditor editor, OutputSettingsUiModel outputModel)
        {
            _setup = setup;
            _editor = editor;
            _outputModel = outputModel;
            // The event comes from the setup measurement, while CreatePage reads the connector
            // from _outputModel.
            _setup.OutputConnectorChanged += OnConnectorChanged;
            LoadPage();
        }

        protected override string CreateTitle()
        {
            // The output title resource fills the place that an input's display name takes in the
            // input dialog.
            return string.Format(Properties.Resources.ConnectorSettingsTitle, Properties.Resources.OutputTitle, ResourceService.GetString(_outputModel.ActiveOutputConnector));
        }

        protected override Control CreatePage()
        {
            // The four analog variants share one page bound to the whole setup, and the ADC test
            // page is bound only to the bias settings.
            switch (_outputModel.ActiveOutputConnector)
            {
                case OutputConnectorType.AnalogUnbalanced:
                case OutputConnectorType.AnalogBalanced:
                case OutputConnectorType.Analog:
                case OutputConnectorType.Analog_Unbal_Vbias:
                    var analog = new AdvancedSignalPathSetupAnalogOutput();
                    analog.Connect(_setup);
                    return analog;
                case OutputConnectorType.AnalogBalancedAdcTest:
                    var adcTest = new AdcTestControl();
                    adcTest.Connect(_setup.VBiasSettings, true);
                    // The ADC test page is disconnected when it is disposed; no other page here
                    // gets such a hook.
                    adcTest.Disposed += (sender, e) => adcTest.Disconnect();
                    return adcTest;
                case OutputConnectorType.DigitalUnbalanced:
                case OutputConnectorType.DigitalBalanced:
                case OutputConnectorType.DigitalOptical:
                case OutputConnectorType.Digital:
                case OutputConnectorType.DigitalExtLoopback:
                case OutputConnectorType.DigitalIntLoopback:
                case OutputConnectorType.BNC75:
                    var digital = new AdvancedSignalPathSetupDigitalOutput();
                    // The editor's method is passed as a delegate, so the digital page can open
                    // that dialog itself.
                    digital.Connect(_setup, _editor.ShowStatusBitsAndInfoFramesDialog);
                    return digital;
                case OutputConnectorType.DigitalSerial:
                    var serial = new AdvancedSignalPathSetupSerialOutput();
                    // Unlike the serial input page, the serial output page gets no generator
                    // monitor setting.
                    serial.Connect(_setup.DigitalOutputBitDepthSetting, _setup.SerialTxModSettings, _setup.ContextRecord.SerialTx.MckMultiplierValid);
                    return serial;
                case OutputConnectorType.PDM:
                    return new AdvancedSignalPathSetupPdmOutputControl(_setup.PdmOutSettings);
                case OutputConnectorType.Speaker:
                // Speaker and AcousticPlayback share one page bound to the whole setup.
                case OutputConnectorType.AcousticPlayback:
                    var speaker = new AdvancedSignalPathSetupSpeakerOutput();
                    speaker.Connect(_setup);
                    return speaker;
                // Any other connector type gives null.
                default:
                    return null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The null check makes a second Dispose(true) skip the unsubscribe.
            if (disposing && _setup != null)
            {
                _setup.OutputConnectorChanged -= OnConnectorChanged;
                _setup = null;
            }

            base.Dispose(disposing);
        }
    }
}
