using System;
using System.Reactive.Subjects;
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Bindable view of the Windows audio output: the device, its format (chosen in the editor's
    /// format window), the output scaling and dither.
    /// </summary>
    public class WindowsAudioOutputUiModel : ConnectorUiModel
    {
        private WindowsAudioOutputSettings _settings;
        private readonly ISignalPathSetupEditor _editor;
        private readonly BasicCommand _selectFormatCommand;

        public WindowsAudioOutputUiModel(SignalPathSetupMeasurement setup, ISignalPathSetupEditor editor)
        {
            _settings = setup.WindowsAudioOutputSettings;
            _editor = editor;
            _selectFormatCommand = new BasicCommand(SelectFormat, () => _settings.ValidFormatsAvailable);

            _settings.DeviceListUpdated += OnDeviceListUpdated;
            _settings.SelectedDeviceChanged += OnSelectedDeviceChanged;
            _settings.DeviceSettingChanged += OnDeviceSettingChanged;
        }

        public string[] Devices => _settings.Devices;

        public WindowsAudioDevice SelectedDevice
        {
            get => _settings.SelectedDevice;
            set => _settings.SelectedDevice = value;
        }

        public WindowsAudioFormat SelectedFormat => _settings.SelectedFormat;

        public EnumSetting<WindowsAudioScalingMode> OutputScalingSetting => _settings.OutputScalingSetting;

        public DoubleSetting OutputScalingFactorSetting => _settings.OutputScalingFactorSetting;

        public BoolSetting DitherSetting => _settings.DitherSetting;

        /// <summary>
        /// Opens the format window on the device's formats; choosing one selects it and closes the
        /// window.
        /// </summary>
        public ICommand SelectFormatCommand => _selectFormatCommand;

        private void SelectFormat()
        {
            using (var closeSignal = new Subject<bool>())
            using (var model = new WindowsAudioFormatSelectionUiModel(_settings.AvailableAudioFormats, format =>
            {
                _settings.SetSelectedFormat(format);
                closeSignal.OnNext(true);
            }))
            {
                _editor.ShowWindowsAudioFormatSelection(model, closeSignal);
            }
        }

        private void OnDeviceListUpdated()
        {
            RaisePropertyChanged(nameof(Devices));
        }

        /// <summary>
        /// Another device offers other formats, so the format and the command follow it.
        /// </summary>
        private void OnSelectedDeviceChanged()
        {
            RaisePropertyChanged(nameof(SelectedDevice));
            RaisePropertyChanged(nameof(SelectedFormat));
            _selectFormatCommand.RaiseCanExecuteChanged();
        }

        private void OnDeviceSettingChanged(string property)
        {
            RaisePropertyChanged(nameof(SelectedFormat));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && _settings != null)
            {
                _settings.DeviceListUpdated -= OnDeviceListUpdated;
                _settings.SelectedDeviceChanged -= OnSelectedDeviceChanged;
                _settings.DeviceSettingChanged -= OnDeviceSettingChanged;
                _selectFormatCommand.Dispose();
                _settings = null;
            }
        }
    }
}
