/*
 * Exposes the time-recording bench measurement's settings as plain typed properties over a
 * TimeSweepSettingsKind state object and a SignalPathSetupContext. The constructor builds one
 * setting wrapper per state variable. Almost every value property reads or writes the Value of one
 * of those wrappers or of RecordSettings, so the wrappers must exist before any property is used.
 * Run and analysis status come from delegates the creator supplies. The graph properties look
 * results up by MeasurementResultType through GetResult. Which trigger types are allowed depends
 * on current state, through IncludeTrigger.
 */
using System;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.BenchMode
{
    public class RecorderSettings : BenchModeMeasurementBase, IRecorderSettings
    {
        private NestedSweepSettings _nestedSweepSettings;
        /// <summary>
        /// Handed in by the creator and returned unchanged by Results; Dispose only drops this
        /// reference and does not dispose it.
        /// </summary>
        private ResultCollection _results;

        /// <summary>
        /// These are called on every read of IsStarted and IsAnalyzing. Nothing is cached, so each
        /// read reflects the creator's answer at that moment.
        /// </summary>
        private readonly Func<bool> _isRunning;
        private readonly Func<bool> _isAnalyzingFiles;
        private readonly TimeSweepSettingsKind _settings;
        private readonly SignalPathSetupContext _setup;

        public DoubleSetting SweepTimeSetting { get; private set; }
        public EnumSetting<TimeSweepRunMode> ModeSetting { get; private set; }
        public EnumSetting<RecorderReadingRate> ReadingRateSetting { get; private set; }
        public BoolSetting MakeSettledReadingsSetting { get; private set; }

        public EnumSetting<TriggerType> TriggerTypeSetting { get; private set; }
        public InputSelectionIntSetting TriggerInputSetting { get; private set; }
        public InputChannelSetting TriggerChannelSetting { get; private set; }
        public DoubleSetting TriggerTimeoutSetting { get; private set; }

        public DoubleSetting TriggerLevelSetting { get; private set; }
        public EnumSetting<LevelSlopeType> LevelSlopeSetting { get; private set; }

        public override NestedSweepSettings NestedSweepSettings { get { return _nestedSweepSettings; } }



        public DoubleSetting PreSweepDelaySetting { get; private set; }
        public RecordToFileSettings RecordSettings { get; private set; }


        /// <summary>
        /// Keeps the passed state objects and wraps each of their state variables. The base
        /// receives the three callbacks, BenchTestFunction.TimeRecording and null. All double
        /// settings and the nested sweep share setupContext.UnitReferences.
        /// </summary>
        internal RecorderSettings(TimeSweepSettingsKind settings, Action activateMeasurement, Action<bool> startMeasurement, Action startGenerator, ResultCollection results,
            SignalPathSetupContext setupContext, Func<bool> isRunning, Func<bool> isAnalyzingFiles)
            : base(activateMeasurement, startMeasurement, startGenerator, BenchTestFunction.TimeRecording, null)
        {
            _results = results;
            // _settings and _setup are assigned before TriggerTypeSetting is built, because
            // IncludeTrigger, which that setting receives, reads both fields.
            _settings = settings;
            _setup = setupContext;

            PreSweepDelaySetting = new DoubleSetting(settings.PreSweepDelay, setupContext.UnitReferences);
            ModeSetting = new EnumSetting<TimeSweepRunMode>(settings.TimeSweepMode);
            SweepTimeSetting = new DoubleSetting(settings.TimeRecorderSettings.SweepTime, setupContext.UnitReferences);
            ReadingRateSetting = new EnumSetting<RecorderReadingRate>(settings.ReadingRate);
            MakeSettledReadingsSetting = new BoolSetting(settings.MakeSettledReadings);
            _isRunning = isRunning;
            _isAnalyzingFiles = isAnalyzingFiles;

            _nestedSweepSettings = new NestedSweepSettings(settings.NestedSweepSettings, setupContext.UnitReferences);
            // Select is deferred, so the effective input connectors are read from the setup
            // context's inputs when RecordToFileSettings enumerates them, not here.
            RecordSettings = new RecordToFileSettings(settings.RecordFileSettings, true, setupContext.InputSettings.Select(i => i.EffectiveInputConnector), setupContext.AsioInputScalingMode);

            // IncludeTrigger is passed in as a predicate over TriggerType values, so the trigger
            // choices depend on generator, hardware and input-file state.
            TriggerTypeSetting = new EnumSetting<TriggerType>(settings.TriggerType, IncludeTrigger);
            TriggerLevelSetting = new DoubleSetting(settings.LevelTrigger.TriggerLevel, setupContext.UnitReferences);
            LevelSlopeSetting = new EnumSetting<LevelSlopeType>(settings.LevelTrigger.LevelSlope);
            TriggerInputSetting = new InputSelectionIntSetting(settings.TriggerInputIndex, setupContext);
            // Receives the same TriggerInputIndex state variable that TriggerInputSetting wraps.
            TriggerChannelSetting = new InputChannelSetting(settings.TriggerChannel, setupContext.GetInputVars, settings.TriggerInputIndex);
            // Only the timeout sets IncrementAmount, to 0.1; the other double settings keep
            // whatever default DoubleSetting has.
            TriggerTimeoutSetting = new DoubleSetting(settings.TriggerTimeout, setupContext.UnitReferences) { IncrementAmount = 0.1 };
        }

        /// <summary>
        /// Decides from current state whether a trigger type applies. While an input file is in
        /// use, TimeGeneratorSweepBegin and External both give false whatever else holds. Otherwise
        /// the first needs GeneratorTriggerActive and the second needs SupportsExtTrig. Level
        /// follows IncludeLevelTrigger, and any other type gives true.
        /// </summary>
        internal bool IncludeTrigger(TriggerType type)
        {
            switch (type)
            {
                case TriggerType.TimeGeneratorSweepBegin:
                    return _settings.GeneratorTriggerActive.Value && !_setup.IsInputFile.Value;
                case TriggerType.External:
                    return _setup.HardwareInfo.SupportsExtTrig && !_setup.IsInputFile.Value;
                case TriggerType.Level:
                    return _settings.IncludeLevelTrigger;
                default:
                    return true;
            }
        }

        public TimeSweepRunMode Mode
        {
            get { return ModeSetting.Value; }
            set { ModeSetting.Value = value; }
        }

        public double FixedTime
        {
            get { return SweepTimeSetting.Value; }
            set { SweepTimeSetting.Value = value; }
        }

        public double PreSweepDelay
        {
            get { return PreSweepDelaySetting.Value; }
            set { PreSweepDelaySetting.Value = value; }
        }

        public INestedSweepSettings NestedSweep
        {
            get { return NestedSweepSettings; }
        }

        public RecorderReadingRate ReadingRate
        {
            get { return ReadingRateSetting.Value; }
            set { ReadingRateSetting.Value = value; }
        }

        public bool MakeSettledReadings
        {
            get { return MakeSettledReadingsSetting.Value; }
            set { MakeSettledReadingsSetting.Value = value; }
        }

        public bool SaveAcquisitionToFile
        {
            // The file-recording properties from here on pass straight through to RecordSettings,
            // which holds those values.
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
            // The older API's 16/24-bit form of the bit depth, as the recording settings keep it.
            get { return RecordSettings.SavedAcquisitionAnalogBitDepth; }
            set { RecordSettings.SavedAcquisitionAnalogBitDepth = value; }
        }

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

        public TriggerType Trigger
        {
            get { return TriggerTypeSetting.Value; }
            set { TriggerTypeSetting.Value = value; }
        }

        /// <summary>
        /// The setting stores an int index. ToInputSelection and ToIndex convert between that index
        /// and TelviRixInputSelection on get and set.
        /// </summary>
        public TelviRixInputSelection TriggerInput
        {
            get { return TriggerInputSetting.Value.ToInputSelection(); }
            set { TriggerInputSetting.Value = value.ToIndex(); }
        }

        /// <summary>
        /// Returns the setting object itself rather than a number, so callers read and write the
        /// level through IDoubleSetting.
        /// </summary>
        public IDoubleSetting TriggerLevel
        {
            get { return TriggerLevelSetting; }
        }

        public LevelSlopeType LevelTriggerSlope
        {
            get { return LevelSlopeSetting.Value; }
            set { LevelSlopeSetting.Value = value; }
        }

        /// <summary>
        /// The setting stores the channel as an int, so the enum is cast on each get and set, with
        /// no range check at this point.
        /// </summary>
        public InputChannelIndex TriggerChannel
        {
            get { return (InputChannelIndex) TriggerChannelSetting.Value; }
            set { TriggerChannelSetting.Value = (int) value; }
        }

        public double TriggerTimeout
        {
            get { return TriggerTimeoutSetting.Value; }
            set { TriggerTimeoutSetting.Value = value; }
        }


        /// <summary>
        /// Calls the base first, then disposes each wrapper and sets it to null. Any property that
        /// reads a wrapper throws NullReferenceException afterwards. _results is released without
        /// being disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            ModeSetting.Dispose();
            ModeSetting = null;
            SweepTimeSetting.Dispose();
            SweepTimeSetting = null;
            PreSweepDelaySetting.Dispose();
            PreSweepDelaySetting = null;

            TriggerTypeSetting.Dispose();
            TriggerTypeSetting = null;
            if (TriggerLevelSetting != null)
            {
                TriggerLevelSetting.Dispose();
                TriggerLevelSetting = null;
            }

            if (LevelSlopeSetting != null)
            {
                LevelSlopeSetting.Dispose();
                LevelSlopeSetting = null;
            }
            TriggerInputSetting.Dispose();
            TriggerInputSetting = null;
            TriggerChannelSetting.Dispose();
            TriggerChannelSetting = null;
            TriggerTimeoutSetting.Dispose();
            TriggerTimeoutSetting = null;


            _nestedSweepSettings.Dispose();
            _nestedSweepSettings = null;

            RecordSettings.Dispose();
            RecordSettings = null;

            ReadingRateSetting.Dispose();
            ReadingRateSetting = null;

            MakeSettledReadingsSetting.Dispose();
            MakeSettledReadingsSetting = null;

            _results = null;
        }


        /// <summary>
        /// Goes through InvokeServices.DoInvoke on every read and runs the delegate supplied to the
        /// constructor.
        /// </summary>
        public override bool IsStarted
        {
            get { return InvokeServices.DoInvoke(() => _isRunning.Invoke()); }
        }

        public override bool IsAnalyzing
        {
            get { return InvokeServices.DoInvoke(() => _isAnalyzingFiles.Invoke()); }
        }

        /// <summary>
        /// True regardless of the current input or trigger settings.
        /// </summary>
        public override bool IsValidForFileInput
        {
            get { return true; }
        }

        public override ResultCollection Results
        {
            get { return _results; }
        }

        /// <summary>
        /// Returns null, so callers of this override must handle that case.
        /// </summary>
        public override IEnumSetting InnerSweepParam
        {
            get { return null; }
        }

        /// <summary>
        /// Hands out the underlying state object itself as ICommandSettings, not a copy.
        /// </summary>
        public ICommandSettings TimeSweepSettingsKind
        {
            get { return _settings; }
        }

        /// <summary>
        /// Each graph property looks up its result by type through the base GetResult and casts it.
        /// A result that is not an IXYGraph throws InvalidCastException, while a null result passes
        /// through as null.
        /// </summary>
        public IXYGraph Level
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.LevelVsTime); }
        }

        public IXYGraph Gain
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.GainVsTime); }
        }

        public IXYGraph Phase
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.PhaseVsTime); }
        }

        public IXYGraph ThdNLevel
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.ThdNLevelVsTime); }
        }

        public IXYGraph ThdNRatio
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.ThdNRatioVsTime); }
        }

        public IXYGraph AverageJitterLevel
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.AverageJitterLevelVsTime); }
        }

        public IXYGraph Sinad
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.SinadRatioVsTime); }
        }

        public IXYGraph ErrorRate
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.ErrorRateVsTime); }
        }

        public IXYGraph BandpassLevel
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.BandpassLevelVsTime); }
        }

        public IXYGraph CrestFactor
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.CrestFactorVsTime); }
        }

        public IXYGraph Frequency
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.FrequencyVsTime); }
        }

        public IXYGraph PeakLevel
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.PeakLevelVsTime); }
        }

        public IXYGraph ImdRatio
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.ImdRatioVsTime); }
        }

        public IXYGraph RmsLevelRatio
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.LevelRatioVsTime); }
        }

        public IXYGraph DigitalInterfaceLevel
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.DigitalInterfaceLevelVsTime); }
        }

        public IXYGraph DcLevel
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.DcLevelVsTime); }
        }

        public IXYGraph ResistanceDcx
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.DcxOhmsVsTime); }
        }

        public IXYGraph DcLevelDcx
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.DcxVoltsVsTime); }
        }

        public IXYGraph InputSampleRate
        {
            get { return (IXYGraph) GetResult(MeasurementResultType.InputSampleRateVsTime); }
        }

        public IXYGraph CrestFactorVsMeasuredLevel
        {
            // The only graph in this class whose result type is not one of the VsTime types.
            get { return (IXYGraph) GetResult(MeasurementResultType.CrestFactorVsMeasuredLevel); }
        }
    }
}
