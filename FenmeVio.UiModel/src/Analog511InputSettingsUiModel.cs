/*
 * Exposes per-input settings for the Analog511 connectors: a zero-adjust command whose action
 * depends on the effective connector, a visibility flag for that command, and the setup's mic bias
 * voltage setting. The constructor subscribes to the input's connector TypeChanged event so the
 * visibility binding is re-queried whenever the connector changes, and Dispose removes that
 * subscription.
 */
using System;
using System.Windows;
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;

namespace FenmeVio.UiModel
{
    public class Analog511InputSettingsUiModel : ConnectorUiModel
    {
        private BasicCommand _zeroAdjustCommand;
        private ISignalPathSetupEditor _editor;
        private SignalPathSetupMeasurement _setup;

        /// <summary>
        /// Leaves every field unset; Dispose still runs because it null-checks the command and the
        /// setup before using them.
        /// </summary>
        public Analog511InputSettingsUiModel() { }

        public Analog511InputSettingsUiModel(
            SignalPathSetupMeasurement setup, int inputIndex, ISignalPathSetupEditor editor)
        {
            _setup = setup;
            InputIndex = inputIndex;
            _setup.Inputs[InputIndex].Connector.TypeChanged += OnConnectorTypeChanged;
            _editor = editor;
            _zeroAdjustCommand = new BasicCommand(ShowMicCalOrBatteryCurrentDialog);
        }

        public int InputIndex { get; }
        public ICommand ZeroAdjustCommand => _zeroAdjustCommand;

        private void ShowMicCalOrBatteryCurrentDialog()
        {
            // On the front connector the command calibrates the offset; on any other connector it
            // opens the dB SPL mic reference editor for this input's acoustic input.
            if (_setup.Inputs[InputIndex].EffectiveConnector == InputConnectorType.Analog511Front)
            {
                _editor.CalibrateOffset();
            }
            else
            {
                _editor.EditDbSplMicReferences(InputIndex, _setup.Inputs[InputIndex].AcousticInput);
            }
        }
        
        public Visibility ZeroAdjustVisibility
        {
            get
            {
                // Visible only for Analog511Front, which is the same case in which the command
                // calibrates the offset.
                if (_setup.Inputs[InputIndex].EffectiveConnector != InputConnectorType.Analog511Front)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public IBoolSetting MicBiasVoltageSetting => _setup.MicBiasVoltageSetting;

        private void OnConnectorTypeChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged("ZeroAdjustVisibility");
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _zeroAdjustCommand?.Dispose();
            _zeroAdjustCommand = null;

            // Unhooking goes through Inputs[InputIndex], so the setup must still hold an input at
            // that index when this model is disposed.
            if (_setup != null)
            {
                _setup.Inputs[InputIndex].Connector.TypeChanged -= OnConnectorTypeChanged;
                _setup = null;
            }
            _editor = null;
        }
    }
}
