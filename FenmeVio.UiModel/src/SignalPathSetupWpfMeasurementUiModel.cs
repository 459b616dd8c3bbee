/*
 * Builds the view model for the signal path setup panel. The constructor creates one input view
 * model per setup input, plus view models for output, references, switchers, generator, trigger,
 * Dcx, clock sync, Bluetooth and the analyzer, all sharing one editor and one set of input
 * connector view models. It relays input warnings and connector changes as its own property
 * changes, and it keeps IsVerifyActive in step with the bench mode flag and the connector types.
 * When regulation starts or stops, it flags the setting that the regulation source adjusts.
 * Dispose releases the editor before the child view models and unhooks its handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.BenchMode;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using FenmeVio.UiModel.Common;
using FenmeVio.UiModel.Results;

namespace FenmeVio.UiModel
{
    public class SignalPathSetupWpfMeasurementUiModel : WpfMeasurementUiModel
    {
        /// <summary>
        /// Holds one entry per setup.Inputs element in the same order, so index i matches the
        /// setup's input i.
        /// </summary>
        private readonly List<InputSettingsUiModel> _inputs;
        private BenchMode _benchMode;
        /// <summary>
        /// Backing field for ExpandedView.
        /// </summary>
        private SetupPanelType _expandedView;
        private SignalPathSetupMeasurement _setup;
        private ISignalPathSetupEditor _spsEditor;
        /// <summary>
        /// Created once and handed to every input view model; Dispose disposes each entry through
        /// GetAll.
        /// </summary>
        private InputConnectorUiModels _uiModels;
        /// <summary>
        /// The bench mode analyzer's regulation settings, whose IsStartedChanged event drives
        /// OnRegulationStarted.
        /// </summary>
        private RegulationSettings _regulationSettings;
        /// <summary>
        /// Backing field for IsVerifyActive, written only by UpdateVerifyActive.
        /// </summary>
        private bool _isVerifyActive;

        /// <summary>
        /// The bench mode's signal path setup panel: a view model per panel over the setup, with the editor
        /// the program registered (DialogService.SpsEditor) for the dialogs they open. Dispose undoes every
        /// subscription made here.
        /// </summary>
        public SignalPathSetupWpfMeasurementUiModel(SignalPathSetupMeasurement setup, ResultCollectionUiModel results, BenchMode benchMode)
            : base(setup.StartMeasurement, setup.StartGenerator, results,
                   setup.AnalyzeFileSettings, null, null, setup.IsBenchMode, null)
        {
            _setup = setup;
            _benchMode = benchMode;
            _spsEditor = DialogUtilities.DialogService.SpsEditor;
            _regulationSettings = benchMode.AnalyzerSettings.RegulationSettingsInternal;

            BluetoothModel = new BluetoothSettingsUiModel(setup.bluetoothSettings);
            BluetoothLeInputModel = new BluetoothLeInputUiModel(setup.BluetoothLeInputSettings);
            BluetoothLeOutputModel = new BluetoothLeOutputUiModel(setup.BluetoothLeOutputSettings);
            // Created before the loop because every input view model receives this same instance.
            _uiModels = new InputConnectorUiModels(setup, _spsEditor);

            var analyzer = benchMode.AnalyzerSettings;
            _inputs = new List<InputSettingsUiModel>();
            // Per-input analyzer data is taken by the same index i, so the analyzer's
            // SettlingParameters and PhaseRefChannelSettings must hold at least as many entries as
            // setup.Inputs.
            for (var i = 0; i < setup.Inputs.Length; i++)
            {
                var input = new InputSettingsUiModel(setup, i, _spsEditor, BluetoothModel, _uiModels, BluetoothLeInputModel,
                    analyzer.SettlingParameters[i], analyzer.PhaseRefChannelSettings[i]);
                // Lets the panel relay HasWarning and ActiveConnectorModel changes from any input.
                input.PropertyChanged += InputOnPropertyChanged;
                _inputs.Add(input);
            }

            Output = new OutputSettingsUiModel(setup, _spsEditor, BluetoothModel, BluetoothLeOutputModel);
            // The references view model gets the same editor, so its regulation commands open
            // dialogs on that editor.
            ReferencesUiModel = new SignalPathSetupReferencesUiModel(setup, _spsEditor);
            Switchers = new SwitcherUiModel(setup);
            GeneratorSettings = new SignalPathSetupGeneratorUiModel(setup.SpsGenerator);
            TriggerSettings = new TriggerSettingsUiModel(setup.TriggerSettings);
            DcxSettingsUiModel = new DcxSettingsUiModel(setup.DcxSettings);
            SyncSettingsUiModel = new SyncSettingsUiModel(setup.ClockSyncSettings);
            AnalyzerSettings = new SignalPathSetupAnalyzerUiModel(analyzer, _spsEditor);

            // The four subscriptions made here are removed again in Dispose.
            OmManager.Instance.Statebase.ProjectLocked.ValueChanged += ProjectLockedChanged;
            _regulationSettings.IsStartedChanged += OnRegulationStarted;
            _setup.ContextRecord.OutputConnector.ValueChanged += OutputConnectorOnValueChanged;
            _setup.InputOrOutputConnectorChanged += DataSourceSettingOnValueChanged;
            // Computes the initial flag, because the connector handlers fire only on later
            // changes.
            UpdateVerifyActive();
        }

        private bool showClockPanel;
        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public bool ShowClockPanel
        {
            get => showClockPanel;
            set
            {
                showClockPanel = value;
                RaisePropertyChanged(nameof(ShowClockPanel));
            }
        }
        /// <summary>
        /// Indexes the input list directly, so InputTwo, and with it RefChannelLabel, needs at
        /// least two setup inputs.
        /// </summary>
        public InputSettingsUiModel InputOne => _inputs[0];

        public InputSettingsUiModel InputTwo => _inputs[1];

        public IntSetting SelectedInputIndex => _setup.SelectedInputIndex;

        private void ProjectLockedChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsProjectLocked));
        }

        /// <summary>
        /// Updates the IsVerifyActive flag.
        /// </summary>
        private void UpdateVerifyActive()
        {
            // Bench mode alone forces false. Otherwise the flag is true when the output connector
            // is anything but Precision1 or the input connector is a file type. For example,
            // outside bench mode, a Precision1 output with a non-file input gives false, and
            // switching the input to a file type makes it true.
            IsVerifyActive = !IsBenchMode && (_setup.OutputConnector.Type != OutputConnectorType.Precision1 ||
                                              _setup.InputConnector.Type.IsFile());
        }

        /// <summary>
        /// Event handler for output connector changed.
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">The arguments.</param>
        private void OutputConnectorOnValueChanged(object sender, EventArgs e)
        {
            // The flag is re-evaluated here and in DataSourceSettingOnValueChanged, so either kind
            // of connector change refreshes it.
            UpdateVerifyActive();
        }

        /// <summary>
        /// If this is set true then the software will
        /// generate the test signal for the verify option.
        /// </summary>
        public bool IsVerifyActive
        {
            get => _isVerifyActive;
            // Raises PropertyChanged on each assignment, including when UpdateVerifyActive
            // recomputes the same value.
            private set
            {
                _isVerifyActive = value;

                RaisePropertyChanged(nameof(IsVerifyActive));
            }
        }

        /// <summary>
        /// Handles both start and stop. The chosen setting's IsRegulating is set to the current
        /// IsStarted, so one mapping marks the setting on start and clears it on stop.
        /// </summary>
        private void OnRegulationStarted(object sender, EventArgs e)
        {
            DoubleSetting settingToRegulate;

            // Maps each regulation source to the one setting it adjusts. For example, Level maps
            // to the generator's level setting, and FrequencySum maps to the B frequency of the
            // split frequency settings.
            switch (_regulationSettings.AdjustSource)
            {
                case RegulationSource.Frequency:
                case RegulationSource.InverseFrequency:
                case RegulationSource.Input1Ratio:
                case RegulationSource.Input2Ratio:
                    // Generator settings are cast to DoubleSetting, the type whose IsRegulating is
                    // set below.
                    settingToRegulate = (DoubleSetting)GeneratorSettings.Frequency;
                    break;
                case RegulationSource.FrequencyRatio:
                case RegulationSource.FrequencyRatioInverse:
                case RegulationSource.FrequencySum:
                    settingToRegulate = (DoubleSetting)GeneratorSettings.SplitFrequencySettings.FrequencyB;
                    break;
                case RegulationSource.PhaseDifference:
                    // Phase ratio - secondary channel controls the Phase Ratio coeff.
                    settingToRegulate = (DoubleSetting)GeneratorSettings.SplitPhaseSettings.PhaseB;
                    break;
                case RegulationSource.Level:
                    settingToRegulate = (DoubleSetting)GeneratorSettings.LevelSetting;
                    break;
                case RegulationSource.Offset:
                    settingToRegulate = (DoubleSetting)GeneratorSettings.OffsetSetting;
                    break;
                case RegulationSource.TuneOutputFs:
                    settingToRegulate = _setup.DigitalOutputSampleRateSetting;
                    break;
                case RegulationSource.TuneExtSync:
                    settingToRegulate = SyncSettingsUiModel.OutputCustomRateSetting;
                    break;
                case RegulationSource.JitterFrequency:
                    settingToRegulate = SyncSettingsUiModel.JitterFrequencySetting;
                    break;
                case RegulationSource.CurrentTune11M:
                case RegulationSource.CurrentJitterTune:
                    settingToRegulate = SyncSettingsUiModel.JitterCurrentLevelSetting;
                    break;
                case RegulationSource.Dcv1Level:
                    settingToRegulate = DcxSettingsUiModel.Dcv1LevelSetting;
                    break;
                case RegulationSource.Dcv2Level:
                    settingToRegulate = DcxSettingsUiModel.Dcv2LevelSetting;
                    break;
                case RegulationSource.DBiasLevel:
                    settingToRegulate = _setup.VBiasSettings.Ch1Setting;
                    break;
                default:
                    // Any source value not listed above throws here.
                    throw new ArgumentOutOfRangeException();
            }

            // A null property value casts to null, and this check then skips the assignment.
            if (settingToRegulate != null)
            {
                settingToRegulate.IsRegulating = _regulationSettings.IsStarted;
            }
        }

        public BoolSetting IoVisibleSetting => _benchMode.IoVisibleSetting;

        public BoolSetting GeneratorAnalyzerVisibleSetting => _benchMode.GenAnalyzerVisibleSetting;

        public List<InputSettingsUiModel> InputModels => _inputs;

        public SignalPathSetupReferencesUiModel ReferencesUiModel { get; private set; }

        public SwitcherUiModel Switchers { get; private set; }

        public SignalPathSetupGeneratorUiModel GeneratorSettings { get; private set; }

        public TriggerSettingsUiModel TriggerSettings { get; private set; }

        public DcxSettingsUiModel DcxSettingsUiModel { get; private set; }

        public SyncSettingsUiModel SyncSettingsUiModel { get; private set; }

        public OutputSettingsUiModel Output { get; private set; }

        public BluetoothSettingsUiModel BluetoothModel { get; private set; }

        public BluetoothLeOutputUiModel BluetoothLeOutputModel { get; private set; }

        public BluetoothLeInputUiModel BluetoothLeInputModel { get; private set; }

        public SignalPathSetupAnalyzerUiModel AnalyzerSettings { get; set; }

        /// <summary>
        /// True when at least one input reports a warning; an empty input list gives false.
        /// </summary>
        public bool HasInputConnectorWarning => _inputs.Any(i => i.HasWarning);

        public bool IsProjectLocked => InvokeServices.DoInvoke(() =>
            OmManager.Instance.Statebase.ProjectLocked.Value);

        /// <summary>
        /// Gets or sets the ExpandedView.
        /// </summary>
        /// <value>
        /// The ExpandedView.
        /// </value>
        public SetupPanelType ExpandedView
        {
            get => _expandedView;
            set => SetValue(ref _expandedView, value, nameof(ExpandedView));
        }

        public DoubleSetting DeviceDelay => _setup.DeviceDelaySetting;

        public DoubleSetting DeviceDelayInput2 => _setup.DeviceDelayInput2Setting;

        /// <summary>
        /// A HasWarning change refreshes HasInputConnectorWarning. An ActiveConnectorModel change
        /// on any input refreshes RefChannelLabel, although the label reads only InputTwo.
        /// </summary>
        private void InputOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(InputSettingsUiModel.HasWarning))
            {
                RaisePropertyChanged(nameof(HasInputConnectorWarning));
            }

            if (e.PropertyName == nameof(InputSettingsUiModel.ActiveConnectorModel))
            {
                RaisePropertyChanged(nameof(RefChannelLabel));
            }
        }

        /// <summary>
        /// Raised by the setup when its input or output connector changes, and recomputes the
        /// verify flag.
        /// </summary>
        private void DataSourceSettingOnValueChanged(object sender, EventArgs e)
        {
            UpdateVerifyActive();
        }

        /// <summary>
        /// Closes the editor's dialogs first, then each input view model's own dialogs.
        /// </summary>
        public void CloseFloatingWindows()
        {
            // Close any open dialogs
            _spsEditor.CloseDialogs(true);
            foreach (var ui in _inputs)
            {
                ui.CloseDialogs();
            }
        }

        protected override HelpContextId HelpId => HelpContextId.SignalPathSetup;

        /// <summary>
        /// Adds the input suffix only when the second input has an active connector. With one the
        /// label reads "Channel (Input 1):", and without one it reads "Channel:".
        /// </summary>
        public string RefChannelLabel
        {
            get
            {
                var prefixLabel = "Channel";
                var channel1Exists = InputTwo.ActiveConnectorModel != null;

                return channel1Exists ? $"{prefixLabel} (Input 1):" : $"{prefixLabel}:";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Dispose this first before signal path objects.
            _spsEditor?.Dispose();
            _spsEditor = null;

            OmManager.Instance.Statebase.ProjectLocked.ValueChanged -= ProjectLockedChanged;
            _benchMode = null;

            // Each child view model is disposed and its property set to null, so bindings that
            // read these properties after disposal get null.
            BluetoothModel?.Dispose();
            BluetoothModel = null;
            BluetoothLeOutputModel?.Dispose();
            BluetoothLeOutputModel = null;
            ReferencesUiModel?.Dispose();
            ReferencesUiModel = null;
            Switchers?.Dispose();
            Switchers = null;
            GeneratorSettings?.Dispose();
            GeneratorSettings = null;
            DcxSettingsUiModel?.Dispose();
            DcxSettingsUiModel = null;
            SyncSettingsUiModel?.Dispose();
            SyncSettingsUiModel = null;
            Output?.Dispose();
            Output = null;
            TriggerSettings = null;

            if (_regulationSettings != null)
            {
                // The handler is removed before the field is cleared, so a later regulation start
                // no longer reaches this model.
                _regulationSettings.IsStartedChanged -= OnRegulationStarted;
            }
            _regulationSettings = null;

            // Unsubscribe from connector changed events
            var connectors = _uiModels.GetAll();
            foreach (var connector in connectors)
            {
                connector.Dispose();
            }

            BluetoothLeInputModel?.Dispose();
            BluetoothLeInputModel = null;

            // Each input is unhooked before it is disposed, and the list is cleared afterwards, so
            // InputModels is empty after disposal.
            foreach (var input in _inputs)
            {
                input.PropertyChanged -= InputOnPropertyChanged;
                input.Dispose();
            }
            _inputs.Clear();

            if (_setup != null)
            {
                // Both setup handlers are removed before the field is set to null, because removal
                // needs the setup reference.
                _setup.ContextRecord.OutputConnector.ValueChanged -= OutputConnectorOnValueChanged;
                _setup.InputOrOutputConnectorChanged -= DataSourceSettingOnValueChanged;
                _setup = null;
            }

            // Base disposal runs only after the children and subscriptions above have been
            // released.
            base.Dispose(disposing);
        }
    }
}
