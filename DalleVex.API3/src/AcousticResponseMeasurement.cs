/*
 * Exposes one acoustic response measurement to COM clients by forwarding every member to a single
 * inner IAcousticResponseMeasurement held in Instance. The wrapper keeps no other state. Each read
 * of a child object, such as a graph, a settings group or a generator, builds a new API3 wrapper
 * around the inner child. Many members first cast Instance to another inner interface (results,
 * sweep settings, batch, measurement, filter), so the inner object must implement each of those
 * interfaces for the matching members to work. Enum values cross between the API3 and API enum
 * types by numeric cast in both directions. The wrapper enforces no call order among Generate,
 * Analyze, Start and the result reads; any order they need is up to the inner object.
 */
namespace DalleVex.API3
{
	using System.Runtime.InteropServices;
	using DalleVex.API;
	/// <summary>
	/// COM-visible wrapper over IAcousticResponseMeasurement.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class AcousticResponseMeasurement
	{
		/// <summary>
		/// This is the only field. It is set once by the constructor, and every property and method
		/// reads through it, so values always come live from the inner measurement.
		/// </summary>
		internal IAcousticResponseMeasurement Instance { get; }
		
		/// <summary>
		/// Internal, so only library code can create the wrapper and COM clients receive it from
		/// other objects. The instance is not checked for null here, so a null argument surfaces
		/// only on the first member access, as a NullReferenceException.
		/// </summary>
		internal AcousticResponseMeasurement(IAcousticResponseMeasurement instance)
		{
			this.Instance = instance;
		}
		
		public DalleVex.API3.AnalogInputRanges AnalogInputRanges
		{
			get
			{
				// A new AnalogInputRanges wrapper is built on every read. Two reads give distinct
				// objects over the same inner ranges, so compare values rather than references.
				return new DalleVex.API3.AnalogInputRanges(this.Instance.AnalogInputRanges);
			}
		}
		
		public DalleVex.API3.NestedSweepSettings NestedSweep
		{
			get
			{
				return new DalleVex.API3.NestedSweepSettings(this.Instance.NestedSweep);
			}
		}
		
		/// <summary>
		/// GeneratorWithPilot and Generator both read straight from IAcousticResponseMeasurement
		/// without a cast. They wrap their inner objects in different API3 types: this one in the
		/// pilot generator wrapper, Generator in the plain continuous sweep wrapper.
		/// </summary>
		public DalleVex.API3.ContinuousSweepPilotGenerator GeneratorWithPilot
		{
			get
			{
				return new DalleVex.API3.ContinuousSweepPilotGenerator(this.Instance.GeneratorWithPilot);
			}
		}
		
		/// <summary>
		/// Generate and Analyze return nothing. Any exception from the inner call reaches the COM
		/// caller through interop as a failed HRESULT.
		/// </summary>
		public void Generate()
		{
			this.Instance.Generate();
		}
		
		public void Analyze()
		{
			this.Instance.Analyze();
		}
		
		public DalleVex.API3.TimeDomainWithWindowXYGraph EnergyTimeCurve
		{
			get
			{
				// The result graphs below reach IAcousticResponseResults through an explicit cast.
				// If the inner object does not implement that interface, this throws
				// InvalidCastException when the property is read.
				return new DalleVex.API3.TimeDomainWithWindowXYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).EnergyTimeCurve);
			}
		}
		
		public DalleVex.API3.ImpulseResponseWithWindowGraph ImpulseResponse
		{
			get
			{
				return new DalleVex.API3.ImpulseResponseWithWindowGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).ImpulseResponse);
			}
		}
		
		public DalleVex.API3.XYGraph Level
		{
			get
			{
				// Level, ThdLevel, GroupDelay and several others use the plain XYGraph wrapper,
				// while other results get specialised graph wrappers. The wrapper type chosen here
				// decides which members COM clients can reach on that graph.
				return new DalleVex.API3.XYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).Level);
			}
		}
		
		public DalleVex.API3.RelativeLevelXYGraph RelativeLevel
		{
			get
			{
				return new DalleVex.API3.RelativeLevelXYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).RelativeLevel);
			}
		}
		
		public DalleVex.API3.DeviationMeterWithSmoothingGraph Deviation
		{
			get
			{
				return new DalleVex.API3.DeviationMeterWithSmoothingGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).Deviation);
			}
		}
		
		public DalleVex.API3.PhaseXYGraph Phase
		{
			get
			{
				return new DalleVex.API3.PhaseXYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).Phase);
			}
		}
		
		public DalleVex.API3.XYGraph ThdLevel
		{
			get
			{
				return new DalleVex.API3.XYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).ThdLevel);
			}
		}
		
		public DalleVex.API3.NormalizedDistortionRatioXYGraph ThdRatio
		{
			get
			{
				return new DalleVex.API3.NormalizedDistortionRatioXYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).ThdRatio);
			}
		}
		
		public DalleVex.API3.HarmonicXYGraph DistortionProductLevel
		{
			get
			{
				return new DalleVex.API3.HarmonicXYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).DistortionProductLevel);
			}
		}
		
		public DalleVex.API3.NormalizedHarmonicRatioXYGraph DistortionProductRatio
		{
			get
			{
				return new DalleVex.API3.NormalizedHarmonicRatioXYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).DistortionProductRatio);
			}
		}
		
		public DalleVex.API3.XYGraph GroupDelay
		{
			get
			{
				return new DalleVex.API3.XYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).GroupDelay);
			}
		}
		
		public DalleVex.API3.AcquiredWaveformGraph AcquiredWaveform
		{
			get
			{
				return new DalleVex.API3.AcquiredWaveformGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).AcquiredWaveform);
			}
		}
		
		public DalleVex.API3.XYDistortionGraph LevelAndDistortion
		{
			get
			{
				return new DalleVex.API3.XYDistortionGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).LevelAndDistortion);
			}
		}
		
		public DalleVex.API3.MeterGraph Delay
		{
			get
			{
				return new DalleVex.API3.MeterGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).Delay);
			}
		}
		
		public DalleVex.API3.RubAndBuzzGraph RubAndBuzz
		{
			get
			{
				return new DalleVex.API3.RubAndBuzzGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).RubAndBuzz);
			}
		}
		
		public DalleVex.API3.RubAndBuzzGraph RubAndBuzzPeakRatio
		{
			get
			{
				// RubAndBuzz, RubAndBuzzPeakRatio and RubAndBuzzCrestFactor all share the
				// RubAndBuzzGraph wrapper, each over a different inner result.
				return new DalleVex.API3.RubAndBuzzGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).RubAndBuzzPeakRatio);
			}
		}
		
		public DalleVex.API3.RubAndBuzzGraph RubAndBuzzCrestFactor
		{
			get
			{
				return new DalleVex.API3.RubAndBuzzGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).RubAndBuzzCrestFactor);
			}
		}
		
		public DalleVex.API3.XYGraph RubAndBuzzLoudness
		{
			get
			{
				return new DalleVex.API3.XYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).RubAndBuzzLoudness);
			}
		}
		
		public DalleVex.API3.MeterGraph FrequencyShift
		{
			get
			{
				return new DalleVex.API3.MeterGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).FrequencyShift);
			}
		}
		
		public DalleVex.API3.SoneTracRubAndBuzzGraph SoneTracRubAndBuzz
		{
			get
			{
				return new DalleVex.API3.SoneTracRubAndBuzzGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).SoneTracRubAndBuzz);
			}
		}
		
		public DalleVex.API3.SoneTracResidualGraph SoneTracResidualWaveform
		{
			get
			{
				return new DalleVex.API3.SoneTracResidualGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).SoneTracResidualWaveform);
			}
		}
		
		public DalleVex.API3.XYGraph ReferenceWaveform
		{
			get
			{
				return new DalleVex.API3.XYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).ReferenceWaveform);
			}
		}
		
		public DalleVex.API3.XYGraph CrossCorrelation
		{
			get
			{
				return new DalleVex.API3.XYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).CrossCorrelation);
			}
		}
		
		public DalleVex.API3.XYGraph ThdNLevel
		{
			get
			{
				return new DalleVex.API3.XYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).ThdNLevel);
			}
		}
		
		public DalleVex.API3.ThdNRatioXyGraph ThdNRatio
		{
			get
			{
				return new DalleVex.API3.ThdNRatioXyGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).ThdNRatio);
			}
		}
		
		public int Averages
		{
			get
			{
				// The value passes through unchanged in both directions. Any range checking, for
				// example on zero or negative averages, is left to the inner settings.
				return ((DalleVex.API.IAcousticResponseSettings) (this.Instance)).Averages;
			}
			set
			{
				((DalleVex.API.IAcousticResponseSettings) (this.Instance)).Averages = value;
			}
		}
		
		public DalleVex.API3.DoubleSetting AdditionalAcquisitionTime
		{
			get
			{
				// This property has no setter. Clients change the value through the returned
				// DoubleSetting wrapper, which forwards to the inner setting.
				return new DalleVex.API3.DoubleSetting(((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).AdditionalAcquisitionTime);
			}
		}
		
		public DalleVex.API3.TriggerSettings TriggerSettings
		{
			get
			{
				return new DalleVex.API3.TriggerSettings(((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).TriggerSettings);
			}
		}
		
		public DalleVex.API3.ContinuousSweepGenerator Generator
		{
			get
			{
				return new DalleVex.API3.ContinuousSweepGenerator(this.Instance.Generator);
			}
		}
		
		public bool OpenLoop
		{
			get
			{
				return ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).OpenLoop;
			}
			set
			{
				((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).OpenLoop = value;
			}
		}
		
		public bool FrequencyCorrectionEnabled
		{
			get
			{
				return ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).FrequencyCorrectionEnabled;
			}
			set
			{
				((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).FrequencyCorrectionEnabled = value;
			}
		}
		
		public bool HasWarnings
		{
			get
			{
				// HasWarnings and Warnings are read-only and come from the inner sweep settings.
				// Check HasWarnings before reading the Warnings string.
				return ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).HasWarnings;
			}
		}
		
		public System.String Warnings
		{
			get
			{
				return ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).Warnings;
			}
		}
		
		public bool MeasureThdN
		{
			get
			{
				return ((DalleVex.API.IFastFrequencyThdNSettings) (this.Instance)).MeasureThdN;
			}
			set
			{
				((DalleVex.API.IFastFrequencyThdNSettings) (this.Instance)).MeasureThdN = value;
			}
		}
		
		public DalleVex.API3.FastFrequencyResponseSweepType SweepType
		{
			get
			{
				// The conversion is a plain numeric cast, so it maps by underlying value rather
				// than by name. A value outside the defined members passes through unchanged in
				// either direction, because C# enum casts do not validate.
				return (FastFrequencyResponseSweepType)((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).SweepType;
			}
			set
			{
				((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).SweepType = (DalleVex.API.FastFrequencyResponseSweepType)value;
			}
		}
		
		public DalleVex.API3.FrequencySweepParameters FastSweepGeneratorSettings
		{
			get
			{
				// The result is wrapped in the API3 FrequencySweepParameters type, which is
				// separate from the NestedSweep settings wrapper.
				return new DalleVex.API3.FrequencySweepParameters(((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).FastSweepGeneratorSettings);
			}
		}
		
		public bool AutoDelayCompensation
		{
			get
			{
				return ((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).AutoDelayCompensation;
			}
			set
			{
				((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).AutoDelayCompensation = value;
			}
		}
		
		public DalleVex.API3.TimingDistribution DiscardDistribution
		{
			get
			{
				// Discard, Transition and Measure distributions each wrap a separate inner object
				// in the same TimingDistribution type.
				return new DalleVex.API3.TimingDistribution(((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).DiscardDistribution);
			}
		}
		
		public DalleVex.API3.TimingDistribution TransitionDistribution
		{
			get
			{
				return new DalleVex.API3.TimingDistribution(((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).TransitionDistribution);
			}
		}
		
		public DalleVex.API3.TimingDistribution MeasureDistribution
		{
			get
			{
				return new DalleVex.API3.TimingDistribution(((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).MeasureDistribution);
			}
		}
		
		public bool FastSweepAutoDuration
		{
			get
			{
				return ((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).FastSweepAutoDuration;
			}
			set
			{
				((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).FastSweepAutoDuration = value;
			}
		}
		
		public bool Append
		{
			get
			{
				// Append is reached through IBatchMeasurementWithAppend, while Start below casts
				// to IBatchMeasurement. These are two separate casts, and each can fail on its
				// own.
				return ((DalleVex.API.IBatchMeasurementWithAppend) (this.Instance)).Append;
			}
			set
			{
				((DalleVex.API.IBatchMeasurementWithAppend) (this.Instance)).Append = value;
			}
		}
		
		public System.Boolean Start()
		{
			// The inner boolean result is returned unchanged; its meaning is defined by the inner
			// measurement.
			return ((DalleVex.API.IBatchMeasurement) (this.Instance)).Start();
		}
		
		public bool PassedLimitChecks
		{
			get
			{
				return ((DalleVex.API.IMeasurement) (this.Instance)).PassedLimitChecks;
			}
		}
		
		public bool IsValid
		{
			get
			{
				return ((DalleVex.API.IMeasurement) (this.Instance)).IsValid;
			}
		}
		
		public DalleVex.API3.MeasurementType MeasurementType
		{
			get
			{
				// Read-only. The inner enum is mapped to the API3 MeasurementType by numeric
				// value.
				return (MeasurementType)((DalleVex.API.IMeasurement) (this.Instance)).MeasurementType;
			}
		}
		
		public System.String Name
		{
			get
			{
				return ((DalleVex.API.IMeasurement) (this.Instance)).Name;
			}
			set
			{
				((DalleVex.API.IMeasurement) (this.Instance)).Name = value;
			}
		}
		
		public DalleVex.API3.FileAnalysisSettings FileAnalysisSettings
		{
			get
			{
				return new DalleVex.API3.FileAnalysisSettings(((DalleVex.API.IMeasurement) (this.Instance)).FileAnalysisSettings);
			}
		}
		
		public bool SelectorVisible
		{
			get
			{
				return ((DalleVex.API.IMeasurement) (this.Instance)).SelectorVisible;
			}
			set
			{
				((DalleVex.API.IMeasurement) (this.Instance)).SelectorVisible = value;
			}
		}
		
		public bool DataSetsGridVisible
		{
			get
			{
				return ((DalleVex.API.IMeasurement) (this.Instance)).DataSetsGridVisible;
			}
			set
			{
				((DalleVex.API.IMeasurement) (this.Instance)).DataSetsGridVisible = value;
			}
		}
		
		public DalleVex.API3.SequenceMeasurement SequenceMeasurement
		{
			get
			{
				// Unlike the other child objects, this one goes through the static Wrap factory
				// rather than a constructor. Wrap therefore decides what COM clients receive for
				// the inner sequence measurement.
				return DalleVex.API3.SequenceMeasurement.Wrap(((DalleVex.API.IMeasurement) (this.Instance)).SequenceMeasurement);
			}
		}
		
		public System.Boolean AnalyzeFiles()
		{
			return ((DalleVex.API.IMeasurement) (this.Instance)).AnalyzeFiles();
		}
		
		public DalleVex.API3.GraphCollection Graphs
		{
			get
			{
				return new DalleVex.API3.GraphCollection(((DalleVex.API.IMeasurementBase) (this.Instance)).Graphs);
			}
		}
		
		/// <summary>
		/// ShowGraph has an index overload and a name overload. COM type library export gives
		/// overloaded methods decorated names, so late-bound clients may see the second overload
		/// under a suffixed name.
		/// </summary>
		public void ShowGraph(int index)
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).ShowGraph(index);
		}
		
		public void ShowGraph(System.String name)
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).ShowGraph(name);
		}
		
		/// <summary>
		/// The dataType enum is cast by numeric value, while dataIndex and show pass through
		/// unchanged. Index bounds are checked, if at all, by the inner object.
		/// </summary>
		public void SetDataVisible(DalleVex.API3.SourceDataType dataType, int dataIndex, bool show)
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
		}
		
		public System.Boolean GetDataVisible(DalleVex.API3.SourceDataType dataType, int dataIndex)
		{
			return ((DalleVex.API.IMeasurementBase) (this.Instance)).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		
		public void SetDataNotes(DalleVex.API3.SourceDataType dataType, int dataIndex, System.String notes)
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
		}
		
		public System.String GetDataNotes(DalleVex.API3.SourceDataType dataType, int dataIndex)
		{
			return ((DalleVex.API.IMeasurementBase) (this.Instance)).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		
		public System.DateTime GetDataTimestamp(DalleVex.API3.SourceDataType dataType, int dataIndex)
		{
			// The inner DateTime is returned as is. COM interop marshals it to an automation DATE
			// value.
			return ((DalleVex.API.IMeasurementBase) (this.Instance)).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		
		/// <summary>
		/// Clears a single item picked by type and index; the overload with no parameters below
		/// hands the whole clear to the inner object.
		/// </summary>
		public void ClearData(DalleVex.API3.SourceDataType dataType, int dataIndex)
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		
		public void ClearData()
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).ClearData();
		}
		
		public void ExportData(System.String fileName, DalleVex.API3.NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
		}
		
		/// <summary>
		/// Same as the previous overload, but with an explicit pointCount passed unchanged next to
		/// the numberOfGraphPoints mode.
		/// </summary>
		public void ExportData(System.String fileName, DalleVex.API3.NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
		}
		
		/// <summary>
		/// settings.Instance is read here, so a null settings argument throws
		/// NullReferenceException before the inner ExportData runs.
		/// </summary>
		public void ExportData(System.String fileName, DalleVex.API3.MeasurementExportSettings settings)
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).ExportData(fileName, settings.Instance);
		}
		
		public DalleVex.API3.MeasurementExportSettings CreateExportSettings()
		{
			// Builds export settings from the inner measurement and wraps them. The result can be
			// changed and then passed back to the ExportData overload that takes settings.
			return new DalleVex.API3.MeasurementExportSettings(((DalleVex.API.IMeasurementBase) (this.Instance)).CreateExportSettings());
		}
		
		public DalleVex.API3.WeightingFilterType NoiseWeighting
		{
			get
			{
				// The weighting filter enum is cast by numeric value in both the getter and the
				// setter, like the other enum properties.
				return (WeightingFilterType)((DalleVex.API.INoiseWeightingMeasurement) (this.Instance)).NoiseWeighting;
			}
			set
			{
				((DalleVex.API.INoiseWeightingMeasurement) (this.Instance)).NoiseWeighting = (DalleVex.API.WeightingFilterType)value;
			}
		}
		
		public DalleVex.API3.DoubleSetting LowpassFilterFrequency
		{
			get
			{
				// Low-pass and high-pass cutoffs are DoubleSetting wrappers with no setter, while
				// their filter types are plain enum properties with setters. Frequency and type
				// are therefore changed through different paths.
				return new DalleVex.API3.DoubleSetting(((DalleVex.API.ILowpassFilterMeasurement) (this.Instance)).LowpassFilterFrequency);
			}
		}
		
		public DalleVex.API3.MeasurementLowpassFilterType LowpassFilterType
		{
			get
			{
				return (MeasurementLowpassFilterType)((DalleVex.API.ILowpassFilterMeasurement) (this.Instance)).LowpassFilterType;
			}
			set
			{
				((DalleVex.API.ILowpassFilterMeasurement) (this.Instance)).LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value;
			}
		}
		
		public DalleVex.API3.DoubleSetting HighpassFilterFrequency
		{
			get
			{
				return new DalleVex.API3.DoubleSetting(((DalleVex.API.IHighpassFilterMeasurement) (this.Instance)).HighpassFilterFrequency);
			}
		}
		
		public DalleVex.API3.MeasurementHighpassFilterType HighpassFilterType
		{
			get
			{
				return (MeasurementHighpassFilterType)((DalleVex.API.IHighpassFilterMeasurement) (this.Instance)).HighpassFilterType;
			}
			set
			{
				((DalleVex.API.IHighpassFilterMeasurement) (this.Instance)).HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value;
			}
		}
	}
}
