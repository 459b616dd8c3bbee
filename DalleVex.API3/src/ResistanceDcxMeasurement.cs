/*
 * Presents a DCX resistance measurement to COM clients as one flat class by forwarding to an
 * internal Definitions.IResistanceDcxMeasurement. Its own members go straight to that object,
 * while shared measurement members are reached by casting it to Definitions.IMeasurement and
 * Definitions.IMeasurementBase. Nested objects such as graphs, settings and file analysis settings
 * come back as new wrapper instances on each read, and enums are converted by numeric cast in both
 * directions.
 */
using System;
using System.Runtime.InteropServices;
using Definitions = DalleVex.API;


namespace DalleVex.API3
{

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ResistanceDcxMeasurement
	{
		/// <summary>
		/// The casts below run on each call; an object that does not implement IMeasurement or
		/// IMeasurementBase throws InvalidCastException there, not at construction.
		/// </summary>
		internal Definitions.IResistanceDcxMeasurement Instance { get; }

		internal ResistanceDcxMeasurement(Definitions.IResistanceDcxMeasurement instance)
		{
			Instance = instance;
		}



		public MeterGraph Ohms
		{
			get {
				// A new MeterGraph is built on every read, so two reads never return the same
				// wrapper object.
				return new MeterGraph(Instance.Ohms);
			}
		}
		public DcxOhmRange Range
		{
			get
			{
				// Numeric cast between the two DcxOhmRange enums; values are not checked, so an
				// undefined number passes through unchanged.
				return (DcxOhmRange)Instance.Range;
			}
			set
			{
				Instance.Range = (DalleVex.API.DcxOhmRange)value;
			}
		}
		public DoubleSetting DelayTime
		{
			get
			{
				return new DoubleSetting(Instance.DelayTime);
			}
		}
		public DoubleSetting AveragingTime
		{
			get
			{
				return new DoubleSetting(Instance.AveragingTime);
			}
		}
		public DcxDmmRate Rate
		{
			get
			{
				return (DcxDmmRate)Instance.Rate;
			}
			set
			{
				Instance.Rate = (DalleVex.API.DcxDmmRate)value;
			}
		}
		public bool PassedLimitChecks
		{
			get
			{
				return ((Definitions.IMeasurement)Instance).PassedLimitChecks;
			}
		}
		public bool IsValid
		{
			get
			{
				return ((Definitions.IMeasurement)Instance).IsValid;
			}
		}
		public MeasurementType MeasurementType
		{
			get
			{
				return (MeasurementType)((Definitions.IMeasurement)Instance).MeasurementType;
			}
		}
		public string Name
		{
			get
			{
				return ((Definitions.IMeasurement)Instance).Name;
			}
			set
			{
				((Definitions.IMeasurement)Instance).Name = value;
			}
		}
		public FileAnalysisSettings FileAnalysisSettings
		{
			get
			{
				return new FileAnalysisSettings(((Definitions.IMeasurement)Instance).FileAnalysisSettings);
			}
		}
		public bool SelectorVisible
		{
			get
			{
				return ((Definitions.IMeasurement)Instance).SelectorVisible;
			}
			set
			{
				((Definitions.IMeasurement)Instance).SelectorVisible = value;
			}
		}
		public bool DataSetsGridVisible
		{
			get
			{
				return ((Definitions.IMeasurement)Instance).DataSetsGridVisible;
			}
			set
			{
				((Definitions.IMeasurement)Instance).DataSetsGridVisible = value;
			}
		}
		public SequenceMeasurement SequenceMeasurement
		{
			get
			{
				return SequenceMeasurement.Wrap(((Definitions.IMeasurement)Instance).SequenceMeasurement);
			}
		}
		public bool AnalyzeFiles()
		{
			return ((Definitions.IMeasurement)Instance).AnalyzeFiles();
		}
		public GraphCollection Graphs
		{
			get
			{
				return new GraphCollection(((Definitions.IMeasurementBase)Instance).Graphs);
			}
		}
		public void ShowGraph(int index)
		{
			((Definitions.IMeasurementBase)Instance).ShowGraph(index);
		}
		public void ShowGraph(string name)
		{
			((Definitions.IMeasurementBase)Instance).ShowGraph(name);
		}
		/// <summary>
		/// dataType is cast to the Definitions enum and passed with dataIndex unchanged; no index
		/// range check is made here.
		/// </summary>
		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
		{
			((Definitions.IMeasurementBase)Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
		}
		public bool GetDataVisible(SourceDataType dataType, int dataIndex)
		{
			return ((Definitions.IMeasurementBase)Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
		{
			((Definitions.IMeasurementBase)Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
		}
		public string GetDataNotes(SourceDataType dataType, int dataIndex)
		{
			return ((Definitions.IMeasurementBase)Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
		{
			return ((Definitions.IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		public void ClearData(SourceDataType dataType, int dataIndex)
		{
			((Definitions.IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		public void ClearData()
		{
			((Definitions.IMeasurementBase)Instance).ClearData();
		}
		/// <summary>
		/// numberOfGraphPoints is converted by numeric cast; appendIfExists is passed through
		/// unchanged for the underlying export to act on.
		/// </summary>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			((Definitions.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
		}
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			((Definitions.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
		}
		/// <summary>
		/// settings is unwrapped through its Instance, so a null settings throws
		/// NullReferenceException here before any export call.
		/// </summary>
		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			((Definitions.IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
		}
		/// <summary>
		/// Returns a wrapper that can be adjusted and then passed to ExportData(string,
		/// MeasurementExportSettings), which hands its inner object back to the underlying
		/// measurement.
		/// </summary>
		public MeasurementExportSettings CreateExportSettings()
		{
			return new MeasurementExportSettings(((Definitions.IMeasurementBase)Instance).CreateExportSettings());
		}




	}
}
