using System;
using System.CodeDom.Compiler;
using DalleVex.API;

#pragma warning disable CA1720
#pragma warning disable CA1716
#pragma warning disable CA2002

#pragma warning disable 1591

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SteppedLevelSweepMeasurement
	{
		internal readonly ISteppedLevelSweepMeasurement Instance;
		internal SteppedLevelSweepMeasurement(ISteppedLevelSweepMeasurement instance)
		{
			Instance = instance;
		}
		public SteppedLevelSweepGenerator Generator
		{
			get { return new SteppedLevelSweepGenerator(Instance.Generator); }
		}
		public XYGraph ThdRatio
		{
			get { return new XYGraph(Instance.ThdRatio); }
		}
		public XYGraph ThdLevel
		{
			get { return new XYGraph(Instance.ThdLevel); }
		}
		public XYGraph ThdNRatio
		{
			get { return new XYGraph(Instance.ThdNRatio); }
		}
		public XYGraph ThdNLevel
		{
			get { return new XYGraph(Instance.ThdNLevel); }
		}
		public XYGraph Level
		{
			get { return new XYGraph(Instance.Level); }
		}
		public XYGraph RmsLevelAcPlusDc
		{
			get { return new XYGraph(Instance.RmsLevelAcPlusDc); }
		}
		public XYGraph Gain
		{
			get { return new XYGraph(Instance.Gain); }
		}
		public LinearityXYGraph Linearity
		{
			get { return new LinearityXYGraph(Instance.Linearity); }
		}
		public XYGraph ThdRatioVsMeasuredLevel
		{
			get { return new XYGraph(Instance.ThdRatioVsMeasuredLevel); }
		}
		public XYGraph ThdLevelVsMeasuredLevel
		{
			get { return new XYGraph(Instance.ThdLevelVsMeasuredLevel); }
		}
		public XYGraph ThdNRatioVsMeasuredLevel
		{
			get { return new XYGraph(Instance.ThdNRatioVsMeasuredLevel); }
		}
		public XYGraph ThdNLevelVsMeasuredLevel
		{
			get { return new XYGraph(Instance.ThdNLevelVsMeasuredLevel); }
		}
		public HarmonicXYGraph DistortionProductRatio
		{
			get { return new HarmonicXYGraph(Instance.DistortionProductRatio); }
		}
		public HarmonicXYGraph DistortionProductLevel
		{
			get { return new HarmonicXYGraph(Instance.DistortionProductLevel); }
		}
		public XYGraph PeakLevel
		{
			get { return new XYGraph(Instance.PeakLevel); }
		}
		public XYGraph AvergeJitterLevel
		{
			get { return new XYGraph(Instance.AvergeJitterLevel); }
		}
		public XYGraph Sinad
		{
			get { return new XYGraph(Instance.Sinad); }
		}
		public XYGraph SinadVsMeasuredLevel
		{
			get { return new XYGraph(Instance.SinadVsMeasuredLevel); }
		}
		public XYGraph NoiseLevel
		{
			get { return new XYGraph(Instance.NoiseLevel); }
		}
		public XYGraph NoiseRatio
		{
			get { return new XYGraph(Instance.NoiseRatio); }
		}
		public SteppedLevelSweepSettlingParametersCollection Settling
		{
			get { return new SteppedLevelSweepSettlingParametersCollection(Instance.Settling); }
		}
		public FilterTuningType NotchTuningMode
		{
			get { return Instance.NotchTuningMode; }
			set { Instance.NotchTuningMode = value; }
		}
		public DoubleSetting NotchFilterFrequency
		{
			get { return new DoubleSetting(Instance.NotchFilterFrequency); }
		}
		public AnalogInputRanges AnalogInputRanges
		{
			get { return new AnalogInputRanges(((ISteppedSweepMeasurement)Instance).AnalogInputRanges); }
		}
		public bool Append
		{
			get { return ((IBatchMeasurementWithAppend)Instance).Append; }
			set { ((IBatchMeasurementWithAppend)Instance).Append = value; }
		}
		public bool Start()
		{
			return ((IBatchMeasurement)Instance).Start();
		}
		public bool PassedLimitChecks
		{
			get { return ((IMeasurement)Instance).PassedLimitChecks; }
		}
		public bool IsValid
		{
			get { return ((IMeasurement)Instance).IsValid; }
		}
		public MeasurementType MeasurementType
		{
			get { return ((IMeasurement)Instance).MeasurementType; }
		}
		public string Name
		{
			get { return ((IMeasurement)Instance).Name; }
			set { ((IMeasurement)Instance).Name = value; }
		}
		public FileAnalysisSettings FileAnalysisSettings
		{
			get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
		}
		public bool SelectorVisible
		{
			get { return ((IMeasurement)Instance).SelectorVisible; }
			set { ((IMeasurement)Instance).SelectorVisible = value; }
		}
		public bool DataSetsGridVisible
		{
			get { return ((IMeasurement)Instance).DataSetsGridVisible; }
			set { ((IMeasurement)Instance).DataSetsGridVisible = value; }
		}
		public SequenceMeasurement SequenceMeasurement
		{
			get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
		}
		public bool AnalyzeFiles()
		{
			return ((IMeasurement)Instance).AnalyzeFiles();
		}
		public GraphCollection Graphs
		{
			get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
		}
		public void ShowGraph(int index)
		{
			((IMeasurementBase)Instance).ShowGraph(index);
		}
		public void ShowGraph(string name)
		{
			((IMeasurementBase)Instance).ShowGraph(name);
		}
		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
		{
			((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
		}
		public bool GetDataVisible(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
		}
		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
		{
			((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
		}
		public string GetDataNotes(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
		}
		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
		}
		public void ClearData(SourceDataType dataType, int dataIndex)
		{
			((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
		}
		public void ClearData()
		{
			((IMeasurementBase)Instance).ClearData();
		}
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
		}
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
		}
		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
		}
		public MeasurementExportSettings CreateExportSettings()
		{
			return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
		}
		public WeightingFilterType NoiseWeighting
		{
			get { return ((INoiseWeightingMeasurement)Instance).NoiseWeighting; }
			set { ((INoiseWeightingMeasurement)Instance).NoiseWeighting = value; }
		}
		public DoubleSetting LowpassFilterFrequency
		{
			get { return new DoubleSetting(((ILowpassFilterMeasurement)Instance).LowpassFilterFrequency); }
		}
		public MeasurementLowpassFilterType LowpassFilterType
		{
			get { return ((ILowpassFilterMeasurement)Instance).LowpassFilterType; }
			set { ((ILowpassFilterMeasurement)Instance).LowpassFilterType = value; }
		}
		public DoubleSetting HighpassFilterFrequency
		{
			get { return new DoubleSetting(((IHighpassFilterMeasurement)Instance).HighpassFilterFrequency); }
		}
		public MeasurementHighpassFilterType HighpassFilterType
		{
			get { return ((IHighpassFilterMeasurement)Instance).HighpassFilterType; }
			set { ((IHighpassFilterMeasurement)Instance).HighpassFilterType = value; }
		}
	}
}
