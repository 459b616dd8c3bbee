namespace DalleVex.API
{
	/// <summary>
	/// 
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class AcousticResponseMeasurement
	{
		internal readonly IAcousticResponseMeasurement Instance;
		
		internal AcousticResponseMeasurement(IAcousticResponseMeasurement instance)
		{
			this.Instance = instance;
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.AnalogInputRanges AnalogInputRanges
		{
			get
			{
				return new DalleVex.API.AnalogInputRanges(this.Instance.AnalogInputRanges);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.NestedSweepSettings NestedSweep
		{
			get
			{
				return new DalleVex.API.NestedSweepSettings(this.Instance.NestedSweep);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.ContinuousSweepPilotGenerator GeneratorWithPilot
		{
			get
			{
				return new DalleVex.API.ContinuousSweepPilotGenerator(this.Instance.GeneratorWithPilot);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public void Generate()
		{
			this.Instance.Generate();
		}
		
		/// <summary>
		/// 
		/// </summary>
		public void Analyze()
		{
			this.Instance.Analyze();
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.TimeDomainWithWindowXYGraph EnergyTimeCurve
		{
			get
			{
				return new DalleVex.API.TimeDomainWithWindowXYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).EnergyTimeCurve);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.ImpulseResponseWithWindowGraph ImpulseResponse
		{
			get
			{
				return new DalleVex.API.ImpulseResponseWithWindowGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).ImpulseResponse);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.XYGraph Level
		{
			get
			{
				return new DalleVex.API.XYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).Level);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.RelativeLevelXYGraph RelativeLevel
		{
			get
			{
				return new DalleVex.API.RelativeLevelXYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).RelativeLevel);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.DeviationMeterWithSmoothingGraph Deviation
		{
			get
			{
				return new DalleVex.API.DeviationMeterWithSmoothingGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).Deviation);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.PhaseXYGraph Phase
		{
			get
			{
				return new DalleVex.API.PhaseXYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).Phase);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.XYGraph ThdLevel
		{
			get
			{
				return new DalleVex.API.XYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).ThdLevel);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.NormalizedDistortionRatioXYGraph ThdRatio
		{
			get
			{
				return new DalleVex.API.NormalizedDistortionRatioXYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).ThdRatio);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.HarmonicXYGraph DistortionProductLevel
		{
			get
			{
				return new DalleVex.API.HarmonicXYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).DistortionProductLevel);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.NormalizedHarmonicRatioXYGraph DistortionProductRatio
		{
			get
			{
				return new DalleVex.API.NormalizedHarmonicRatioXYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).DistortionProductRatio);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.XYGraph GroupDelay
		{
			get
			{
				return new DalleVex.API.XYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).GroupDelay);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.AcquiredWaveformGraph AcquiredWaveform
		{
			get
			{
				return new DalleVex.API.AcquiredWaveformGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).AcquiredWaveform);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.XYDistortionGraph LevelAndDistortion
		{
			get
			{
				return new DalleVex.API.XYDistortionGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).LevelAndDistortion);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.MeterGraph Delay
		{
			get
			{
				return new DalleVex.API.MeterGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).Delay);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.RubAndBuzzGraph RubAndBuzz
		{
			get
			{
				return new DalleVex.API.RubAndBuzzGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).RubAndBuzz);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.RubAndBuzzGraph RubAndBuzzPeakRatio
		{
			get
			{
				return new DalleVex.API.RubAndBuzzGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).RubAndBuzzPeakRatio);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.RubAndBuzzGraph RubAndBuzzCrestFactor
		{
			get
			{
				return new DalleVex.API.RubAndBuzzGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).RubAndBuzzCrestFactor);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.XYGraph RubAndBuzzLoudness
		{
			get
			{
				return new DalleVex.API.XYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).RubAndBuzzLoudness);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.MeterGraph FrequencyShift
		{
			get
			{
				return new DalleVex.API.MeterGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).FrequencyShift);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.SoneTracRubAndBuzzGraph SoneTracRubAndBuzz
		{
			get
			{
				return new DalleVex.API.SoneTracRubAndBuzzGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).SoneTracRubAndBuzz);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.SoneTracResidualGraph SoneTracResidualWaveform
		{
			get
			{
				return new DalleVex.API.SoneTracResidualGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).SoneTracResidualWaveform);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.XYGraph ReferenceWaveform
		{
			get
			{
				return new DalleVex.API.XYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).ReferenceWaveform);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.XYGraph CrossCorrelation
		{
			get
			{
				return new DalleVex.API.XYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).CrossCorrelation);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.XYGraph ThdNLevel
		{
			get
			{
				return new DalleVex.API.XYGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).ThdNLevel);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.ThdNRatioXyGraph ThdNRatio
		{
			get
			{
				return new DalleVex.API.ThdNRatioXyGraph(((DalleVex.API.IAcousticResponseResults) (this.Instance)).ThdNRatio);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public int Averages
		{
			get
			{
				return ((DalleVex.API.IAcousticResponseSettings) (this.Instance)).Averages;
			}
			set
			{
				((DalleVex.API.IAcousticResponseSettings) (this.Instance)).Averages = value;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.DoubleSetting AdditionalAcquisitionTime
		{
			get
			{
				return new DalleVex.API.DoubleSetting(((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).AdditionalAcquisitionTime);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.TriggerSettings TriggerSettings
		{
			get
			{
				return new DalleVex.API.TriggerSettings(((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).TriggerSettings);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.ContinuousSweepGenerator Generator
		{
			get
			{
				return new DalleVex.API.ContinuousSweepGenerator(this.Instance.Generator);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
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
		
		/// <summary>
		/// 
		/// </summary>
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
		
		/// <summary>
		/// 
		/// </summary>
		public bool HasWarnings
		{
			get
			{
				return ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).HasWarnings;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public System.String Warnings
		{
			get
			{
				return ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).Warnings;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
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
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.FastFrequencyResponseSweepType SweepType
		{
			get
			{
				return ((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).SweepType;
			}
			set
			{
				((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).SweepType = value;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.FrequencySweepParameters FastSweepGeneratorSettings
		{
			get
			{
				return new DalleVex.API.FrequencySweepParameters(((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).FastSweepGeneratorSettings);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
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
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.TimingDistribution DiscardDistribution
		{
			get
			{
				return new DalleVex.API.TimingDistribution(((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).DiscardDistribution);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.TimingDistribution TransitionDistribution
		{
			get
			{
				return new DalleVex.API.TimingDistribution(((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).TransitionDistribution);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.TimingDistribution MeasureDistribution
		{
			get
			{
				return new DalleVex.API.TimingDistribution(((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).MeasureDistribution);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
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
		
		/// <summary>
		/// 
		/// </summary>
		public bool Append
		{
			get
			{
				return ((DalleVex.API.IBatchMeasurementWithAppend) (this.Instance)).Append;
			}
			set
			{
				((DalleVex.API.IBatchMeasurementWithAppend) (this.Instance)).Append = value;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public System.Boolean Start()
		{
			return ((DalleVex.API.IBatchMeasurement) (this.Instance)).Start();
		}
		
		/// <summary>
		/// 
		/// </summary>
		public bool PassedLimitChecks
		{
			get
			{
				return ((DalleVex.API.IMeasurement) (this.Instance)).PassedLimitChecks;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public bool IsValid
		{
			get
			{
				return ((DalleVex.API.IMeasurement) (this.Instance)).IsValid;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.MeasurementType MeasurementType
		{
			get
			{
				return ((DalleVex.API.IMeasurement) (this.Instance)).MeasurementType;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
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
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.FileAnalysisSettings FileAnalysisSettings
		{
			get
			{
				return new DalleVex.API.FileAnalysisSettings(((DalleVex.API.IMeasurement) (this.Instance)).FileAnalysisSettings);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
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
		
		/// <summary>
		/// 
		/// </summary>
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
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.SequenceMeasurement SequenceMeasurement
		{
			get
			{
				return DalleVex.API.SequenceMeasurement.Wrap(((DalleVex.API.IMeasurement) (this.Instance)).SequenceMeasurement);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public System.Boolean AnalyzeFiles()
		{
			return ((DalleVex.API.IMeasurement) (this.Instance)).AnalyzeFiles();
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.GraphCollection Graphs
		{
			get
			{
				return new DalleVex.API.GraphCollection(((DalleVex.API.IMeasurementBase) (this.Instance)).Graphs);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public void ShowGraph(int index)
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).ShowGraph(index);
		}
		
		/// <summary>
		/// 
		/// </summary>
		public void ShowGraph(System.String name)
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).ShowGraph(name);
		}
		
		/// <summary>
		/// 
		/// </summary>
		public void SetDataVisible(DalleVex.API.SourceDataType dataType, int dataIndex, bool show)
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).SetDataVisible(dataType, dataIndex, show);
		}
		
		/// <summary>
		/// 
		/// </summary>
		public System.Boolean GetDataVisible(DalleVex.API.SourceDataType dataType, int dataIndex)
		{
			return ((DalleVex.API.IMeasurementBase) (this.Instance)).GetDataVisible(dataType, dataIndex);
		}
		
		/// <summary>
		/// 
		/// </summary>
		public void SetDataNotes(DalleVex.API.SourceDataType dataType, int dataIndex, System.String notes)
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).SetDataNotes(dataType, dataIndex, notes);
		}
		
		/// <summary>
		/// 
		/// </summary>
		public System.String GetDataNotes(DalleVex.API.SourceDataType dataType, int dataIndex)
		{
			return ((DalleVex.API.IMeasurementBase) (this.Instance)).GetDataNotes(dataType, dataIndex);
		}
		
		/// <summary>
		/// 
		/// </summary>
		public System.DateTime GetDataTimestamp(DalleVex.API.SourceDataType dataType, int dataIndex)
		{
			return ((DalleVex.API.IMeasurementBase) (this.Instance)).GetDataTimestamp(dataType, dataIndex);
		}
		
		/// <summary>
		/// 
		/// </summary>
		public void ClearData(DalleVex.API.SourceDataType dataType, int dataIndex)
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).ClearData(dataType, dataIndex);
		}
		
		/// <summary>
		/// 
		/// </summary>
		public void ClearData()
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).ClearData();
		}
		
		/// <summary>
		/// 
		/// </summary>
		public void ExportData(System.String fileName, DalleVex.API.NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).ExportData(fileName, numberOfGraphPoints, appendIfExists);
		}
		
		/// <summary>
		/// 
		/// </summary>
		public void ExportData(System.String fileName, DalleVex.API.NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
		}
		
		/// <summary>
		/// 
		/// </summary>
		public void ExportData(System.String fileName, DalleVex.API.MeasurementExportSettings settings)
		{
			((DalleVex.API.IMeasurementBase) (this.Instance)).ExportData(fileName, settings.Instance);
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.MeasurementExportSettings CreateExportSettings()
		{
			return new DalleVex.API.MeasurementExportSettings(((DalleVex.API.IMeasurementBase) (this.Instance)).CreateExportSettings());
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.WeightingFilterType NoiseWeighting
		{
			get
			{
				return ((DalleVex.API.INoiseWeightingMeasurement) (this.Instance)).NoiseWeighting;
			}
			set
			{
				((DalleVex.API.INoiseWeightingMeasurement) (this.Instance)).NoiseWeighting = value;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.DoubleSetting LowpassFilterFrequency
		{
			get
			{
				return new DalleVex.API.DoubleSetting(((DalleVex.API.ILowpassFilterMeasurement) (this.Instance)).LowpassFilterFrequency);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.MeasurementLowpassFilterType LowpassFilterType
		{
			get
			{
				return ((DalleVex.API.ILowpassFilterMeasurement) (this.Instance)).LowpassFilterType;
			}
			set
			{
				((DalleVex.API.ILowpassFilterMeasurement) (this.Instance)).LowpassFilterType = value;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.DoubleSetting HighpassFilterFrequency
		{
			get
			{
				return new DalleVex.API.DoubleSetting(((DalleVex.API.IHighpassFilterMeasurement) (this.Instance)).HighpassFilterFrequency);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.MeasurementHighpassFilterType HighpassFilterType
		{
			get
			{
				return ((DalleVex.API.IHighpassFilterMeasurement) (this.Instance)).HighpassFilterType;
			}
			set
			{
				((DalleVex.API.IHighpassFilterMeasurement) (this.Instance)).HighpassFilterType = value;
			}
		}
	}
}
