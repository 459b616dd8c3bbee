using System;
using System.CodeDom.Compiler;
namespace DalleVex.API
{
	[GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class JitterFrequencySweepMeasurement
	{
		internal readonly IJitterFrequencySweepMeasurement Instance;
		internal JitterFrequencySweepMeasurement(IJitterFrequencySweepMeasurement instance)
		{
			Instance = instance;
		}
		public JitterFrequencySweepGenerator Generator
		{
			get { return new JitterFrequencySweepGenerator(Instance.Generator); }
		}
		public XYGraph Level
		{
			get { return new XYGraph(Instance.Level); }
		}
		public XYGraph ThdNRatio
		{
			get { return new XYGraph(Instance.ThdNRatio); }
		}
		public XYGraph ThdNLevel
		{
			get { return new XYGraph(Instance.ThdNLevel); }
		}
		public DeviationMeterGraph Deviation
		{
			get { return new DeviationMeterGraph(Instance.Deviation); }
		}
		public RelativeLevelXYGraph RelativeLevel
		{
			get { return new RelativeLevelXYGraph(Instance.RelativeLevel); }
		}
		public XYGraph Phase
		{
			get { return new XYGraph(Instance.Phase); }
		}
		public XYGraph Gain
		{
			get { return new XYGraph(Instance.Gain); }
		}
		public XYGraph ThdRatio
		{
			get { return new XYGraph(Instance.ThdRatio); }
		}
		public XYGraph ThdLevel
		{
			get { return new XYGraph(Instance.ThdLevel); }
		}
		public HarmonicXYGraph DistortionProductLevel
		{
			get { return new HarmonicXYGraph(Instance.DistortionProductLevel); }
		}
		public HarmonicXYGraph DistortionProductRatio
		{
			get { return new HarmonicXYGraph(Instance.DistortionProductRatio); }
		}
		public XYGraph Sinad
		{
			get { return new XYGraph(Instance.Sinad); }
		}
		public JitterFrequencySweepSettlingParametersCollection Settling
		{
			get { return new JitterFrequencySweepSettlingParametersCollection(Instance.Settling); }
		}
		public InputChannelIndex PhaseReferenceChannel
		{
			get { return Instance.PhaseReferenceChannel; }
			set { Instance.PhaseReferenceChannel = value; }
		}
		public NestedSweepSettings NestedSweep
		{
			get { return new NestedSweepSettings(Instance.NestedSweep); }
		}
		public XYGraph PeakLevel
		{
			get { return new XYGraph(Instance.PeakLevel); }
		}
		public XYGraph AvergeJitterLevel
		{
			get { return new XYGraph(Instance.AvergeJitterLevel); }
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
