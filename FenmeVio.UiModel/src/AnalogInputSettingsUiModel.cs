/*
 * Exposes the settings of one analog input, chosen by InputIndex, to WPF bindings, along with a
 * child model that holds one UI model for each active analog input channel. Each property reads
 * live values from the SignalPathSetupMeasurement instead of caching them. Events on the setup
 * cause the matching properties to be raised again. Whenever the connector type changes, every
 * property derived from that type is refreshed. AnalogInputChannelSettingsUiModel adds or disposes
 * channel models so its list matches the setup's channel count. Each
 * AnalogInputChannelMappingUiModel turns its channel's trace style color into a brush. Every class
 * removes its event handlers when disposed, which releases the models the setup would otherwise
 * hold on to.
 */
using FenmeVio.UiModel.Common;
using FenmeVio.UiModel.Commands;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using State = DalleVex.FenmeVio.State;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Every per-input lookup uses InputIndex on both _setup.Inputs and
    /// _setup.ContextRecord.InputSettings, so the index has to be valid in both lists for the whole
    /// life of this object.
    /// </summary>
    public class AnalogInputSettingsUiModel : ConnectorUiModel
    {
        private readonly BasicCommand _editInputRangesCommand;
        private readonly ISignalPathSetupEditor _editor;
        private SignalPathSetupMeasurement _setup;

        /// <summary>
        /// Subscribes three setup events, and Dispose has to remove each of them; otherwise the
        /// setup keeps this model alive and keeps calling into it after disposal.
        /// </summary>
        public AnalogInputSettingsUiModel(SignalPathSetupMeasurement setup, int inputIndex, ISignalPathSetupEditor editor)
        {
            _setup = setup;
            InputIndex = inputIndex;
            _editor = editor;

            _setup.Inputs[InputIndex].InputConnector.TypeChanged += InputConnectorOnTypeChanged;
            // The acoustic-inputs setting and the dBSPL flag both use the same handler, because
            // either change can affect IsAcoustic and the dB reference window.
            _setup.ContextRecord.InputSettings[InputIndex].AcousticInputs.ValueChanged += IsSetDbsplActiveOnValueChanged;
            _setup.ContextRecord.IsSetDbsplActive.ValueChanged += IsSetDbsplActiveOnValueChanged;

            ZeroAdjustCommand = new BasicCommand(editor.CalibrateOffset);
            // The command can run only while CanEditInputRanges is true, which means the selected
            // input connector is analog.
            _editInputRangesCommand = new BasicCommand(editor.EditInputRanges, EditInputRangesCommandActive);
            AnalogInputChannelSettings = new AnalogInputChannelSettingsUiModel(_setup.AnalogInputChannelSettings);
            // The provider gets its text from GetWarning and is set to observe
            // SystemBandwidthWarning, the value that Warning is based on.
            ChannelWarningProvider = new WarningProvider(GetWarning, 5000);
            ChannelWarningProvider.Observe(_setup.ContextRecord.SystemBandwidthWarning);
        }

        private bool EditInputRangesCommandActive() { return CanEditInputRanges; }

        public int InputIndex { get; }

        public WarningProvider ChannelWarningProvider { get; }

        public bool IsAnalogCustom => _setup.Inputs[InputIndex].InputConnector.Type == InputConnectorType.AnalogDifferential;

        public bool IsAcoustic => _setup.Inputs[InputIndex].AcousticInput;

        /// <summary>
        /// Setting object for enable/disabling the high performance sine on input 0, if it exists.
        /// </summary>
        public IBoolSetting UseHighPerfSineSetting => _setup.AnalogInputChannelSettings.UseBrModuleSetting;

        /// <summary>
        /// Returns true if the hardware has a high perf sine and we are on input channel 0.
        /// </summary>
        public bool UseHighPerfSineSettingVisible => _setup.ContextRecord.HardwareInfo.HasBrFilter && InputIndex == 0;

        public IBoolSetting ResidualOnlySetting => _setup.AnalogInputChannelSettings.ResidualOnlySetting;

        private string GetWarning()
        {
            return Warning;
        }

        /// <summary>
        /// Returns a warning only when the low-pass bandwidth is active under RuleA and
        /// SystemBandwidthWarning is positive and even. For example, 2 gives the warning, while 3
        /// or 0 gives an empty string.
        /// </summary>
        public string Warning => InvokeServices.DoInvoke(
            () => _setup.ContextRecord.InputSettings[InputIndex].LpFilterBandwidth.IsActive(ActiveRuleType.RuleA) &&
                  _setup.ContextRecord.SystemBandwidthWarning.Value > 0 &&
                  _setup.ContextRecord.SystemBandwidthWarning.Value % 2 == 0
                      ? ResourceService.ToResourceString(ResourceString.WarningInvalidSystemBandwidthFilterSetting)
                      : string.Empty);

        public bool IsBenchMode => _setup.IsBenchMode;

        /// <summary>
        /// Always reads the termination of channel 0, whatever InputIndex is.
        /// </summary>
        public EnumSetting<AnalogInputTermination> TerminationSetting => _setup.AnalogInputChannelSettings.Channels[0].TerminationSetting;

        /// <summary>
        /// The reverse of IsAnalogCustom: visible for every connector type except
        /// AnalogDifferential.
        /// </summary>
        public Visibility TerminationVisibility =>
            _setup.Inputs[InputIndex].InputConnector.Type != InputConnectorType.AnalogDifferential
                ? Visibility.Visible
                : Visibility.Collapsed;

        /// <summary>
        /// UI model for a custom analog connector
        /// </summary>
        public AnalogInputChannelSettingsUiModel AnalogInputChannelSettings { get; }

        public ICommand EditInputRangesCommand => _editInputRangesCommand;

        public bool CanEditInputRanges => _setup.Inputs[InputIndex].InputConnector.IsAnalog;

        /// <summary>
        /// Reads the setup-level InputConnector, not Inputs[InputIndex], and is true only when its
        /// type is Pilot.
        /// </summary>
        public bool ZeroAdjustEnabled => _setup.InputConnector.Type == InputConnectorType.Pilot;

        public ICommand ZeroAdjustCommand { get; }

        /// <summary>
        /// If the input is acoustic after either change, the dB reference window is closed.
        /// IsAcoustic is raised in every case.
        /// </summary>
        private void IsSetDbsplActiveOnValueChanged(object sender, EventArgs e)
        {
            if (_setup.Inputs[InputIndex].AcousticInput)
            {
                _editor.CloseDbRefsWindow();
            }

            RaisePropertyChanged(nameof(IsAcoustic));
        }

        private void InputConnectorOnTypeChanged(object sender, EventArgs e)
        {
            // Switching to Thd closes both the dB and SPL reference windows.
            if (_setup.Inputs[InputIndex].InputConnector.Type == InputConnectorType.Thd)
            {
                _editor.CloseDbRefsWindow();
                _editor.CloseSplRefsWindow();
            }

            // Each of these five properties is computed from the connector type, so all five are
            // raised together.
            RaisePropertyChanged(nameof(IsAnalogCustom));
            RaisePropertyChanged(nameof(ZeroAdjustEnabled));
            RaisePropertyChanged(nameof(CanEditInputRanges));
            RaisePropertyChanged(nameof(TerminationVisibility));
            RaisePropertyChanged(nameof(TerminationSetting));
        }

        /// <summary>
        /// Disposes both commands and the warning provider, then detaches the handlers and nulls
        /// _setup. The null check keeps a second call from dereferencing the setup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                ((BasicCommand)ZeroAdjustCommand).Dispose();
                _editInputRangesCommand.Dispose();
                ChannelWarningProvider.Dispose();
                if (_setup != null)
                {
                    _setup.Inputs[InputIndex].InputConnector.TypeChanged -= InputConnectorOnTypeChanged;
                    _setup.ContextRecord.InputSettings[InputIndex].AcousticInputs.ValueChanged -= IsSetDbsplActiveOnValueChanged;
                    _setup.ContextRecord.IsSetDbsplActive.ValueChanged -= IsSetDbsplActiveOnValueChanged;
                    _setup.ContextRecord.IsActive.ValueChanged -= InputConnectorOnTypeChanged;
                    _setup = null;
                }
            }
            AnalogInputChannelSettings.Dispose();
        }
    }

    /// <summary>
    /// Holds one mapping UI model for each active channel, so Channels.Count follows
    /// AnalogInputChannelSettings.ChannelCount.
    /// </summary>
    public class AnalogInputChannelSettingsUiModel : DisposableNotifiableBase
    {
        private AnalogInputChannelSettings _settings;

        public AnalogInputChannelSettingsUiModel(AnalogInputChannelSettings settings)
        {
            _settings = settings;
            settings.ChannelCountChanged += OnChannelCountChanged;
            Channels = new ObservableList<AnalogInputChannelMappingUiModel>();
            // The settings may hold more channel entries than ChannelCount, so only the first
            // ChannelCount of them get UI models.
            Channels.AddRange(_settings.Channels.Take(settings.ChannelCount).Select(c => new AnalogInputChannelMappingUiModel(c)));
        }

        public ObservableList<AnalogInputChannelMappingUiModel> Channels { get; }

        public IIntSetting NumChannelsSetting => _settings.NumChannelsSetting;

        public IEnumSetting<SingleInputChannelIndex> SingleInputChannelSetting => _settings.SingleInputChannelSetting;

        /// <summary>
        /// When the count grows from 2 to 4, models are created for indices 2 and 3. When it
        /// shrinks from 4 to 2, those two models are disposed and then removed.
        /// </summary>
        private void OnChannelCountChanged(object sender, EventArgs e)
        {
            if (Channels.Count < _settings.ChannelCount)
            {
                // All the additions happen inside the using scope of the object that
                // DelayNotification returns. The loop starts at that object's current count.
                using (var newChannels = Channels.DelayNotification())
                {
                    for (var i = newChannels.Count; i < _settings.ChannelCount; i++)
                    {
                        newChannels.Add(new AnalogInputChannelMappingUiModel(_settings.Channels[i]));
                    }
                }
            }
            else
            {
                // Equal counts also land here. In that case the loop does not run and RemoveRange
                // removes zero items. Models are disposed before removal so their trace-style
                // handlers are detached.
                var channelCount = _settings.ChannelCount;
                for (var i = channelCount; i < Channels.Count; i++)
                {
                    Channels[i].Dispose();
                }
                Channels.RemoveRange(channelCount, Channels.Count - channelCount);
            }
        }

        /// <summary>
        /// Child models are disposed before the list is cleared, and the channel-count handler is
        /// removed so later count changes cannot reach a disposed model.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                foreach (var channel in Channels)
                {
                    channel.Dispose();
                }
                Channels.Clear();
                if (_settings != null)
                {
                    _settings.ChannelCountChanged -= OnChannelCountChanged;
                }
                _settings = null;
            }
        }
    }

    /// <summary>
    /// Shows one channel mapping and keeps ChannelBrush in step with the trace style of that
    /// channel.
    /// </summary>
    public class AnalogInputChannelMappingUiModel : DisposableNotifiableBase
    {
        readonly AnalogInputChannelMapping _map;
        private System.Windows.Media.Brush _channelBrush;
        private string _channelName;
        ICustomKind_ReadWrite<TraceStyle> _style;

        public AnalogInputChannelMappingUiModel(AnalogInputChannelMapping map)
        {
            _map = map;
            // Channel is zero-based, but the label is one-based, so channel 0 is shown with the
            // number 1.
            _channelName = ResourceService.GetString(ResourceString.CH_X, map.Channel + 1);
            // The style object is kept in a field so Dispose can detach the same handler that is
            // attached here.
            _style = OmManager.Instance.Statebase.TraceStyleList[_map.Channel];
            _style.ValueChanged += OnChannelBrushChanged;
            SetChannelBrush();
        }

        public System.Windows.Media.Brush ChannelBrush
        {
            get => _channelBrush;
            set => SetValue(ref _channelBrush, value);
        }

        public string ChannelName => _channelName;

        public IEnumSetting<AnalogConnectorType> ConnectorTypeSetting => _map.ConnectorTypeSetting;

        public IEnumSetting<AnalogInputTermination> TerminationSetting => _map.TerminationSetting;

        public IBoolSetting DcCoupledSetting => _map.DcCouplingSetting;

        private void OnChannelBrushChanged(object sender, EventArgs e)
        {
            SetChannelBrush();
        }

        /// <summary>
        /// Reads the style again from the list by channel index and builds a new SolidColorBrush
        /// from its A, R, G and B components. The brush is assigned through the ChannelBrush
        /// setter.
        /// </summary>
        private void SetChannelBrush()
        {
            var newColor = OmManager.Instance.Statebase.TraceStyleList[_map.Channel].Value.Color;
            ChannelBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(newColor.A,  newColor.R, newColor.G, newColor.B));
        }

        /// <summary>
        /// Detaches the style handler only once, because _style is set to null afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                if (_style != null)
                {
                    _style.ValueChanged -= OnChannelBrushChanged;
                }
                _style = null;
            }
        }
    }
}
