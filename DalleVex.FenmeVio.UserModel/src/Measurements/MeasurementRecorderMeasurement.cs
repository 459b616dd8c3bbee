/*
 * Wraps the recorder's state variables, taken from a MeasurementRecorderContext, in setting
 * objects and exposes them through typed properties for the API interface. The constructor builds
 * the generator first and then each setting, adding every setting except the stop-on-unlock one to
 * the report; Dispose tears them all down again before calling the base. Which trigger types are
 * offered is decided by IncludeTriggerType, which the trigger-type setting calls back into.
 * Recording-to-file properties forward to the base class's RecordSettings. Result graphs are read
 * by result type from ResultCollection or GetGraphObject.
 */
using System;

using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.CustomProcessing.MeasurementSupport;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.Reports;

using static DalleVex.Core.ResourceService;
using static DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public class MeasurementRecorderMeasurement : BatchMeasurement, DalleVex.API.IMeasurementRecorderMeasurement
	{
        public static MeasurementType MeasurementType => MeasurementType.MeasurementRecorder;

		public DoubleSetting SweepTimeSetting{get;private set;}
		public EnumSetting<MeasurementRecorderReadingRate>	ReadingRateSetting{get;private set;}
		public DoubleSetting NotchTuningFrequencySetting{get;private set;}
		public EnumSetting<FilterTuningType> NotchTuningModeSetting {get;private set;}

		/// <summary>
		/// One entry per element of context.Settings.PhaseRefChannels; callers pick an entry by
		/// converting a TelviRixInputSelection to an index.
		/// </summary>
		public InputChannelSetting[]			PhaseReferenceChannelSettings{get;private set;}

		public EnumSetting<BandpassSelectivityType> SelectivityTypeSetting{get;private set;} 

		//for rectangular band tune mode
		private DoubleSetting _rectBandMinFreq;
		private DoubleSetting _rectBandMaxFreq;

		public EnumSetting<FilterTuningType> FilterTuningMode{get;private set;}
		public DoubleSetting FixedTuningFrequencySetting {get; private set;}

		public EnumSetting<TriggerType> TriggerTypeSetting { get; private set; }
		public InputChannelSetting TriggerChannelSetting { get; private set; }
		public InputSelectionIntSetting TriggerInputSetting { get; private set; }
		public DoubleSetting TriggerLevelSetting { get; private set; }
		public DoubleSetting TriggerTimeoutSetting { get; private set; }
		public EnumSetting<LevelSlopeType> LevelSlopeSetting { get; private set; }

		/// <summary>
		/// Private and never added to the report; reachable only through StopOnUnlock.
		/// </summary>
		private BoolSetting _stopOnUnlockSetting;

		private MeasurementRecorderContext _context;

		/// <summary>
		/// Read once from the hardware info in the constructor; IncludeTriggerType uses it to
		/// filter the External trigger type.
		/// </summary>
		private readonly bool _allowExtTrig;

		public override void SerializeReportSettings(ReportSection section)
		{
			// Updates the label of the first phase reference setting. The third argument is
			// PhaseRefChan2's resource string only when input B's phase reference setting is
			// active, and null otherwise. It runs before the base call so the change is in place
			// when the base writes the settings into the section.
			UpdateSettingLabel(PhaseReferenceChannelSettings[0],
				ReportLabel.PhaseRefChan1, 
				PhaseReferenceChannelSettings[Definitions.Input.INPUT_B.ToIndex()].Active ? 
					ReportLabel.PhaseRefChan2.ToResourceString() : 
					null);
			base.SerializeReportSettings(section);
		}

		/// <summary>
		/// Passed as a delegate to TriggerTypeSetting, so it filters which trigger types that
		/// setting accepts. It reads _context, which the constructor assigns before building the
		/// trigger setting. Any type not listed here is always included.
		/// </summary>
		internal bool IncludeTriggerType(TriggerType type)
		{
			switch (type)
			{
				case TriggerType.InternalFix:
					// InternalFix is available only while the generator trigger state variable is
					// true.
					return _context.Settings.GeneratorTriggerActive.Value;
				case TriggerType.External:
					// can't use ext trig if we are doing file analysis
					return _allowExtTrig && !_context.FileAnalysisSettings.WavefilePathsActive.Value;
				case TriggerType.Level:
					return _context.Settings.IncludeLevelTrigger;
				default:
					return true;
			}
		}
		internal MeasurementRecorderMeasurement(MeasurementRecorderContext context)
			: base(context) 
		{
			// Assigned first because IncludeTriggerType, handed to a setting later in this
			// constructor, depends on it.
			_context = context;

            _allowExtTrig = context.SetupContext.HardwareInfo.SupportsExtTrig;

            // Created before any setting because BaseGenerator, Generator and WaveformFileSettings
            // all return this instance.
            InternalGenerator = new MeasurementRecorderGenerator(this);

			SweepTimeSetting = new DoubleSetting(_context.Settings.RecorderSettings.SweepTime, _context.UnitReferences);
			AddSettingToReport(ReportLabel.MeasurementRectorder_SweepTime, SweepTimeSetting);

			ReadingRateSetting = new EnumSetting<MeasurementRecorderReadingRate>(_context.Settings.RecorderSettings.ReadingRate);
			AddSettingToReport(ReportLabel.MeasurementRectorder_ReadingRate, ReadingRateSetting);

			// The array length follows the number of phase reference state variables, and each
			// setting is given its own index as its third argument.
			PhaseReferenceChannelSettings	= new InputChannelSetting[context.Settings.PhaseRefChannels.Length];

			for(int i = 0; i < PhaseReferenceChannelSettings.Length; ++i)
			{
				PhaseReferenceChannelSettings[i] = new InputChannelSetting(
					context.Settings.PhaseRefChannels[i],
					context.SetupContext.GetInputVars,
					i);
				// The label value is computed from the index. Index 0 gives 1, index 1 gives 3 and
				// index 2 gives 4, so the value 2 is skipped.
				AddSettingToReport(
					(ReportLabel)(i == 0 ? 1 : 2 + i),
					PhaseReferenceChannelSettings[i]);
			} 

			AnalogInputBandwidthSetting = new SignalAnalyzerBandwidthSetting(
                _context.Settings.AnalogInputBandwidth,
				_context.Settings.MaxAnalogInputBandwidth);
			AddSettingToReport(ReportLabel.GenSettingsSignalAnalyzerBandwidthSetting, AnalogInputBandwidthSetting);

			SelectivityTypeSetting = new EnumSetting<BandpassSelectivityType>(_context.Settings.Selectivity);
			AddSettingToReport(ReportLabel.MeasSettingsSelectivityType, SelectivityTypeSetting);

			// Unlike SweepTimeSetting, which takes _context.UnitReferences, the rectangular band
			// limits and tuning frequencies take SetupContext.UnitReferences.
			_rectBandMinFreq = new DoubleSetting(_context.Settings.RectangularBandMinFreq, _context.SetupContext.UnitReferences);
			AddSettingToReport(ReportLabel.RectangularBandMinFreq, _rectBandMinFreq);

			_rectBandMaxFreq = new DoubleSetting(_context.Settings.RectangularBandMaxFreq, _context.SetupContext.UnitReferences);
			AddSettingToReport(ReportLabel.RectangularBandMaxFreq, _rectBandMaxFreq);

			FilterTuningMode = new EnumSetting<FilterTuningType>(_context.Settings.FilterTuning.FilterTuningMode, _context.Settings.FilterTuning.IsTuningAllowed);
			AddSettingToReport(ReportLabel.BandpassFilterTuning, FilterTuningMode);
			FixedTuningFrequencySetting = new DoubleSetting(_context.Settings.FilterTuning.FixedTuningFrequency, _context.SetupContext.UnitReferences);
			AddSettingToReport(ReportLabel.BandpassFilterTuningFrequency, FixedTuningFrequencySetting);

			NotchTuningModeSetting = new EnumSetting<FilterTuningType>(_context.Settings.NotchFilterTuning.FilterTuningMode, _context.Settings.NotchFilterTuning.IsTuningAllowed);
			AddSettingToReport(ReportLabel.NotchFilterTuning, NotchTuningModeSetting);
			NotchTuningFrequencySetting = new DoubleSetting(_context.Settings.NotchFilterTuning.FixedTuningFrequency, _context.SetupContext.UnitReferences);
			AddSettingToReport(ReportLabel.NotchFilterTuningFrequency, NotchTuningFrequencySetting);

			_stopOnUnlockSetting = new BoolSetting(_context.Settings.StopOnUnlock);

			// IncludeTriggerType is passed as a method group, so later queries of allowed types
			// reflect the current generator-trigger, file-analysis and level-trigger state.
			TriggerTypeSetting = new EnumSetting<TriggerType>(_context.Settings.TriggerType, IncludeTriggerType);
			AddSettingToReport(ReportLabel.GenSettingsTriggerMode, TriggerTypeSetting);

			TriggerInputSetting = new InputSelectionIntSetting(_context.Settings.TriggerInput, _context.SetupContext);
			AddSettingToReport(ReportLabel.MeasSettingsTrigInput, TriggerInputSetting);

			// Gets the trigger input state variable as its third argument, where each phase
			// reference setting gets its array index.
			TriggerChannelSetting = new InputChannelSetting(_context.Settings.TriggerChannel, _context.SetupContext.GetInputVars, _context.Settings.TriggerInput);
			AddSettingToReport(ReportLabel.MeasSettingsTrigChan, TriggerChannelSetting);

			// Level and timeout take References.RefValues instead of the unit references used by
			// the frequency settings.
			TriggerLevelSetting = new DoubleSetting(_context.Settings.LevelTrigger.TriggerLevel, _context.SetupContext.References.RefValues);
			AddSettingToReport(ReportLabel.GenSettingsTriggerLevel, TriggerLevelSetting);

			LevelSlopeSetting = new EnumSetting<LevelSlopeType>(_context.Settings.LevelTrigger.LevelSlope);
			AddSettingToReport(ReportLabel.MeasSettingsTrigSlope, LevelSlopeSetting);

			TriggerTimeoutSetting = new DoubleSetting(_context.Settings.TriggerTimeout, _context.SetupContext.References.RefValues);
			AddSettingToReport(ReportLabel.GenSettingsTriggerTimeout, TriggerTimeoutSetting);
		}

		/// <summary>
		/// args[0] must be a MeasurementRecorderContext: another type throws InvalidCastException,
		/// and an empty array throws IndexOutOfRangeException.
		/// </summary>
		public static MeasurementRecorderMeasurement Create(params object[] args)
		{
			return new MeasurementRecorderMeasurement((MeasurementRecorderContext)args[0]);
		}

		/// <summary>
		/// Each owned setting and the generator are disposed and then nulled, and only after that
		/// is the base disposed. Only the trigger settings use null-conditional calls; every other
		/// setting is expected to be non-null here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				InternalGenerator.Dispose();
				InternalGenerator = null;
				SweepTimeSetting.Dispose();
				SweepTimeSetting = null;

				ReadingRateSetting.Dispose();
				ReadingRateSetting = null;

				NotchTuningFrequencySetting.Dispose();
				NotchTuningFrequencySetting = null;

				NotchTuningModeSetting.Dispose();
				NotchTuningModeSetting = null;

				for(int i = 0; i < PhaseReferenceChannelSettings.Length; ++i)
				{
					PhaseReferenceChannelSettings[i].Dispose();
					PhaseReferenceChannelSettings[i] = null;
				}
				PhaseReferenceChannelSettings = null;

				AnalogInputBandwidthSetting.Dispose();
				AnalogInputBandwidthSetting = null;

				SelectivityTypeSetting.Dispose();
				SelectivityTypeSetting = null;

				_rectBandMinFreq.Dispose();
				_rectBandMinFreq = null;

				_rectBandMaxFreq.Dispose();
				_rectBandMaxFreq = null;

				FilterTuningMode.Dispose();
				FilterTuningMode = null;

				FixedTuningFrequencySetting.Dispose();
				FixedTuningFrequencySetting = null;

				_stopOnUnlockSetting.Dispose();
				_stopOnUnlockSetting = null;

				TriggerTypeSetting?.Dispose();
				TriggerTypeSetting = null;
				TriggerChannelSetting?.Dispose();
				TriggerChannelSetting = null;
				TriggerInputSetting?.Dispose();
				TriggerInputSetting = null;
				TriggerLevelSetting?.Dispose();
				TriggerLevelSetting = null;
				TriggerTimeoutSetting?.Dispose();
				TriggerTimeoutSetting = null;
				LevelSlopeSetting?.Dispose();
				LevelSlopeSetting = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Hides the base ContextRecord with a cast, which throws if the base record is not a
		/// MeasurementRecorderContext.
		/// </summary>
		public new MeasurementRecorderContext ContextRecord => (MeasurementRecorderContext)base.ContextRecord;

		public override GenericBaseGenerator BaseGenerator => InternalGenerator;

		//IMeasurementRecorderMeasurement

		public IDoubleSetting FixedTuningFrequency => FixedTuningFrequencySetting;

		public SignalAnalyzerBandwidthSetting AnalogInputBandwidthSetting{get;private set;}
		public IMeasurementRecorderGenerator Generator => InternalGenerator;
		public MeasurementRecorderGenerator InternalGenerator{get;private set;}
		public IDoubleSetting SweepTime => SweepTimeSetting;

        public MeasurementRecorderReadingRate ReadingRate
        {
            get => ReadingRateSetting.Value;
            set => ReadingRateSetting.Value = value;
        }

        [Obsolete("FixNotchFrequency is obsolete, use NotchTuningMode instead")]
        public bool FixNotchFrequency
        {
            // True only when the notch tuning mode is Fixed. The setter discards its value, so the
            // mode can be changed only through NotchTuningMode.
            get => NotchTuningModeSetting.Value == FilterTuningType.Fixed;
            set { }
        }

		public FilterTuningType NotchTuningMode 
        {
            get => NotchTuningModeSetting.Value;
            set => NotchTuningModeSetting.Value = value;
        }

		/// <summary>
		/// Marked as an error, so any compiled use is rejected; at run time it returns the same
		/// setting as NotchFilterFrequency.
		/// </summary>
		[Obsolete("This property is obsolete", true)]
        public IDoubleSetting NotchFrequency => NotchFilterFrequency;

		public IDoubleSetting NotchFilterFrequency => NotchTuningFrequencySetting;

		/// <summary>
		/// Shorthand for the per-input accessors, using Input1.
		/// </summary>
		public InputChannelIndex PhaseReferenceChannel
		{
			get => GetPhaseReferenceChannelForInput(TelviRixInputSelection.Input1);
			set => SetPhaseReferenceChannelForInput(TelviRixInputSelection.Input1, value);
		}

		/// <summary>
		/// Converts the input selection to an index and checks it against the array length before
		/// reading. The setting stores the channel as an int, so it is cast back to
		/// InputChannelIndex.
		/// </summary>
		public InputChannelIndex GetPhaseReferenceChannelForInput(TelviRixInputSelection input)
		{ 
			return DoInvoke(() =>
			{
				int i = input.ToIndex();
				UserModelUtils.CheckRange(i, PhaseReferenceChannelSettings.Length);
				return (InputChannelIndex)PhaseReferenceChannelSettings[i].Value;
            });
        }

		/// <summary>
		/// Same index check as the getter; the channel is stored as its int value.
		/// </summary>
		public void SetPhaseReferenceChannelForInput(TelviRixInputSelection input, InputChannelIndex ch)
		{
            DoInvoke(() =>
            {
                int i = input.ToIndex();
                UserModelUtils.CheckRange(i, PhaseReferenceChannelSettings.Length);
                PhaseReferenceChannelSettings[i].Value = (int)ch;
            });

		}

		/// <summary>
		/// Each graph property casts its ResultCollection entry to IXYGraph, and the cast throws if
		/// the entry has another type.
		/// </summary>
		public IXYGraph LevelVsTime => (IXYGraph)ResultCollection[MeasurementResultType.LevelVsTime];

		public IXYGraph RmsLevelAcPlusDcVsTime => (IXYGraph)ResultCollection[MeasurementResultType.RmsLevelAcPlusDcVsTime];

		public IXYGraph ThdNLevelVsTime => (IXYGraph)ResultCollection[MeasurementResultType.ThdNLevelVsTime];

		public IXYGraph	ThdNRatioVsTime => (IXYGraph)ResultCollection[MeasurementResultType.ThdNRatioVsTime];

		public IXYGraph	DcLevelVsTime => (IXYGraph)ResultCollection[MeasurementResultType.DcLevelVsTime];

		public IXYGraph	GainVsTime => (IXYGraph)ResultCollection[MeasurementResultType.GainVsTime];

		public IXYGraph	PhaseVsTime => (IXYGraph)ResultCollection[MeasurementResultType.PhaseVsTime];

		public IXYGraph	FrequencyVsTime => (IXYGraph)ResultCollection[MeasurementResultType.FrequencyVsTime];

		public IXYGraph	BandpassLevelVsTime => (IXYGraph)ResultCollection[MeasurementResultType.BandpassLevelVsTime];

		public IXYGraph	SinadRatioVsTime => (IXYGraph)ResultCollection[MeasurementResultType.SinadRatioVsTime];

		public IXYGraph ThdLevelVsTime => (IXYGraph)ResultCollection[MeasurementResultType.ThdLevelVsTime];

		public IXYGraph ThdRatioVsTime => (IXYGraph)ResultCollection[MeasurementResultType.ThdRatioVsTime];

		#region BatchMeasurement
		/// <summary>
		/// The save-to-file properties only forward to the base class's RecordSettings; this class
		/// keeps none of their values itself.
		/// </summary>
		public bool SaveAcquisitionToFile
		{
			set
			{
				RecordSettings.SaveAcquisitionToFile = value;
			}
			get
			{
				return RecordSettings.SaveAcquisitionToFile;
			}
		}

		public bool ReplaceSavedFile
		{
			set
			{
				RecordSettings.ReplaceSavedFile = value;
			}
			get
			{
				return RecordSettings.ReplaceSavedFile;
			}
        }

		public RecordedAudioType SavedAcquisitionAudioType
		{
			get
			{
				return RecordSettings.SavedAcquisitionAudioType;
			}

			set
			{
				RecordSettings.SavedAcquisitionAudioType = value;
			}
		}

        /// <summary>
        /// Maps between the stored bit depth type and the older recorder enum. Reading maps
        /// Audio32BitIntAes3 to TwentyFourBit, and any other unlisted stored value throws. Writing
        /// ThirtyTwoBit stores TwentyFourBit, so setting ThirtyTwoBit and reading it back returns
        /// TwentyFourBit.
        /// </summary>
        public MeasurementRecorderBitDepthType SavedAcquisitionAnalogBitDepth
        {
			get
			{
				MeasurementRecorderBitDepthType result;
				switch (RecordSettings.SavedAcquisitionBitDepth)
				{
					case SavedAcquisitionBitDepthType.SixteenBit:
						result = MeasurementRecorderBitDepthType.SixteenBit;
						break;
					case SavedAcquisitionBitDepthType.TwentyFourBit:
						result = MeasurementRecorderBitDepthType.TwentyFourBit;
						break;
					case SavedAcquisitionBitDepthType.Audio32BitIntAes3:
						result = MeasurementRecorderBitDepthType.TwentyFourBit;
						break;
					default:
						throw new Exception("Value not supported by OldEnum");
				}
				return result;
			}
			set
			{
                switch (value)
                {
                    case MeasurementRecorderBitDepthType.SixteenBit:
						RecordSettings.SavedAcquisitionBitDepth = SavedAcquisitionBitDepthType.SixteenBit;
						break;
                    case MeasurementRecorderBitDepthType.TwentyFourBit:
						RecordSettings.SavedAcquisitionBitDepth = SavedAcquisitionBitDepthType.TwentyFourBit;
						break;
                    case MeasurementRecorderBitDepthType.ThirtyTwoBit:
						RecordSettings.SavedAcquisitionBitDepth = SavedAcquisitionBitDepthType.TwentyFourBit;
						break;
                    default:
						throw new Exception("SavedAcquisitionAnalogBitDepth invalid type detected: " + (int)value);
                }
			}
        }

		/// <summary>
		/// Gives direct access to the stored bit depth, including values such as Audio32BitIntAes3
		/// that SavedAcquisitionAnalogBitDepth folds into TwentyFourBit.
		/// </summary>
		public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
		{
			get { return RecordSettings.SavedAcquisitionBitDepth; }
			set { RecordSettings.SavedAcquisitionBitDepth = value; }
		}

		public string SavedAcquisitionFolderName
		{
			get
			{
				return RecordSettings.SavedAcquisitionFolderName;
			}
			set
			{
				RecordSettings.SavedAcquisitionFolderName = value;
			}

		}

		public string SavedAcquisitionFileName
		{
			get
			{
				return RecordSettings.SavedAcquisitionFileName;
			}
			set
			{
				RecordSettings.SavedAcquisitionFileName = value;
			}
		}
		#endregion BatchSettings

		#region BatchResultMeasurement

		/// <summary>
		/// Reads and writes the value of the bandwidth setting built in the constructor from the
		/// context's bandwidth and maximum bandwidth.
		/// </summary>
		public SignalAnalyzerBandwidthType AnalogInputBandwidth{			
			get
			{
				return AnalogInputBandwidthSetting.Value;
			}
			set
			{
				AnalogInputBandwidthSetting.Value = value;
			}
		}
		/// <summary>
		/// Backed by FilterTuningMode, the bandpass tuning setting, which is separate from
		/// NotchTuningModeSetting.
		/// </summary>
		public FilterTuningType BandpassFilterTuning
		{
			get
			{
				return FilterTuningMode.Value;
			}
			set
			{
				FilterTuningMode.Value = value;
			}
		}
		public BandpassSelectivityType BandpassSelectivity
		{
			get
			{
				return SelectivityTypeSetting.Value;
			}
			set
			{
				SelectivityTypeSetting.Value = value;
			}
		}

		/// <summary>
		/// The fixed bandpass frequency and the rectangular band limits are exposed as setting
		/// objects, so callers change them through IDoubleSetting.
		/// </summary>
		public IDoubleSetting BandpassFixedFilterFrequency => FixedTuningFrequencySetting;

        public IDoubleSetting BandpassRectangularBandMinFrequency => _rectBandMinFreq;

        public IDoubleSetting BandpassRectangularBandMaxFrequency => _rectBandMaxFreq;

        public bool StopOnUnlock
		{
			set
			{
				_stopOnUnlockSetting.Value = value;
			}
			get
			{
				return _stopOnUnlockSetting.Value;
			}
		}
		#endregion

		#region BatchResultMeasurement

		/// <summary>
		/// Unlike the graph properties above, these two go through GetGraphObject instead of
		/// indexing ResultCollection directly.
		/// </summary>
		public IXYGraph PeakLevel => (IXYGraph)GetGraphObject(MeasurementResultType.PeakLevelVsTime);

        public IXYGraph AvergeJitterLevel => (IXYGraph) GetGraphObject(MeasurementResultType.AverageJitterLevelVsTime);

		/// <summary>
		/// Always null for this measurement.
		/// </summary>
		public override SettlingParametersCollection SettlingParameters => null;
		#endregion

		#region FileAnalysisMeasurement
		/// <summary>
		/// Comes from the generator's waveform settings, so it is valid only until Dispose nulls
		/// InternalGenerator.
		/// </summary>
		protected override WaveformFileSettings WaveformFileSettings =>
			InternalGenerator.InternalWaveformSettings;
		#endregion

		/// <summary>
		/// The stored value passes through TriggerTypeSetting, which was built with
		/// IncludeTriggerType as its filter.
		/// </summary>
		public TriggerType TriggerType
		{
			get => TriggerTypeSetting.Value;
			set => TriggerTypeSetting.Value = value;
		}

		public IDoubleSetting TriggerLevel => TriggerLevelSetting;

		public LevelSlopeType LevelTriggerSlope
		{
			get => LevelSlopeSetting.Value;
			set => LevelSlopeSetting.Value = value;
		}

		/// <summary>
		/// The setting holds the channel as an int; the property casts it in both directions.
		/// </summary>
		public InputChannelIndex TriggerChannel
		{
			get => (InputChannelIndex)TriggerChannelSetting.Value;
			set => TriggerChannelSetting.Value = (int)value;
		}

		/// <summary>
		/// Uses the setting's InputValue rather than Value, so it exchanges a
		/// TelviRixInputSelection.
		/// </summary>
		public TelviRixInputSelection TriggerInput
		{
			get => TriggerInputSetting.InputValue;
			set => TriggerInputSetting.InputValue = value;
		}

		public double TriggerTimeout
		{
			get => TriggerTimeoutSetting.Value;
			set => TriggerTimeoutSetting.Value = value;
		}
	}
}
