/*
 * Backs the file-input connector settings: it exposes the setup's volts-to-full-scale ratio, a
 * Visibility for that scaling that is shown only for WAV file connectors, and a command that asks
 * the editor to choose input files. Two event subscriptions keep the UI current: connector type
 * changes re-raise ScalingVisibility, and changes to the wave-file-paths-active setting
 * re-evaluate whether the choose-files command can run. Dispose with disposing true removes both
 * subscriptions.
 */
using System;
using System.Windows;
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// ConnectorUiModel for file input settings.
    /// </summary>
    public class FileInputSettingsUiModel : ConnectorUiModel
    {
        private readonly BasicCommand _chooseFilesCommand;
        private ISignalPathSetupEditor _editor;
        private SignalPathSetupMeasurement _setup;

        public FileInputSettingsUiModel()
        {
        }

        public FileInputSettingsUiModel(SignalPathSetupMeasurement setup, int inputIndex,
            ISignalPathSetupEditor editor)
        {
            _setup = setup;
            InputIndex = inputIndex;
            _editor = editor;
            _setup.Inputs[InputIndex].Connector.TypeChanged += OnConnectorChanged;
            _setup.AnalyzeFileSettings.WavefilePathsActive.ValueChanged += WavefilePathsActive_ValueChanged;
            // The method group binds to the editor instance passed in, so clearing _editor during
            // Dispose does not change what the command calls.
            _chooseFilesCommand =
                new BasicCommand(_editor.ChooseInputFiles, CanChooseFilesCommandExecute);
        }

        public int InputIndex { get; }

        public ICommand ChooseFilesCommand => _chooseFilesCommand;

        public IDoubleSetting VoltsFsScaling => _setup.FullScaleVoltageRatioSetting;

        public Visibility ScalingVisibility
        {
            get
            {
                // Reads the configured Connector.Type rather than the effective connector, so
                // AnalogFile, DigitalFile and RawPcmFile all collapse the scaling control.
                if (_setup.Inputs[InputIndex].Connector.Type != InputConnectorType.WavFile)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        private void WavefilePathsActive_ValueChanged(object sender, EventArgs e)
        {
            // Without this notification the command's enabled state would stay at whatever
            // CanExecute returned last.
            _chooseFilesCommand.RaiseCanExecuteChanged();
        }

        private bool CanChooseFilesCommandExecute()
        {
            // The command is enabled only while WavefilePathsActive is true.
            return InvokeServices.DoInvoke(() => _setup.AnalyzeFileSettings.WavefilePathsActive.Value);
        }

        private void OnConnectorChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged("ScalingVisibility");
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                _chooseFilesCommand.Dispose();
                if (_setup != null)
                {
                    _setup.AnalyzeFileSettings.WavefilePathsActive.ValueChanged -= WavefilePathsActive_ValueChanged;
                    _setup.Inputs[InputIndex].Connector.TypeChanged -= OnConnectorChanged;
                }
                _setup = null;
                _editor = null;
            }
        }
    }
}
