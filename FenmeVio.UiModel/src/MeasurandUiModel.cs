using System;
using System.Reactive.Subjects;
using System.Windows.Input;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// View model of one input's measurand (what the input measures: voltage, or a quantity of a transducer
    /// with a sensitivity per channel). Opens the input's references window (dB SPL where the measurand is
    /// acoustic) and its TEDS calibration; CloseDialogs closes the references window it opened.
    /// </summary>
    public class MeasurandUiModel : DisposableNotifiableBase
    {
        private readonly Subject<bool> _closeDialogs = new Subject<bool>();
        private SignalPathSetupMeasurement _setup;
        private MeasurandSettings _settings;

        public MeasurandUiModel(SignalPathSetupMeasurement setup, MeasurandSettings settings)
        {
            _setup = setup;
            _settings = settings;
            _settings.MeasureSetting.ValueChanged += OnMeasureChanged;
            _settings.SourceConnectorChanged += OnSourceConnectorChanged;

            EditReferencesCommand = new BasicCommand(() =>
                DialogUtilities.DialogService.ShowSetRefsWindow(_settings.Input, IsAcoustic, _closeDialogs));
            TedsCalibrationCommand = new BasicCommand(() =>
                DialogUtilities.DialogService.ShowTedsCalibrationDialog(_settings.Input));
        }

        public int InputIndex => _settings.Input;

        public EnumSetting<MeasurandType> MeasureSetting => _settings.MeasureSetting;

        public BoolSetting AutoChannelsSetting => _settings.AutoChannelsSetting;

        public MeasurandChannelCollection Channels => _settings.ChannelSettings;

        public bool IsAcoustic => _settings.IsAcoustic;

        /// <summary>A measurand other than voltage applies to an analog source only.</summary>
        public bool IsSourceInputAnalog => _settings.IsSourceInputAnalog;

        public ICommand EditReferencesCommand { get; }

        public ICommand TedsCalibrationCommand { get; }

        public void CloseDialogs()
        {
            _closeDialogs.OnNext(true);
        }

        private void OnMeasureChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsAcoustic));
        }

        private void OnSourceConnectorChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsSourceInputAnalog));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && _settings != null)
            {
                _closeDialogs.OnNext(true);
                _settings.MeasureSetting.ValueChanged -= OnMeasureChanged;
                _settings.SourceConnectorChanged -= OnSourceConnectorChanged;
                ((BasicCommand)EditReferencesCommand).Dispose();
                ((BasicCommand)TedsCalibrationCommand).Dispose();
                _settings = null;
                _setup = null;
            }
        }
    }
}
