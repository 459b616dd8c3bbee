/*
 * Builds and coordinates the view model for one input of a signal path setup. The internal
 * constructor creates one settings model per connector family for this input, takes shared
 * Bluetooth, BLE and connector models from the caller, and then picks the model matching the
 * input's effective connector as ActiveConnectorModel. Events from the setup, the input and the
 * project-lock state are turned into property-change notifications for IsRunning, Warning,
 * HasWarning, ConnectorType and CanEditInputConnectorSettings; a connector change also reselects
 * the active model. Dispose unsubscribes all of these and disposes the models this class created,
 * but not the ones it was handed.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.BenchMode;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace FenmeVio.UiModel
{
    public class InputSettingsUiModel : DisposableNotifiableBase, IWarningProvider
    {
        /// <summary>
        /// The model selected for the effective connector; it may be one of this class's own
        /// sub-models, a shared one from _connectorUiModels, BluetoothModel, BleInputModel, or
        /// null.
        /// </summary>
        private ConnectorUiModel _activeConnector;
        private InputConnectorUiModels _connectorUiModels;
        private ISignalPathSetupEditor _editor;
        private SignalPathSetupMeasurement _setup;
        /// <summary>
        /// Held so the handler added in the constructor can be removed in Dispose.
        /// </summary>
        private IBoolKind_ReadOnly _projectLocked;

        public InputSettingsUiModel() { }

        public MeasurandUiModel Measurand { get; private set; }

        internal InputSettingsUiModel(SignalPathSetupMeasurement setup, int inputIndex,
            ISignalPathSetupEditor spsEditor,
            BluetoothSettingsUiModel bluetooth,
            InputConnectorUiModels uiModels,
            BluetoothLeInputUiModel bleInputModel,
            SettlingParametersExCollection settlingParameters,
            InputChannelSetting phaseRefChannelSetting)
        {
            InputIndex = inputIndex;

            _setup = setup;
            _setup.IsRunningChanged += SetupOnIsRunningChanged;
            _setup.Inputs[inputIndex].IsInputConnectorValidChanged += InputConnectorValidOnValueChanged;
            // Project lock lives in the global state base, not in the setup; its changes re-raise
            // CanEditInputConnectorSettings.
            _projectLocked = OmManager.Instance.Statebase.ProjectLocked;
            _projectLocked.ValueChanged += ProjectLockedOnValueChanged;
            // Read once here; the property has no setter and nothing below refreshes it.
            IsInputApplicable = _setup.Inputs[InputIndex].IsApplicable;

            Measurand = new MeasurandUiModel(setup, setup.Inputs[inputIndex].MeasurandSettings);
            BleInputModel = bleInputModel;

            BluetoothModel = bluetooth;
            _connectorUiModels = uiModels;
            PhaseRefChannelSetting = phaseRefChannelSetting;

            // These sub-models are created and owned here, so Dispose disposes them; bluetooth,
            // bleInputModel and uiModels come from the caller and are only referenced.
            Analog = new AnalogInputSettingsUiModel(setup, inputIndex, spsEditor);
            MicInput = new MicInputSettingsUiModel(setup, inputIndex, spsEditor);
            ImpedanceMonitor = new ImpedanceMonitorSettingsUiModel(setup, inputIndex, spsEditor);
            Analog511Input = new Analog511InputSettingsUiModel(setup, inputIndex, spsEditor);
            Transducer = new TransducerInputSettingsUiModel(_setup, inputIndex, spsEditor);
            Hdmi2 = new Hdmi2InputSettingsUiModel(_setup.Hdmi2InSettings);
            Hdmi2eArc = new Hdmi2eArcInputSettingsUiModel(_setup.Hdmi2EArcInSettings);
            Hdmi2Arc = new Hdmi2ArcInputSettingsUiModel(_setup.Hdmi2ArcInSettings, spsEditor);
            FileInput = new FileInputSettingsUiModel(setup, inputIndex, spsEditor);
            PsioRx = new PsioRxUiModel(_setup.PsioRxSettings);
            Filters = new SignalPathFiltersUiModel(setup.Inputs[inputIndex], setup.ContextRecord.SystemBandwidthWarning, spsEditor);

            _editor = spsEditor;
            // The canExecute delegate reads CanEditInputConnectorSettings, and the command is
            // observed against that property name, which the connector-change and project-lock
            // handlers raise. Executing it opens the input settings dialog for this whole model.
            EditConnectorSettingsCommand = new BasicCommand(() => _editor.ShowInputSettingsDialog(this), EditConnectorSettingsCommandActive).Observe(
                this, "CanEditInputConnectorSettings");

            // Subscribing before the first selection keeps later connector changes in step; the
            // selection call must follow the sub-model construction above, otherwise the switch
            // would assign null for the connector families that use them.
            _setup.InputConnectorChanged += OnInputConnectorTypeChanged;
            SetActiveConnectorModel();

            // The command ignores its parameter and always opens the settler dialog with the
            // settling parameters passed to the constructor, together with the setup's context.
            SettlerSettingsCommand = new BasicCommand(_ =>
            {
                this.ShowSettlerSettings(settlingParameters);
            });
        }

        private void ShowSettlerSettings(SettlingParametersExCollection settingParameters) =>
            DialogUtilities.DialogService.ShowSettlerSettings(
                _setup.SetupContext,
                settingParameters);

        public ICommand SettlerSettingsCommand { get; }
        public BluetoothLeInputUiModel BleInputModel { get; set; }
        public InputChannelSetting PhaseRefChannelSetting { get; }
        public MicInputSettingsUiModel MicInput { get; private set; }
        public ImpedanceMonitorSettingsUiModel ImpedanceMonitor { get; private set; }
        public AnalogInputSettingsUiModel Analog { get; private set; }
        public BluetoothSettingsUiModel BluetoothModel { get; }
        public Analog511InputSettingsUiModel Analog511Input { get; private set; }
        public Hdmi2eArcInputSettingsUiModel Hdmi2eArc { get; private set; }
        public Hdmi2ArcInputSettingsUiModel Hdmi2Arc { get; private set; }
        public PsioRxUiModel PsioRx { get; private set; }

        public TransducerInputSettingsUiModel Transducer { get; private set; }
        public Hdmi2InputSettingsUiModel Hdmi2 { get; private set; }
        public FileInputSettingsUiModel FileInput { get; private set; }
        /// <summary>
        /// Resolved from _setup on every access, so it reflects the current Inputs entry at
        /// InputIndex.
        /// </summary>
        public SignalPathSetupInputSettings InputSettings => _setup.Inputs[InputIndex];
        public int InputIndex { get; }
        public bool IsInputApplicable { get; }
        public bool IsBenchMode => _setup.IsBenchMode;
        
        /// <summary>
        /// Only the first input exposes the loopback setting; for InputIndex 1 or higher this
        /// returns null.
        /// </summary>
        public IBoolSetting LoopbackSetting => InputIndex > 0 ? null : _setup.LoopbackSetting;
        public EnumSetting<InputConnectorType> ConnectorSetting => _setup.Inputs[InputIndex].Connector.TypeSetting;
        public bool IsRunning => _setup.IsRunning;

        public ICommand EditConnectorSettingsCommand { get; }
        public SignalPathFiltersUiModel Filters { get; private set; }
        /// <summary>
        /// InputIndex is zero-based, so index 0 displays as "Input 1".
        /// </summary>
        public string DisplayName => String.Format("Input {0}", InputIndex + 1);

        private bool EditConnectorSettingsCommandActive()
        {
            return CanEditInputConnectorSettings;
        }

        /// <summary>
        /// True only when an editor exists, it reports advanced settings for the effective
        /// connector, and that connector is active; the check is evaluated through
        /// InvokeServices.DoInvoke.
        /// </summary>
        public bool CanEditInputConnectorSettings => InvokeServices.DoInvoke(() =>
            _editor != null && _editor.HasAdvancedSettings(InputSettings.EffectiveConnector) && InputSettings.EffectiveConnectorActive);

        public ConnectorUiModel ActiveConnectorModel
        {
            get { return _activeConnector; }
            set
            {
                // ActiveConnectorChanged fires only when SetValue reports a change, so reselecting
                // the same model raises nothing.
                if (SetValue(ref _activeConnector, value, "ActiveConnectorModel"))
                {
                    ActiveConnectorChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        
        /// <summary>
        /// Empty while the input connector is valid; otherwise the port-not-available resource
        /// string formatted with the connector setting's display text. HasWarning turns this into a
        /// bool by treating empty or whitespace text as no warning.
        /// </summary>
        public string Warning => InvokeServices.DoInvoke(() => _setup.Inputs[InputIndex].IsInputConnectorValid ? string.Empty :
            ResourceService.ToResourceString(ResourceString.Str_PortNotAvailableInCurrentMode, ConnectorSetting.Text));

        public bool HasWarning => !string.IsNullOrWhiteSpace(Warning);

        public InputConnectorType ConnectorType => InputSettings.EffectiveConnector;

        private void OnInputConnectorTypeChanged(object sender, EventArgs e)
        {
            // Reselecting first means any ActiveConnectorChanged has already fired by the time
            // ConnectorType and CanEditInputConnectorSettings are raised.
            SetActiveConnectorModel();
            RaisePropertyChanged("ConnectorType");
            RaisePropertyChanged("CanEditInputConnectorSettings");
            // Switching to Bluetooth with no profile chosen opens the settings dialog
            // automatically, but only when the editor allows dialogs; the call is queued on the UI
            // thread through OmManager.
            if ((_setup.Inputs[InputIndex].EffectiveConnector == InputConnectorType.Bluetooth) && 
                (!BluetoothModel.IsProfileSelected) && 
                (_editor.AllowShowDialogs))
            {
                DalleVex.FenmeVio.State.Facade.OmManager.Instance.DoActionOnUiThread(EditSettings);
            }
        }

        private void EditSettings()
        {
            // Guarded by CanExecute so the automatic dialog is skipped when the editor has no
            // advanced settings for the effective connector or that connector is inactive.
            if (EditConnectorSettingsCommand.CanExecute(null))
            {
                EditConnectorSettingsCommand.Execute(null);
            }
        }

        /// <summary>
        /// Maps each connector type to its settings model. Some types use models owned by the
        /// shared InputConnectorUiModels, which this class does not dispose. The signal path setup
        /// stores the connector under its API name (AnalogBalanced, DigitalHdmi, PSIO, ...), which maps
        /// as its counterpart.
        /// </summary>
        private void SetActiveConnectorModel()
        {
            // Switches on the effective connector, not on the configured Connector.Type.
            InputConnectorType val = _setup.Inputs[InputIndex].EffectiveConnector;

            switch (val)
            {
                case InputConnectorType.AnalogUnbalanced:
                case InputConnectorType.AnalogBalanced:
                case InputConnectorType.Analog:
                case InputConnectorType.RightAnalog:
                case InputConnectorType.LeftAnalog:
				case InputConnectorType.DifferentialAnalog:
                    ActiveConnectorModel = Analog;
                    break;
                case InputConnectorType.DigitalUnbalanced:
                case InputConnectorType.RightDigital:
                    ActiveConnectorModel = _connectorUiModels.DigitalUnbalanced;
                    break;
                case InputConnectorType.DigitalBalanced:
                case InputConnectorType.AesEbu:
                    ActiveConnectorModel = _connectorUiModels.DigitalBalanced;
                    break;
                case InputConnectorType.DigitalOptical:
                case InputConnectorType.Optical:
                    ActiveConnectorModel = _connectorUiModels.DigitalOptical;
                    break;
                case InputConnectorType.DigitalHdmi:
                case InputConnectorType.Hdmi:
                    ActiveConnectorModel = _connectorUiModels.HdmiSink;
                    break;
                case InputConnectorType.DigitalHdmi2:
                case InputConnectorType.Hdmi2:
                    ActiveConnectorModel = Hdmi2;
                    break;
                case InputConnectorType.Hdmi2EArc:
                case InputConnectorType.HdmiEarc:
                    ActiveConnectorModel = Hdmi2eArc;
                    break;
                case InputConnectorType.HdmiArc:
                    ActiveConnectorModel = _connectorUiModels.HdmiArc;
                    break;
                case InputConnectorType.Hdmi2Arc:
                    ActiveConnectorModel = Hdmi2Arc;
                    break;
                case InputConnectorType.Bluetooth:
                    ActiveConnectorModel = BluetoothModel;
                    break;
                case InputConnectorType.BluetoothLe:
                    ActiveConnectorModel = BleInputModel;
                    break;
                case InputConnectorType.DigitalSerial:
                case InputConnectorType.Spdif:
                    ActiveConnectorModel = _connectorUiModels.DigitalSerial;
                    break;
                case InputConnectorType.PSIO:
                case InputConnectorType.PsioRx:
                    ActiveConnectorModel = PsioRx;
                    break;
                case InputConnectorType.Pdm:
                    ActiveConnectorModel = _connectorUiModels.Pdm;
                    break;
                case InputConnectorType.Pdm16:
                    ActiveConnectorModel = _connectorUiModels.Pdm16;
                    break;
                case InputConnectorType.Asio:
                    ActiveConnectorModel = _connectorUiModels.Asio;
                    break;
                case InputConnectorType.TransducerInterface:
                case InputConnectorType.Transducer:
                    ActiveConnectorModel = Transducer;
                    break;
                case InputConnectorType.Analog511Jack1:
                case InputConnectorType.Analog511Jack2:
                case InputConnectorType.Analog511Jack3:
                case InputConnectorType.Analog511Jack4:
                case InputConnectorType.Analog511Jack5:
                case InputConnectorType.Analog511Front:
                    ActiveConnectorModel = Analog511Input;
                    break;
                case InputConnectorType.AnalogFile:
                case InputConnectorType.DigitalFile:
                case InputConnectorType.WavFile:
                case InputConnectorType.RawPcmFile:
                    ActiveConnectorModel = FileInput;
                    break;
                case InputConnectorType.MicInput:
                case InputConnectorType.Pcsa:
                    ActiveConnectorModel = MicInput;
                    break;
                case InputConnectorType.ImpedanceMonitor:
                    ActiveConnectorModel = ImpedanceMonitor;
                    break;
                // These types have no settings model, so ActiveConnectorModel becomes null and
                // ActiveConnectorChanged fires if a model was set before.
                case InputConnectorType.None:
                case InputConnectorType.BluetoothHighTest:
                case InputConnectorType.BluetoothRx:
                    ActiveConnectorModel = null;
                    break;
                case InputConnectorType.WindowsAudio:
                    ActiveConnectorModel = _connectorUiModels.WindowsAudio;
                    break;

                // Any connector type not listed throws, so a new InputConnectorType value needs a
                // case here before an input can use it.
                default:
                    throw new ArgumentOutOfRangeException("val", val, null);
            }
        }

        private void SetupOnIsRunningChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged("IsRunning");
        }

        private void InputConnectorValidOnValueChanged(object sender, EventArgs e)
        {
            // Both are raised because HasWarning is computed from Warning, and a binding to
            // HasWarning would otherwise not re-query.
            RaisePropertyChanged("Warning");
            RaisePropertyChanged("HasWarning");
        }

        private void ProjectLockedOnValueChanged(object sender, EventArgs e)
        {
            // Re-raised so the command and bindings re-query edit availability whenever the
            // project lock changes.
            RaisePropertyChanged("CanEditInputConnectorSettings");
        }

        protected override void Dispose(bool isDisposing)
        {
            base.Dispose(isDisposing);
            ((BasicCommand)EditConnectorSettingsCommand).Dispose();

            // Unhooking goes through _setup.Inputs[InputIndex], so the setup must still hold this
            // input when the model is disposed.
            if (_setup != null)
            {
                _setup.IsRunningChanged -= SetupOnIsRunningChanged;
                _setup.Inputs[InputIndex].IsInputConnectorValidChanged -= InputConnectorValidOnValueChanged;
                _setup.InputConnectorChanged -= OnInputConnectorTypeChanged;
                _setup = null;
            }

            if (_projectLocked != null)
            {
                _projectLocked.ValueChanged -= ProjectLockedOnValueChanged;
                _projectLocked = null;
            }

            _editor = null;


            // Only sub-models created in the constructor are disposed; BluetoothModel and
            // BleInputModel are left to their owner.
            Analog?.Dispose();
            Analog = null;

            Analog511Input?.Dispose();
            Analog511Input = null;

            Transducer?.Dispose();
            Transducer = null;


            FileInput?.Dispose();
            FileInput = null;

            Filters?.Dispose();
            Filters = null;


            MicInput?.Dispose();
            MicInput = null;

            ImpedanceMonitor?.Dispose();
            ImpedanceMonitor = null;

            Hdmi2?.Dispose();
            Hdmi2 = null;

            Hdmi2eArc?.Dispose();
            Hdmi2eArc = null;

            Hdmi2Arc?.Dispose();
            Hdmi2Arc = null;

            Measurand?.Dispose();
            Measurand = null;

            PsioRx?.Dispose();
            PsioRx = null;

            // The shared connector models are only dereferenced; their owner disposes them.
            _connectorUiModels = null;
        }

        /// <summary>
        /// Raised from the ActiveConnectorModel setter after the backing field changes; listeners
        /// read the new model from ActiveConnectorModel.
        /// </summary>
        public event EventHandler ActiveConnectorChanged;


        public void CloseDialogs()
        {
            // Only forwards to the measurand model; the connector sub-models are not asked to
            // close dialogs.
            Measurand.CloseDialogs();
        }
    }
}
