using System;
using System.CodeDom.Compiler;
namespace DalleVex.API
{
	[GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class InterchannelPhaseMeasurement
	{
		internal readonly IInterchannelPhaseMeasurement Instance;
		internal InterchannelPhaseMeasurement(IInterchannelPhaseMeasurement instance)
		{
			Instance = instance;
		}
		public AnalogInputRanges AnalogInputRanges
		{
			get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
		}
		public InterchannelPhaseGenerator Generator
		{
			get { return new InterchannelPhaseGenerator(Instance.Generator); }
		}
		public InputChannelIndex ReferenceChannel
		{
			get { return Instance.ReferenceChannel; }
			set { Instance.ReferenceChannel = value; }
		}
		public MeterGraph Phase
		{
			get { return new MeterGraph(Instance.Phase); }
		}
		public InterchannelPhaseSettlingParametersCollection Settling
		{
			get { return new InterchannelPhaseSettlingParametersCollection(Instance.Settling); }
		}
		public PhaseMeterRange MeterRange
		{
			get { return Instance.MeterRange; }
			set { Instance.MeterRange = value; }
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
	}
}
