/*
 * Wraps a multitone analyzer measurement. It builds setting wrappers around the context's state
 * variables, registers most of them for the report, and exposes them and the result graphs through
 * the measurement interface. The constructor creates the generator and each wrapper, and Dispose
 * unsubscribes and disposes that same set. The signal definition is built lazily in
 * InternalDefinition and cached until the selected signal type or blob handle raises ValueChanged,
 * which clears the cache. Signal selection by name matches names case-insensitively, first against
 * the generator's signal name list and then against blob store handles. CreateResult picks the
 * concrete result class for tone-specific result types and leaves the rest to the base class.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class MultitoneAnalyzerMeasurement : BatchMeasurement, IMultitoneAnalyzerMeasurement
    {
        /// <summary>
        /// Wraps the result list's append flag. It is created and disposed here but is neither
        /// registered for the report nor exposed by a property.
        /// </summary>
        private BoolSetting appendSetting;
        private DoubleSetting triggerTimeoutSetting;
        private DoubleSetting maxFrequencyShiftSetting;
        private DoubleSetting skirtWidthSetting;
        private DoubleSetting triggerDelaySetting;
        /// <summary>
        /// Backs TriggerLevel and reads the level value from the LevelTrigger sub-settings of the
        /// context.
        /// </summary>
        private DoubleSetting _triggerLevel;
        public EnumSetting<MultitoneTriggerType> TriggerTypeSetting { get; private set; }
        public IntSetting AveragesSetting { get; private set; }
        public BoolSetting TriggerTimeoutEnabledSetting { get; private set; }
        public BoolSetting FrequencyCorrectionEnabledSetting { get; private set; }

        /// <summary>
        /// Kept so that Dispose detaches the ValueChanged handlers from the same settings object
        /// they were attached to in the constructor.
        /// </summary>
        private MultitoneSettingsKind _mtSettings;

        /// <summary>
        /// Each setting wrapper is created over a state variable of the typed context settings and
        /// then registered with AddSettingToReport under its report label. Every wrapper made here
        /// is disposed in Dispose, so a new setting needs a matching entry there.
        /// </summary>
        internal MultitoneAnalyzerMeasurement(MultitoneContext context)
            : base(context)
        {
            InternalGenerator = new MultitoneGenerator(this, context);
            // The append flag comes from the context's result list rather than from the multitone
            // settings, and it is not added to the report.
            appendSetting = new BoolSetting(((MeasurementContextKind)context).ResultList.Append);

            // settings comes from the typed context passed in, while _mtSettings comes from
            // ContextRecord; both handlers route to one method, so a change to either the signal
            // type or the blob handle invalidates the cached definition.
            var settings = ((MeasurementContextKind<MultitoneContextSettingsKind>)context).Settings;
            _mtSettings = ContextRecord.Settings.MultitoneSettings;
            _mtSettings.SignalHandle.ValueChanged += SignalHandleOnValueChanged;
            _mtSettings.Signal.ValueChanged += SignalHandleOnValueChanged;

            AveragesSetting = new MultitoneAveragesSetting(settings.Averages);
            AddSettingToReport(MeasurementReportSettingLabels.AveragePercent, AveragesSetting, false);
            // The channel choices come from the setup context's GetInputVars delegate, so they
            // follow the inputs of the current setup.
            PhaseReferenceChannelSetting = new InputChannelSetting(settings.PhaseRefChannel, ((MeasurementContextKind)context).SetupContext.GetInputVars, 0);
            AddSettingToReport(MeasurementReportSettingLabels.ReferenceChannel, PhaseReferenceChannelSetting, false);

            // IncludeTriggerType is handed to the enum setting as a per-value predicate over
            // MultitoneTriggerType.
            TriggerTypeSetting = new EnumSetting<MultitoneTriggerType>(settings.TriggerType, IncludeTriggerType);
            AddSettingToReport(MeasurementReportSettingLabels.TriggerType, TriggerTypeSetting, false);
            _triggerLevel = new DoubleSetting(settings.LevelTrigger.TriggerLevel, ((MeasurementContextKind)context).UnitReferences);
            AddSettingToReport(MeasurementReportSettingLabels.TriggerLevel, _triggerLevel, false);
            TriggerChannelSetting = new InputChannelSetting(settings.TriggerChannel, ((MeasurementContextKind)context).SetupContext.GetInputVars, 0);
            AddSettingToReport(MeasurementReportSettingLabels.TriggerChannel, TriggerChannelSetting, false);
            triggerDelaySetting = new DoubleSetting(settings.TriggerDelay, ((MeasurementContextKind)context).UnitReferences);
            AddSettingToReport(MeasurementReportSettingLabels.RetriggerDelay, triggerDelaySetting, false);

            // Only the timeout value is registered for the report. The enable flag that goes with
            // it is exposed but not reported.
            TriggerTimeoutEnabledSetting = new BoolSetting(settings.TriggerTimeoutEnabled);
            triggerTimeoutSetting = new DoubleSetting(settings.TriggerTimeout, ((MeasurementContextKind)context).UnitReferences);
            AddSettingToReport(MeasurementReportSettingLabels.TriggerTimeout, triggerTimeoutSetting, false);

            // The signal trigger receives AddSettingToReport, so it registers its own settings in
            // this measurement's report rather than in a separate one.
            InternalSignalTriggerSettings = new MultitoneSignalTrigger(context, AddSettingToReport);

            // Backed by the EnableSrc state variable, with its label and description taken from
            // resource strings.
            FrequencyCorrectionEnabledSetting = new BoolSetting(settings.EnableSrc, ResourceService.ToResourceString(ResourceString.FrequencyCorrectionLabel), ResourceService.ToResourceString(ResourceString.FrequencyCorrectionDescription));
            AddSettingToReport(MeasurementReportSettingLabels.FrequencyShiftEnabled, FrequencyCorrectionEnabledSetting, false);
            // Both frequency settings use two decimal places of precision and share the context's
            // unit references with the other double settings.
            maxFrequencyShiftSetting = new DoubleSetting(settings.MaxFrequencyShift, ((MeasurementContextKind)context).UnitReferences) { Precision = 2 };
            AddSettingToReport(MeasurementReportSettingLabels.MaximumFrequencyOffset, maxFrequencyShiftSetting, false);
            skirtWidthSetting = new DoubleSetting(settings.SkirtWidth, ((MeasurementContextKind)context).UnitReferences) { Precision = 2 };
            AddSettingToReport(MeasurementReportSettingLabels.SkirtWidth, skirtWidthSetting, false);

            // Gives the inherited weighting filter setting the TD+N filter label in the report.
            UpdateSettingLabel(WeightingFilterSetting, MeasurementReportSettingLabels.TdPlusNFilter);
        }

        /// <summary>
        /// A null value means the definition must be rebuilt on the next InternalDefinition read.
        /// It starts null and is reset by SignalHandleOnValueChanged.
        /// </summary>
        MultitoneDefinitionKnownSignal _currentSignalDefinition = null;
        private void SignalHandleOnValueChanged(object sender, EventArgs e)
        {
            _currentSignalDefinition = null;
        }

        /// <summary>
        /// The signal definition's settings are written first, and only while the multitone
        /// signal's AnalyzeParameters rule is active. The base settings follow. Reading
        /// InternalDefinition here builds and caches the definition if the cache is empty.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
        {
            if (ContextRecord.Settings.MultitoneSettings.MultitoneSignal.IsActive(ActiveRuleType.AnalyzeParameters))
            {
                InternalDefinition.SerializeReportSettings(section);
            }
            base.SerializeReportSettings(section);
        }

        public static MeasurementType MeasurementType
        {
            get { return MeasurementType.MultitoneAnalyzer; }
        }

        /// <summary>
        /// Only args[0] is read, and it must be a MultitoneContext. An empty array throws
        /// IndexOutOfRangeException, and another type throws InvalidCastException.
        /// </summary>
        public static MultitoneAnalyzerMeasurement Create(params object[] args)
        {
            return new MultitoneAnalyzerMeasurement((MultitoneContext)args[0]);
        }

        /// <summary>
        /// The handlers are detached first, so a later signal change no longer reaches this
        /// instance. Then each wrapper created in the constructor is disposed and its field
        /// cleared, and the base class is disposed last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _mtSettings.SignalHandle.ValueChanged -= SignalHandleOnValueChanged;
                _mtSettings.Signal.ValueChanged -= SignalHandleOnValueChanged;
                _mtSettings = null;

                InternalGenerator.Dispose();
                InternalGenerator = null;             

                appendSetting.Dispose();
                appendSetting = null;
                AveragesSetting.Dispose();
                AveragesSetting = null;
                PhaseReferenceChannelSetting.Dispose();
                PhaseReferenceChannelSetting = null;
                maxFrequencyShiftSetting.Dispose();
                maxFrequencyShiftSetting = null;
                skirtWidthSetting.Dispose();
                skirtWidthSetting = null;
                TriggerTypeSetting.Dispose();
                TriggerTypeSetting = null;
                TriggerChannelSetting.Dispose();
                TriggerChannelSetting = null;
                triggerDelaySetting.Dispose();
                triggerDelaySetting = null;
                triggerTimeoutSetting.Dispose();
                triggerTimeoutSetting = null;
                InternalSignalTriggerSettings.Dispose();
                InternalSignalTriggerSettings = null;
                _triggerLevel.Dispose();
                _triggerLevel = null;
                TriggerTimeoutEnabledSetting.Dispose();
                TriggerTimeoutEnabledSetting = null;
                FrequencyCorrectionEnabledSetting.Dispose();
                FrequencyCorrectionEnabledSetting = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the base property with a typed view. The cast succeeds as long as the base holds
        /// the MultitoneContext given to the constructor.
        /// </summary>
        public new MultitoneContext ContextRecord
        {
            get { return (MultitoneContext)base.ContextRecord; }
        }

        /// <summary>
        /// The base class sees the same generator instance that Generator and InternalGenerator
        /// return.
        /// </summary>
        public override GenericBaseGenerator BaseGenerator
        {
            get { return InternalGenerator; }
        }

        public MultitoneTriggerType TriggerType
        {
            get { return TriggerTypeSetting.Value; }
            set { TriggerTypeSetting.Value = value; }
        }

        public IDoubleSetting TriggerDelay
        {
            get { return triggerDelaySetting; }
        }

        /// <summary>
        /// Excludes only one case. For ExternalTrigger while the setup's IsOutputExternal is true,
        /// it returns false; for every other trigger type, or when output is not external, it
        /// returns true.
        /// </summary>
        private bool IncludeTriggerType(MultitoneTriggerType triggerType)
        {
            if (triggerType == MultitoneTriggerType.ExternalTrigger &&
                ContextRecord.SetupContext.IsOutputExternal.Value)
            {
                return false;
            }
            return true;
        }

        public MultitoneSignalTrigger InternalSignalTriggerSettings { get; private set; }

        public IMultitoneSignalTrigger SignalTrigger
        {
            get { return InternalSignalTriggerSettings; }
        }

        public IDoubleSetting TriggerLevel
        {
            get { return _triggerLevel; }
        }

        public bool TriggerTimeoutEnabled
        {
            get { return TriggerTimeoutEnabledSetting.Value; }
            set { TriggerTimeoutEnabledSetting.Value = value; }
        }

        public double TriggerTimeout
        {
            get { return triggerTimeoutSetting.Value; }
            set { triggerTimeoutSetting.Value = value; }
        }

        public IDoubleSetting TriggerTimeoutSetting
        {
            get { return triggerTimeoutSetting; }
        }

        public IDoubleSetting MaxFrequencyShift
        {
            get { return maxFrequencyShiftSetting; }
        }

        public bool FrequencyCorrectionEnabled
        {
            get { return FrequencyCorrectionEnabledSetting.Value; }
            set { FrequencyCorrectionEnabledSetting.Value = value; }
        }

        public IDoubleSetting SkirtWidth
        {
            get { return skirtWidthSetting; }
        }

        /// <summary>
        /// The setting stores a plain int, so the channel enum is cast to and from that int in both
        /// directions.
        /// </summary>
        public InputChannelIndex TriggerChannel
        {
            get { return (InputChannelIndex)TriggerChannelSetting.Value; }
            set { TriggerChannelSetting.Value = (int)value; }
        }

        public int Averages
        {
            get { return AveragesSetting.Value; }
            set { AveragesSetting.Value = value; }
        }

        /// <summary>
        /// These recording properties pass straight through to RecordSettings without any
        /// conversion.
        /// </summary>
        public bool SaveAcquisitionToFile
        {
            get { return RecordSettings.SaveAcquisitionToFile; }
            set { RecordSettings.SaveAcquisitionToFile = value; }
        }

        public bool ReplaceSavedFile
        {
            get { return RecordSettings.ReplaceSavedFile; }
            set { RecordSettings.ReplaceSavedFile = value; }
        }

        public RecordedAudioType SavedAcquisitionAudioType
        {
            get { return RecordSettings.SavedAcquisitionAudioType; }
            set { RecordSettings.SavedAcquisitionAudioType = value; }
        }

        public MeasurementRecorderBitDepthType SavedAcquisitionAnalogBitDepth
        {
            // The analog bit depth has no floating-point choice, so a stored floating-point depth
            // is reported as 32-bit. The setter stores the value as given, so a later read may not
            // return the value that was set.
            get { return (RecordSettings.SavedAcquisitionBitDepth == SavedAcquisitionBitDepthType.FloatingPoint) ? MeasurementRecorderBitDepthType.Bits32 : RecordSettings.SavedAcquisitionAnalogBitDepth; }
            set { RecordSettings.SavedAcquisitionAnalogBitDepth = value; }
        }

        /// <summary>
        /// This value decides whether the analog bit depth getter above reports 32-bit instead of
        /// its stored depth.
        /// </summary>
        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
        {
            get { return RecordSettings.SavedAcquisitionBitDepth; }
            set { RecordSettings.SavedAcquisitionBitDepth = value; }
        }

        public string SavedAcquisitionFolderName
        {
            get { return RecordSettings.SavedAcquisitionFolderName; }
            set { RecordSettings.SavedAcquisitionFolderName = value; }
        }

        public string SavedAcquisitionFileName
        {
            get { return RecordSettings.SavedAcquisitionFileName; }
            set { RecordSettings.SavedAcquisitionFileName = value; }
        }

        public string[] MultitoneSignalNames
        {
            // The names are fetched through InvokeServices.DoInvoke. The setter of MultitoneSignal
            // depends on their order matching the signal type values.
            get { return InvokeServices.DoInvoke(() => MultitoneGenerator.GetMultitoneSignalNames(true)); }
        }

        public string MultitoneSignal
        {
            get
            {
                // For BlobFile it returns the selected blob handle's name. For any other type it
                // returns the resource string of the enum value.
                return InvokeServices.DoInvoke(() =>
                {
                    var selectedSignal = ContextRecord.Settings.MultitoneSettings.Signal.Value;
                    if (selectedSignal == MultitoneSignalType.BlobFile)
                    {
                        return ContextRecord.Settings.MultitoneSettings.SignalHandle.Value.Name;
                    }
                    return ResourceService.GetString(selectedSignal);
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    // A value equal to the current name, ignoring case, returns without selecting
                    // anything again.
                    if (string.Compare(value, MultitoneSignal, true) == 0)
                    {
                        return;
                    }

                    // index is the position of the name in MultitoneSignalNames. It is cast
                    // directly to MultitoneSignalType, so the list order must follow the enum
                    // order for known signals.
                    var index = 0;
                    foreach (var name in MultitoneSignalNames)
                    {
                        if (string.Compare(name, value, true) == 0)
                        {
                            // A position up to and including KnownSignalCount selects a known
                            // signal type. For example, a name found at position 2 selects
                            // (MultitoneSignalType)2 with no handle.
                            if (index <= DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.MultitoneSignal.KnownSignalCount)
                            {
                                ContextRecord.SelectSignal((MultitoneSignalType)index, null);
                                return;
                            }
                            else
                            {
                                // Positions beyond the known signals are treated as blob names.
                                // The first blob of type MultitoneDefinition, Waveform or
                                // Multisine whose name matches, ignoring case, is selected as a
                                // BlobFile signal.
                                foreach (var handle in BlobStore.Instance.GetAllBlobHandles())
                                {
                                    if (handle.Type == BlobType.MultitoneDefinition || handle.Type == BlobType.Waveform || handle.Type == BlobType.Multisine)
                                    {
                                        if (string.Compare(handle.Name, value, true) == 0)
                                        {
                                            ContextRecord.SelectSignal(MultitoneSignalType.BlobFile, handle);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        // If a name matched but no blob carried it, the scan continues with the
                        // remaining names.
                        index++;
                    }

                    // Reached when no name matched, or no blob matched the name, so an unknown
                    // value throws ValueNotValid.
                    throw APError.ValueNotValid.MakeException();
                });
            }
        }

        public IMultitoneSignalDefinition MultitoneSignalDefinition
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // UnknownSignal yields the shared unknown-definition instance. Any other type
                    // returns the cached definition, which is built here if needed.
                    if (ContextRecord.Settings.MultitoneSettings.Signal.Value != MultitoneSignalType.UnknownSignal)
                    {
                        return (IMultitoneSignalDefinition)InternalDefinition;
                    }
                    return MultitoneDefintionUnknown.Instance;
                });
            }
        }

        public void SelectSignalHandle(BlobHandle signalHandle, bool selectIntoGenerator)
        {
            // Always selects the handle as a BlobFile signal in the context.
            ContextRecord.SelectSignal(MultitoneSignalType.BlobFile, signalHandle);
        }

        /// <summary>
        /// This overload marks the load as coming from the API by passing true for fromAPI.
        /// </summary>
        public void LoadMultitoneSignalFile(string fileName, bool replaceIfExists)
        {
            LoadMultitoneSignalFile(fileName, replaceIfExists, true);
        }


        public void LoadMultitoneSignalFile(string fileName, bool replaceIfExists, bool fromAPI)
        {
            // The shared loader receives a callback that loads the file's definition into the
            // context, and it uses Multisine as the blob type.
            InvokeServices.DoInvoke(() => ExternalSignalDefinitionBase.LoadSignalFile(fileName, fromAPI, replaceIfExists,
                (fn) => ContextRecord.LoadDefinitionFromFile(fn), BlobType.Multisine));
        }

        public void GetSelectedSignalParameters(bool minPrecision, out string minFreq, out string maxFreq, out string numTones)
        {
            // Reads InternalDefinition, so the definition is built first if the cache is empty.
            MultitoneDefinitionKnownSignal.GetSignalParameters(InternalDefinition, minPrecision, out minFreq, out maxFreq, out numTones);
        }

        public MultitoneSignal InternalMultitoneSignal
        {
            get { return ContextRecord.Settings.MultitoneSettings.MultitoneSignal.Value; }
        }

        /// <summary>
        /// Builds from the current signal name and MultitoneSignal value, with unit references
        /// taken from the active signal path setup rather than from this measurement's context. The
        /// result is cached until a signal or handle change clears it.
        /// </summary>
        public MultitoneDefinitionKnownSignal InternalDefinition
        {
            get
            {
                if (_currentSignalDefinition == null)
                {
                    var signal = new MultitoneDefinitionKnownSignal(MultitoneSignal, InternalMultitoneSignal,
                        ((MeasurementContextKind)OmManager.Instance.ActiveSignalPath.SignalPathSetup).UnitReferences);

                    Action saveFunction = null;

                    var signalHandle = ContextRecord.Settings.MultitoneSettings.SignalHandle.Value;
                    // A save function is set only for MultitoneDefinition or Multisine handles. A
                    // null handle or a Waveform handle leaves saveFunction null.
                    if (signalHandle != null)
                    {
                        if (signalHandle.Type == BlobType.MultitoneDefinition || signalHandle.Type == BlobType.Multisine)
                        {
                            // The closure captures the handle current at build time. A handle
                            // change clears the cache, so the next build captures the new handle.
                            saveFunction = () =>
                            {
                                signal.UpdateBlobHandle(signalHandle);
                            };
                        }
                    }
                    signal.SetSaveFunction(saveFunction);
                    _currentSignalDefinition = signal;
                }
                return _currentSignalDefinition;
            }
        }

        /// <summary>
        /// Subscriptions go straight to the multitone settings object of ContextRecord, so this
        /// measurement keeps no list of handlers of its own.
        /// </summary>
        public event EventHandler SignalDefinitionChanged
        {
            add { ContextRecord.Settings.MultitoneSettings.SignalDefinitionChanged += value; }
            remove { ContextRecord.Settings.MultitoneSettings.SignalDefinitionChanged -= value; }
        }

        public IMultitoneGenerator Generator
        {
            get { return InternalGenerator; }
        }

        public MultitoneGenerator InternalGenerator { get; private set; }

        /// <summary>
        /// Each graph property casts what GetGraphObject returns for its result type. An object of
        /// another type throws InvalidCastException, while null passes through the cast.
        /// </summary>
        public IXYGraph Level
        {
            get { return (IXYGraph)GetGraphObject(MeasurementResultType.LevelVsFrequency); }
        }

        public IXYGraph Gain
        {
            get { return (IXYGraph)GetGraphObject(MeasurementResultType.GainVsFrequency); }
        }

        public IRelativeLevelXYGraph RelativeLevel
        {
            get { return (IRelativeLevelXYGraph)GetGraphObject(MeasurementResultType.RelativeLevelVsFrequency); }
        }

        public IDeviationMeterGraph Deviation
        {
            get { return (IDeviationMeterGraph)GetGraphObject(MeasurementResultType.DeviationMeter); }
        }

        public IXYGraph FFTSpectrum
        {
            get { return (IXYGraph)GetGraphObject(MeasurementResultType.FFTSpectrum); }
        }

        public IXYGraph NoiseDensity
        {
            get { return (IXYGraph)GetGraphObject(MeasurementResultType.NoiseDensitySpectrum); }
        }

        public IXYGraph TdPlusNSpectrum
        {
            get { return (IXYGraph)GetGraphObject(MeasurementResultType.TdPlusNSpectrum); }
        }

        /// <summary>
        /// The explicit interface member returns the TdPlusNRatioMeter object as a ratio tone meter
        /// graph. The public property of the same name casts it to IMeterGraph, and CreateResult
        /// builds a RatioToneMeterResult for that type.
        /// </summary>
        IRatioToneMeterGraph IMultitoneAnalyzerMeasurement.TotalDistortionPlusNoiseRatio
        {
            get { return (IRatioToneMeterGraph)GetGraphObject(MeasurementResultType.TdPlusNRatioMeter); }
        }

        public IXYGraph CrosstalkVsFrequency
        {
            get { return (IXYGraph)GetGraphObject(MeasurementResultType.CrosstalkVsFrequency); }
        }

        public IMeterGraph TotalDistortionPlusNoiseLevel
        {
            get { return (IMeterGraph)GetGraphObject(MeasurementResultType.TdPlusNLevelMeter); }
        }

        public IMeterGraph DCLevel
        {
            get { return (IMeterGraph)GetGraphObject(MeasurementResultType.DcLevelMeter); }
        }

        public IMeterGraph TotalDistortionPlusNoiseRatio
        {
            get { return (IMeterGraph)GetGraphObject(MeasurementResultType.TdPlusNRatioMeter); }
        }

        public IRatioToneMeterGraph SignalToNoiseRatio
        {
            get { return (IRatioToneMeterGraph)GetGraphObject(MeasurementResultType.SignalToNoiseRatioMeter); }
        }

        public IMeterGraph NoiseLevel
        {
            get { return (IMeterGraph)GetGraphObject(MeasurementResultType.NoiseRmsLevelMeter); }
        }

        public IToneCrosstalkMeterGraph ToneCrosstalk
        {
            get { return (IToneCrosstalkMeterGraph)GetGraphObject(MeasurementResultType.ToneCrosstalkMeter); }
        }

        public IXYGraph Phase
        {
            get { return (IXYGraph)GetGraphObject(MeasurementResultType.PhaseVsFrequency); }
        }

        public IToneMeterGraph ToneInterchannelPhase
        {
            get { return (IToneMeterGraph)GetGraphObject(MeasurementResultType.ToneInterchannelPhaseMeter); }
        }

        public IMeterGraph TotalRmsLevel
        {
            get { return (IMeterGraph)GetGraphObject(MeasurementResultType.TotalRmsLevelMeter); }
        }

        public IToneMeterGraph ToneRmsLevel
        {
            get { return (IToneMeterGraph)GetGraphObject(MeasurementResultType.ToneRmsLevelMeter); }
        }

        public IToneMeterGraph MaximumToneLevel
        {
            get { return (IToneMeterGraph)GetGraphObject(MeasurementResultType.MaximumToneLevelMeter); }
        }

        public IMeterGraph FrequencyShift
        {
            get { return (IMeterGraph)GetGraphObject(MeasurementResultType.FrequencyShiftMeter); }
        }

        public IAcquiredWaveformGraph AcquiredWaveform
        {
            get { return (IAcquiredWaveformGraph)GetGraphObject(MeasurementResultType.AcquiredWaveform); }
        }

        public InputChannelSetting TriggerChannelSetting { get; private set; }

        /// <summary>
        /// No settling parameters collection is provided for this measurement.
        /// </summary>
        public override SettlingParametersCollection SettlingParameters
        {
            get { return null; }
        }

        /// <summary>
        /// Waveform file settings come from the generator rather than from this measurement's
        /// context.
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings
        {
            get { return InternalGenerator.InternalWaveformSettings; }
        }

        public MultitoneGeneratorType GeneratorType
        {
            // Reads the generator type from the context's generator state through
            // InvokeServices.DoInvoke.
            get { return InvokeServices.DoInvoke(() => ContextRecord.Generator.GeneratorType.Value); }
        }

        public InputChannelSetting PhaseReferenceChannelSetting { get; private set; }

        public InputChannelIndex PhaseReferenceChannel
        {
            get { return (InputChannelIndex)PhaseReferenceChannelSetting.Value; }
            set { PhaseReferenceChannelSetting.Value = (int)value; }
        }

        /// <summary>
        /// Marked obsolete with error set to true, so any compiled use is an error. Both properties
        /// forward to the inherited noise weighting members.
        /// </summary>
        [Obsolete("This property is obsolete", true)]
        public WeightingFilterType TdPlusNFilter
        {
            get { return NoiseWeighting; }
            set { NoiseWeighting = value; }
        }

        [Obsolete("This property is obsolete", true)]
        public bool TdPlusNFilterEnabled
        {
            get { return NoiseWeightingEnabled; }
            set { NoiseWeightingEnabled = value; }
        }

        /// <summary>
        /// Overrides only the list of offered values. The stored integer comes from the state
        /// variable and is not limited by this class.
        /// </summary>
        class MultitoneAveragesSetting : IntSetting
        {
            public MultitoneAveragesSetting(IIntKind_ReadWrite sv)
                : base(sv)
            {
            }
            /// <summary>
            /// A new array is built on each read: i = 0 gives "1" and i = 7 gives "8", so eight
            /// choices are offered, from 1 through 8.
            /// </summary>
            public override string[] Values
            {
                get
                {
                    string[] values = new string[8];
                    for (int i = 0; i < values.Length; ++i)
                    {
                        values[i] = (i + 1).ToString();
                    }
                    return values;
                }
            }
        }



        /// <summary>
        /// Signal-to-noise results need the ratio tone meter result type, the tone crosstalk meter
        /// its crosstalk pair and the tone interchannel phase meter its tone (of those both channels
        /// carry). All other kinds are built by the base class.
        /// </summary>
        internal override ResultBase CreateResult(ResultKindBase resultKind, ResultParameters resultParams)
        {
            // The signal-to-noise ratio meter and the TD+N ratio meter both use the ratio tone
            // result. Each branch casts resultKind to the kind class its result needs, and a kind
            // of another class throws InvalidCastException.
            if (resultKind.ResultType.Equals(MeasurementResultType.SignalToNoiseRatioMeter) || resultKind.ResultType.Equals(MeasurementResultType.TdPlusNRatioMeter))
            {
                return new RatioToneMeterResult(resultParams, (RatioToneMeterKind)resultKind);
            }

            if (resultKind.ResultType.Equals(MeasurementResultType.ToneCrosstalkMeter))
            {
                return new ToneCrosstalkMeterResult(resultParams, (ToneCrosstalkMeterKind)resultKind);
            }

            if (resultKind.ResultType.Equals(MeasurementResultType.ToneInterchannelPhaseMeter))
            {
                // The phase meter passes the flags true, false. This is the reverse of the pair
                // passed for the two level tone meters below.
                return new ToneMeterResult(resultParams, (ToneMeterKind)resultKind, true, false);
            }

            if (resultKind.ResultType.Equals(MeasurementResultType.ToneRmsLevelMeter) || resultKind.ResultType.Equals(MeasurementResultType.MaximumToneLevelMeter))
            {
                return new ToneMeterResult(resultParams, (ToneMeterKind)resultKind, false, true);
            }

            // Every result type not matched above is created by the base class.
            return base.CreateResult(resultKind, resultParams);
        }
    }
}
