/*
 * Shows the output side of a signal path setup. One editor model is kept for each family of output
 * connector, and ActiveConnectorModel points at the one that matches the current internal output
 * connector type. Setup events and the global project lock are handled by raising the properties
 * that depend on them. When the type changes, the active model is selected again. When Bluetooth
 * is chosen without a profile, the output settings dialog can open by itself through
 * EditOutputSettingsCommand. Dispose releases the child models that were created here and detaches
 * every subscribed handler.
 */
using System;
using System.Windows;
using FenmeVio.UiModel.Common;
using FenmeVio.UiModel.Commands;
using DalleVex.API;
using DalleVex.FenmeVio;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using State = DalleVex.FenmeVio.State;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Also works as an IWarningProvider. Its Warning and HasWarning describe whether the setup's
    /// output connector is valid.
    /// </summary>
    public class OutputSettingsUiModel : DisposableNotifiableBase, IWarningProvider
    {
        readonly ISignalPathSetupEditor _editor;
        ConnectorUiModel _activeConnector;
        SignalPathSetupMeasurement _setup;

        /// <summary>
        /// Leaves every child model, the editor and _setup null. That is why Dispose uses
        /// null-conditional calls on the child models.
        /// </summary>
        public OutputSettingsUiModel()
        {
        }

        /// <summary>
        /// The Bluetooth and BLE models come in from the caller, while every other child model is
        /// created here from the same setup and editor.
        /// </summary>
        internal OutputSettingsUiModel(SignalPathSetupMeasurement setup, ISignalPathSetupEditor spsEditor,
            BluetoothSettingsUiModel bluetooth, BluetoothLeOutputUiModel bleModel)
        {
            _setup = setup;
            _editor = spsEditor;

            _setup.IsOutputConnectorValidChanged += SetupOnIsOutputConnectorValidChanged;
            _setup.SpsGenerator.GeneratorTypeChanged += SpsGeneratorOnOnChanged;
            _setup.InternalOutputConnector.TypeSetting.ValueChanged += TypeSettingOnValueChanged;
            // ProjectLocked belongs to the global statebase, not to this setup, so the handler
            // keeps this object reachable until Dispose removes it.
            OmManager.Instance.Statebase.ProjectLocked.ValueChanged += ProjectLockedOnValueChanged;

            // Opening the dialog passes this model to the editor. The command is tied through
            // Observe to CanEditOutputConnectorSettings, which the type-change and project-lock
            // handlers raise.
            EditOutputSettingsCommand = new BasicCommand(() => { _editor.ShowOutputSettingsDialog(this); }, EditOutputSettingsCommandActive)
                .Observe(this, nameof(CanEditOutputConnectorSettings));

            // Setup the individual connector editors
            Analog = new AnalogOutputSettingsUiModel(_setup, _editor);
            AnalogAdcTest = new AnalogOutputAdcTestSettingsUiModel(_setup, _editor);
            Digital = new DigitalOutputSettingsUiModel(_setup);
            Serial = new DigitalSerialOutputSettingsUiModel(_setup.SerialTxModSettings);
            Pdm = new PdmOutputSettingsUiModel(_setup);
            AsioModel = new AsioProfileOutputSettingsUiModel(_setup, _editor);
            WindowsAudio = new WindowsAudioOutputUiModel(_setup, _editor);
            // BluetoothModel and BleModel are assigned, not created, and Dispose does not dispose
            // them.
            BluetoothModel = bluetooth;
            Hdmi = new HdmiOutputSettingsUiModel(_setup.HdmiOutSettings, spsEditor);
            Hdmi2 = new Hdmi2OutputSettingsUiModel(_setup.Hdmi2OutSettings, spsEditor);
            HdmiArc = new HdmiArcOutputSettingsUiModel(_setup.HdmiArcOutSettings, _editor, _setup);
            Hdmi2eArc = new Hdmi2eArcOutputSettingsUiModel(_setup.Hdmi2EArcOutSettings);
            Hdmi2Arc = new Hdmi2ArcOutputSettingsUiModel(_setup.Hdmi2ArcOutSettings, _editor);
            Transducer = new TransducerOutputSettingsUiModel(_setup, spsEditor);
            Speaker = new SpeakerOutputSettingsUiModel(_setup, _editor);
            EqSettings = new EqSettingUiModel(_setup.OutputEqSettings, spsEditor);
            HeadphoneAmp = new HeadphoneAmplifierSettingsUiModel(_setup, spsEditor);
            PowerAmp = new PowerAmplifierSettingsUiModel(_setup, spsEditor);
            BleModel = bleModel;
            PsioTx = new PsioTxUiModel(_setup.PsioTxSettings);

            // Picks the initial editor model after every child exists, so the model it selects is
            // never an unset property.
            SetActiveConnectorModel(_setup.InternalOutputConnector.Type);
        }

        // Output Connector Settings

        public AnalogOutputSettingsUiModel Analog { get; }
        public AnalogOutputAdcTestSettingsUiModel AnalogAdcTest { get; }
        public DigitalOutputSettingsUiModel Digital { get; }
        public TransducerOutputSettingsUiModel Transducer { get; }
        public HdmiOutputSettingsUiModel Hdmi { get; }
        public Hdmi2OutputSettingsUiModel Hdmi2 { get; }
        public HdmiArcOutputSettingsUiModel HdmiArc { get; }
        public Hdmi2eArcOutputSettingsUiModel Hdmi2eArc { get; }
        public Hdmi2ArcOutputSettingsUiModel Hdmi2Arc { get; }
        public DigitalSerialOutputSettingsUiModel Serial { get; }
        public PdmOutputSettingsUiModel Pdm { get; }
        public SpeakerOutputSettingsUiModel Speaker { get; }
        public HeadphoneAmplifierSettingsUiModel HeadphoneAmp { get; }
        public PowerAmplifierSettingsUiModel PowerAmp { get; }
        public AsioProfileOutputSettingsUiModel AsioModel { get; }
        public BluetoothSettingsUiModel BluetoothModel { get; }
        public BluetoothLeOutputUiModel BleModel { get; }
        public PsioTxUiModel PsioTx { get; }
        public WindowsAudioOutputUiModel WindowsAudio { get; }
        public bool IsBenchMode => _setup.IsBenchMode;

        /// <summary>
        /// Looks at OutputConnector, whereas most other members read InternalOutputConnector.
        /// </summary>
        public bool SerialActive => _setup.OutputConnector.Type == OutputConnectorType.SerialTx;

        public bool IsProjectLocked => InvokeServices.DoInvoke(() => OmManager.Instance.Statebase.ProjectLocked.Value);

        private bool EditOutputSettingsCommandActive()
        {
            return CanEditOutputConnectorSettings;
        }

        /// <summary>
        /// Bluetooth, BleTx and BluetoothLe can always be edited. For any other type, the editor
        /// must report advanced settings and the context record's connector must be active under
        /// RuleA.
        /// </summary>
        public bool CanEditOutputConnectorSettings => InvokeServices.DoInvoke(() =>
        { 
            var type = _setup.ContextRecord.OutputConnector.Value;
            if (type == OutputConnectorType.Bluetooth ||
                type == OutputConnectorType.BleTx || type == OutputConnectorType.BluetoothLe)
            {
                return true;
            }

            return _editor.HasAdvancedSettings(type) &&
                   _setup.ContextRecord.OutputConnector.IsActive(ActiveRuleType.RuleA);
        });

        /// <summary>
        /// Only the digital, HDMI and ARC family types show the sample-rate setting. For example,
        /// Analog or Speaker gives Collapsed.
        /// </summary>
        public Visibility SampleRateSettingVisible
        {
            get
            {
                switch (_setup.InternalOutputConnector.Type)
                {
                    case OutputConnectorType.Digital:
                    case OutputConnectorType.DigitalExtLoopback:
                    case OutputConnectorType.DigitalIntLoopback:
                    case OutputConnectorType.Hdmi:
                    case OutputConnectorType.ArcStream:
                    case OutputConnectorType.Hdmi2eArcStream:
                    case OutputConnectorType.Hdmi2ArcStream:
                    case OutputConnectorType.DigitalUnbalanced:
                    case OutputConnectorType.DigitalBalanced:
                    case OutputConnectorType.DigitalOptical:
                    case OutputConnectorType.HdmiArc:
                    case OutputConnectorType.Hdmi2EArc:
                    case OutputConnectorType.Hdmi2Arc:
                        return Visibility.Visible;
                    default:
                        return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// The setter raises PropertyChanged every time, even when the same model is assigned
        /// again.
        /// </summary>
        public ConnectorUiModel ActiveConnectorModel
        {
            get => _activeConnector;
            set
            {
                _activeConnector = value;
                RaisePropertyChanged(nameof(ActiveConnectorModel));
            }
        }

        /// <summary>
        /// Passes straight through to the generator. Changes made elsewhere reach the view only
        /// through the GeneratorTypeChanged handler.
        /// </summary>
        public bool GeneratorOn
        {
            get => _setup.Generator.On;
            set => _setup.Generator.On = value;
        }

        public OutputConnectorType ActiveOutputConnector => _setup.InternalOutputConnector.TypeSetting.Value;

        public EqSettingUiModel EqSettings { get; }

        /// <summary>
        /// The connector type's AllowEq extension decides whether the EQ panel is shown.
        /// </summary>
        public Visibility EqVisibility
        {
            get
            {
                if (!_setup.InternalOutputConnector.Type.AllowEq())
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public IEnumSetting<OutputConnectorType> OutputConnectorSetting => _setup.InternalOutputConnector.TypeSetting;

        public IIntSetting NumChannels => _setup.NumOutputChannelsSetting;

        public IBoolSetting AcousticSetting => _setup.AcousticOutputSetting;

        public BasicCommand EditOutputSettingsCommand { get; }

        public bool HasWarning => !string.IsNullOrWhiteSpace(Warning);
        /// <summary>
        /// Empty while the connector is valid. Otherwise the resource text is formatted with the
        /// OutputConnector name, and HasWarning becomes true.
        /// </summary>
        public string Warning => InvokeServices.DoInvoke(() => _setup.IsOutputConnectorValid ? string.Empty : ResourceService.ToResourceString(ResourceString.X_IsInvalid, _setup.OutputConnector.Name));

        /// <summary>
        /// Maps the connector type to its editor model. Several types share a model; for example,
        /// all three digital variants use Digital. RfTx has no editor and gives null. Any type not
        /// listed throws, so a new connector type needs a case here. The signal path setup stores the
        /// connector under its API name (AnalogBalanced, DigitalHdmi, ...), which maps as its counterpart.
        /// </summary>
        private void SetActiveConnectorModel(OutputConnectorType val)
        {
            switch (val)
            {
                case OutputConnectorType.AnalogUnbalanced:
                case OutputConnectorType.AnalogBalanced:
                case OutputConnectorType.Analog:
                case OutputConnectorType.DtSerialLoopback:
                    ActiveConnectorModel = Analog;
                    break;
                case OutputConnectorType.AnalogAdcTest:
                    ActiveConnectorModel = AnalogAdcTest;
                    break;
                case OutputConnectorType.DigitalUnbalanced:
                case OutputConnectorType.DigitalBalanced:
                case OutputConnectorType.DigitalOptical:
                case OutputConnectorType.Digital:
                case OutputConnectorType.DigitalExtLoopback:
                case OutputConnectorType.DigitalIntLoopback:
                    ActiveConnectorModel = Digital;
                    break;
                case OutputConnectorType.Hdmi:
                    ActiveConnectorModel = Hdmi;
                    break;
                case OutputConnectorType.HdmiArc:
                case OutputConnectorType.ArcStream:
                    ActiveConnectorModel = HdmiArc;
                    break;
                case OutputConnectorType.Hdmi2EArc:
                case OutputConnectorType.Hdmi2eArcStream:
                    ActiveConnectorModel = Hdmi2eArc;
                    break;
                case OutputConnectorType.Hdmi2Arc:
                case OutputConnectorType.Hdmi2ArcStream:
                    ActiveConnectorModel = Hdmi2Arc;
                    break;
                case OutputConnectorType.Hdmi2:
                    ActiveConnectorModel = Hdmi2;
                    break;
                case OutputConnectorType.Bluetooth:
                    ActiveConnectorModel = BluetoothModel;
                    break;
                case OutputConnectorType.BleTx:
                    ActiveConnectorModel = BleModel;
                    break;
                case OutputConnectorType.SerialTx:
                    ActiveConnectorModel = Serial;
                    break;
                case OutputConnectorType.PSIO:
                case OutputConnectorType.PsioLoopback:
                    ActiveConnectorModel = PsioTx;
                    break;
                case OutputConnectorType.PdmTx:
                    ActiveConnectorModel = Pdm;
                    break;
                case OutputConnectorType.Asio:
                    ActiveConnectorModel = AsioModel;
                    break;
                case OutputConnectorType.Transducer:
                    ActiveConnectorModel = Transducer;
                    break;
                case OutputConnectorType.Speaker:
                case OutputConnectorType.AcousticPlayback:
                    ActiveConnectorModel = Speaker;
                    break;
                case OutputConnectorType.PowerAmplifier:
                    ActiveConnectorModel = PowerAmp;
                    break;
                case OutputConnectorType.HeadphoneAmplifier:
                    ActiveConnectorModel = HeadphoneAmp;
                    break;
                case OutputConnectorType.WindowsAudio:
                    ActiveConnectorModel = WindowsAudio;
                    break;
                case OutputConnectorType.Telecoil:
                // All three of these types clear ActiveConnectorModel, so no connector editor is
                // shown for them.
                case OutputConnectorType.None:
                case OutputConnectorType.RfTx:
                    ActiveConnectorModel = null;
                    break;
                default:
                    // Reached by any OutputConnectorType not listed above, so adding a type to the
                    // enum needs a matching case here.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Only refreshes the GeneratorOn binding. The generator state itself lives in the setup.
        /// </summary>
        private void SpsGeneratorOnOnChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(GeneratorOn));
        }

        /// <summary>
        /// Validity affects both warning properties, so both are raised.
        /// </summary>
        private void SetupOnIsOutputConnectorValidChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(Warning));
            RaisePropertyChanged(nameof(HasWarning));
        }

        /// <summary>
        /// The model has to be selected again before the dependent properties are raised.
        /// SetActiveConnectorModel raises ActiveConnectorModel itself.
        /// </summary>
        private void TypeSettingOnValueChanged(object sender, EventArgs e)
        {
            SetActiveConnectorModel(_setup.InternalOutputConnector.Type);

            RaisePropertyChanged(nameof(CanEditOutputConnectorSettings));
            RaisePropertyChanged(nameof(ActiveOutputConnector));
            RaisePropertyChanged(nameof(SampleRateSettingVisible));
            RaisePropertyChanged(nameof(EqVisibility));

            // Opens the dialog automatically only when Bluetooth is selected, BluetoothModel has
            // no profile yet and the editor allows dialogs. The call is posted to the UI thread.
            if (OutputConnectorSetting.Value == OutputConnectorType.Bluetooth && !BluetoothModel.IsProfileSelected &&
                _editor.AllowShowDialogs)
            {
                OmManager.Instance.DoActionOnUiThread(EditSettings);
            }
        }

        /// <summary>
        /// The lock can change whether editing is allowed, so CanEditOutputConnectorSettings is
        /// raised together with IsProjectLocked.
        /// </summary>
        private void ProjectLockedOnValueChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsProjectLocked));
            RaisePropertyChanged(nameof(CanEditOutputConnectorSettings));
        }

        /// <summary>
        /// Runs the same command that the view binds to, so the automatic Bluetooth path opens the
        /// same dialog.
        /// </summary>
        private void EditSettings()
        {
            EditOutputSettingsCommand.Execute(null);
        }

        /// <summary>
        /// Calls the base Dispose first and then disposes every child model created in the
        /// constructor. The passed-in Bluetooth and BLE models are left alone.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            base.Dispose(isDisposing);
            
            Analog?.Dispose();
            AnalogAdcTest?.Dispose();
            Digital?.Dispose();
            Serial?.Dispose();
            Pdm?.Dispose();
            AsioModel?.Dispose();
            Hdmi?.Dispose();
            HdmiArc?.Dispose();
            Hdmi2?.Dispose();
            Hdmi2eArc?.Dispose();
            Hdmi2Arc?.Dispose();
            Transducer?.Dispose();
            Speaker?.Dispose();
            EqSettings?.Dispose();
            HeadphoneAmp?.Dispose();
            PowerAmp?.Dispose();
            PsioTx?.Dispose();
            WindowsAudio?.Dispose();

            // Detaches all four handlers that the constructor attached, then drops the setup
            // reference.
            EditOutputSettingsCommand.Dispose();
            OmManager.Instance.Statebase.ProjectLocked.ValueChanged -= ProjectLockedOnValueChanged;
            _setup.InternalOutputConnector.TypeSetting.ValueChanged -= TypeSettingOnValueChanged;
            _setup.IsOutputConnectorValidChanged -= SetupOnIsOutputConnectorValidChanged;
            _setup.SpsGenerator.GeneratorTypeChanged -= SpsGeneratorOnOnChanged;
            _setup = null;
        }
    }
}
