/*
 * Models a noise recorder: a batch measurement that records level against time over a sweep time
 * at a chosen reading rate, with an analog input bandwidth setting. The constructor builds each
 * setting from the context's recorder settings and registers it for the report. The file-saving
 * properties forward straight to RecordSettings, and the level-versus-time graphs come from the
 * result collection. Turning the nested generator on or off goes through the measurement rather
 * than writing the generator state directly.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public class NoiseRecorderMeasurement : BatchMeasurement, API.INoiseRecorderMeasurement
	{
		DoubleSetting _sweepTimeSetting;
		NoiseRecorderGenerator _generator;

		public EnumSetting<API.MeasurementRecorderReadingRate> ReadingRateSetting { get; private set; }

		internal NoiseRecorderMeasurement(NoiseRecorderContext context)
			: base(context)
		{
			// The generator's base constructor reads this measurement's ContextRecord for its
			// setup context and generator state. This works here because the base constructor has
			// already run.
			_generator = new NoiseRecorderGenerator(this);

			_sweepTimeSetting = new DoubleSetting(context.Settings.RecorderSettings.SweepTime, context.UnitReferences);
			AddSettingToReport(ReportLabel.SweepTime, _sweepTimeSetting);

			ReadingRateSetting = new EnumSetting<API.MeasurementRecorderReadingRate>(context.Settings.RecorderSettings.ReadingRate);
			AddSettingToReport(ReportLabel.ReadingRate, ReadingRateSetting);

			// The bandwidth setting gets both the current bandwidth and the maximum allowed
			// bandwidth from the context settings.
			AnalogInputBandwidthSetting = new SignalAnalyzerBandwidthSetting(context.Settings.AnalogInputBandwidth, context.Settings.MaxAnalogInputBandwidth);
			AddSettingToReport(ReportLabel.AnalogInputBandwidth, AnalogInputBandwidthSetting);
		}

		public static API.MeasurementType MeasurementType => API.MeasurementType.NoiseRecorder;

		/// <summary>
		/// Only args[0] is read, and it must be a NoiseRecorderContext or the cast throws.
		/// </summary>
		public static NoiseRecorderMeasurement Create(params object[] args)
		{
			return new NoiseRecorderMeasurement((NoiseRecorderContext)args[0]);
		}

		/// <summary>
		/// Releases the generator and the three settings only when disposing, then always defers to
		/// the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_generator.Dispose();           _generator = null;
				_sweepTimeSetting.Dispose(); _sweepTimeSetting = null;
				ReadingRateSetting.Dispose();         ReadingRateSetting = null;
				AnalogInputBandwidthSetting.Dispose(); AnalogInputBandwidthSetting = null;

			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Hides the base ContextRecord with a typed view; the cast throws if the stored record is
		/// not a NoiseRecorderContext.
		/// </summary>
		public new NoiseRecorderContext ContextRecord => (NoiseRecorderContext)base.ContextRecord;

		public override GenericBaseGenerator BaseGenerator => _generator;
		public SignalAnalyzerBandwidthSetting AnalogInputBandwidthSetting { get; private set; }
		public BatchSquareArbGenerator InternalGenerator => _generator;

		public API.INoiseRecorderGenerator Generator => _generator;
		public API.IDoubleSetting SweepTime => _sweepTimeSetting;
		public API.MeasurementRecorderReadingRate ReadingRate { get { return ReadingRateSetting.Value; } set { ReadingRateSetting.Value = value; } }
		/// <summary>
		/// Both graphs are looked up by result type in ResultCollection and cast to IXYGraph.
		/// </summary>
		public API.IXYGraph RmsLevelVsTime => (API.IXYGraph)ResultCollection[API.MeasurementResultType.LevelVsTime];
		public API.IXYGraph RmsLevelAcPlusDcVsTime => (API.IXYGraph)ResultCollection[API.MeasurementResultType.RmsLevelAcPlusDcVsTime];

		// Forwarded properties of SaveAcquisitionToFileSettingsMixin
		public bool SaveAcquisitionToFile { get { return RecordSettings.SaveAcquisitionToFile; } set { RecordSettings.SaveAcquisitionToFile = value; } }
		public bool ReplaceSavedFile { get { return RecordSettings.ReplaceSavedFile; } set { RecordSettings.ReplaceSavedFile = value; } }
		public RecordedAudioType SavedAcquisitionAudioType { get { return RecordSettings.SavedAcquisitionAudioType; } set { RecordSettings.SavedAcquisitionAudioType = value; } }
		/// <summary>
		/// A stored Max depth, which this older type cannot name, is reported as 24 bits here; the
		/// setter writes the value through unchanged.
		/// </summary>
		public MeasurementRecorderBitDepthType SavedAcquisitionAnalogBitDepth { get { return RecordSettings.SavedAcquisitionBitDepth == SavedAcquisitionBitDepthType.Max ? MeasurementRecorderBitDepthType.Bits24 : RecordSettings.SavedAcquisitionAnalogBitDepth; } set { RecordSettings.SavedAcquisitionAnalogBitDepth = value; } }
		public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth { get { return RecordSettings.SavedAcquisitionBitDepth; } set { RecordSettings.SavedAcquisitionBitDepth = value; } }
		public string SavedAcquisitionFolderName { get { return RecordSettings.SavedAcquisitionFolderName; } set { RecordSettings.SavedAcquisitionFolderName = value; } }
		public string SavedAcquisitionFileName { get { return RecordSettings.SavedAcquisitionFileName; } set { RecordSettings.SavedAcquisitionFileName = value; } }

		// Non IO settings
		public SignalAnalyzerBandwidthType AnalogInputBandwidth { get { return AnalogInputBandwidthSetting.Value; } set { AnalogInputBandwidthSetting.Value = value; } }
		public override SettlingParametersCollection SettlingParameters => null;

		protected override WaveformFileSettings WaveformFileSettings => _generator.InternalWaveformSettings;

		/// <summary>
		/// The getter of On reads the On value of the underlying generator state. The setter leaves
		/// that state alone and asks the parent measurement to turn the generator on or off.
		/// </summary>
		class NoiseRecorderGenerator : BatchSquareArbGenerator, API.INoiseRecorderGenerator
		{
			readonly IGeneratorOnOff _parent; // hook where gen.On affects the measurement
			public NoiseRecorderGenerator(NoiseRecorderMeasurement measurement)
				: base(measurement.ContextRecord.SetupContext, measurement.ContextRecord.Generator)
			{
				_parent = measurement;
			}

			/// <summary>
			/// Declared with new, so it hides the base On; code holding a BatchSquareArbGenerator
			/// reference reaches the base member instead of this one.
			/// </summary>
			public new bool On
			{
				get { return InvokeServices.DoInvoke(() => ((GeneratorKind)GeneratorKind).On.Value); }
				set
				{
					// Both the state read and the parent call run inside InvokeServices.DoInvoke.
					InvokeServices.DoInvoke(() =>
					{
						if (value) _parent.TurnGeneratorOn();
						else _parent.TurnGeneratorOff();
					});
				}
			}
		}
	}

}
