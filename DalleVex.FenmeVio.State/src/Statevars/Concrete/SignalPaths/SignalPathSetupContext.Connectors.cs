using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The connectors of the signal path: the output, the inputs, and what follows from them.</summary>
    public partial class SignalPathSetupContext : ISignalPathSetupStateVars
    {
        public EnumKind<OutputConnectorType> OutputConnector { get; } = new EnumKind<OutputConnectorType>("OutputConnector", OutputConnectorType.AnalogBalanced);

        public InputSettingsArrayKind InputSettings { get; } = new InputSettingsArrayKind();

        /// <summary>The input the meters and results show first.</summary>
        public IntKind SelectedInputIndex { get; } = new IntKind("SelectedInputIndex", 0, 0, InputSettingsArrayKind.InputCount - 1);

        /// <summary>How many output channels the generator drives.</summary>
        public IntKind NumOutputChannels { get; } = new IntKind("NumOutputChannels", 2, 1, 16, "Channel");

        /// <summary>The domain of the generator's signal, from the output connector.</summary>
        [RunningState]
        public EnumKind<OutputDomain> OutputDomain { get; } = new EnumKind<OutputDomain>("OutputDomain", Om.Common.OutputDomain.Analog);

        /// <summary>Whether the instrument offers the output connector; the instrument's part sets it.</summary>
        [RunningState]
        public BoolKind OutputConnectorValid { get; } = new BoolKind("OutputConnectorValid", true);

        /// <summary>How many inputs have a connector.</summary>
        [RunningState]
        public IntKind NumActiveInputs { get; } = new IntKind("NumActiveInputs", 1, 0);

        /// <summary>The first input with an analog signal (0 when there is none).</summary>
        [RunningState]
        public IntKind AnalogInputIndex { get; } = new IntKind("AnalogInputIndex", 0, 0);

        /// <summary>The channels of the analog input.</summary>
        [RunningState]
        public IntKind NumAnalogInputChannels { get; } = new IntKind("NumAnalogInputChannels", 2, 0);

        /// <summary>The channels of the analog input that measure (none while it measures a file).</summary>
        [RunningState]
        public IntKind NumEffectiveAnalogInputChannels { get; } = new IntKind("NumEffectiveAnalogInputChannels", 2, 0);

        /// <summary>The analog output channels (none for other output domains).</summary>
        [RunningState]
        public IntKind NumAnalogOutputChannels { get; } = new IntKind("NumAnalogOutputChannels", 2, 0);

        /// <summary>Whether the signal comes from outside the instrument: the path has no output connector (an external generator).</summary>
        [RunningState]
        public BoolKind IsOutputExternal { get; } = new BoolKind("IsOutputExternal");

        /// <summary>Whether the first input analyzes files instead of a connector.</summary>
        [RunningState]
        public BoolKind IsInputFile { get; } = new BoolKind("IsInputFile");

        /// <summary>Whether the generator or an input uses a Bluetooth connector.</summary>
        [RunningState]
        public BoolKind IsBluetoothActive { get; } = new BoolKind("IsBluetoothActive");

        /// <summary>Whether an input measures acoustic signals, so that dBSPL references can be set.</summary>
        [RunningState]
        public BoolKind IsSetDbsplActive { get; } = new BoolKind("IsSetDbsplActive");

        /// <summary>Raised after a commit that changed the connector of an input.</summary>
        public event EventHandler InputConnectorChanged;

        /// <summary>Raised after a commit that changed the output connector.</summary>
        public event EventHandler OutputConnectorChanged;

        /// <summary>Raised after a commit that changed an input or the output connector.</summary>
        public event EventHandler InputOrOutputConnectorChanged;

        IIntKind_ReadOnly ISignalPathSetupStateVars.NumOutputChannels
        {
            get { return NumOutputChannels; }
        }

        /// <summary>An input of the setup.</summary>
        public ISignalPathSetupInputVars Inputs(int inputIndex)
        {
            return InputSettings[inputIndex];
        }

        /// <summary>The same as <see cref="Inputs"/>, for settings that take it as a function.</summary>
        public ISignalPathSetupInputVars GetInputVars(int inputIndex)
        {
            return InputSettings[inputIndex];
        }

        public IIntKind_ReadOnly GetNumTracesVar(int inputIndex)
        {
            return InputSettings[inputIndex].NumTraces;
        }

        /// <summary>Whether an input with a connector measures on <paramref name="connector"/>.</summary>
        public bool IsInputActive(InputConnectorType connector)
        {
            return InputSettings.Any(i => i.EffectiveInputConnector.Value == connector && i.EffectiveInputConnector.Value != InputConnectorType.None);
        }

        /// <summary>The domain of the generator's signal on an output connector.</summary>
        public static OutputDomain OutputDomainOf(OutputConnectorType connector)
        {
            switch (connector)
            {
                case OutputConnectorType.None:
                    return Om.Common.OutputDomain.None;
                case OutputConnectorType.DigitalUnbalanced:
                case OutputConnectorType.DigitalBalanced:
                case OutputConnectorType.DigitalOptical:
                case OutputConnectorType.DigitalHdmi:
                case OutputConnectorType.DigitalHdmi2:
                case OutputConnectorType.HdmiArc:
                case OutputConnectorType.Hdmi2EArc:
                case OutputConnectorType.Hdmi2Arc:
                case OutputConnectorType.Bluetooth:
                case OutputConnectorType.BluetoothLe:
                case OutputConnectorType.DigitalSerial:
                case OutputConnectorType.PSIO:
                case OutputConnectorType.PDM:
                case OutputConnectorType.ASIO:
                case OutputConnectorType.WindowsAudio:
                    return Om.Common.OutputDomain.Digital;
                case OutputConnectorType.Speaker:
                    return Om.Common.OutputDomain.Acoustic;
                case OutputConnectorType.Telecoil:
                    return Om.Common.OutputDomain.Current;
                default:
                    return Om.Common.OutputDomain.Analog;
            }
        }

        private static bool IsBluetooth(OutputConnectorType connector)
        {
            return connector == OutputConnectorType.Bluetooth || connector == OutputConnectorType.BluetoothLe;
        }

        private static bool IsBluetooth(InputConnectorType connector)
        {
            return connector == InputConnectorType.Bluetooth || connector == InputConnectorType.BluetoothLe;
        }

        /// <summary>Wires the connectors' consequences; called once the children stand.</summary>
        private void InitializeConnectors()
        {
            OutputConnector.ValueChanged += (s, e) =>
            {
                UpdateConnectorState();
                OutputConnectorChanged?.Invoke(this, EventArgs.Empty);
                InputOrOutputConnectorChanged?.Invoke(this, EventArgs.Empty);
            };
            NumOutputChannels.ValueChanged += (s, e) => UpdateConnectorState();
            // The analog channel count the user sets is the channel count of the analog input.
            NumAnalogInputChannels.ValueChanged += (s, e) =>
            {
                IntKind numTraces = InputSettings[AnalogInputIndex.Value].NumTraces;
                if (NumAnalogInputChannels.Value > 0 && numTraces.Value != NumAnalogInputChannels.Value)
                    ChangeBatch.Commit(new ScalarChange(numTraces, NumAnalogInputChannels.Value));
            };
            OutputConnectorValid.ValueChanged += (s, e) => UpdateConnectorState();
            AsioInputScalingMode.ValueChanged += (s, e) =>
            {
                foreach (SignalPathInputConnectorSettingsKind input in InputSettings)
                    input.Refresh();
            };
            foreach (SignalPathInputConnectorSettingsKind input in InputSettings)
            {
                input.EffectiveInputConnector.ValueChanged += (s, e) =>
                {
                    UpdateConnectorState();
                    InputConnectorChanged?.Invoke(this, EventArgs.Empty);
                    InputOrOutputConnectorChanged?.Invoke(this, EventArgs.Empty);
                };
                input.NumTraces.ValueChanged += (s, e) => UpdateConnectorState();
                input.InputDomain.ValueChanged += (s, e) => UpdateConnectorState();
                input.InputConnectorValid.ValueChanged += (s, e) => UpdateConnectorState();
                input.AcousticInputs.ValueChanged += (s, e) => UpdateConnectorState();
            }
            UpdateConnectorState();
        }

        /// <summary>Brings the running state that follows from the connectors in line with them, in one transaction.</summary>
        private void UpdateConnectorState()
        {
            OutputDomain domain = OutputDomainOf(OutputConnector.Value);
            SignalPathInputConnectorSettingsKind[] active = InputSettings.Where(i => i.InputConnector.Value != InputConnectorType.None).ToArray();
            SignalPathInputConnectorSettingsKind analog = InputSettings.FirstOrDefault(i =>
                i.InputDomain.Value == Om.Common.InputDomain.Analog || i.InputDomain.Value == Om.Common.InputDomain.AnalogAcoustic);
            bool isFile = InputSettings[0].InputConnector.Value == InputConnectorType.AnalogFile || InputSettings[0].InputConnector.Value == InputConnectorType.DigitalFile;
            int analogChannels = analog?.NumTraces.Value ?? 0;
            bool inputBle = active.Any(i => i.InputConnector.Value == InputConnectorType.BluetoothLe);
            ContextValidityFlags flags = ValidFlags.Value & ~(ContextValidityFlags.InvalidInputConnector | ContextValidityFlags.InvalidOutputConnector);
            if (!OutputConnectorValid.Value)
                flags |= ContextValidityFlags.InvalidOutputConnector;
            if (InputSettings.Any(i => !i.InputConnectorValid.Value))
                flags |= ContextValidityFlags.InvalidInputConnector;
            ChangeBatch.Commit(
                new ScalarChange(ValidFlags, flags),
                new ScalarChange(OutputDomain, domain),
                new ScalarChange(NumActiveInputs, active.Length),
                new ScalarChange(AnalogInputIndex, analog?.InputIndex ?? 0),
                new ScalarChange(NumAnalogInputChannels, analogChannels),
                new ScalarChange(NumEffectiveAnalogInputChannels, isFile ? 0 : analogChannels),
                new ScalarChange(NumAnalogOutputChannels, domain == Om.Common.OutputDomain.Analog ? NumOutputChannels.Value : 0),
                new ScalarChange(IsOutputExternal, OutputConnector.Value == OutputConnectorType.None),
                new ScalarChange(IsInputFile, isFile),
                new ScalarChange(IsBluetoothActive, IsBluetooth(OutputConnector.Value) || active.Any(i => IsBluetooth(i.InputConnector.Value))),
                new ScalarChange(IsSetDbsplActive, active.Any(i => i.AcousticInputs.Value)),
                new ScalarChange(BluetoothLeInput.IsActiveConnectorKind, inputBle),
                new ScalarChange(BluetoothLeInput.IsConnectEnabledKind, inputBle && OutputConnector.Value != OutputConnectorType.BluetoothLe),
                new ScalarChange(BluetoothLeOutput.IsInputBluetoothKind, inputBle));
        }
    }
}
