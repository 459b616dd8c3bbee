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
	public sealed class SteppedFrequencySweepMeasurementBase
	{
		internal readonly ISteppedFrequencySweepMeasurementBase Instance;
		internal SteppedFrequencySweepMeasurementBase(ISteppedFrequencySweepMeasurementBase instance)
		{
			Instance = instance;
		}
		public SteppedFrequencySweepGenerator Generator
		{
			get { return new SteppedFrequencySweepGenerator(Instance.Generator); }
		}
		public string SweepSignal
		{
			get { return Instance.SweepSignal; }
			set { Instance.SweepSignal = value; }
		}
		public string[] SweepSignalNames
		{
			get { return Instance.SweepSignalNames; }
		}
		public SteppedFrequencySweepDefinition SweepSignalDefinition
		{
			get { return new SteppedFrequencySweepDefinition(Instance.SweepSignalDefinition); }
		}
		public TrackInputChannelIndex TrackChannel
		{
			get { return Instance.TrackChannel; }
			set { Instance.TrackChannel = value; }
		}
		public void LoadSweepSignalFile(string fileName, bool replaceIfExists)
		{
			Instance.LoadSweepSignalFile(fileName, replaceIfExists);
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
	}
}
