/*
 * Builds steps by kind and gives typed access to the steps of each kind for the steps of a
 * measurement. RegisterMoreSteps pairs every kind type with a lambda that creates the matching
 * step object from the two values Register passes in. Each property wraps the shared _steps field
 * in a small internal collection class. That class only forwards _steps to the generic
 * SequenceStepTypeCollection base, whose two type arguments tie a kind type to the interface its
 * steps are read through. A new kind of step appears here three times: one Register line, one
 * property and one matching collection class.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>The steps of a measurement: every type of step, each with its collection.</summary>
    public sealed partial class SequenceStepCollection : ISequenceStepCollection
    {
        /// <summary>
        /// Because this is a partial method with no access modifier, it is private and can be
        /// called only from another part of SequenceStepCollection. Because it is static, it can
        /// reach only static state, so every registration made here applies to the type as a whole
        /// and not to one instance. Each line supplies a kind type as the generic argument and a
        /// factory lambda. Whatever Register does with the pair, such as storing it or rejecting a
        /// repeated kind, is decided by Register and not here.
        /// </summary>
        static partial void RegisterMoreSteps()
        {
            // Every factory in this method has the same shape: it takes the two values Register
            // supplies, named k and c, and passes them unchanged and in the same order to the
            // step's constructor. A new step class must therefore have a constructor whose two
            // parameters accept these same two values. The lambda is the only place that ties a
            // kind type to the concrete class built for it.
            Register<InputStepKind>((k, c) => new InputStep(k, c));
            // Measurement steps and appended measurement steps are registered under two separate
            // kind types. They therefore get separate factories here and separate typed
            // collections below, and a step of one kind never appears in the collection of the
            // other.
            Register<MeasurementStepKind>((k, c) => new MeasurementStep(k, c));
            Register<AppendedMeasurementStepKind>((k, c) => new AppendedMeasurementStep(k, c));
            Register<EnableGeneratorStepKind>((k, c) => new EnableGeneratorStep(k, c));
            Register<ConnectBluetoothDeviceStepKind>((k, c) => new ConnectBluetoothDeviceStep(k, c));
            Register<DisconnectBluetoothDeviceStepKind>((k, c) => new DisconnectBluetoothDeviceStep(k, c));
            Register<A2dpSourceStepKind>((k, c) => new A2dpSourceStep(k, c));
            // HfpAgStepKind builds an HfpAudioGatewayStep, so the kind name and the class name
            // differ. A search for either name needs the other to find this pairing. The
            // HfpAudioGatewayStepCollection below uses the same HfpAgStepKind.
            Register<HfpAgStepKind>((k, c) => new HfpAudioGatewayStep(k, c));
            // HspAgStepKind builds an HspAudioGatewayStep. The matching
            // HspAudioGatewayStepCollection is keyed on the same kind type, so the factory and the
            // typed collection stay in step.
            Register<HspAgStepKind>((k, c) => new HspAudioGatewayStep(k, c));
            Register<A2dpSinkStepKind>((k, c) => new A2dpSinkStep(k, c));
            // HfpHfATStepKind builds HfpHandsFreeStep, not a class with "Command" in its name. The
            // kind on the next line, HfpHfCommandStepKind, is the one that builds
            // HfpHandsFreeCommandStep. The two kind names are easy to swap, so a change to either
            // line should be checked against the matching collection class below.
            Register<HfpHfATStepKind>((k, c) => new HfpHandsFreeStep(k, c));
            Register<HfpHfCommandStepKind>((k, c) => new HfpHandsFreeCommandStep(k, c));
            // HspHsStepKind builds HspHeadsetStep, and HspHsATStepKind on the next line builds
            // HspHeadsetAtCommandStep. The step classes spell the suffix "At", while the
            // collection interfaces below spell it "AT".
            Register<HspHsStepKind>((k, c) => new HspHeadsetStep(k, c));
            Register<HspHsATStepKind>((k, c) => new HspHeadsetAtCommandStep(k, c));
            // The two AT command kinds for the audio gateway roles build HfpAgAtCommandStep and
            // HspAgAtCommandStep. Their collections below are read through
            // IHfpAudioGatewayATCommandStep and IHspAudioGatewayATCommandStep, which use longer
            // names than the step classes do.
            Register<HfpAgATStepKind>((k, c) => new HfpAgAtCommandStep(k, c));
            Register<HspAgATStepKind>((k, c) => new HspAgAtCommandStep(k, c));
            Register<ExportResultDataStepKind>((k, c) => new ExportResultDataStep(k, c));
            Register<ImportResultDataStepKind>((k, c) => new ImportResultDataStep(k, c));
            // The three PDM control kinds here, for sending codes, sending a code indefinitely and
            // stopping, are separate kind types. Each has its own factory and its own collection.
            // SendIndefinitePdmControlStepKind builds a class named
            // SendPdmControlCodeIndefinitelyStep.
            Register<SendPdmControlCodesStepKind>((k, c) => new SendPdmControlCodesStep(k, c));
            Register<SendIndefinitePdmControlStepKind>((k, c) => new SendPdmControlCodeIndefinitelyStep(k, c));
            Register<StopSendingPdmControlCodeStepKind>((k, c) => new StopSendingPdmControlCodeStep(k, c));
            Register<SetSwitcherConfigurationStepKind>((k, c) => new SetSwitcherConfigurationStep(k, c));
            Register<EnableWidebandSpeechStepKind>((k, c) => new EnableWidebandSpeechStep(k, c));
            // LoadCustomDataStepKind builds a LoadCustomDataStep. The collection keyed on this
            // same kind further down is RefreshDefinedResultsStepCollection, read through
            // IRefreshDefinedResultsStep. Both names lead to the same kind type.
            Register<LoadCustomDataStepKind>((k, c) => new LoadCustomDataStep(k, c));
            // SendCecMessageStepKind builds a SendHdmiCecMessageStep. The SendHdmiCecMessageSteps
            // property uses this same kind type.
            Register<SendCecMessageStepKind>((k, c) => new SendHdmiCecMessageStep(k, c));
            // SelectOutputEqStepKind builds an ImportOutputEqStep. The matching collection is
            // ImportOutputEqCurveStepCollection, so the words "Select", "Import" and "Curve" all
            // lead to this one kind type.
            Register<SelectOutputEqStepKind>((k, c) => new ImportOutputEqStep(k, c));
            Register<SetVddOutputStepKind>((k, c) => new SetVddOutputStep(k, c));
            Register<ImportAmplifierCorrectionCurveStepKind>((k, c) => new ImportAmplifierCorrectionCurveStep(k, c));
            // The two Dcx kinds, control output and Dcv output, are distinct kind types with
            // distinct step classes. Their collections are kept apart in the same way.
            Register<SetDcxControlOutputStepKind>((k, c) => new SetDcxControlOutputStep(k, c));
            Register<SetDcxDcvOutputStepKind>((k, c) => new SetDcxDcvOutputStep(k, c));
            // PassFailStepKind builds a UserEvaluationOfResultStep. The
            // UserEvaluationOfResultSteps property and its collection class are keyed on
            // PassFailStepKind as well.
            Register<PassFailStepKind>((k, c) => new UserEvaluationOfResultStep(k, c));
            Register<DigitalSyncDelayStepKind>((k, c) => new DigitalSyncDelayStep(k, c));
            // StartAnalogSineGeneratorStepKind and StopAnalogSineGeneratorStepKind build classes
            // whose names add "Wave", StartAnalogSineWaveGeneratorStep and
            // StopAnalogSineWaveGeneratorStep. Their collections use the longer spelling too.
            Register<StartAnalogSineGeneratorStepKind>((k, c) => new StartAnalogSineWaveGeneratorStep(k, c));
            Register<StopAnalogSineGeneratorStepKind>((k, c) => new StopAnalogSineWaveGeneratorStep(k, c));
            Register<MakeResultVisibleStepKind>((k, c) => new MakeResultVisibleStep(k, c));
            Register<ImportLimitsDataStepKind>((k, c) => new ImportLimitsDataStep(k, c));
            Register<SetTransducerInputStepKind>((k, c) => new SetTransducerInputStep(k, c));
            Register<SetTransducerOutputStepKind>((k, c) => new SetTransducerOutputStep(k, c));
            // The TEDS calibration and the acoustic TEDS calibration are separate kind types. Each
            // has its own factory and its own typed collection.
            Register<CalibrateFromTedsStepKind>((k, c) => new CalibrateFromTedsStep(k, c));
            Register<CalibrateFromTedsAcousticStepKind>((k, c) => new CalibrateFromTedsAcousticStep(k, c));
            Register<SetBluetoothTransmitPowerStepKind>((k, c) => new SetBluetoothTransmitPowerStep(k, c));
            Register<AvrcpSetAbsoluteVolumeStepKind>((k, c) => new AvrcpSetAbsoluteVolumeStep(k, c));
            Register<SetDeviceDelayStepKind>((k, c) => new SetDeviceDelayStep(k, c));
            Register<ClearVariableValueStepKind>((k, c) => new ClearVariableValueStep(k, c));
            // The kind type is spelled EnableVbiasStepKind, with a lower-case b. The class it
            // builds is spelled EnableVBiasStep, and the collection and property use "VBias". The
            // exact casing matters when the type is named in code.
            Register<EnableVbiasStepKind>((k, c) => new EnableVBiasStep(k, c));
            // SelectInputEqStepKind builds a SelectInputEqStep. Its collection is read through
            // ISelectInputEqCurveStep. On the next line, ImportGeneratorEqStepKind builds an
            // ImportGeneratorEqStep whose collection interface adds "Curve" in the same way.
            Register<SelectInputEqStepKind>((k, c) => new SelectInputEqStep(k, c));
            Register<ImportGeneratorEqStepKind>((k, c) => new ImportGeneratorEqStep(k, c));
            Register<SaveGeneratorWaveformStepKind>((k, c) => new SaveGeneratorWaveformStep(k, c));
            Register<SetPowerAmpOutputStepKind>((k, c) => new SetPowerAmpOutputStep(k, c));
            Register<SetHeadphoneAmpOutputStepKind>((k, c) => new SetHeadphoneAmpOutputStep(k, c));
            Register<ExportWavFileStepKind>((k, c) => new ExportWavFileStep(k, c));
            // The factory for the last kind builds a class named
            // ClearBluetoothDeviceListSequenceStep. Its collection further down is read through
            // IClearBluetoothDeviceListStep.
            Register<ClearBluetoothDeviceListStepKind>((k, c) => new ClearBluetoothDeviceListSequenceStep(k, c));
        }

        /// <summary>
        /// Every read of this property, like each property that follows, creates a new collection
        /// object around the shared _steps field. Two reads therefore never return the same
        /// reference, and nothing is cached between reads. The wrapper holds no state of its own
        /// beyond what its constructor passes to the base class.
        /// </summary>
        public IInputStepCollection InputSteps
        {
            get { return new InputStepCollection(_steps); }
        }

        /// <summary>
        /// The wrapper is created on each access and does nothing beyond the base constructor. It
        /// stays cheap as long as SequenceStepTypeCollection does no heavy work when it is
        /// constructed.
        /// </summary>
        public IMeasurementStepCollection MeasurementSteps
        {
            get { return new MeasurementStepCollection(_steps); }
        }

        /// <summary>
        /// The property returns the interface type, not the concrete class. The internal collection
        /// class therefore never leaks outside the assembly, and only the members of
        /// IAppendedMeasurementStepCollection are visible to callers.
        /// </summary>
        public IAppendedMeasurementStepCollection AppendedMeasurementSteps
        {
            get { return new AppendedMeasurementStepCollection(_steps); }
        }

        public IEnableGeneratorStepCollection EnableGeneratorSteps
        {
            get { return new EnableGeneratorStepCollection(_steps); }
        }

        /// <summary>
        /// The connect and disconnect properties use two separate kind types. Each returns only the
        /// steps of its own kind.
        /// </summary>
        public IConnectBluetoothDeviceStepCollection ConnectBluetoothDeviceSteps
        {
            get { return new ConnectBluetoothDeviceStepCollection(_steps); }
        }

        public IDisconnectBluetoothDeviceStepCollection DisconnectBluetoothDeviceSteps
        {
            get { return new DisconnectBluetoothDeviceStepCollection(_steps); }
        }

        /// <summary>
        /// A2dpSource and A2dpSink are distinct kinds with distinct collections. This property is
        /// paired with A2dpSourceStepKind, and A2dpSinkSteps further down is paired with
        /// A2dpSinkStepKind.
        /// </summary>
        public IA2dpSourceStepCollection A2dpSourceSteps
        {
            get { return new A2dpSourceStepCollection(_steps); }
        }

        public IHfpAudioGatewayStepCollection HfpAudioGatewaySteps
        {
            get { return new HfpAudioGatewayStepCollection(_steps); }
        }

        public IHspAudioGatewayStepCollection HspAudioGatewaySteps
        {
            get { return new HspAudioGatewayStepCollection(_steps); }
        }

        public IA2dpSinkStepCollection A2dpSinkSteps
        {
            get { return new A2dpSinkStepCollection(_steps); }
        }

        /// <summary>
        /// HfpHandsFreeSteps is keyed on HfpHfATStepKind, the same kind the registration pairs with
        /// HfpHandsFreeStep. HfpHandsFreeCommandSteps, next, is keyed on HfpHfCommandStepKind.
        /// </summary>
        public IHfpHandsFreeStepCollection HfpHandsFreeSteps
        {
            get { return new HfpHandsFreeStepCollection(_steps); }
        }

        public IHfpHandsFreeCommandStepCollection HfpHandsFreeCommandSteps
        {
            get { return new HfpHandsFreeCommandStepCollection(_steps); }
        }

        public IHspHeadsetStepCollection HspHeadsetSteps
        {
            get { return new HspHeadsetStepCollection(_steps); }
        }

        /// <summary>
        /// The property name spells "AT" as the interfaces do. The step class built for this kind
        /// spells it HspHeadsetAtCommandStep.
        /// </summary>
        public IHspHeadsetATCommandStepCollection HspHeadsetATCommandSteps
        {
            get { return new HspHeadsetATCommandStepCollection(_steps); }
        }

        public IHfpAudioGatewayATCommandStepCollection HfpAudioGatewayATCommandSteps
        {
            get { return new HfpAudioGatewayATCommandStepCollection(_steps); }
        }

        public IHspAudioGatewayATCommandStepCollection HspAudioGatewayATCommandSteps
        {
            get { return new HspAudioGatewayATCommandStepCollection(_steps); }
        }

        public IExportResultDataStepCollection ExportResultDataSteps
        {
            get { return new ExportResultDataStepCollection(_steps); }
        }

        public IImportResultDataStepCollection ImportResultDataSteps
        {
            get { return new ImportResultDataStepCollection(_steps); }
        }

        public ISendPdmControlCodesStepCollection SendPdmControlCodesSteps
        {
            get { return new SendPdmControlCodesStepCollection(_steps); }
        }

        /// <summary>
        /// The property and collection are named for "indefinitely", but the kind type underneath
        /// is SendIndefinitePdmControlStepKind.
        /// </summary>
        public ISendPdmControlCodeIndefinitelyStepCollection SendPdmControlCodeIndefinitelySteps
        {
            get { return new SendPdmControlCodeIndefinitelyStepCollection(_steps); }
        }

        public IStopSendingPdmControlCodeStepCollection StopSendingPdmControlCodeSteps
        {
            get { return new StopSendingPdmControlCodeStepCollection(_steps); }
        }

        public ISetSwitcherConfigurationStepCollection SetSwitcherConfigurationSteps
        {
            get { return new SetSwitcherConfigurationStepCollection(_steps); }
        }

        public IEnableWidebandSpeechStepCollection EnableWidebandSpeechSteps
        {
            get { return new EnableWidebandSpeechStepCollection(_steps); }
        }

        /// <summary>
        /// RefreshDefinedResultsSteps wraps a collection keyed on LoadCustomDataStepKind. A step
        /// appears here when its kind is LoadCustomDataStepKind, the kind whose factory builds
        /// LoadCustomDataStep.
        /// </summary>
        public IRefreshDefinedResultsStepCollection RefreshDefinedResultsSteps
        {
            get { return new RefreshDefinedResultsStepCollection(_steps); }
        }

        public ISendHdmiCecMessageStepCollection SendHdmiCecMessageSteps
        {
            get { return new SendHdmiCecMessageStepCollection(_steps); }
        }

        /// <summary>
        /// ImportOutputEqCurveSteps is keyed on SelectOutputEqStepKind, whose factory builds
        /// ImportOutputEqStep.
        /// </summary>
        public IImportOutputEqCurveStepCollection ImportOutputEqCurveSteps
        {
            get { return new ImportOutputEqCurveStepCollection(_steps); }
        }

        public ISetVddOutputStepCollection SetVddOutputSteps
        {
            get { return new SetVddOutputStepCollection(_steps); }
        }

        public IImportAmplifierCorrectionCurveStepCollection ImportAmplifierCorrectionCurveSteps
        {
            get { return new ImportAmplifierCorrectionCurveStepCollection(_steps); }
        }

        public ISetDcxControlOutputStepCollection SetDcxControlOutputSteps
        {
            get { return new SetDcxControlOutputStepCollection(_steps); }
        }

        public ISetDcxDcvOutputStepCollection SetDcxDcvOutputSteps
        {
            get { return new SetDcxDcvOutputStepCollection(_steps); }
        }

        /// <summary>
        /// UserEvaluationOfResultSteps is keyed on PassFailStepKind, so it holds the steps that
        /// kind creates.
        /// </summary>
        public IUserEvaluationOfResultStepCollection UserEvaluationOfResultSteps
        {
            get { return new UserEvaluationOfResultStepCollection(_steps); }
        }

        public IDigitalSyncDelayStepCollection DigitalSyncDelaySteps
        {
            get { return new DigitalSyncDelayStepCollection(_steps); }
        }

        /// <summary>
        /// The start and stop sine generator properties are backed by
        /// StartAnalogSineGeneratorStepKind and StopAnalogSineGeneratorStepKind. Those kind names
        /// lack the "Wave" that the properties use.
        /// </summary>
        public IStartAnalogSineWaveGeneratorStepCollection StartAnalogSineWaveGeneratorSteps
        {
            get { return new StartAnalogSineWaveGeneratorStepCollection(_steps); }
        }

        public IStopAnalogSineWaveGeneratorStepCollection StopAnalogSineWaveGeneratorSteps
        {
            get { return new StopAnalogSineWaveGeneratorStepCollection(_steps); }
        }

        public IMakeResultVisibleStepCollection MakeResultVisibleSteps
        {
            get { return new MakeResultVisibleStepCollection(_steps); }
        }

        public IImportLimitsDataStepCollection ImportLimitsDataSteps
        {
            get { return new ImportLimitsDataStepCollection(_steps); }
        }

        public ISetTransducerInputStepCollection SetTransducerInputSteps
        {
            get { return new SetTransducerInputStepCollection(_steps); }
        }

        public ISetTransducerOutputStepCollection SetTransducerOutputSteps
        {
            get { return new SetTransducerOutputStepCollection(_steps); }
        }

        public ICalibrateFromTedsStepCollection CalibrateFromTedsSteps
        {
            get { return new CalibrateFromTedsStepCollection(_steps); }
        }

        public ICalibrateFromTedsAcousticStepCollection CalibrateFromTedsAcousticSteps
        {
            get { return new CalibrateFromTedsAcousticStepCollection(_steps); }
        }

        public ISetBluetoothTransmitPowerStepCollection SetBluetoothTransmitPowerSteps
        {
            get { return new SetBluetoothTransmitPowerStepCollection(_steps); }
        }

        public IAvrcpSetAbsoluteVolumeStepCollection AvrcpSetAbsoluteVolumeSteps
        {
            get { return new AvrcpSetAbsoluteVolumeStepCollection(_steps); }
        }

        public ISetDeviceDelayStepCollection SetDeviceDelaySteps
        {
            get { return new SetDeviceDelayStepCollection(_steps); }
        }

        public IClearVariableValueStepCollection ClearVariableValueSteps
        {
            get { return new ClearVariableValueStepCollection(_steps); }
        }

        /// <summary>
        /// EnableVBiasSteps is keyed on EnableVbiasStepKind, which is spelled with a lower-case b.
        /// </summary>
        public IEnableVBiasStepCollection EnableVBiasSteps
        {
            get { return new EnableVBiasStepCollection(_steps); }
        }

        /// <summary>
        /// SelectInputEqCurveSteps is keyed on SelectInputEqStepKind, the kind whose factory builds
        /// SelectInputEqStep.
        /// </summary>
        public ISelectInputEqCurveStepCollection SelectInputEqCurveSteps
        {
            get { return new SelectInputEqCurveStepCollection(_steps); }
        }

        /// <summary>
        /// ImportGeneratorEqCurveSteps is keyed on ImportGeneratorEqStepKind.
        /// </summary>
        public IImportGeneratorEqCurveStepCollection ImportGeneratorEqCurveSteps
        {
            get { return new ImportGeneratorEqCurveStepCollection(_steps); }
        }

        public ISaveGeneratorWaveformStepCollection SaveGeneratorWaveformSteps
        {
            get { return new SaveGeneratorWaveformStepCollection(_steps); }
        }

        public ISetPowerAmpOutputStepCollection SetPowerAmpOutputSteps
        {
            get { return new SetPowerAmpOutputStepCollection(_steps); }
        }

        public ISetHeadphoneAmpOutputStepCollection SetHeadphoneAmpOutputSteps
        {
            get { return new SetHeadphoneAmpOutputStepCollection(_steps); }
        }

        public IExportWavFileStepCollection ExportWavFileSteps
        {
            get { return new ExportWavFileStepCollection(_steps); }
        }

        /// <summary>
        /// The last property follows the same pattern as the others: a new wrapper around _steps,
        /// keyed on ClearBluetoothDeviceListStepKind.
        /// </summary>
        public IClearBluetoothDeviceListStepCollection ClearBluetoothDeviceListSteps
        {
            get { return new ClearBluetoothDeviceListStepCollection(_steps); }
        }
    }

    /// <summary>The steps of <see cref="InputStepKind"/>.</summary>
    internal sealed class InputStepCollection : SequenceStepTypeCollection<InputStepKind, IInputStep>, IInputStepCollection
    {
        /// <summary>
        /// Like every collection class below, this constructor only hands the shared steps object
        /// to SequenceStepTypeCollection. All selection by kind and all typing of the result come
        /// from the two generic arguments, here InputStepKind and IInputStep. Since the class is
        /// sealed and internal, it is created only by the matching property of
        /// SequenceStepCollection, which passes _steps.
        /// </summary>
        public InputStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="MeasurementStepKind"/>.</summary>
    internal sealed class MeasurementStepCollection : SequenceStepTypeCollection<MeasurementStepKind, IMeasurementStep>, IMeasurementStepCollection
    {
        /// <summary>
        /// The base class receives MeasurementStepKind as the kind and IMeasurementStep as the
        /// element interface. A kind type and an interface that do not belong together would still
        /// compile, so the pairing rests on these arguments.
        /// </summary>
        public MeasurementStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="AppendedMeasurementStepKind"/>.</summary>
    internal sealed class AppendedMeasurementStepCollection : SequenceStepTypeCollection<AppendedMeasurementStepKind, IAppendedMeasurementStep>, IAppendedMeasurementStepCollection
    {
        /// <summary>
        /// Keyed on AppendedMeasurementStepKind, separate from MeasurementStepKind, so the two
        /// collections hold disjoint kinds.
        /// </summary>
        public AppendedMeasurementStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="EnableGeneratorStepKind"/>.</summary>
    internal sealed class EnableGeneratorStepCollection : SequenceStepTypeCollection<EnableGeneratorStepKind, IEnableGeneratorStep>, IEnableGeneratorStepCollection
    {
        public EnableGeneratorStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="ConnectBluetoothDeviceStepKind"/>.</summary>
    internal sealed class ConnectBluetoothDeviceStepCollection : SequenceStepTypeCollection<ConnectBluetoothDeviceStepKind, IConnectBluetoothDeviceStep>, IConnectBluetoothDeviceStepCollection
    {
        public ConnectBluetoothDeviceStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="DisconnectBluetoothDeviceStepKind"/>.</summary>
    internal sealed class DisconnectBluetoothDeviceStepCollection : SequenceStepTypeCollection<DisconnectBluetoothDeviceStepKind, IDisconnectBluetoothDeviceStep>, IDisconnectBluetoothDeviceStepCollection
    {
        public DisconnectBluetoothDeviceStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="A2dpSourceStepKind"/>.</summary>
    internal sealed class A2dpSourceStepCollection : SequenceStepTypeCollection<A2dpSourceStepKind, IA2dpSourceStep>, IA2dpSourceStepCollection
    {
        public A2dpSourceStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="HfpAgStepKind"/>.</summary>
    internal sealed class HfpAudioGatewayStepCollection : SequenceStepTypeCollection<HfpAgStepKind, IHfpAudioGatewayStep>, IHfpAudioGatewayStepCollection
    {
        /// <summary>
        /// The generic arguments pair HfpAgStepKind with IHfpAudioGatewayStep. This matches the
        /// factory that builds HfpAudioGatewayStep for the same kind.
        /// </summary>
        public HfpAudioGatewayStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="HspAgStepKind"/>.</summary>
    internal sealed class HspAudioGatewayStepCollection : SequenceStepTypeCollection<HspAgStepKind, IHspAudioGatewayStep>, IHspAudioGatewayStepCollection
    {
        public HspAudioGatewayStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="A2dpSinkStepKind"/>.</summary>
    internal sealed class A2dpSinkStepCollection : SequenceStepTypeCollection<A2dpSinkStepKind, IA2dpSinkStep>, IA2dpSinkStepCollection
    {
        public A2dpSinkStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="HfpHfATStepKind"/>.</summary>
    internal sealed class HfpHandsFreeStepCollection : SequenceStepTypeCollection<HfpHfATStepKind, IHfpHandsFreeStep>, IHfpHandsFreeStepCollection
    {
        /// <summary>
        /// HfpHfATStepKind is paired with IHfpHandsFreeStep. The registration builds
        /// HfpHandsFreeStep for this same kind, so the factory and the collection agree.
        /// </summary>
        public HfpHandsFreeStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="HfpHfCommandStepKind"/>.</summary>
    internal sealed class HfpHandsFreeCommandStepCollection : SequenceStepTypeCollection<HfpHfCommandStepKind, IHfpHandsFreeCommandStep>, IHfpHandsFreeCommandStepCollection
    {
        /// <summary>
        /// HfpHfCommandStepKind is paired with IHfpHandsFreeCommandStep, matching the factory that
        /// builds HfpHandsFreeCommandStep.
        /// </summary>
        public HfpHandsFreeCommandStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="HspHsStepKind"/>.</summary>
    internal sealed class HspHeadsetStepCollection : SequenceStepTypeCollection<HspHsStepKind, IHspHeadsetStep>, IHspHeadsetStepCollection
    {
        public HspHeadsetStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="HspHsATStepKind"/>.</summary>
    internal sealed class HspHeadsetATCommandStepCollection : SequenceStepTypeCollection<HspHsATStepKind, IHspHeadsetATCommandStep>, IHspHeadsetATCommandStepCollection
    {
        /// <summary>
        /// HspHsATStepKind is paired with IHspHeadsetATCommandStep. The class built for this kind
        /// is HspHeadsetAtCommandStep.
        /// </summary>
        public HspHeadsetATCommandStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="HfpAgATStepKind"/>.</summary>
    internal sealed class HfpAudioGatewayATCommandStepCollection : SequenceStepTypeCollection<HfpAgATStepKind, IHfpAudioGatewayATCommandStep>, IHfpAudioGatewayATCommandStepCollection
    {
        /// <summary>
        /// HfpAgATStepKind is paired with IHfpAudioGatewayATCommandStep. The registration builds
        /// HfpAgAtCommandStep for this kind.
        /// </summary>
        public HfpAudioGatewayATCommandStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="HspAgATStepKind"/>.</summary>
    internal sealed class HspAudioGatewayATCommandStepCollection : SequenceStepTypeCollection<HspAgATStepKind, IHspAudioGatewayATCommandStep>, IHspAudioGatewayATCommandStepCollection
    {
        public HspAudioGatewayATCommandStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="ExportResultDataStepKind"/>.</summary>
    internal sealed class ExportResultDataStepCollection : SequenceStepTypeCollection<ExportResultDataStepKind, IExportResultDataStep>, IExportResultDataStepCollection
    {
        public ExportResultDataStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="ImportResultDataStepKind"/>.</summary>
    internal sealed class ImportResultDataStepCollection : SequenceStepTypeCollection<ImportResultDataStepKind, IImportResultDataStep>, IImportResultDataStepCollection
    {
        public ImportResultDataStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SendPdmControlCodesStepKind"/>.</summary>
    internal sealed class SendPdmControlCodesStepCollection : SequenceStepTypeCollection<SendPdmControlCodesStepKind, ISendPdmControlCodesStep>, ISendPdmControlCodesStepCollection
    {
        public SendPdmControlCodesStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SendIndefinitePdmControlStepKind"/>.</summary>
    internal sealed class SendPdmControlCodeIndefinitelyStepCollection : SequenceStepTypeCollection<SendIndefinitePdmControlStepKind, ISendPdmControlCodeIndefinitelyStep>, ISendPdmControlCodeIndefinitelyStepCollection
    {
        /// <summary>
        /// SendIndefinitePdmControlStepKind is paired with ISendPdmControlCodeIndefinitelyStep,
        /// matching the factory for SendPdmControlCodeIndefinitelyStep.
        /// </summary>
        public SendPdmControlCodeIndefinitelyStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="StopSendingPdmControlCodeStepKind"/>.</summary>
    internal sealed class StopSendingPdmControlCodeStepCollection : SequenceStepTypeCollection<StopSendingPdmControlCodeStepKind, IStopSendingPdmControlCodeStep>, IStopSendingPdmControlCodeStepCollection
    {
        public StopSendingPdmControlCodeStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SetSwitcherConfigurationStepKind"/>.</summary>
    internal sealed class SetSwitcherConfigurationStepCollection : SequenceStepTypeCollection<SetSwitcherConfigurationStepKind, ISetSwitcherConfigurationStep>, ISetSwitcherConfigurationStepCollection
    {
        public SetSwitcherConfigurationStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="EnableWidebandSpeechStepKind"/>.</summary>
    internal sealed class EnableWidebandSpeechStepCollection : SequenceStepTypeCollection<EnableWidebandSpeechStepKind, IEnableWidebandSpeechStep>, IEnableWidebandSpeechStepCollection
    {
        public EnableWidebandSpeechStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="LoadCustomDataStepKind"/>.</summary>
    internal sealed class RefreshDefinedResultsStepCollection : SequenceStepTypeCollection<LoadCustomDataStepKind, IRefreshDefinedResultsStep>, IRefreshDefinedResultsStepCollection
    {
        /// <summary>
        /// The kind argument is LoadCustomDataStepKind and the element interface is
        /// IRefreshDefinedResultsStep. This is the same kind the registration pairs with
        /// LoadCustomDataStep.
        /// </summary>
        public RefreshDefinedResultsStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SendCecMessageStepKind"/>.</summary>
    internal sealed class SendHdmiCecMessageStepCollection : SequenceStepTypeCollection<SendCecMessageStepKind, ISendHdmiCecMessageStep>, ISendHdmiCecMessageStepCollection
    {
        public SendHdmiCecMessageStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SelectOutputEqStepKind"/>.</summary>
    internal sealed class ImportOutputEqCurveStepCollection : SequenceStepTypeCollection<SelectOutputEqStepKind, IImportOutputEqCurveStep>, IImportOutputEqCurveStepCollection
    {
        /// <summary>
        /// SelectOutputEqStepKind is paired with IImportOutputEqCurveStep, matching the factory
        /// that builds ImportOutputEqStep for this kind.
        /// </summary>
        public ImportOutputEqCurveStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SetVddOutputStepKind"/>.</summary>
    internal sealed class SetVddOutputStepCollection : SequenceStepTypeCollection<SetVddOutputStepKind, ISetVddOutputStep>, ISetVddOutputStepCollection
    {
        public SetVddOutputStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="ImportAmplifierCorrectionCurveStepKind"/>.</summary>
    internal sealed class ImportAmplifierCorrectionCurveStepCollection : SequenceStepTypeCollection<ImportAmplifierCorrectionCurveStepKind, IImportAmplifierCorrectionCurveStep>, IImportAmplifierCorrectionCurveStepCollection
    {
        public ImportAmplifierCorrectionCurveStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SetDcxControlOutputStepKind"/>.</summary>
    internal sealed class SetDcxControlOutputStepCollection : SequenceStepTypeCollection<SetDcxControlOutputStepKind, ISetDcxControlOutputStep>, ISetDcxControlOutputStepCollection
    {
        public SetDcxControlOutputStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SetDcxDcvOutputStepKind"/>.</summary>
    internal sealed class SetDcxDcvOutputStepCollection : SequenceStepTypeCollection<SetDcxDcvOutputStepKind, ISetDcxDcvOutputStep>, ISetDcxDcvOutputStepCollection
    {
        public SetDcxDcvOutputStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="PassFailStepKind"/>.</summary>
    internal sealed class UserEvaluationOfResultStepCollection : SequenceStepTypeCollection<PassFailStepKind, IUserEvaluationOfResultStep>, IUserEvaluationOfResultStepCollection
    {
        /// <summary>
        /// PassFailStepKind is paired with IUserEvaluationOfResultStep, matching the factory that
        /// builds UserEvaluationOfResultStep.
        /// </summary>
        public UserEvaluationOfResultStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="DigitalSyncDelayStepKind"/>.</summary>
    internal sealed class DigitalSyncDelayStepCollection : SequenceStepTypeCollection<DigitalSyncDelayStepKind, IDigitalSyncDelayStep>, IDigitalSyncDelayStepCollection
    {
        public DigitalSyncDelayStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="StartAnalogSineGeneratorStepKind"/>.</summary>
    internal sealed class StartAnalogSineWaveGeneratorStepCollection : SequenceStepTypeCollection<StartAnalogSineGeneratorStepKind, IStartAnalogSineWaveGeneratorStep>, IStartAnalogSineWaveGeneratorStepCollection
    {
        /// <summary>
        /// StartAnalogSineGeneratorStepKind is paired with IStartAnalogSineWaveGeneratorStep.
        /// </summary>
        public StartAnalogSineWaveGeneratorStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="StopAnalogSineGeneratorStepKind"/>.</summary>
    internal sealed class StopAnalogSineWaveGeneratorStepCollection : SequenceStepTypeCollection<StopAnalogSineGeneratorStepKind, IStopAnalogSineWaveGeneratorStep>, IStopAnalogSineWaveGeneratorStepCollection
    {
        /// <summary>
        /// StopAnalogSineGeneratorStepKind is paired with IStopAnalogSineWaveGeneratorStep.
        /// </summary>
        public StopAnalogSineWaveGeneratorStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="MakeResultVisibleStepKind"/>.</summary>
    internal sealed class MakeResultVisibleStepCollection : SequenceStepTypeCollection<MakeResultVisibleStepKind, IMakeResultVisibleStep>, IMakeResultVisibleStepCollection
    {
        public MakeResultVisibleStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="ImportLimitsDataStepKind"/>.</summary>
    internal sealed class ImportLimitsDataStepCollection : SequenceStepTypeCollection<ImportLimitsDataStepKind, IImportLimitsDataStep>, IImportLimitsDataStepCollection
    {
        public ImportLimitsDataStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SetTransducerInputStepKind"/>.</summary>
    internal sealed class SetTransducerInputStepCollection : SequenceStepTypeCollection<SetTransducerInputStepKind, ISetTransducerInputStep>, ISetTransducerInputStepCollection
    {
        public SetTransducerInputStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SetTransducerOutputStepKind"/>.</summary>
    internal sealed class SetTransducerOutputStepCollection : SequenceStepTypeCollection<SetTransducerOutputStepKind, ISetTransducerOutputStep>, ISetTransducerOutputStepCollection
    {
        public SetTransducerOutputStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="CalibrateFromTedsStepKind"/>.</summary>
    internal sealed class CalibrateFromTedsStepCollection : SequenceStepTypeCollection<CalibrateFromTedsStepKind, ICalibrateFromTedsStep>, ICalibrateFromTedsStepCollection
    {
        public CalibrateFromTedsStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="CalibrateFromTedsAcousticStepKind"/>.</summary>
    internal sealed class CalibrateFromTedsAcousticStepCollection : SequenceStepTypeCollection<CalibrateFromTedsAcousticStepKind, ICalibrateFromTedsAcousticStep>, ICalibrateFromTedsAcousticStepCollection
    {
        /// <summary>
        /// The acoustic TEDS calibration collection is keyed on its own kind type. It is kept apart
        /// from CalibrateFromTedsStepCollection.
        /// </summary>
        public CalibrateFromTedsAcousticStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SetBluetoothTransmitPowerStepKind"/>.</summary>
    internal sealed class SetBluetoothTransmitPowerStepCollection : SequenceStepTypeCollection<SetBluetoothTransmitPowerStepKind, ISetBluetoothTransmitPowerStep>, ISetBluetoothTransmitPowerStepCollection
    {
        public SetBluetoothTransmitPowerStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="AvrcpSetAbsoluteVolumeStepKind"/>.</summary>
    internal sealed class AvrcpSetAbsoluteVolumeStepCollection : SequenceStepTypeCollection<AvrcpSetAbsoluteVolumeStepKind, IAvrcpSetAbsoluteVolumeStep>, IAvrcpSetAbsoluteVolumeStepCollection
    {
        public AvrcpSetAbsoluteVolumeStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SetDeviceDelayStepKind"/>.</summary>
    internal sealed class SetDeviceDelayStepCollection : SequenceStepTypeCollection<SetDeviceDelayStepKind, ISetDeviceDelayStep>, ISetDeviceDelayStepCollection
    {
        public SetDeviceDelayStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="ClearVariableValueStepKind"/>.</summary>
    internal sealed class ClearVariableValueStepCollection : SequenceStepTypeCollection<ClearVariableValueStepKind, IClearVariableValueStep>, IClearVariableValueStepCollection
    {
        public ClearVariableValueStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="EnableVbiasStepKind"/>.</summary>
    internal sealed class EnableVBiasStepCollection : SequenceStepTypeCollection<EnableVbiasStepKind, IEnableVBiasStep>, IEnableVBiasStepCollection
    {
        /// <summary>
        /// EnableVbiasStepKind, with a lower-case b, is paired with IEnableVBiasStep.
        /// </summary>
        public EnableVBiasStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SelectInputEqStepKind"/>.</summary>
    internal sealed class SelectInputEqCurveStepCollection : SequenceStepTypeCollection<SelectInputEqStepKind, ISelectInputEqCurveStep>, ISelectInputEqCurveStepCollection
    {
        /// <summary>
        /// SelectInputEqStepKind is paired with ISelectInputEqCurveStep.
        /// </summary>
        public SelectInputEqCurveStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="ImportGeneratorEqStepKind"/>.</summary>
    internal sealed class ImportGeneratorEqCurveStepCollection : SequenceStepTypeCollection<ImportGeneratorEqStepKind, IImportGeneratorEqCurveStep>, IImportGeneratorEqCurveStepCollection
    {
        /// <summary>
        /// ImportGeneratorEqStepKind is paired with IImportGeneratorEqCurveStep.
        /// </summary>
        public ImportGeneratorEqCurveStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SaveGeneratorWaveformStepKind"/>.</summary>
    internal sealed class SaveGeneratorWaveformStepCollection : SequenceStepTypeCollection<SaveGeneratorWaveformStepKind, ISaveGeneratorWaveformStep>, ISaveGeneratorWaveformStepCollection
    {
        public SaveGeneratorWaveformStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SetPowerAmpOutputStepKind"/>.</summary>
    internal sealed class SetPowerAmpOutputStepCollection : SequenceStepTypeCollection<SetPowerAmpOutputStepKind, ISetPowerAmpOutputStep>, ISetPowerAmpOutputStepCollection
    {
        public SetPowerAmpOutputStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SetHeadphoneAmpOutputStepKind"/>.</summary>
    internal sealed class SetHeadphoneAmpOutputStepCollection : SequenceStepTypeCollection<SetHeadphoneAmpOutputStepKind, ISetHeadphoneAmpOutputStep>, ISetHeadphoneAmpOutputStepCollection
    {
        public SetHeadphoneAmpOutputStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="ExportWavFileStepKind"/>.</summary>
    internal sealed class ExportWavFileStepCollection : SequenceStepTypeCollection<ExportWavFileStepKind, IExportWavFileStep>, IExportWavFileStepCollection
    {
        public ExportWavFileStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="ClearBluetoothDeviceListStepKind"/>.</summary>
    internal sealed class ClearBluetoothDeviceListStepCollection : SequenceStepTypeCollection<ClearBluetoothDeviceListStepKind, IClearBluetoothDeviceListStep>, IClearBluetoothDeviceListStepCollection
    {
        /// <summary>
        /// ClearBluetoothDeviceListStepKind is paired with IClearBluetoothDeviceListStep. The
        /// registration builds ClearBluetoothDeviceListSequenceStep for this kind.
        /// </summary>
        public ClearBluetoothDeviceListStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }
}
