/*
 * Presents a Sinad measurement to .NET and COM callers, passing each member through to the wrapped
 * ISinadMeasurement. Beyond the members shared with the signal-to-noise wrapper, it adds an Enob
 * meter and notch filter settings, and its Settling collection has a single Sinad entry. Child
 * objects are created anew on each read and enums are cast by number, so the wrapper stores
 * nothing except Instance.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// Represents a Sinad measurement.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class SinadMeasurement
	{
		public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(Instance.AnalogInputRanges); } }
		
		public SinadGenerator Generator { get { return new SinadGenerator(Instance.Generator); } }
		
		/// <summary>
		/// SinadRatio and Enob are separate MeterGraph wrappers over two distinct underlying
		/// results.
		/// </summary>
		public MeterGraph SinadRatio { get { return new MeterGraph(Instance.SinadRatio); } }
		
		public MeterGraph Enob { get { return new MeterGraph(Instance.Enob); } }
		
		public SinadSettlingParametersCollection Settling { get { return new SinadSettlingParametersCollection(Instance.Settling); } }
		
		/// <summary>
		/// Cast by number between FilterTuningType and the API enum, so the two must keep the same
		/// values.
		/// </summary>
		public FilterTuningType NotchTuningMode { get { return (FilterTuningType)Instance.NotchTuningMode; } set { Instance.NotchTuningMode = (DalleVex.API.FilterTuningType)value; } }
		
		/// <summary>
		/// There is no setter; the notch frequency is reached through the returned DoubleSetting.
		/// </summary>
		public DoubleSetting NotchFilterFrequency { get { return new DoubleSetting(Instance.NotchFilterFrequency); } }
		
		/// <summary>
		/// PassedLimitChecks and IsValid are read from the underlying measurement on each access,
		/// never stored here.
		/// </summary>
		public bool PassedLimitChecks { get { return Instance.PassedLimitChecks; } }
		
		public bool IsValid { get { return Instance.IsValid; } }
		
		public MeasurementType MeasurementType { get { return (MeasurementType)Instance.MeasurementType; } }
		
		public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
		
		public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); } }
		
		public bool SelectorVisible { get { return Instance.SelectorVisible; } set { Instance.SelectorVisible = value; } }
		
		public bool DataSetsGridVisible { get { return Instance.DataSetsGridVisible; } set { Instance.DataSetsGridVisible = value; } }
		
		public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); } }

		/// <summary>
		/// Returns the underlying flag unchanged, with no error handling added by the wrapper.
		/// </summary>
		public bool AnalyzeFiles() { return Instance.AnalyzeFiles(); }
		
		public GraphCollection Graphs { get { return new GraphCollection(Instance.Graphs); } }

		/// <summary>
		/// Graphs can be shown by position or by name; both forms are forwarded without any check
		/// here.
		/// </summary>
		public void ShowGraph(int index) { Instance.ShowGraph(index); }

		public void ShowGraph(string name) { Instance.ShowGraph(name); }

		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show); }

		public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex); }

		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes); }

		public string GetDataNotes(SourceDataType dataType, int dataIndex) { return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex); }

		/// <summary>
		/// Timestamp of the data set chosen by dataType and dataIndex, as returned by the
		/// underlying measurement.
		/// </summary>
		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex); }

		public void ClearData(SourceDataType dataType, int dataIndex) { Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex); }

		public void ClearData() { Instance.ClearData(); }

		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists); }

		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists); }

		/// <summary>
		/// Unwraps settings to its Instance, so a null settings throws NullReferenceException
		/// before the export is reached.
		/// </summary>
		public void ExportData(string fileName, MeasurementExportSettings settings) { Instance.ExportData(fileName, settings.Instance); }

		public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(Instance.CreateExportSettings()); }
		
		public WeightingFilterType NoiseWeighting { get { return (WeightingFilterType)Instance.NoiseWeighting; } set { Instance.NoiseWeighting = (DalleVex.API.WeightingFilterType)value; } }
		
		public DoubleSetting LowpassFilterFrequency { get { return new DoubleSetting(Instance.LowpassFilterFrequency); } }
		
		public MeasurementLowpassFilterType LowpassFilterType { get { return (MeasurementLowpassFilterType)Instance.LowpassFilterType; } set { Instance.LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value; } }
		
		public DoubleSetting HighpassFilterFrequency { get { return new DoubleSetting(Instance.HighpassFilterFrequency); } }
		
		public MeasurementHighpassFilterType HighpassFilterType { get { return (MeasurementHighpassFilterType)Instance.HighpassFilterType; } set { Instance.HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value; } }

		internal DalleVex.API.ISinadMeasurement Instance { get; }
		/// <summary>
		/// Internal constructor; only this assembly can wrap an ISinadMeasurement.
		/// </summary>
		internal SinadMeasurement(DalleVex.API.ISinadMeasurement instance) { Instance = instance; }
	}
}
