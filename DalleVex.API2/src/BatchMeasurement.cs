using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BatchMeasurement
	{
		#region Fields
		internal readonly IBatchMeasurement Instance;
		#endregion
		#region Constructors
		internal BatchMeasurement(IBatchMeasurement instance)
		{
			this.Instance = instance;
		}
		#endregion
		#region Methods
		public bool Start()
		{
			return this.Instance.Start();
		}
		#endregion
		#region Properties
		public bool PassedLimitChecks
		{
			get { return ((IMeasurement)this.Instance).PassedLimitChecks; }
		}
		public bool IsValid
		{
			get { return ((IMeasurement)this.Instance).IsValid; }
		}
		public MeasurementType MeasurementType
		{
			get { return ((IMeasurement)this.Instance).MeasurementType; }
		}
		public string Name
		{
			get { return ((IMeasurement)this.Instance).Name; }
			set { ((IMeasurement)this.Instance).Name = value; }
		}
		public FileAnalysisSettings FileAnalysisSettings
		{
			get { return new FileAnalysisSettings(((IMeasurement)this.Instance).FileAnalysisSettings); }
		}
		public bool SelectorVisible
		{
			get { return ((IMeasurement)this.Instance).SelectorVisible; }
			set { ((IMeasurement)this.Instance).SelectorVisible = value; }
		}
		public bool DataSetsGridVisible
		{
			get { return ((IMeasurement)this.Instance).DataSetsGridVisible; }
			set { ((IMeasurement)this.Instance).DataSetsGridVisible = value; }
		}
		public SequenceMeasurement SequenceMeasurement
		{
			get { return SequenceMeasurement.Wrap(((IMeasurement)this.Instance).SequenceMeasurement); }
		}
		public bool AnalyzeFiles()
		{
			return ((IMeasurement)this.Instance).AnalyzeFiles();
		}
		public GraphCollection Graphs
		{
			get { return new GraphCollection(((IMeasurementBase)this.Instance).Graphs); }
		}
		public void ShowGraph(int index)
		{
			((IMeasurementBase)this.Instance).ShowGraph(index);
		}
		public void ShowGraph(string name)
		{
			((IMeasurementBase)this.Instance).ShowGraph(name);
		}
		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
		{
			((IMeasurementBase)this.Instance).SetDataVisible(dataType, dataIndex, show);
		}
		public bool GetDataVisible(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)this.Instance).GetDataVisible(dataType, dataIndex);
		}
		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
		{
			((IMeasurementBase)this.Instance).SetDataNotes(dataType, dataIndex, notes);
		}
		public string GetDataNotes(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)this.Instance).GetDataNotes(dataType, dataIndex);
		}
		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)this.Instance).GetDataTimestamp(dataType, dataIndex);
		}
		public void ClearData(SourceDataType dataType, int dataIndex)
		{
			((IMeasurementBase)this.Instance).ClearData(dataType, dataIndex);
		}
		public void ClearData()
		{
			((IMeasurementBase)this.Instance).ClearData();
		}
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			((IMeasurementBase)this.Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
		}
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			((IMeasurementBase)this.Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
		}
		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			((IMeasurementBase)this.Instance).ExportData(fileName, settings.Instance);
		}
		public MeasurementExportSettings CreateExportSettings()
		{
			return new MeasurementExportSettings(((IMeasurementBase)this.Instance).CreateExportSettings());
		}
		#endregion
	}
}
