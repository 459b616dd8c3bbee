/*
 * Gives .NET and COM clients a signal-to-noise measurement by forwarding each call to the wrapped
 * ISignalToNoiseRatioMeasurement. Child objects such as the generator, settling parameters and
 * result graphs are wrapped fresh on every read, while enum arguments and results are cast by
 * number between the API3 and API types. Data sets are addressed by a SourceDataType plus an
 * index, and CreateExportSettings yields an object that ExportData accepts. Because the class
 * interface is AutoDual, member order shapes the COM layout that early-bound clients see.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// Represents a SignalToNoiseRatio measurement.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class SignalToNoiseRatioMeasurement
	{
		public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(Instance.AnalogInputRanges); } }
		
		/// <summary>
		/// Returns a new SignalToNoiseRatioGenerator wrapper on each read, all over the same
		/// underlying generator.
		/// </summary>
		public SignalToNoiseRatioGenerator Generator { get { return new SignalToNoiseRatioGenerator(Instance.Generator); } }
		
		public MeterGraph SignalToNoiseRatio { get { return new MeterGraph(Instance.SignalToNoiseRatio); } }
		
		/// <summary>
		/// The returned collection holds separate Noise and Signal settling parameters.
		/// </summary>
		public SignalToNoiseSettlingParametersCollection Settling { get { return new SignalToNoiseSettlingParametersCollection(Instance.Settling); } }
		
		/// <summary>
		/// The wrapper adds no waiting or error handling; the result is the underlying call's flag.
		/// </summary>
		public bool Start() { return Instance.Start(); }
		
		public bool PassedLimitChecks { get { return Instance.PassedLimitChecks; } }
		
		public bool IsValid { get { return Instance.IsValid; } }
		
		public MeasurementType MeasurementType { get { return (MeasurementType)Instance.MeasurementType; } }
		
		public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
		
		public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); } }
		
		public bool SelectorVisible { get { return Instance.SelectorVisible; } set { Instance.SelectorVisible = value; } }
		
		public bool DataSetsGridVisible { get { return Instance.DataSetsGridVisible; } set { Instance.DataSetsGridVisible = value; } }
		
		/// <summary>
		/// Uses SequenceMeasurement.Wrap rather than a constructor, unlike the other child objects
		/// in this class.
		/// </summary>
		public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); } }

		public bool AnalyzeFiles() { return Instance.AnalyzeFiles(); }
		
		public GraphCollection Graphs { get { return new GraphCollection(Instance.Graphs); } }

		public void ShowGraph(int index) { Instance.ShowGraph(index); }

		public void ShowGraph(string name) { Instance.ShowGraph(name); }

		/// <summary>
		/// dataType and dataIndex together select one data set; the index is passed unchanged, so
		/// its valid range is set by the underlying measurement.
		/// </summary>
		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show); }

		public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex); }

		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes); }

		public string GetDataNotes(SourceDataType dataType, int dataIndex) { return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex); }

		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex); }

		public void ClearData(SourceDataType dataType, int dataIndex) { Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex); }

		public void ClearData() { Instance.ClearData(); }

		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists); }

		/// <summary>
		/// Adds pointCount to the call; the three-argument overload omits it and leaves the count
		/// to the underlying export.
		/// </summary>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists); }

		/// <summary>
		/// Unwraps settings to its Instance, so a null settings throws NullReferenceException here
		/// before the underlying export is called.
		/// </summary>
		public void ExportData(string fileName, MeasurementExportSettings settings) { Instance.ExportData(fileName, settings.Instance); }

		/// <summary>
		/// Each call wraps a new underlying settings object; the result can be passed to the
		/// ExportData overload above.
		/// </summary>
		public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(Instance.CreateExportSettings()); }
		
		public WeightingFilterType NoiseWeighting { get { return (WeightingFilterType)Instance.NoiseWeighting; } set { Instance.NoiseWeighting = (DalleVex.API.WeightingFilterType)value; } }
		
		/// <summary>
		/// No setter here; the frequency is reached through the returned DoubleSetting, which is
		/// rebuilt on each read.
		/// </summary>
		public DoubleSetting LowpassFilterFrequency { get { return new DoubleSetting(Instance.LowpassFilterFrequency); } }
		
		public MeasurementLowpassFilterType LowpassFilterType { get { return (MeasurementLowpassFilterType)Instance.LowpassFilterType; } set { Instance.LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value; } }
		
		public DoubleSetting HighpassFilterFrequency { get { return new DoubleSetting(Instance.HighpassFilterFrequency); } }
		
		public MeasurementHighpassFilterType HighpassFilterType { get { return (MeasurementHighpassFilterType)Instance.HighpassFilterType; } set { Instance.HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value; } }

		internal DalleVex.API.ISignalToNoiseRatioMeasurement Instance { get; }
		/// <summary>
		/// Internal, so only code in this assembly creates the wrapper; Instance is fixed from this
		/// point on.
		/// </summary>
		internal SignalToNoiseRatioMeasurement(DalleVex.API.ISignalToNoiseRatioMeasurement instance) { Instance = instance; }
	}
}
