using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// View model of an input's TEDS calibration window: where the transducer's data sheet is read from
    /// (interface, source channel, microphone), the data read, and applying its sensitivity to an input
    /// channel or to the dB SPL references.
    /// </summary>
    public class TedsSettingsUiModel : DisposableNotifiableBase
    {
        private TedsCalibrationSettings _settings;
        private ITedsData _data;
        private bool _applyToDbSpl1 = true;
        private bool _applyToDbSpl2;
        private readonly BasicCommand _readCommand;
        private readonly BasicCommand _applyToSensitivityCommand;
        private readonly BasicCommand _applyToDbSplCommand;

        public TedsSettingsUiModel(SignalPathSetupMeasurement setup, TedsCalibrationSettings settings)
        {
            _settings = settings;
            Channels = Enumerable.Range(0, setup.AnalogInputChannelSettings.ChannelCount).Select(ch => (InputChannelIndex)ch).ToList();
            _readCommand = new BasicCommand(Read);
            // The parameter is the input channel that takes the sensitivity.
            _applyToSensitivityCommand = new BasicCommand(
                ch => Apply(() => _settings.ApplyToSensitivity(_data, (InputChannelIndex)ch)), ch => _data != null && ch is InputChannelIndex);
            _applyToDbSplCommand = new BasicCommand(
                () => Apply(() => _settings.ApplyToDbsplReference(_data, ApplyToDbSpl1, ApplyToDbSpl2)),
                () => _data != null && (ApplyToDbSpl1 || ApplyToDbSpl2));
        }

        public EnumSetting<TedsInterfaceType> InterfaceSetting => _settings.TedsInterfaceSetting;

        public EnumSetting<TransducerTedsChannel> SourceChannelSetting => _settings.TedsSourceChannelSetting;

        public IntSetting MicrophoneChannelSetting => _settings.TedsMicChannelSetting;

        /// <summary>The input channels a sensitivity can be applied to.</summary>
        public IReadOnlyList<InputChannelIndex> Channels { get; }

        /// <summary>The data sheet last read; null until one is read.</summary>
        public ITedsData Data
        {
            get => _data;
            private set
            {
                if (SetValue(ref _data, value))
                {
                    RaisePropertyChanged(nameof(Properties));
                    _applyToSensitivityCommand.RaiseCanExecuteChanged();
                    _applyToDbSplCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>The data sheet's entries, name and value.</summary>
        public IEnumerable<KeyValuePair<string, string>> Properties => _data == null
            ? Enumerable.Empty<KeyValuePair<string, string>>()
            : _data.PropertyNames.Zip(_data.PropertyValues, (n, v) => new KeyValuePair<string, string>(n, v));

        public bool ApplyToDbSpl1
        {
            get => _applyToDbSpl1;
            set
            {
                if (SetValue(ref _applyToDbSpl1, value))
                {
                    _applyToDbSplCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public bool ApplyToDbSpl2
        {
            get => _applyToDbSpl2;
            set
            {
                if (SetValue(ref _applyToDbSpl2, value))
                {
                    _applyToDbSplCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public ICommand ReadCommand => _readCommand;

        public ICommand ApplyToSensitivityCommand => _applyToSensitivityCommand;

        public ICommand ApplyToDbSplCommand => _applyToDbSplCommand;

        private void Read()
        {
            Apply(() => Data = _settings.Read());
        }

        /// <summary>A TEDS error (no module, no serial number or sensitivity) is reported to the user.</summary>
        private static void Apply(System.Action action)
        {
            try
            {
                action();
            }
            catch (APException apEx)
            {
                DalleVex.FenmeVio.UserModel.Services.ErrorService.ReportError(apEx, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && _settings != null)
            {
                _readCommand.Dispose();
                _applyToSensitivityCommand.Dispose();
                _applyToDbSplCommand.Dispose();
                _settings = null;
            }
        }
    }
}
