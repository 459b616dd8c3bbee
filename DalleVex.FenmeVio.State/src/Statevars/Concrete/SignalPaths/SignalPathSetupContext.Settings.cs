using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The plain settings of the signal path setup: sample rates, digital formats, filters, delays and the transducer interface.</summary>
    public partial class SignalPathSetupContext
    {
        private readonly CustomKind<Guid> _contextGuid = new CustomKind<Guid>("ContextGuid", Guid.NewGuid());

        /// <summary>Identifies the signal path setup across copies and saves (steps refer to it).</summary>
        public Guid ContextGuid
        {
            get { return _contextGuid.Value; }
        }

        /// <summary>Gives the setup a ContextGuid of its own (a pasted copy).</summary>
        public void RenewContextGuid()
        {
            Om.StatebaseServices.ChangeBatch.Commit(new Om.StatebaseServices.ScalarChange(_contextGuid, Guid.NewGuid()));
        }

        /// <summary>The setup whose references this one copies in the sequence (its ContextGuid as text), or empty.</summary>
        public StringKind CopyFromGuid { get; } = new StringKind("CopyFromGuid");

        public DoubleKind OutputSampleRate { get; } = new DoubleKind("OutputSampleRate", Unit.Hertz, 48000, null, 0);

        public DoubleKind FixedInputSampleRate { get; } = new DoubleKind("FixedInputSampleRate", Unit.Hertz, 48000, null, 0);

        public DoubleKind FixedOutputSampleRate { get; } = new DoubleKind("FixedOutputSampleRate", Unit.Hertz, 48000, null, 0);

        public EnumKind<InputFrequencyScalingType> InputFrequencyScalingType { get; } = new EnumKind<InputFrequencyScalingType>("InputFrequencyScalingType");

        public EnumKind<ScaleDigitalOutputFreqBy> ScaleFreqBy { get; } = new EnumKind<ScaleDigitalOutputFreqBy>("ScaleFreqBy");

        public IntKind DigitalInputBitDepth { get; } = new IntKind("DigitalInputBitDepth", 24, 8, 32);

        public IntKind DigitalOutputBitDepth { get; } = new IntKind("DigitalOutputBitDepth", 24, 8, 32);

        public BoolKind DigitalOutputDither { get; } = new BoolKind("DigitalOutputDither");

        public BoolKind DigitalOutputProfessional { get; } = new BoolKind("DigitalOutputProfessional");

        public EnumKind<ValidityBitType> DigitialOutputValidity { get; } = new EnumKind<ValidityBitType>("DigitialOutputValidity");

        public EnumKind<ValidityBitType> DigitialOutputValidityB { get; } = new EnumKind<ValidityBitType>("DigitialOutputValidityB");

        public BoolKind DigitalBalInputTerm { get; } = new BoolKind("DigitalBalInputTerm", true);

        public BoolKind DigitalUnbalInputTerm { get; } = new BoolKind("DigitalUnbalInputTerm", true);

        public EnumKind<AsioScalingMode> AsioInputScalingMode { get; } = new EnumKind<AsioScalingMode>("AsioInputScalingMode");

        public EnumKind<SignalPathWeightingFilterType> NoiseWeighting { get; } = new EnumKind<SignalPathWeightingFilterType>("NoiseWeighting");

        public EnumKind<ImdAnalysisType> ImdMeterType { get; } = new EnumKind<ImdAnalysisType>("ImdMeterType");

        /// <summary>Whether the meters show only the residual of the distortion analyzer.</summary>
        public BoolKind ResidualOnly { get; } = new BoolKind("ResidualOnly");

        public BoolKind UseBrModule { get; } = new BoolKind("UseBrModule");

        /// <summary>Whether the battery supply of the device under test is on.</summary>
        public BoolKind Battery { get; } = new BoolKind("Battery");

        public DoubleKind BatteryVoltage { get; } = new DoubleKind("BatteryVoltage", Unit.Volts, 3.7, null, 0);

        public BoolKind MicPower { get; } = new BoolKind("MicPower");

        /// <summary>The delay of the device under test, which acquisitions wait for.</summary>
        public DoubleKind DeviceDelay { get; } = new DoubleKind("DeviceDelay", Unit.Seconds, 0, null, 0);

        public DoubleKind DeviceDelayInput2 { get; } = new DoubleKind("DeviceDelayInput2", Unit.Seconds, 0, null, 0);

        public DoubleKind FullScaleVoltageRatio { get; } = new DoubleKind("FullScaleVoltageRatio", Unit.Unitless, 1, null, 0);

        /// <summary>Whether the sequence checks the connections of the device before it runs.</summary>
        public BoolKind VerifyDdc { get; } = new BoolKind("VerifyDdc");

        /// <summary>Whether the sequence sets the generator level (regulation) before the measurements.</summary>
        public BoolKind RunRegulationInSequence { get; } = new BoolKind("RunRegulationInSequence");

        public EnumKind<TedsInterfaceType> TedsInterface { get; } = new EnumKind<TedsInterfaceType>("TedsInterface");

        public EnumKind<TransducerTedsChannel> TedsSourceChannel { get; } = new EnumKind<TransducerTedsChannel>("TedsSourceChannel");

        public IntKind TedsMicChannel { get; } = new IntKind("TedsMicChannel", 1, 1, SignalPathInputConnectorSettingsKind.MaxChannels, "Channel");

        public IntKind SysCheckMicChannel { get; } = new IntKind("SysCheckMicChannel", 0, 0, SignalPathInputConnectorSettingsKind.MaxChannels - 1, "Channel");

        public EnumKind<TedsSysCheckAcceptanceLevel> SysCheckAcceptanceLevel { get; } = new EnumKind<TedsSysCheckAcceptanceLevel>("SysCheckAcceptanceLevel");

        /// <summary>How the sequence chooses the Bluetooth device it connects to.</summary>
        public EnumKind<SelectBluetoothDeviceType> SequenceSelectBluetoothDeviceType { get; } = new EnumKind<SelectBluetoothDeviceType>("SequenceSelectBluetoothDeviceType");

        /// <summary>Whether this is the setup of the bench mode rather than of a signal path of the sequence.</summary>
        public bool IsBenchMode
        {
            get { return FindAncestor<SignalPathKind>() == null && Parent != null; }
        }

        /// <summary>Whether the input frequency scaling applies: only with a digital input.</summary>
        public bool IncludeInputFrequencyScalingType(InputFrequencyScalingType type)
        {
            return InputSettings[0].IsInputDigital.Value || type == default(InputFrequencyScalingType);
        }
    }
}
