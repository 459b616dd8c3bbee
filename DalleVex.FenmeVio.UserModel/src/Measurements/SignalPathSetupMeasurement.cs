/*
 * Presents a SignalPathSetupContext as a measurement object. The constructor wraps the context's
 * state variables and sub-contexts in setting objects, and the public members mostly hand those
 * wrappers out or forward to Inputs[0], the first of two input setting objects. Events attach
 * straight to context state variables, while input-setting exceptions all pass through one handler
 * into OnInputConfigException. Results live in the base ResultCollection, in a regulation-meter
 * collection, and in per-list collections made on demand. Report output switches on the output
 * connector and on each input's connector to pick which wrappers write. Dispose unhooks the
 * handlers and releases the wrappers before calling the base.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.BluetoothLe;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om;
using DalleVex.Om.SbServices;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.Reports;
using static DalleVex.FenmeVio.UserModel.Generators.BaseSineGenerator;
using static DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SignalPathSetupContext;
using DalleVex.FenmeVio.State.Statebase;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    ///     Signal Path Setup Parameters
    /// </summary>
    public class SignalPathSetupMeasurement : MeterBaseMeasurement, ISignalPathSetup, ISignalPathSettings, ISignalPathInputSettings, ISignalPathMeasurandSettings, IMeasurement, IMeasurementBase, IRegulationMeters, IBenchModeSignalPathSettings
    {
        #region private fields

        /// <summary>
        /// Wraps the SerialTx bit depth state variable. It is handed out only through
        /// DigitalOutputBitDepthSetting, which picks it while the output connector is SerDes and
        /// otherwise returns the SPDIF output bit depth setting.
        /// </summary>
        private IntSetting _serialDigitalOutputBitDepthSetting;
        /// <summary>
        /// Wraps the SerialRx bit depth. DigitalInputBitDepthSetting returns it while the context
        /// reports a SerDes input as active, and returns the digital input module's bit depth
        /// setting otherwise.
        /// </summary>
        private IntSetting _serialDigitalInputBitDepthSetting;
        /// <summary>
        /// Wraps the output switcher's Enabled flag. UseOutputSwitcher reads and writes its value,
        /// and UseOutputSwitcherSetting exposes the setting object itself.
        /// </summary>
        private BoolSetting _useOutputSwitcherSetting;
        /// <summary>
        /// The same pair for the input switcher's Enabled flag, behind UseInputSwitcher and
        /// UseInputSwitcherSetting.
        /// </summary>
        private BoolSetting _useInputSwitcherSetting;
        /// <summary>
        /// Built with the context as its settling source. It is returned both as Settling and as
        /// the SettlingParameters override, so the two views share one instance and one set of
        /// values.
        /// </summary>
        private SignalPathSetupSettlingParametersCollection _settling;
        /// <summary>
        /// Results of the context's regulation-meter list. The constructor seeds it with the list's
        /// existing items in order, and NewRegulationMeterHandler inserts later ones at the index
        /// it is given. GetRegulationMeter looks meters up here by result type and input index.
        /// </summary>
        private ResultCollection _regulationMeters;
        /// <summary>
        /// Holds one collection for each results list other than the main and regulation ones.
        /// FindResultCollection creates each on first request and keeps it, so later requests reuse
        /// it. Dispose disposes these collections and clears the list.
        /// </summary>
        private readonly List<ResultCollection> _benchResultCollections = new List<ResultCollection>();
        /// <summary>
        /// Backing field for WrappedSettings. It stays null until that getter runs, which is why
        /// Dispose checks it before releasing it.
        /// </summary>
        private MeasurementSettings _wrappedSettings;

        /// <summary>
        /// Set by the first disposing call. It keeps the release block from running twice, while
        /// base.Dispose still runs on every call.
        /// </summary>
        private bool disposed;

#endregion

        /// <summary>
        /// The generator for this setup. BaseGenerator, ArbGenerator and Generator all return this
        /// same object, and WaveformFileSettings reads its InternalWaveformSettings.
        /// </summary>
        public SignalPathSetupGenerator SpsGenerator { get; private set; }

        /// <summary>
        /// Holds two input setting objects, built in the constructor from the context's first two
        /// input settings. Index 0 backs the single-input members such as channels, filters,
        /// connector, acoustic input and EQ. InputSettings looks entries up by InputIndex, and
        /// Dispose sets the array to null.
        /// </summary>
        public SignalPathSetupInputSettings[] Inputs { get; private set; }

        /// <summary>
        ///     Gets output switcher settings
        /// </summary>
        public OutputSwitcherConfigCollection OutputSwitcherSettings { get; private set; }

        /// <summary>
        ///     Gets the input switcher settings.
        /// </summary>
        public InputSwitcherConfigCollection InputSwitcherSettings { get; private set; }

        /// <summary>
        ///     Gets Serial Digital Receiver settings.
        /// </summary>
        public SerialRxModuleSettings SerialRxModSettings { get; private set; }

        /// <summary>
        ///     Gets Serial Digital Transmitter settings.
        /// </summary>
        public SerialTxModuleSettings SerialTxModSettings { get; private set; }

        /// <summary>
        ///     Gets analog full scale voltage ratio setting
        /// </summary>
        public DoubleSetting FullScaleVoltageRatioSetting { get; private set; }

        /// <summary>
        ///     Gets Bluetooth setting list
        /// </summary>
        public BluetoothSignalPathSettings bluetoothSettings { get; private set; }

        /// <summary>
        ///     Gets Bluetooth LE output settings.
        /// </summary>
        public BluetoothLeOutputSettings BluetoothLeOutputSettings { get; private set; }

        /// <summary>
        ///     Gets Bluetooth LE input settings.
        /// </summary>
        public BluetoothLeInputSettings BluetoothLeInputSettings { get; private set; }

        /// <summary>
        /// Wraps context.DeviceDelay with the context's unit references. DeviceDelay hands it out
        /// as IDoubleSetting, and the report writes it under InputDeviceDelay after all the inputs.
        /// </summary>
        public DoubleSetting DeviceDelaySetting { get; private set; }
        /// <summary>
        /// Wraps context.DeviceDelayInput2 with the same unit references. It is created and
        /// disposed alongside DeviceDelaySetting.
        /// </summary>
        public DoubleSetting DeviceDelayInput2Setting { get; private set; }
        /// <summary>
        ///     Gets PDM output settings.
        /// </summary>
        public PdmOutputSettings PdmOutSettings { get; private set; }

        /// <summary>
        ///     Gets PDM input settings.
        /// </summary>
        public PdmInputSettings PdmInSettings { get; private set; }

        /// <summary>
        /// Clock sync wrapper. Clocks returns it, and the report writes it near the end, after the
        /// references and Dcx settings.
        /// </summary>
        public ClockSyncSettings ClockSyncSettings { get; private set; }

        /// <summary>
        ///     Gets External Trigger settings.
        /// </summary>
        public TriggerSettings TriggerSettings { get; private set; }
        /// <summary>
        ///     DC Stimulus Control settings.
        /// </summary>
        public DcxSettings DcxSettings { get; private set; }

        /// <summary>
        ///     Gets ASIO settings.
        /// </summary>
        public AsioSettings AsioSettings { get; private set; }

        /// <summary>
        ///     Gets SPDIF/AES Output settings
        /// </summary>
        public SpdifDigitalOutputSettings SpdifOutputSettings { get; private set; }

        /// <summary>
        ///     Gets Digital Input settings
        /// </summary>
        public DigitalInputSettings DigitalInSettings { get; private set; }

        /// <summary>
        ///     Gets Hdmi Output settings
        /// </summary>
        public HdmiOutputSettings HdmiOutSettings { get; private set; }

        /// <summary>
        ///     Gets Hdmi Input settings
        /// </summary>
        public HdmiInputSettings HdmiInSettings { get; private set; }

        /// <summary>
        ///     Gets Hdmi Arc Output settings
        /// </summary>
        public HdmiArcOutputSettings HdmiArcOutSettings { get; private set; }

        /// <summary>
        ///     Gets Hdmi Arc Input settings
        /// </summary>
        public HdmiArcInputSettings HdmiArcInSettings { get; private set; }

        /// <summary>
        /// The HDMI 2 wrappers, including the eARC and ARC variants, are all built from the
        /// context. The report switches pick the output ones by output connector type and the input
        /// ones by each input's connector type.
        /// </summary>
        public Hdmi2OutputSettings  Hdmi2OutSettings { get; private set; }

        public Hdmi2InputSettings Hdmi2InSettings { get; private set; }

        public Hdmi2EArcOutputSettings Hdmi2EArcOutSettings { get; private set; }

        /// <summary>
        /// The type name is Hdmi2eArcInputSettings while the property is Hdmi2EArcInSettings;
        /// Hdmi2EArcInput returns this wrapper.
        /// </summary>
        public Hdmi2eArcInputSettings Hdmi2EArcInSettings { get; private set; }

        public Hdmi2ArcOutputSettings Hdmi2ArcOutSettings { get; private set; }

        public Hdmi2ArcInputSettings Hdmi2ArcInSettings { get; private set; }

        /// <summary>
        ///     Gets PSIO receiver module settings.
        /// </summary>
        public PsioRxSettings PsioRxSettings { get; private set; }

        /// <summary>
        ///     Gets PSIO transmit module settings.
        /// </summary>
        public PsioTxSettings PsioTxSettings { get; private set; }
        
        /// <summary>
        /// Gets the windows audio output settings
        /// </summary>
        public WindowsAudioOutputSettings WindowsAudioOutputSettings { get; private set; }

        /// <summary>
        /// Gets the windows audio input settings
        /// </summary>
        public WindowsAudioInputSettings WindowsAudioInputSettings { get; private set; }

        /// <summary>
        ///     Gets output bias settings for ADC stimulus
        /// </summary>
        public AdcTestSettings VBiasSettings { get; private set; }

        /// <summary>
        ///     Gets analog output configuration settings.
        /// </summary>
        public AnalogOutputConfigurationSettings AnalogOutputConfigurationSettings { get; private set; }

        /// <summary>
        ///     Gets analog output settings
        /// </summary>
        public AnalogOutputChannelSettings AnalogOutputChannelSettings { get; private set; }

        /// <summary>
        ///     Gets analog input settings
        /// </summary>
        public AnalogInputChannelSettings AnalogInputChannelSettings { get; private set; }

        /// <summary>
        ///     Gets acoustic output setting.
        /// </summary>
        public BoolSetting AcousticOutputSetting { get; private set; }

        /// <summary>
        ///     Gets mic bias voltage setting.
        /// </summary>
        public BoolSetting MicBiasVoltageSetting { get; private set; }


        /// <summary>
        ///     Gets battery power setting.
        /// </summary>
        public BoolSetting BatterySetting { get; private set; }

        /// <summary>
        ///     Gets  battery voltage setting.
        /// </summary>
        public DoubleSetting BatteryVoltsSetting { get; private set; }

        /// <summary>
        /// Wraps the first input's GenMon state variable. Loopback reads and writes it,
        /// IsLoopbackChanged attaches to the same variable, and its OnException goes to
        /// HandleInputConnectionError. While it is on, the report leaves the digital input settings
        /// out of input 0's Ext and ExtSpdif entries.
        /// </summary>
        public BoolSetting LoopbackSetting { get; private set; }
        /// <summary>
        ///     Gets Transducer Input settings.
        /// </summary>
        public TransducerInputSettings TransducerInputSetting { get; private set; }

        /// <summary>
        ///     Gets Transducer Output settings.
        /// </summary>
        public TransducerOutputSettings TransducerOutputSetting { get; private set; }

        /// <summary>
        ///     Gets Advanced Digital Output settings.
        /// </summary>
        public AdvancedDigitalOutputSettings AdvancedDigitalOutputSettings { get; private set; }

        /// <summary>
        ///     Gets output EQ settings.
        /// </summary>
        public OutputEqSettings OutputEqSettings { get; private set; }


        /// <summary>
        ///     Gets the reference levels.
        /// </summary>
        public ReferenceLevels References { get; private set; }

        /// <summary>
        /// User reference levels regulation settings.
        /// </summary>
        public RegulationSettings Regulation { get; private set; }

        /// <summary>
        /// Gets the reference levels sequence settings.
        /// </summary>
        public ReferenceLevelsSequenceSettings RefLevelsSequenceSettings { get; private set; }

        /// <summary>
        /// Gets the selected input index setting.
        /// </summary>
        public IntSetting SelectedInputIndex { get; private set; }

        #region internal properties

        /// <summary>
        /// Gets the signal path measurement settings.
        /// </summary>
        public MeasurementSettings WrappedSettings
        {
            // Creates the MeasurementSettings on first read and returns the same object
            // afterwards. That object reads results and run state back from this measurement, and
            // Dispose releases it only if it was created.
            get { return _wrappedSettings ?? (_wrappedSettings = new MeasurementSettings(this)); }
        }

        /// <summary>
        /// Gets the input.
        /// </summary>
        public TelviRixInputSelection Input => TelviRixInputSelection.Default;

        public bool IsApplicable
        {
            // No condition is checked, so the setup reports itself applicable in every state.
            get { return true; }
        }
        #endregion

        /// <summary>
        /// Builds every wrapper from the one context and reads InputSettings[0] and [1], so the
        /// context must supply at least two input settings. The input wrappers are made first
        /// because the OnException loop near the end walks Inputs. The regulation collection is
        /// seeded from the context's current list near the end.
        /// </summary>
        internal SignalPathSetupMeasurement(SignalPathSetupContext context)
            : base(context)
        {
            // The first input is built with null as its last argument. The second gets the first
            // input's EffectiveInputConnector state there, so input 2 is constructed with a link
            // to input 1's effective connector. Each wrapper receives a lambda that returns this
            // measurement.
            var inputSetting1 = new SignalPathSetupInputSettings(() => this, context, context.InputSettings[0], null);
            var inputSetting2 = new SignalPathSetupInputSettings(() => this, context, context.InputSettings[1], context.InputSettings[0].EffectiveInputConnector);

            // Array order sets the index: position 0 holds the wrapper for
            // context.InputSettings[0], which every Inputs[0] forwarder below relies on.
            Inputs = new[] { inputSetting1, inputSetting2 };

            // These four wrap single context state variables: the output connector, the analog
            // output channel count, and the serial transmitter and receiver bit depths.
            InternalOutputConnector = new OutputConnector(context.OutputConnector);
            NumOutputChannelsSetting = new IntSetting(context.NumAnalogOutputChannels);
            _serialDigitalOutputBitDepthSetting = new IntSetting(context.SerialTx.BitDepth);
            _serialDigitalInputBitDepthSetting = new IntSetting(context.SerialRx.BitDepth);
            // The setting gets the balanced output termination state variable together with the
            // hardware info's IsSupportedAnalogBalOutputTerm check. The unbalanced setting below
            // gets the matching unbalanced check.
            AnalogBalSourceImpedanceSetting = new EnumSetting<AnalogBalancedSourceImpedance>(context.AdvancedAnalogOutputConfiguration.AnalogBalOutputTerm1, 
                OmManager.Instance.HardwareInfo.IsSupportedAnalogBalOutputTerm);
            AnalogUnbalSourceImpedanceSetting = new EnumSetting<AnalogUnbalancedSourceImpedance>(context.AdvancedAnalogOutputConfiguration.AnalogUnbalOutputTerm1,
                OmManager.Instance.HardwareInfo.IsSupportedAnalogUnbalOutputTerm);

            // The analog output and input channel wrappers take the whole context. The report uses
            // them for the analog connectors and for the Bm power amp and headphone connectors.
            AnalogOutputChannelSettings = new AnalogOutputChannelSettings(context);
            AnalogInputChannelSettings = new AnalogInputChannelSettings(context);

            // The enable flags and the configuration collections come from the same context
            // switcher objects, so UseOutputSwitcher and OutputSwitcherConfiguration describe one
            // switcher.
            _useOutputSwitcherSetting = new BoolSetting(context.OutputSwitchers.Enabled);
            _useInputSwitcherSetting = new BoolSetting(context.InputSwitchers.Enabled);
            OutputSwitcherSettings = new OutputSwitcherConfigCollection(context.OutputSwitchers);
            InputSwitcherSettings = new InputSwitcherConfigCollection(context.InputSwitchers);

            // Unlike the termination settings, this one takes its hardware check,
            // IncludeAnalogBalancedConfig, from the context's own HardwareInfo rather than from
            // OmManager.
            AnalogOutputConfigurationSetting = new EnumSetting<AnalogBalancedOutputConfigurationType>(context.AdvancedAnalogOutputConfiguration.AnalogOutputConfiguration1, context.HardwareInfo.IncludeAnalogBalancedConfig);
            SerialRxModSettings = new SerialRxModuleSettings(context);
            SerialTxModSettings = new SerialTxModuleSettings(context);
            // Precision 3 is set on the full-scale ratio wrapper. The value is read and written
            // through AnalogFileInputFullScaleVoltageRatio and appears in the report for an
            // AnalogFile input.
            FullScaleVoltageRatioSetting = new DoubleSetting(context.FullScaleVoltageRatio, context.UnitReferences)
            {
                Precision = 3
            };

            // The generator receives both the context and this measurement, and Dispose releases
            // it along with the other wrappers.
            SpsGenerator = new SignalPathSetupGenerator(context, this);
            bluetoothSettings = new BluetoothSignalPathSettings(context);
            BluetoothLeOutputSettings = new BluetoothLeOutputSettings(context);
            BluetoothLeInputSettings = new BluetoothLeInputSettings(context);

            // Both device delay settings use the context's unit references, like the other double
            // settings built here.
            DeviceDelaySetting = new DoubleSetting(context.DeviceDelay, context.UnitReferences);
            DeviceDelayInput2Setting = new DoubleSetting(context.DeviceDelayInput2, context.UnitReferences);

            PdmOutSettings = new PdmOutputSettings(context);
            PdmInSettings = new PdmInputSettings(context);

            ClockSyncSettings = new ClockSyncSettings(context);
            TriggerSettings = new TriggerSettings(context);

            DcxSettings = new DcxSettings(context);

            AsioSettings = new AsioSettings(context);

            SpdifOutputSettings = new SpdifDigitalOutputSettings(context);
            DigitalInSettings = new DigitalInputSettings(context);

            HdmiOutSettings = new HdmiOutputSettings(context);
            HdmiInSettings = new HdmiInputSettings(context);
            HdmiArcOutSettings = new HdmiArcOutputSettings(context);
            HdmiArcInSettings = new HdmiArcInputSettings(context);
            Hdmi2OutSettings = new Hdmi2OutputSettings(context);
            Hdmi2InSettings = new Hdmi2InputSettings(context);
            Hdmi2EArcOutSettings = new Hdmi2EArcOutputSettings(context);
            Hdmi2EArcInSettings = new Hdmi2eArcInputSettings(context);
            Hdmi2ArcOutSettings = new Hdmi2ArcOutputSettings(context);
            Hdmi2ArcInSettings = new Hdmi2ArcInputSettings(context);

            PsioTxSettings = new PsioTxSettings(context);
            PsioRxSettings = new PsioRxSettings(context);

            // AcousticOutputSetting wraps context.AcousticOutputs, the same state variable that
            // AcousticOutputChanged attaches to.
            AcousticOutputSetting = new BoolSetting(context.AcousticOutputs);
            WindowsAudioOutputSettings = new WindowsAudioOutputSettings(context, context.UnitReferences);
            WindowsAudioInputSettings = new WindowsAudioInputSettings(context, context.UnitReferences);

            MicBiasVoltageSetting = new BoolSetting(context.MicPower);

            BatterySetting = new BoolSetting(context.Battery);
            BatteryVoltsSetting = new DoubleSetting(context.BatteryVoltage, context.UnitReferences);

            // Loopback is bound to the first input's GenMon variable, the one IsLoopbackChanged
            // also listens to.
            LoopbackSetting = new BoolSetting(context.InputSettings[0].GenMon);

            AdvancedDigitalOutputSettings = new AdvancedDigitalOutputSettings(context.AdioTx, context.UnitReferences);

            // The output EQ wrapper receives its handle, table, exceeded flag, graph, edit flag,
            // table-select and file-load members from the context one by one. It also gets the
            // report label for its table.
            OutputEqSettings = new OutputEqSettings(context.OutputEqHandle, context.OutputEqTable, context.OutputEqChannelsExceeded, context.UnitReferences, context.OutputEqGraph, context.OutputEqEditEnabled, context.SelectOutputEqTable, context.LoadOutputEqFile, ReportLabel.CasOutputEqTable);

            // References and Regulation get a lambda rather than an array. Each call therefore
            // copies the current ResultCollection with ToArray and sees results added after
            // construction.
            References = new ReferenceLevels(this, () => ResultCollection.ToArray());
            Regulation = new RegulationSettings(context.AutoGeneratorLevelSettings, context.SetupContext, context.DoRefLevelsRegulation, () => ResultCollection.ToArray());

            RefLevelsSequenceSettings = new ReferenceLevelsSequenceSettings(context);
            TransducerInputSetting = new TransducerInputSettings(context);
            TransducerOutputSetting = new TransducerOutputSettings(context, context.UnitReferences);
            // The settling collection uses the context as its settling information. Settling and
            // SettlingParameters both return it.
            _settling = new SignalPathSetupSettlingParametersCollection(context);

            VBiasSettings = new AdcTestSettings(context.VBiasSettings, context.UnitReferences);
            AnalogOutputConfigurationSettings = new AnalogOutputConfigurationSettings(context.AdvancedAnalogOutputConfiguration);
            MultiChPdmInputSettings = new MultiChPdmInputSettings(context);
            PowerAmpSettings = new PowerAmplifierSettings(context);
            HeadphoneAmpSettings = new HeadphoneAmplifierSettings(context);
            MicInputSettings = new MicInputSettings(context);

            // Connector type and channel-count errors from both inputs are forwarded through
            // HandleInputConnectionError. Dispose removes these same subscriptions before
            // disposing each input.
            foreach (var ins in this.Inputs)
            {
                ins.Connector.TypeSetting.OnException += HandleInputConnectionError;
                ins.NumAnalogInputChannelsSetting.OnException += HandleInputConnectionError;
            }

            // These are further input-related settings whose OnException is forwarded the same
            // way: loopback, digital input jitter, PDM jitter and decimation, and serial receiver
            // jitter. Dispose unhooks each one before releasing its owner.
            LoopbackSetting.OnException += this.HandleInputConnectionError;
            DigitalInSettings.MeasureJitterSetting.OnException += this.HandleInputConnectionError;
            PdmInSettings.MeasureJitterSetting.OnException += this.HandleInputConnectionError;
            PdmInSettings.DecimationSetting.OnException += this.HandleInputConnectionError;
            SerialRxModSettings.MeasureJitterSetting.OnException += this.HandleInputConnectionError;

            // NewRegulationMeterHandler is registered for results the list gets later. The loop
            // then copies the list's present items, each at the current Count, so they keep their
            // order: three items land at indices 0, 1 and 2.
            _regulationMeters = new ResultCollection(context, context.RegulationMetersResultsList, NewRegulationMeterHandler);
            foreach (var r in context.RegulationMetersResultsList.Items)
                InsertResultIntoCollection(_regulationMeters, _regulationMeters.Count, r);

            // Wraps the context's selected input index, the same state variable that
            // ObserveVariables yields last.
            SelectedInputIndex = new IntSetting(context.SelectedInputIndex);
        }

        /// <summary>
        /// Callback given to the regulation collection. It inserts a result the list gains later at
        /// the index the collection passes in.
        /// </summary>
        private void NewRegulationMeterHandler(int index, ResultKindBase resultKind)
        {
            InsertResultIntoCollection(_regulationMeters, index, resultKind);
        }

        /// <summary>
        /// The results of a result list of this setup (the bench mode measurements keep their
        /// results in lists of their own): the collection made for the list on the first call,
        /// holding its results in order and those it gets later.
        /// </summary>
        internal ResultCollection FindResultCollection(ResultsListKind resultsList)
        {
            // Lookup order is the base ResultCollection, then the regulation meters, then the
            // cached per-list collections. A new collection is built only when none of these
            // matches.
            if (ResultCollection.IsResultList(resultsList))
                return ResultCollection;
            if (_regulationMeters.IsResultList(resultsList))
                return _regulationMeters;
            ResultCollection found = _benchResultCollections.FirstOrDefault(c => c.IsResultList(resultsList));
            if (found != null)
                return found;
            // The variable is declared before construction so that the insert lambda can refer to
            // the collection itself. The lambda captures the variable rather than its value, so it
            // sees the collection assigned on the next line.
            ResultCollection collection = null;
            collection = new ResultCollection(ContextRecord, resultsList, (index, resultKind) => InsertResultIntoCollection(collection, index, resultKind));
            // Seeds the new collection with the list's current items in order, each appended at
            // the current Count, as the constructor does for the regulation meters.
            foreach (var r in resultsList.Items)
                InsertResultIntoCollection(collection, collection.Count, r);
            // Caching the collection means a second call with the same list returns the same
            // object, and Dispose can release it.
            _benchResultCollections.Add(collection);
            return collection;
        }

        /// <summary>Whether a measurement of this setup runs (the bench mode's, for the bench mode's setup).</summary>
        public bool IsRunning
        {
            // Reads the application-wide run state from OmManager inside DoInvoke. Any value other
            // than Idle counts as running.
            get { return InvokeServices.DoInvoke(() => OmManager.Instance.Statebase.RunState.Value != ApplicationRunState.Idle); }
        }

        /// <summary>
        /// Raised when IsRunning may have changed (the application's run state changed). Handlers attach to
        /// the state variable itself, so subscribers must unsubscribe.
        /// </summary>
        public event EventHandler IsRunningChanged
        {
            add { OmManager.Instance.Statebase.RunState.ValueChanged += value; }
            remove { OmManager.Instance.Statebase.RunState.ValueChanged -= value; }
        }

        /// <summary>
        /// Raised by HandleInputConnectionError with the original sender and the same
        /// ExceptionRetryEventArgs object that the failing setting raised.
        /// </summary>
        public event EventHandler<ExceptionRetryEventArgs> OnInputConfigException;

        private void HandleInputConnectionError(object sender, ExceptionRetryEventArgs e)
        {
            // With no subscriber, the null-conditional call does nothing and the forwarded
            // exception reaches no handler here.
            OnInputConfigException?.Invoke(sender, e);
        }

        #region IBenchModeSignalPathSettings

        /// <summary>
        /// Read from the context on each access. AdioLevelReadingChanged consults it on every add
        /// and every remove.
        /// </summary>
        public bool IsBenchMode { get { return ContextRecord.IsBenchMode; } }

        public string AdioLevelReading
        {
            // Formats the context's raw AdioLevelReading as text with UnitServices, using the
            // context's current unit references and Unitless for both units. DigitalInterfaceLevel
            // returns the same reading as a double.
            get { return UnitServices.GetString(ContextRecord.UnitReferences.Value, ContextRecord.AdioLevelReading, Unit.Unitless, Unit.Unitless); }
        }

        public event EventHandler AdioLevelReadingChanged
        {
            // Handlers are attached only outside bench mode. In bench mode, adding and removing
            // both do nothing.
            add
            {
                if(!IsBenchMode)
                    ContextRecord.AdioLevelReadingChanged += value;
            }
            remove
            {
                if(!IsBenchMode)
                    ContextRecord.AdioLevelReadingChanged -= value;
            }
        }

        #endregion

        /// <summary>
        /// Each member is disposed if present and then set to null. Settings with forwarded
        /// OnException handlers are unhooked first, so they no longer call back into this object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Runs the release block only once. A later call with disposing true skips it, and a
            // call with disposing false never enters it.
            if (disposing && !disposed)
            {
                if (Inputs != null)
                {
                    // Unhooks both forwarded events before disposing each input, mirroring the
                    // constructor's subscriptions.
                    foreach (var inp in Inputs)
                    {
                        inp.Connector.TypeSetting.OnException -= HandleInputConnectionError;
                        inp.NumAnalogInputChannelsSetting.OnException -= HandleInputConnectionError;
                        inp.Dispose();
                    }
                }
                Inputs = null;

                if (InternalOutputConnector != null)
                {
                    InternalOutputConnector.Dispose();
                }
                InternalOutputConnector = null;

                if (NumOutputChannelsSetting != null)
                {
                    NumOutputChannelsSetting.Dispose();
                }
                NumOutputChannelsSetting = null;

                if (_serialDigitalOutputBitDepthSetting != null)
                {
                    _serialDigitalOutputBitDepthSetting.Dispose();
                }
                _serialDigitalOutputBitDepthSetting = null;

                if (_serialDigitalInputBitDepthSetting != null)
                {
                    _serialDigitalInputBitDepthSetting.Dispose();
                }
                _serialDigitalInputBitDepthSetting = null;

                if (AnalogOutputChannelSettings != null)
                {
                    AnalogOutputChannelSettings.Dispose();
                }
                AnalogOutputChannelSettings = null;

                if (AnalogInputChannelSettings != null)
                {
                    AnalogInputChannelSettings.Dispose();
                }
                AnalogInputChannelSettings = null;

                if (AnalogBalSourceImpedanceSetting != null)
                {
                    AnalogBalSourceImpedanceSetting.Dispose();
                }
                AnalogBalSourceImpedanceSetting = null;

                if (AnalogUnbalSourceImpedanceSetting != null)
                {
                    AnalogUnbalSourceImpedanceSetting.Dispose();
                }
                AnalogUnbalSourceImpedanceSetting = null;

                if (SpsGenerator != null)
                {
                    SpsGenerator.Dispose();
                }
                SpsGenerator = null;

                if (_useOutputSwitcherSetting != null)
                {
                    _useOutputSwitcherSetting.Dispose();
                }
                _useOutputSwitcherSetting = null;

                if (_useInputSwitcherSetting != null)
                {
                    _useInputSwitcherSetting.Dispose();
                }
                _useInputSwitcherSetting = null;

                OutputSwitcherSettings = null; // collection is within Context Record

                InputSwitcherSettings = null; // collection is within Context Record

                if (AnalogOutputConfigurationSetting != null)
                {
                    AnalogOutputConfigurationSetting.Dispose();
                }
                AnalogOutputConfigurationSetting = null;

                // Removes the jitter handler added in the constructor, then releases the serial
                // receiver module.
                if (SerialRxModSettings != null)
                {
                    SerialRxModSettings.MeasureJitterSetting.OnException -= this.HandleInputConnectionError;
                    SerialRxModSettings.Dispose();
                    SerialRxModSettings = null;
                }

                if (SerialTxModSettings != null)
                {
                    SerialTxModSettings.Dispose();
                }
                SerialTxModSettings = null;

                if (PsioTxSettings != null)
                {
                    PsioTxSettings.Dispose();
                }
                PsioTxSettings = null;

                if (PsioRxSettings != null)
                {
                    PsioRxSettings.Dispose();
                }
                PsioRxSettings = null;

                if (FullScaleVoltageRatioSetting != null)
                {
                    FullScaleVoltageRatioSetting.Dispose();
                }
                FullScaleVoltageRatioSetting = null;

                if (DeviceDelaySetting != null)
                {
                    DeviceDelaySetting.Dispose();
                }
                DeviceDelaySetting = null;

                if (DeviceDelayInput2Setting != null)
                {
                    DeviceDelayInput2Setting.Dispose();
                }
                DeviceDelayInput2Setting = null;

                if (bluetoothSettings != null)
                {
                    bluetoothSettings.Dispose();
                }
                bluetoothSettings = null;

                if (BluetoothLeOutputSettings != null)
                {
                    BluetoothLeOutputSettings.Dispose();
                }
                BluetoothLeOutputSettings = null;

                if (BluetoothLeInputSettings != null)
                {
                    BluetoothLeInputSettings.Dispose();
                }
                BluetoothLeInputSettings = null;

                if (PdmOutSettings != null)
                {
                    PdmOutSettings.Dispose();
                }
                PdmOutSettings = null;

                // Both PDM input handlers added in the constructor are removed before the module
                // is disposed.
                if (PdmInSettings != null)
                {
                    PdmInSettings.MeasureJitterSetting.OnException -= this.HandleInputConnectionError;
                    PdmInSettings.DecimationSetting.OnException -= this.HandleInputConnectionError;
                    PdmInSettings.Dispose();
                    PdmInSettings = null;
                }

                if (ClockSyncSettings != null)
                {
                    ClockSyncSettings.Dispose();
                }
                ClockSyncSettings = null;

                if (TriggerSettings != null)
                {
                    TriggerSettings.Dispose();
                }
                TriggerSettings = null;

                if (DcxSettings != null)
                {
                    DcxSettings.Dispose();
                }
                DcxSettings = null;

                if (AsioSettings != null)
                {
                    AsioSettings.Dispose();
                }
                AsioSettings = null;

                if (SpdifOutputSettings != null)
                {
                    SpdifOutputSettings.Dispose();
                }
                SpdifOutputSettings = null;

                // Removes the digital input jitter handler before disposing the module.
                if (DigitalInSettings != null)
                {
                    DigitalInSettings.MeasureJitterSetting.OnException -= this.HandleInputConnectionError;
                    DigitalInSettings.Dispose();
                    DigitalInSettings = null;
                }

                if (HdmiOutSettings != null)
                {
                    HdmiOutSettings.Dispose();
                }
                HdmiOutSettings = null;

                if (HdmiInSettings != null)
                {
                    HdmiInSettings.Dispose();
                }
                HdmiInSettings = null;

                if (HdmiArcInSettings != null)
                {
                    HdmiArcInSettings.Dispose();
                }
                HdmiArcInSettings = null;

                if (HdmiArcOutSettings != null)
                {
                    HdmiArcOutSettings.Dispose();
                }
                HdmiArcOutSettings = null;

                if (Hdmi2OutSettings != null)
                {
                    Hdmi2OutSettings.Dispose();
                }
                Hdmi2OutSettings = null;

                if (Hdmi2InSettings != null)
                {
                    Hdmi2InSettings.Dispose();
                }
                Hdmi2InSettings = null;

                if (Hdmi2EArcOutSettings != null)
                {
                    Hdmi2EArcOutSettings.Dispose();
                }
                Hdmi2EArcOutSettings = null;

                if (Hdmi2EArcInSettings != null)
                {
                    Hdmi2EArcInSettings.Dispose();
                }
                Hdmi2EArcInSettings = null;

                if (Hdmi2ArcOutSettings != null)
                {
                    Hdmi2ArcOutSettings.Dispose();
                }
                Hdmi2ArcOutSettings = null;

                if (Hdmi2ArcInSettings != null)
                {
                    Hdmi2ArcInSettings.Dispose();
                }
                Hdmi2ArcInSettings = null;

                if (AcousticOutputSetting != null)
                {
                    AcousticOutputSetting.Dispose();
                }
                AcousticOutputSetting = null;

                if (WindowsAudioOutputSettings != null)
                {
                    WindowsAudioOutputSettings.Dispose();
                }
                WindowsAudioOutputSettings = null;

                if (WindowsAudioInputSettings != null)
                {
                    WindowsAudioInputSettings.Dispose();
                }
                WindowsAudioInputSettings = null;

                if (MicBiasVoltageSetting != null)
                {
                    MicBiasVoltageSetting.Dispose();
                }
                MicBiasVoltageSetting = null;

                if (BatterySetting != null)
                {
                    BatterySetting.Dispose();
                }
                BatterySetting = null;

                if (BatteryVoltsSetting != null)
                {
                    BatteryVoltsSetting.Dispose();
                }
                BatteryVoltsSetting = null;

                // The forwarded exception handler on loopback is removed before the setting is
                // disposed.
                if (LoopbackSetting != null)
                {
                    LoopbackSetting.OnException -= this.HandleInputConnectionError;
                    LoopbackSetting.Dispose();
                    LoopbackSetting = null;
                }

                if (AdvancedDigitalOutputSettings != null)
                {
                    AdvancedDigitalOutputSettings.Dispose();
                }
                AdvancedDigitalOutputSettings = null;

                // References and Regulation hold lambdas over ResultCollection. They are released
                // here, before the regulation and per-list result collections further down.
                if(References !=null)
                {
                    References.Dispose();
                }
                References = null;

                if (Regulation != null)
                {
                    Regulation.Dispose();
                }
                Regulation = null;

                if(RefLevelsSequenceSettings != null)
                {
                    RefLevelsSequenceSettings.Dispose();
                }
                RefLevelsSequenceSettings = null;

                _settling.Dispose();
                _settling = null;

                if (TransducerInputSetting != null)
                {
                    TransducerInputSetting.Dispose();
                }
                TransducerInputSetting = null;

                if(TransducerOutputSetting != null)
                {
                    TransducerOutputSetting.Dispose();
                }
                TransducerOutputSetting = null;

                if(OutputEqSettings != null)
                    OutputEqSettings.Dispose();
                OutputEqSettings = null;

                if (VBiasSettings != null)
                {
                    VBiasSettings.Dispose();
                }
                VBiasSettings = null;

                if (AnalogOutputConfigurationSettings != null)
                {
                    AnalogOutputConfigurationSettings.Dispose();
                }
                AnalogOutputConfigurationSettings = null;

                if (MultiChPdmInputSettings != null)
                {
                    MultiChPdmInputSettings.Dispose();
                }
                MultiChPdmInputSettings = null;

                if (PowerAmpSettings != null)
                {
                    PowerAmpSettings.Dispose();
                }
                PowerAmpSettings = null;

                if (HeadphoneAmpSettings != null)
                {
                    HeadphoneAmpSettings.Dispose();
                }
                HeadphoneAmpSettings = null;

                if (MicInputSettings != null)
                {
                    MicInputSettings.Dispose();
                }                  
                MicInputSettings = null;

                // Result collections come next: first the regulation meters, then each cached
                // per-list collection. The list is then cleared so it holds no disposed entries.
                _regulationMeters.Dispose();
                _regulationMeters = null;
                foreach (var collection in _benchResultCollections)
                    collection.Dispose();
                _benchResultCollections.Clear();

                // Released only if WrappedSettings was ever read, because the field is created
                // lazily.
                if (_wrappedSettings != null)
                {
                    _wrappedSettings.Dispose();
                    _wrappedSettings = null;
                }

                if (SelectedInputIndex != null)
                {
                    SelectedInputIndex.Dispose();
                    SelectedInputIndex = null;
                }
            }
            // The flag is set on every disposing call. base.Dispose runs after the release block
            // for both values of disposing.
            if (disposing)
                disposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Gets the measurement type.
        /// </summary>
        /// <value>The measurement type.</value>
        public static MeasurementType MeasurementType
        {
            // Static identifier for this measurement kind, which is SignalPathSetup.
            get { return MeasurementType.SignalPathSetup; }
        }

        /// <summary>
        ///     create a signal path setup measurement.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public static SignalPathSetupMeasurement Create(params object[] args)
        {
            // Takes the context from args[0] by cast. An empty array throws
            // IndexOutOfRangeException, an argument of another type throws InvalidCastException,
            // and any further arguments are ignored.
            return new SignalPathSetupMeasurement((SignalPathSetupContext) args[0]);
        }

        /// <summary>
        /// Bits meters become BitsResult objects bound to the context's ActiveDataBits. For every
        /// other kind, AcousticResponseMeasurement is asked for a windowed result from the acoustic
        /// response settings, and the base creates the result when that call returns null.
        /// </summary>
        internal override ResultBase CreateResult(ResultKindBase resultKind, ResultParameters resultParams)
        {
            if (resultKind.ResultType.Equals(MeasurementResultType.BitsMeter))
            {
                return new BitsResult(resultParams, (MeterKind)resultKind, ContextRecord.ActiveDataBits);
            }
            else
            {
                return AcousticResponseMeasurement.CreateWindowedResult(ContextRecord.AcousticResponseSettings, resultKind, resultParams)
                    ?? base.CreateResult(resultKind, resultParams);
            }
        }

        /// <summary>
        ///     gets the physical input channel name for a specific channel
        /// </summary>
        /// <param name="channel">zero based channel index</param>
        /// <returns>physical input channel name</returns>
        public string GetInputChannelName(int channel)
        {
            // Channel names come from the first input only; the second input is not consulted.
            return Inputs[0].GetInputChannelName(channel);
        }

        /// <summary>
        ///     sets the physical input channel name for a specific channel
        /// </summary>
        /// <param name="channel">zero based channel index.</param>
        /// <param name="name">channel name</param>
        public void SetInputChannelName(int channel, string name)
        {
            Inputs[0].SetInputChannelName(channel, name);
        }

        #region ISignalPathSetupMeasurement implementations

        /// <summary>
        /// Reads and writes the full-scale ratio setting that the constructor built with precision
        /// 3.
        /// </summary>
        public double AnalogFileInputFullScaleVoltageRatio
        {
            get { return FullScaleVoltageRatioSetting.Value; }
            set { FullScaleVoltageRatioSetting.Value = value; }
        }

        public IBluetoothSignalPathSettings Bluetooth
        {
            get { return bluetoothSettings; }
        }

        public IDoubleSetting DeviceDelay
        {
            get { return DeviceDelaySetting; }
        }

        public IOutputConnector OutputConnector
        {
            get { return InternalOutputConnector; }
        }

        /// <summary>
        /// The input channel count comes from the first input wrapper.
        /// </summary>
        public int InputChannelCount
        {
            get { return Inputs[0].InputChannelCount; }
        }

        /// <summary>
        /// Reads the context's NumOutputChannels state variable inside DoInvoke rather than going
        /// through NumOutputChannelsSetting.
        /// </summary>
        public int OutputChannelCount
        {
            get { return InvokeServices.DoInvoke(() => ContextRecord.NumOutputChannels.Value); }
        }

        public IInputConnector InputConnector
        {
            get { return Inputs[0].Connector; }
        }

        /// <summary>
        /// These connector events attach handlers directly to the context's events, so subscribers
        /// stay registered on the context until they remove themselves.
        /// </summary>
        public event EventHandler InputOrOutputConnectorChanged
        {
            add { ContextRecord.InputOrOutputConnectorChanged += value; }
            remove { ContextRecord.InputOrOutputConnectorChanged -= value; }
        }

        public event EventHandler InputConnectorChanged
        {
            add { ContextRecord.InputConnectorChanged += value; }
            remove { ContextRecord.InputConnectorChanged -= value; }
        }

        /// <summary>
        /// TEDS calibration, auto channels, measurand and channel collection all come from the
        /// first input.
        /// </summary>
        public ITedsCalibration TedsCalibration
        {
            get { return Inputs[0].TedsCalibration; }
        }

        public bool AutoChannels
        {
            get { return Inputs[0].AutoChannels; }
            set { Inputs[0].AutoChannels = value; }
        }

        public MeasurandType Measure
        {
            get { return Inputs[0].Measure; }
            set { Inputs[0].Measure = value; }
        }

        public ISignalPathMeasurandChannelCollection Channels
        {
            get { return Inputs[0].Channels; }
        }

        public event EventHandler OutputConnectorChanged
        {
            add { ContextRecord.OutputConnectorChanged += value; }
            remove { ContextRecord.OutputConnectorChanged -= value; }
        }

        public ISpdifDigitalOutputSettings DigitalOutput
        {
            get { return SpdifOutputSettings; }
        }

        public IDigitalInputSettings DigitalInput
        {
            get { return DigitalInSettings; }
        }

        /// <summary>
        /// Marked obsolete with error set, so code that names it fails to compile. The getter
        /// throws and the setter ignores its value.
        /// </summary>
        [Obsolete("this property is obsolete", true)]
        public InputBandwidthType MaximumBandwidth
        {
            get { throw new NotImplementedException("Obsolete"); }
            set { }
        }

        public HighpassFilterMode HighpassFilter
        {
            get { return Inputs[0].HighpassFilter; }
            set { Inputs[0].HighpassFilter = value; }
        }

        /// <summary>
        /// Explicit implementation, so HighpassFilterFrequency is reachable only through an
        /// ISignalPathInputSettings reference. It forwards to the first input.
        /// </summary>
        double ISignalPathInputSettings.HighpassFilterFrequency
        {
            get { return Inputs[0].HighpassFilterFrequency; }
            set { Inputs[0].HighpassFilterFrequency = value; }
        }

        /// <summary>
        /// The analog and digital low-pass members below all forward to the first input.
        /// </summary>
        public LowpassFilterModeAnalog LowpassFilterAnalog
        {
            get { return Inputs[0].LowpassFilterAnalog; }
            set { Inputs[0].LowpassFilterAnalog = value; }
        }

        public AdcBandwidth LowpassFilterAnalogBandwidth
        {
            get { return Inputs[0].LowpassFilterAnalogBandwidth; }
            set { Inputs[0].LowpassFilterAnalogBandwidth = value; }
        }

        public double LowpassFilterFrequencyAnalog
        {
            get { return Inputs[0].LowpassFilterFrequencyAnalog; }
            set { Inputs[0].LowpassFilterFrequencyAnalog = value; }
        }

        public LowpassFilterModeDigital LowpassFilterDigital
        {
            get { return Inputs[0].LowpassFilterDigital; }
            set { Inputs[0].LowpassFilterDigital = value; }
        }

        public double LowpassFilterFrequencyDigital
        {
            get { return Inputs[0].LowpassFilterFrequencyDigital; }
            set { Inputs[0].LowpassFilterFrequencyDigital = value; }
        }

        public SignalPathWeightingFilterType WeightingFilter
        {
            get { return Inputs[0].WeightingFilter; }
            set { Inputs[0].WeightingFilter = value; }
        }

        /// <summary>
        /// Returns the SPDIF output module's sample rate whatever output connector is selected.
        /// </summary>
        public IDoubleSetting OutputSampleRate
        {
            get { return SpdifOutputSettings.SampleRate; }
        }

        public IClockSyncSettings Clocks
        {
            get { return ClockSyncSettings; }
        }

        ///<summary>Controls the 16 channel PDM input</summary>
        public MultiChPdmInputSettings MultiChPdmInputSettings { get; private set; }

        ///<summary>Controls the way the analyzer can be triggered by external sources.</summary>
        public IExternalTriggerSettings Triggers
        {
            get
            {
                return TriggerSettings;
            }
        }

        /// <summary>
        /// Scans through OmManager inside DoInvoke and copies each module's SerialNumber and ChList
        /// into a new MicPowerModuleInfo. The result is an array, which is empty when the scan
        /// yields nothing.
        /// </summary>
        public IMicrophonePowerModuleInfo[] ScanMicrophonePowerModules()
        {
            return InvokeServices.DoInvoke(() =>
            {
                var modInfoList = new List<IMicrophonePowerModuleInfo>();
                foreach (var micPowerModInfo in OmManager.Instance.ScanMicPowerSupplies())
                {
                    modInfoList.Add(new MicPowerModuleInfo(micPowerModInfo.SerialNumber, micPowerModInfo.ChList));
                }
                return modInfoList.ToArray();
            });
        }

        /// <summary>
        /// Bench-mode interface view of the same DcxSettings object that Dcx returns.
        /// </summary>
        IBenchModeDcxSettings IBenchModeSignalPathSettings.Dcx
        {
            get { return DcxSettings; }
        }

        public IDcxSettings Dcx
        {
            get { return DcxSettings; }
        }

        public IAdcTestSettings AdcTest
        {
            get { return VBiasSettings; }
        }

        /// <summary>
        /// The power amp, headphone amp and mic input members return the wrappers built at the end
        /// of the constructor.
        /// </summary>
        public IPowerAmplifierSettings PowerAmplifier
        {
            get
            {
                return PowerAmpSettings;
            }
        }

        public IHeadphoneAmplifierSettings HeadphoneAmplifier
        {
            get
            {
                return HeadphoneAmpSettings;
            }
        }

        public IMicInputSettings MicInput { get { return MicInputSettings; } }

        /// <summary>
        /// Converts the selection with ToIndex and returns the Inputs entry whose InputIndex
        /// matches. When neither of the two entries matches, ArgumentOutOfRangeException is thrown
        /// from inside the DoInvoke call.
        /// </summary>
        public ISignalPathInputSettings InputSettings(TelviRixInputSelection input)
        {
            return InvokeServices.DoInvoke(() =>
            {
                var inputIdx = input.ToIndex();
                foreach (var i in this.Inputs)
                    if (i.InputIndex == inputIdx)
                        return i;

                throw new ArgumentOutOfRangeException("input", input, null);
            });
        }

        public IAdvancedAnalogOutputSettings AdvancedAnalogOutput
        {
            get { return AnalogOutputConfigurationSettings; }
        }

        public ITransducerInputSetting TransducerInput
        {
            get { return TransducerInputSetting; }
        }

        public ITransducerOutputSetting TransducerOutput
        {
            get { return TransducerOutputSetting; }
        }

        /// <summary>
        /// Reads and writes the balanced output configuration enum through
        /// AnalogOutputConfigurationSetting.
        /// </summary>
        public AnalogBalancedOutputConfigurationType AnalogBalancedOutputConfiguration
        {
            get { return AnalogOutputConfigurationSetting.Value; }
            set { AnalogOutputConfigurationSetting.Value = value; }
        }

        public ISerialDigitalReceiverSettings SerialDigitalReceiver
        {
            get { return SerialRxModSettings; }
        }

        public ISerialDigitalTransmitterSettings SerialDigitalTransmitter
        {
            get { return SerialTxModSettings; }
        }

        public IPsioTxSettings ProgrammableSerialTransmitter
        {
            get { return PsioTxSettings; }
        }

        public IPsioRxSettings ProgrammableSerialReceiver
        {
            get { return PsioRxSettings; }
        }

        /// <summary>
        /// Reads and writes the GenMon-backed loopback setting, so its OnException forwarding
        /// applies to writes made here.
        /// </summary>
        public bool Loopback
        {
            get
            {
                return LoopbackSetting.Value;
            }
            set
            {
                LoopbackSetting.Value = value;
            }
        }

        public IBluetoothLeOutputSettings BluetoothLeOutput
        {
            get { return BluetoothLeOutputSettings; }
        }

        public IBluetoothLeInputSettings BluetoothLeInput
        {
            get { return BluetoothLeInputSettings; }
        }

        /// <summary>
        /// Asks the hardware info on every read whether analog GenMon is supported; no value is
        /// cached.
        /// </summary>
        public bool IsAnalogLoopbackSupported
        {
            get { return InvokeServices.DoInvoke(() => OmManager.Instance.HardwareInfo.SupportsAnalogGenMon); }
        }

        public event EventHandler IsLoopbackChanged
        {
            add { ContextRecord.InputSettings[0].GenMon.ValueChanged += value; }
            remove { ContextRecord.InputSettings[0].GenMon.ValueChanged -= value; }
        }

        /// <summary>
        /// Obsolete with error set. If reached, the getter reports true when the first input's
        /// high-pass filter mode is Bypass, and the setter does nothing.
        /// </summary>
        [Obsolete("This property is obsolete", true)]
        public bool DCCoupled
        {
            get { return InvokeServices.DoInvoke(() => ContextRecord.InputSettings[0].HpFilterMode.Value == HighpassFilterMode.Bypass); }
            set { }
        }

        /// <summary>
        /// Both switcher flags go through their BoolSetting wrappers rather than the context
        /// directly.
        /// </summary>
        public bool UseOutputSwitcher
        {
            get { return _useOutputSwitcherSetting.Value; }
            set { _useOutputSwitcherSetting.Value = value; }
        }

        public bool UseInputSwitcher
        {
            get { return _useInputSwitcherSetting.Value; }
            set { _useInputSwitcherSetting.Value = value; }
        }

        public IOutputSwitcherConfigurationCollection OutputSwitcherConfiguration
        {
            get { return OutputSwitcherSettings; }
        }

        public IInputSwitcherConfigurationCollection InputSwitcherConfiguration
        {
            get { return InputSwitcherSettings; }
        }

        #endregion

        /// <summary>
        /// Hides the base ContextRecord with a cast to SignalPathSetupContext. The constructor
        /// passes exactly that type to the base, and the members after the constructor read the
        /// context through this property.
        /// </summary>
        public new SignalPathSetupContext ContextRecord
        {
            get { return (SignalPathSetupContext)base.ContextRecord; }
        }

        /// <summary>
        ///     Gets the base generator.
        /// </summary>
        /// <value>The base generator.</value>
        public override GenericBaseGenerator BaseGenerator
        {
            // BaseGenerator, ArbGenerator and Generator are three typed views of SpsGenerator.
            get { return SpsGenerator; }
        }

        internal IBaseArbGenerator ArbGenerator
        {
            get { return SpsGenerator; }
        }

        public ISignalPathSetupGenerator Generator
        {
            get { return SpsGenerator; }
        }

        #region ISignalPathSetup impementations

        /// <summary>
        /// Most meter graphs are fetched with GetGraphObject by result type and then cast. The cast
        /// throws InvalidCastException if the object found does not implement the requested
        /// interface.
        /// </summary>
        public IMeterGraph Level
        {
            get
            {
                return (IMeterGraph)GetGraphObject(MeasurementResultType.LevelMeter);
            }
        }

        public IMeterGraph RmsLevelAcPlusDc
        {
            get
            {
                return (IMeterGraph)GetGraphObject(MeasurementResultType.RmsLevelAcPlusDcMeter);
            }
        }

        /// <summary>
        /// Gain indexes ResultCollection by result type directly, instead of calling GetGraphObject
        /// like the neighboring meters.
        /// </summary>
        public IMeterGraph Gain
        {
            get
            {
                return (IMeterGraph)ResultCollection[MeasurementResultType.GainMeter];
            }
        }

        public IMeterGraph ThdNRatio
        {
            get
            {
                return (IMeterGraph)GetGraphObject(MeasurementResultType.ThdNRatioMeter);
            }
        }

        public IMeterGraph Frequency
        {
            get
            {
                return (IMeterGraph)GetGraphObject(MeasurementResultType.FrequencyMeter);
            }
        }


        /// <summary>
        /// Cast to IBitsGraph; CreateResult builds BitsMeter results as BitsResult objects.
        /// </summary>
        public IBitsGraph Bits
        {
            get
            {
                return (IBitsGraph)GetGraphObject(MeasurementResultType.BitsMeter);
            }
        }

        public IMeterGraph ErrorRate
        {
            get
            {
                return (IMeterGraph)GetGraphObject(MeasurementResultType.ErrorRateMeter);
            }
        }

        /// <summary>
        /// The HDMI members below return the wrappers built in the constructor under their
        /// interface types.
        /// </summary>
        public IHdmiOutputSettings HdmiOutput { get { return HdmiOutSettings; } }

        public IHdmiArcOutputSettings HdmiArcOutput { get { return HdmiArcOutSettings; } }

        public IHdmiInputSettings HdmiInput { get { return HdmiInSettings; } }

        public IHdmiArcInputSettings HdmiArcInput { get { return HdmiArcInSettings; } }

        public IHdmi2EArcOutputSettings Hdmi2EArcOutput { get { return Hdmi2EArcOutSettings; } }

        public IHdmi2eArcInputSettings Hdmi2EArcInput { get { return Hdmi2EArcInSettings; } }

        public IHdmi2ArcOutputSettings Hdmi2ArcOutput { get { return Hdmi2ArcOutSettings; } }

        public IHdmi2ArcInputSettings Hdmi2ArcInput { get { return Hdmi2ArcInSettings; } }

        public IHdmi2OutputSettings Hdmi2Output { get { return Hdmi2OutSettings; } }

        public IHdmi2InputSettings Hdmi2Input { get { return Hdmi2InSettings; } }

        /// <summary>
        ///     Gets the reference levels sequence settings.
        /// </summary>
        /// <value>The sequence settings.</value>
        public IReferenceLevelsSequenceSettings SequenceSettings
        {
            get { return RefLevelsSequenceSettings; }
        }

        /// <summary>
        /// Get PowerAmp Settings
        /// </summary>
        public PowerAmplifierSettings PowerAmpSettings { get; private set; }

        /// <summary>
        /// Get Headphone Amp settings.
        /// </summary>
        public HeadphoneAmplifierSettings HeadphoneAmpSettings { get; private set; }

        /// <summary>
        /// Get Mic Input Settings
        /// </summary>
        public MicInputSettings MicInputSettings { get; private set; }

        /// <summary>
        /// Both the read and the write of the context's VerifyConnectionsVisible variable run
        /// inside DoInvoke. VerifyConnectionsVisibleChanged attaches to the same variable.
        /// </summary>
        public bool VerifyConnectionsVisible
        {
            get { return InvokeServices.DoInvoke(() => ContextRecord.VerifyConnectionsVisible.Value); }
            set { InvokeServices.DoInvoke(() => ContextRecord.VerifyConnectionsVisible.Value = value); }
        }

        /// <summary>
        /// Returns the raw value of the context's AdioLevelReading, unlike AdioLevelReading, which
        /// formats it as text.
        /// </summary>
        public double DigitalInterfaceLevel
        {
            get { return InvokeServices.DoInvoke(() => ContextRecord.AdioLevelReading); }
        }

        public event EventHandler VerifyConnectionsVisibleChanged
        {
            add { ContextRecord.VerifyConnectionsVisible.ValueChanged += value; }
            remove { ContextRecord.VerifyConnectionsVisible.ValueChanged -= value; }
        }
        #endregion

        /// <summary>
        ///     Sends the HDMI ARC command.
        /// </summary>
        /// <param name="command">The command.</param>
        public void HdmiArcTxSendCec(CecCommandTypeEnum command)
        {
            // Sends through HdmiArcOutput, the interface view of HdmiArcOutSettings.
            HdmiArcOutput.SendCec(command);
        }

        public IPdmOutputSettings PdmOutput
        {
            get { return PdmOutSettings; }
        }

        public IPdmInputSettings PdmInput
        {
            get { return PdmInSettings; }
        }

        public IAsioSettings Asio
        {
            get { return AsioSettings; }
        }

        public IWindowsAudioOutputSettings WindowsAudioOutput
        {
            get { return WindowsAudioOutputSettings; }
        }

        public IWindowsAudioInputSettings WindowsAudioInput
        {
            get { return WindowsAudioInputSettings; }
        }

        public IAnalogOutputSettings AnalogOutput
        {
            get { return AnalogOutputChannelSettings; }
        }

        public IAnalogInputSettings AnalogInput
        {
            get { return AnalogInputChannelSettings; }
        }

        /// <summary>
        /// The PDM16 interface view of MultiChPdmInputSettings.
        /// </summary>
        public IPDM16InputSettings PDM16Input
        {
            get { return MultiChPdmInputSettings; }
        }

        /// <summary>
        /// Each read returns a new BatteryCurrentInputSettings. It carries no state, and its
        /// ZeroAdjust runs the statebase's battery current calibration.
        /// </summary>
        public IBatteryCurrentInputSettings BatteryCurrentInput
        {
            get { return new BatteryCurrentInputSettings(); }
        }

        /// <summary>
        /// The mic bias and battery power flags read and write their BoolSetting wrappers, while
        /// BatteryVoltage hands out the voltage setting itself.
        /// </summary>
        public bool MicBiasVoltageOn
        {
            get { return MicBiasVoltageSetting.Value; }
            set { MicBiasVoltageSetting.Value = value; }
        }

        public bool BatteryPowerOn
        {
            get { return BatterySetting.Value; }
            set { BatterySetting.Value = value; }
        }

        public IDoubleSetting BatteryVoltage
        {
            get { return BatteryVoltsSetting; }
        }

        /// <summary>
        /// Acoustic input is a per-input setting taken from the first input, while acoustic output
        /// is one setting for the whole setup.
        /// </summary>
        public bool AcousticInput
        {
            get { return Inputs[0].AcousticInput; }
            set { Inputs[0].AcousticInput = value; }
        }

        public bool AcousticOutput
        {
            get => AcousticOutputSetting.Value;
            set => AcousticOutputSetting.Value = value;
        }

        /// <summary>
        /// Attaches to the same AcousticOutputs state variable that AcousticOutputSetting wraps.
        /// </summary>
        public event EventHandler AcousticOutputChanged
        {
            add => ContextRecord.AcousticOutputs.ValueChanged += value;
            remove => ContextRecord.AcousticOutputs.ValueChanged -= value;
        }

        public IEqSettings OutputEq
        {
            get => OutputEqSettings;
        }

        /// <summary>
        /// Obsolete with error set; the expression body throws NotImplementedException if reached.
        /// InputEqChannels returns the first input's EQ settings.
        /// </summary>
        [Obsolete("This property is obsolete", true)]
        public IInputEqSettings InputEq => throw new NotImplementedException();

        public IInputEqSettingsCollection InputEqChannels
        {
            get { return Inputs[0].InputEqSettings; }
        }

        #region setting Reports

        /// <summary>
        /// Results go into the report when at least one result is checked or when the
        /// reference-level sequence auto-sets the generator level.
        /// </summary>
        protected override bool IncludeResultsInReport
        {
            get { return ResultCollection.Any(result => result.Checked) || RefLevelsSequenceSettings.AutoSetGeneratorLevel; }
        }

        /// <summary>
        /// Serializes the settings to a Word document
        /// </summary>
        /// <param name="section">The section.</param>
        public override void SerializeReportSettings(ReportSection section)
        {
            // generator
            section.AddSetting(ReportLabel.Connector, AcousticOutput
                ? string.Format(UserModelResources.Connector_Acoustic,
                    ResourceService.GetString(OutputConnector.Type))
                : ResourceService.GetString(OutputConnector.Type));

            // The connector line above names the output connector, wrapped in the acoustic format
            // when acoustic output is on. This switch then adds the settings of the module that
            // drives that connector. None adds nothing, and a type with no case throws
            // ArgumentOutOfRangeException, so each output connector type needs a case here.
            switch (ContextRecord.OutputConnector.Value)
            {
                case OutputConnectorType.Analog_Unbal:
                case OutputConnectorType.Analog_Bal:
                    SerializeAnalogCommon(section);
                    AnalogOutputConfigurationSettings.SerializeReportSettings(section, ContextRecord.OutputConnector.Value.IsAnalogBal());
                    break;
                // A Vbias output writes the same analog block as the plain analog types and then
                // adds the bias settings.
                case OutputConnectorType.Analog_Unbal_Vbias:
                    SerializeAnalogCommon(section);
                    AnalogOutputConfigurationSettings.SerializeReportSettings(section, ContextRecord.OutputConnector.Value.IsAnalogBal());
                    VBiasSettings.SerializeReportSettings(section);
                    break;
                // SPDIF and both AES types share the one SPDIF output wrapper.
                case OutputConnectorType.Spdif:
                case OutputConnectorType.Aes:
                case OutputConnectorType.Aes_Ebu:
                    SpdifOutputSettings.SerializeReportSettings(section);
                    break;
                case OutputConnectorType.Hdmi:
                    HdmiOutSettings.SerializeReportSettings(section);
                    break;
                case OutputConnectorType.Hdmi2:
                    Hdmi2OutSettings.SerializeReportSettings(section);
                    break;
                case OutputConnectorType.HdmiArc:
                    HdmiArcOutSettings.SerializeReportSettings(section);
                    break;
                case OutputConnectorType.Hdmi2Earc:
                    Hdmi2EArcOutSettings.SerializeReportSettings(section);
                    break;
                case OutputConnectorType.Hdmi2Arc:
                    Hdmi2ArcOutSettings.SerializeReportSettings(section);
                    break;
                case OutputConnectorType.Bluetooth:
                    bluetoothSettings.SerializeOutputReportSettings(section);
                    break;
                case OutputConnectorType.SerDes:
                    SerialTxModSettings.SerializeReportSettings(section);
                    break;
                case OutputConnectorType.Psio:
                    PsioTxSettings.SerializeReportSettings(section);
                    break;
                case OutputConnectorType.Pdm:
                    PdmOutSettings.SerializeReportSettings(section);
                    break;
                case OutputConnectorType.Asio:
                    AsioSettings.SerializeReportOutputSettings(section);
                    break;
                case OutputConnectorType.WinAudio:
                    WindowsAudioOutputSettings.SerializeReportSettings(section);
                    break;
                case OutputConnectorType.Transducer:
                    SerializeAnalogCommon(section);
                    TransducerOutputSetting.SerializeReportSettings(section);
                    break;
                // The Bm speaker and line output write only the common analog block. The power amp
                // and headphone driver write their amplifier settings plus the analog channel
                // settings, without the rest of that block.
                case OutputConnectorType.BmSpeaker:
                    SerializeAnalogCommon(section);
                    break;
                case OutputConnectorType.BmLineOutput:
                    SerializeAnalogCommon(section);
                    break;
                case OutputConnectorType.BmPowerAmp:
                    PowerAmpSettings.SerializeReportSettings(section);
                    AnalogOutputChannelSettings.SerializeReportSettings(section);
                    break;
                case OutputConnectorType.BmHeadphoneDriver:
                    HeadphoneAmpSettings.SerializeReportSettings(section);
                    AnalogOutputChannelSettings.SerializeReportSettings(section);
                    break;
                case OutputConnectorType.BluetoothLe:
                    BluetoothLeOutputSettings.SerializeReportSettings(section);
                    break;
                // With no output connector, nothing is added beyond the connector line.
                case OutputConnectorType.None:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The output switcher settings follow the output block whatever the connector.
            OutputSwitcherSettings.SerializeReportSettings(section);

            // Each input writes its own block and returns its connector type, and ExtCa gets no
            // connector-specific settings. The loopback flag is true only for the input with
            // InputIndex 0 while Loopback is on, so only that input's digital input settings can
            // be suppressed.
            foreach (var inp in Inputs)
            {
                // input
                var inputConn = inp.SerializeReportSettings(section);
                if (inputConn != InputConnectorType.ExtCa)
                {
                    SerializeInputSpecificReportSettings(inputConn, section, (inp.InputIndex == 0 && Loopback) );
                }
            }

            // Additional common/trailer info
            section.AddSetting(ReportLabel.InputDeviceDelay, (ISetting)DeviceDelaySetting);

            // The trailer order is fixed: input switcher, references, Dcx, clock sync, then
            // triggers.
            InputSwitcherSettings.SerializeReportSettings(section);

            References.SerializeReportSettings(section);

            DcxSettings.SerializeReportSettings(section);

            ClockSyncSettings.SerializeReportSettings(section);

            TriggerSettings.SerializeReportSettings(section);
        }

        /// <summary>
        /// Writes the shared analog output block: channel count, analog sine mode and precision
        /// tune, channel settings, output EQ, and a load-module line when Ag52 hardware is present.
        /// </summary>
        private void SerializeAnalogCommon(ReportSection section)
        {
            section.AddSetting(ReportLabel.AnalogOutChannelCount, AnalogOutput.ChannelCount.ToString());
            // The sine mode is written only while its state variable is active. Precision tune is
            // nested inside that check and also needs HighPrecision mode with Eag hardware
            // present, so it never appears without the mode.
            if (ContextRecord.Generator.AnalogSineMode.IsActive())
            {
                section.AddSetting(ReportLabel.AnalogOutSineMode, ResourceService.GetString(ContextRecord.Generator.AnalogSineMode.Value));

                if (ContextRecord.Generator.AnalogSineMode.Value == AnalogSineGeneratorMode.HighPrecision && OmManager.Instance.HardwareInfo.IsEagPresent)
                    section.AddSetting(ReportLabel.AnalogOutPrecisionTune, ContextRecord.Generator.PrecisionTune.Value ? ResourceService.GetString(ResourceString.TrueValue) : ResourceService.GetString(ResourceString.FalseValue));
            }
            AnalogOutputChannelSettings.SerializeReportSettings(section);
            OutputEqSettings.SerializeReportSettings(section);
            // This braceless if governs the AddSetting below, despite the blank lines around it.
            if(OmManager.Instance.HardwareInfo.IsAg52Present)
            
                section.AddSetting(ReportLabel.LoadModule, UserModelResources.Installed);
            
        }
        /// <summary>
        /// Adds the settings for one input's connector. A connector type without a case writes
        /// nothing from the switch but still reaches the bit-depth, jitter and frequency-scaling
        /// checks after it.
        /// </summary>
        private void SerializeInputSpecificReportSettings(InputConnectorType inputConn, ReportSection section, bool isLoopback)
        {
            switch (inputConn)
            {
                case InputConnectorType.Ext:
                case InputConnectorType.ExtSpdif:
                    // In loopback, the first input's external digital settings are left out. The
                    // second argument tells the digital input wrapper whether the connector is
                    // ExtSpdif.
                    if (!isLoopback)
                    {
                        DigitalInSettings.SerializeReportSettings(section, inputConn == InputConnectorType.ExtSpdif);
                    }
                    break;
                case InputConnectorType.Asio:
                    AsioSettings.SerializeReportInputSettings(section);
                    break;
                case InputConnectorType.Bluetooth:
                    bluetoothSettings.SerializeInputReportSettings(section);
                    break;
                // All three analog input types use the channel settings with false as the second
                // argument, as Transducer does below.
                case InputConnectorType.In_Unbal:
                case InputConnectorType.In_Bal:
                case InputConnectorType.In_Unbal_Vbias:
                    AnalogInputChannelSettings.SerializeReportSettings(section, false);
                    break;
                case InputConnectorType.Hdmi:
                    HdmiInSettings.SerializeReportSettings(section);
                    break;
                case InputConnectorType.HdmiArc:
                    HdmiArcInSettings.SerializeReportSettings(section);
                    break;
                case InputConnectorType.Hdmi2:
                    Hdmi2InSettings.SerializeReportSettings(section);
                    break;
                case InputConnectorType.Hdmi2Earc:
                    Hdmi2EArcInSettings.SerializeReportSettings(section);
                    break;
                case InputConnectorType.Hdmi2Arc:
                    Hdmi2ArcInSettings.SerializeReportSettings(section);
                    break;
                case InputConnectorType.SerDes:
                    SerialRxModSettings.SerializeReportSettings(section);
                    break;
                case InputConnectorType.Pdm:
                    PdmInSettings.SerializeReportSettings(section);
                    break;
                case InputConnectorType.Pdm16:
                    MultiChPdmInputSettings.SerializeReportSettings(section);
                    break;
                case InputConnectorType.Transducer:
                    AnalogInputChannelSettings.SerializeReportSettings(section, false);
                    TransducerInputSetting.SerializeReportSettings(section);
                    break;
                case InputConnectorType.BmMicrophone:
                    MicInputSettings.SerializeReportSettings(section);
                    break;
                // An analog file input reports only the full-scale voltage ratio setting.
                case InputConnectorType.AnalogFile:
                    section.AddSetting(ReportLabel.AnalogOutChannelFullScale, FullScaleVoltageRatioSetting);
                    break;
                case InputConnectorType.Psio:
                    PsioRxSettings.SerializeReportSettings(section);
                    break;
                case InputConnectorType.WinAudio:
                    WindowsAudioInputSettings.SerializeReportSettings(section);
                    break;
                case InputConnectorType.BluetoothLe:
                    BluetoothLeInputSettings.SerializeReportSettings(section);
                    break;
            }

            // Bit depth is written when the connector counts as bit-exact under the context's ASIO
            // input scaling mode. The value is read from DigitalInput, the digital input wrapper.
            if (inputConn.IsBitExact(ContextRecord.AsioInputScalingMode.Value))
            {
                section.AddSetting(ReportLabel.DigitalInputBitDepth, DigitalInput.BitDepth.ToString(CultureInfo.InvariantCulture));
            }
            // Jitter and input frequency scaling depend on each setting's Active flag rather than
            // on the connector, so they can appear under any input's block. The fixed sample rate
            // is written only when the scaling type is also written.
            if (DigitalInSettings.MeasureJitterSetting.Active)
            {
                section.AddSetting(ReportLabel.JitterMeasurement, DigitalInSettings.MeasureJitterSetting);
            }

            if (DigitalInSettings.InputFrequencyScalingTypeSetting.Active)
            {
                section.AddSetting(ReportLabel.InputFrequencyScalingType, DigitalInSettings.InputFrequencyScalingTypeSetting);
                if (DigitalInSettings.FixedInputSampleRateSetting.Active)
                {
                    section.AddSetting(ReportLabel.FixedInputSampleRate, DigitalInSettings.FixedInputSampleRateSetting);
                }
            }
        }
        #endregion

        #region result section info

        /// <summary>
        /// The measurement's own name heads the section when the report has results to show, using
        /// the same test as IncludeResultsInReport. Otherwise the base name is used.
        /// </summary>
        protected override string ReportSectionName
        {
            get
            {
                if (RefLevelsSequenceSettings.AutoSetGeneratorLevel || ResultCollection.Any(r => r.Checked))
                {
                    return ResourceService.GetString(MeasurementType.SignalPathSetup);
                }

                return base.ReportSectionName;
            }
        }

        /// <summary>
        /// Returns empty when there are no checked results and no auto generator level. Otherwise,
        /// a non-empty CustomName makes the section use the context's Name value, and without one
        /// the verify-connections resource title is used.
        /// </summary>
        protected override string ExtraReportSettingsSectionName
        {
            get
            {
                if (!RefLevelsSequenceSettings.AutoSetGeneratorLevel && !ResultCollection.Any(r => r.Checked))
                {
                    return String.Empty;
                }
                if (!string.IsNullOrEmpty(ContextRecord.CustomName.Value))
                {
                    return ContextRecord.Name.Value;
                }

                return UserModelResources.ReportSection_VerifyConnections;
            }
        }

        /// <summary>
        /// Calls the base SerializeReportSettings rather than this class's override, so the extra
        /// section carries the base class's settings.
        /// </summary>
        protected override void SerializeExtraReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
        }

        /// <summary>
        /// Left empty because results are written through SerializeExtraReportResults, which calls
        /// the base implementation.
        /// </summary>
        public override void SerializeReportResults(ReportSection measurementSection,
            ISequenceResultCollection sequenceResults) { }

        protected override void SerializeExtraReportResults(ReportSection section,
            ISequenceResultCollection sequenceResults)
        {
            base.SerializeReportResults(section, sequenceResults);
        }

        #endregion

        #region old user model properties

        /// <summary>
        /// Wrapper around the context's output connector; OutputConnector exposes it as
        /// IOutputConnector.
        /// </summary>
        public OutputConnector InternalOutputConnector { get; private set; }

        /// <summary>
        /// Wraps the context's analog output channel count, while OutputChannelCount reads the
        /// state variable directly.
        /// </summary>
        public IntSetting NumOutputChannelsSetting { get; private set; }

        public BoolSetting DigitalOutputProfessionalSetting
        {
            get { return SpdifOutputSettings.ProfessionalSetting; }
        }

        public DoubleSetting DigitalOutputSampleRateSetting
        {
            get { return SpdifOutputSettings.OutputSampleRateSetting; }
        }

        public BoolSetting DigitalUnbalInputTermSetting
        {
            get { return DigitalInSettings.DigitalUnbalInputTermSetting; }
        }

        public BoolSetting DigitalBalInputTermSetting
        {
            get { return DigitalInSettings.DigitalBalInputTermSetting; }
        }

        /// <summary>
        /// The connector check runs inside DoInvoke on each read, so the result follows the current
        /// output connector: SerDes gives the serial transmitter's setting and anything else gives
        /// the SPDIF output's.
        /// </summary>
        public IntSetting DigitalOutputBitDepthSetting
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                    ContextRecord.OutputConnector.Value == OutputConnectorType.SerDes
                ? _serialDigitalOutputBitDepthSetting : SpdifOutputSettings.OutputBitDepthSetting);
            }
        }

        public BoolSetting DigitalOutputDitherSetting
        {
            get { return SpdifOutputSettings.OutputDitherSetting; }
        }

        /// <summary>
        /// Makes the same choice for input: the serial receiver bit depth while a SerDes input is
        /// active, and the digital input module's otherwise.
        /// </summary>
        public IntSetting DigitalInputBitDepthSetting
        {
            get
            {
                return InvokeServices.DoInvoke(() => ContextRecord.IsInputActive(InputConnectorType.SerDes) ?
                _serialDigitalInputBitDepthSetting : DigitalInSettings.DigitalInputBitDepthSetting);
            }
        }

        /// <summary>
        /// Validity settings A and B both come from the SPDIF output wrapper.
        /// </summary>
        public EnumSetting<ValidityBitType> DigitialOutputValiditySetting
        {
            get { return SpdifOutputSettings.OutputValiditySetting; }
        }

        public EnumSetting<ValidityBitType> DigitialOutputValiditySettingB
        {
            get { return SpdifOutputSettings.OutputValiditySettingB; }
        }

        /// <summary>
        /// These three enum settings are built in the constructor, with hardware checks, from the
        /// advanced analog output configuration.
        /// </summary>
        public EnumSetting<AnalogBalancedSourceImpedance> AnalogBalSourceImpedanceSetting { get; private set; }

        public EnumSetting<AnalogUnbalancedSourceImpedance> AnalogUnbalSourceImpedanceSetting { get; private set; }

        public EnumSetting<AnalogBalancedOutputConfigurationType> AnalogOutputConfigurationSetting { get; private set; }

        /// <summary>
        /// Only meaningful on an analog output. Unbal_Vbias uses the unbalanced impedance setting,
        /// and any other connector throws InternalError.
        /// </summary>
        public IEnumSetting AnalogOutputTermSetting
        {
            get
            {
                switch (ContextRecord.OutputConnector.Value)
                {
                    case OutputConnectorType.Analog_Unbal:
                    case OutputConnectorType.Analog_Unbal_Vbias:
                        return AnalogUnbalSourceImpedanceSetting;
                    case OutputConnectorType.Analog_Bal:
                        return AnalogBalSourceImpedanceSetting;
                    default:
                        throw new InternalError("GetAnalogOutputTermSetting called when output not analog");
                }
            }
        }

        /// <summary>
        /// The context's read-only ComputedProfessionalMode state.
        /// DigitalOutputProfessionalSetting, by contrast, is the SPDIF wrapper's writable setting.
        /// </summary>
        public IBoolKind_ReadOnly DigitalOutputProfessionalStateVar
        {
            get { return ContextRecord.ComputedProfessionalMode; }
        }

        /// <summary>
        /// Settling and SettlingParameters return the same collection under two types.
        /// </summary>
        public ISignalPathSetupSettlingParametersCollection Settling
        {
            get { return _settling; }
        }

        public override SettlingParametersCollection SettlingParameters
        {
            get { return _settling; }
        }

        public IBoolSetting UseOutputSwitcherSetting
        {
            get { return _useOutputSwitcherSetting; }
        }

        public IBoolSetting UseInputSwitcherSetting
        {
            get { return _useInputSwitcherSetting; }
        }

        /// <summary>
        /// The HDMI accessors below return single settings from the HDMI output and input wrappers.
        /// </summary>
        public IEnumSetting<HdmiVideoFormat> HdmiVideoFormatSetting
        {
            get { return HdmiOutSettings.VideoFormatSetting; }
        }

        public IBoolSetting HdmiPassThroughSetting
        {
            get { return HdmiOutSettings.PassThroughSetting; }
        }

        public IBoolSetting HdmiEnableHdcpEncryptionSetting
        {
            get { return HdmiOutSettings.EnableHdcpEncryptionSetting; }
        }

        public IIntSetting HdmiVideoColorSetting
        {
            get { return HdmiOutSettings.VideoColorSetting; }
        }
        public IBoolSetting HdmiDisableCecSetting
        {
            get { return HdmiInSettings.DisableCecSetting; }
        }

        public IEnumSetting<HdmiSinkEdidType> HdmiSinkEdidTypeSetting
        {
            get { return HdmiInSettings.SinkEdidTypeSetting; }
        }

        public IEnumSetting<HdmiColorDepth> HdmiColorDepthSetting
        {
            get { return HdmiOutSettings.ColorDepthSetting; }
        }

        public IEnumSetting<HdmiAudioFormat> HdmiAudioFormatSetting
        {
            get { return HdmiOutSettings.AudioFormatSetting; }
        }

        /// <summary>
        /// The waveform file settings come from the generator's InternalWaveformSettings.
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings { get { return SpsGenerator.InternalWaveformSettings; } }

        /// <summary>
        /// The ARC accessors below return single settings from the HDMI ARC input and output
        /// wrappers.
        /// </summary>
        public IEnumSetting ArcInputPhysicalLayerModeSetting
        {
            get { return HdmiArcInSettings.PhysicalLayerModeSetting; }
        }

        public IEnumSetting ArcOutputPhysicalLayerModeSetting
        {
            get { return HdmiArcOutSettings.PhysicalLayerModeSetting; }
        }

        public IEnumSetting ArcOutputTransmitterStateSetting
        {
            get { return HdmiArcOutSettings.TransmitterStateSetting; }
        }

        /// <summary>
        /// Excludes the M_Eia_Rs2015Extra and Ltass_Ieee3044 weightings from this measurement and
        /// leaves every other type to the base rule.
        /// </summary>
        protected override bool IncludeWeighting(WeightingFilterType wt)
        {
            switch (wt)
            {
                case WeightingFilterType.M_Eia_Rs2015Extra:
                case WeightingFilterType.Ltass_Ieee3044:
                    return false;
                default:
                    return base.IncludeWeighting(wt);
            }
        }

        public IAdvancedDigitalOutputSettings AdvancedDigitalOutput
        {
            get { return AdvancedDigitalOutputSettings; }
        }

        /// <summary>
        /// Looks up the regulation meter keyed by result type and input index. An existing result
        /// is returned through an as cast, which yields null if it is not a MeterResult. A missing
        /// one is requested from the context with true as the second argument and then fetched
        /// through GetMeterResult.
        /// </summary>
        private MeterResult GetRegulationMeter(int inputIndex, MeasurementResultType resultType)
        {
            var reg = new ResultKey(resultType, inputIndex);
            var meterResult = _regulationMeters.TryGetResult(reg);
            if (meterResult != null)
                return meterResult as MeterResult;

            // seems like we need to add a new meter
            ContextRecord.GetRegulationMeter(reg, true);
            return _regulationMeters.GetMeterResult(reg);
        }

        /// <summary>
        /// Fetches the frequency and level regulation meters inside DoInvoke. An input index with
        /// no meter yet takes the creation path in GetRegulationMeter.
        /// </summary>
        public IInternalMeter FreqMeterForRegulation(int inputIndex)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetRegulationMeter(inputIndex, MeasurementResultType.FrequencyMeter);
            });
        }

        public IInternalMeter LevelMeterForRegulation(int inputIndex)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return GetRegulationMeter(inputIndex, MeasurementResultType.LevelMeter); });
        }

        /// <summary>
        /// Explicit interface view of References.
        /// </summary>
        IReferences ISignalPathSettings.References
        {
            get { return References; }
        }

        /// <summary>
        /// Gives access to the underlying setting to allow the generator level to be auto-regulated
        /// </summary>
        public IReferenceLevelsAutoGeneratorLevelSetter AutoGeneratorLevel
        {
            // The regulation settings double as the auto generator level setter.
            get { return Regulation; }
        }

        /// <summary>
        /// Gets a value indicating whether the output connector type is supported by the module connections.
        /// </summary>
        public bool IsOutputConnectorValid
        {
            // Reads the context's OutputConnectorValid variable; IsOutputConnectorValidChanged
            // attaches to the same variable.
            get { return ContextRecord.OutputConnectorValid.Value; }
        }

        public event EventHandler IsOutputConnectorValidChanged
        {
            add { ContextRecord.OutputConnectorValid.ValueChanged += value; }
            remove { ContextRecord.OutputConnectorValid.ValueChanged -= value; }
        }

        /// <summary>
        /// Gets <see cref="TedsCalibrationSettings"/> for the active analog input, or null if the input has none.
        /// </summary>
        public TedsCalibrationSettings GetTedsSettings()
        {
            return InvokeServices.DoInvoke(() =>
            {
                // Picks the input by the context's AnalogInputIndex, which must be 0 or 1 to index
                // Inputs, and switches on that input's effective connector. The four analog types
                // share the analog channel TEDS, ASIO uses the active device's, and the Bm
                // microphone and transducer inputs use their own.
                switch (Inputs[ContextRecord.AnalogInputIndex.Value].EffectiveConnector)
                {
                    case InputConnectorType.In_Unbal:
                    case InputConnectorType.In_Bal:
                    case InputConnectorType.In_Unbal_Vbias:
                    case InputConnectorType.In_Bal_Vbias:
                        return AnalogInputChannelSettings.Teds;
                    case InputConnectorType.Asio:
                        return AsioSettings.ActiveDevice.Teds;
                    case InputConnectorType.BmMicrophone:
                        return MicInputSettings.Teds;
                    case InputConnectorType.Transducer:
                        return TransducerInputSetting.Teds;
                }
                return null;
            });
        }

        public TedsSysCheckSettings GetSysCheckSettings()
        {
            return InvokeServices.DoInvoke(() =>
            {
                // Uses the same selection as GetTedsSettings but returns the system-check
                // settings; other connector types give null.
                switch (Inputs[ContextRecord.AnalogInputIndex.Value].EffectiveConnector)
                {
                    case InputConnectorType.In_Unbal:
                    case InputConnectorType.In_Bal:
                    case InputConnectorType.In_Unbal_Vbias:
                    case InputConnectorType.In_Bal_Vbias:
                        return AnalogInputChannelSettings.SysCheck;
                    case InputConnectorType.Asio:
                        return AsioSettings.ActiveDevice.SysCheck;
                    case InputConnectorType.BmMicrophone:
                        return MicInputSettings.SysCheck;
                    case InputConnectorType.Transducer:
                        return TransducerInputSetting.SysCheck;
                }
                return null;

            });
        }

        /// <summary>
        /// An iterator, so the context is read each time the sequence is enumerated. It yields
        /// seven state variables: the output connector, both input connectors, two generator
        /// amplitude flags, the generator type and the selected input index.
        /// </summary>
        public IEnumerable<IScalarKind> ObserveVariables
        {
            get
            {
                yield return ContextRecord.OutputConnector;
                yield return ContextRecord.InputSettings[0].InputConnector;
                yield return ContextRecord.InputSettings[1].InputConnector;               
                yield return ContextRecord.Generator.Ampl.TrackFirst;
                yield return ContextRecord.Generator.Ampl.OffsetActive;
                yield return ContextRecord.Generator.GeneratorType;
                yield return ContextRecord.SelectedInputIndex;
            }
        }

        #endregion

        /// <summary>
        /// Bench-mode view of this setup, created by WrappedSettings. Its results come from the
        /// measurement's ResultCollection, it has no sweep parameters, IsStarted mirrors IsRunning,
        /// IsAnalyzing returns false, and file input is accepted.
        /// </summary>
        public class MeasurementSettings : BenchModeMeasurementBase
        {
            private readonly SignalPathSetupMeasurement _measurement;

            /// <summary>
            /// Passes this measurement's Show, StartMeasurement and StartGenerator members to the
            /// base, with an Undefined bench test function and null, and keeps the measurement for
            /// the overrides below.
            /// </summary>
            internal MeasurementSettings(SignalPathSetupMeasurement m) : base(m.Show, m.StartMeasurement, m.StartGenerator, BenchTestFunction.Undefined, null)
            {
                _measurement = m;
            }
            
            public override ResultCollection Results { get { return _measurement.ResultCollection; } }

            public override IEnumSetting InnerSweepParam { get { return null; } }

            public override NestedSweepSettings NestedSweepSettings { get { return null; } }

            public override bool IsStarted
            {
                get { return _measurement.IsRunning; }
            }

            public override bool IsAnalyzing
            {
                get { return false; }
            }

            public override bool IsValidForFileInput
            {
                get { return true; }
            }
        }

        /// <summary>
        /// Stateless, and created anew by BatteryCurrentInput on each read. Deriving from
        /// MarshalByRefObject lets it be used by reference across .NET remoting boundaries.
        /// ZeroAdjust hands the statebase's RunBatteryCurrentCal to DoInvoke.
        /// </summary>
        private class BatteryCurrentInputSettings : MarshalByRefObject, IBatteryCurrentInputSettings
        {
            public void ZeroAdjust()
            {
                InvokeServices.DoInvoke(OmManager.Instance.Statebase.RunBatteryCurrentCal);
            }
        }

        /// <summary>
        /// Adds named accessors for the four settling kinds this setup measures, each indexing the
        /// base collection by SettlingParametersType.
        /// </summary>
        private class SignalPathSetupSettlingParametersCollection : SettlingParametersCollection, ISignalPathSetupSettlingParametersCollection
        {
            public SignalPathSetupSettlingParametersCollection(ISettlingInfo settling)
                : base(settling) { }

            public ISettlingParameters Level { get { return this[SettlingParametersType.Level]; } }
            public ISettlingParameters RmsLevelAcPlusDc { get { return this[SettlingParametersType.RmsLevelAcPlusDc]; } }
            public ISettlingParameters ThdN { get { return this[SettlingParametersType.ThdN]; } }
            public ISettlingParameters Frequency { get { return this[SettlingParametersType.Frequency]; } }
        }
    }
}
