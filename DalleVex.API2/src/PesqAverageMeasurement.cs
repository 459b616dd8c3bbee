using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
#pragma warning disable 0618
	
	/// <summary>
	/// <para>Provides access to the settings and results of the PESQ average measurement.</para>
	/// </summary>
	[GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class PesqAverageMeasurement
	{

		internal readonly IPesqAverageMeasurement Instance;
		internal PesqAverageMeasurement(IPesqAverageMeasurement instance) { Instance = instance; }

		public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(Instance.AnalogInputRanges); } }

		public PesqAverageGenerator Generator { get { return new PesqAverageGenerator(Instance.Generator); } }

		public DoubleSetting ExtendAcquisition { get { return new DoubleSetting(Instance.ExtendAcquisition); } }

		public string[] ReferenceFileNames { get { return Instance.ReferenceFileNames; } set { Instance.ReferenceFileNames = value; } }

		public PesqAnalysisMode Mode { get { return Instance.Mode; } set { Instance.Mode = value; } }

		public bool ConformanceAdjustment { get { return Instance.ConformanceAdjustment; } set { Instance.ConformanceAdjustment = value; } }

		public PesqMeterGraph MosAverage { get { return new PesqMeterGraph(Instance.MosAverage); } }

		public PesqAverageXYGraph FileMos { get { return new PesqAverageXYGraph(Instance.FileMos); } }


		public void LoadReferenceFile(string fileName, bool replaceIfExists) { Instance.LoadReferenceFile(fileName, replaceIfExists); }


		public bool Append { get { return ((IBatchMeasurementWithAppend)Instance).Append; } set { ((IBatchMeasurementWithAppend)Instance).Append = value; } }


		public bool Start() { return ((IBatchMeasurement)Instance).Start(); }


		/// <summary>
		/// <para>Measurement passed limit checks</para>
		/// </summary>
		public bool PassedLimitChecks { get { return ((IMeasurement)Instance).PassedLimitChecks; } }

		/// <summary>
		/// <para>Whether settings are valid. For instance, if sequence measurements are enabled and the sequence list is empty then the measurement will be invalid.</para>
		/// </summary>
		public bool IsValid { get { return ((IMeasurement)Instance).IsValid; } }

		/// <summary>
		/// <para>Measurement type</para>
		/// </summary>
		public MeasurementType MeasurementType { get { return ((IMeasurement)Instance).MeasurementType; } }

		/// <summary>
		/// <para>Measurement name.</para>
		/// </summary>
		public string Name { get { return ((IMeasurement)Instance).Name; } set { ((IMeasurement)Instance).Name = value; } }

		public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); } }

		/// <summary>
		/// <para>Shows Or Hides the message box at the bottom of the measurement</para>
		/// </summary>
		public bool SelectorVisible { get { return ((IMeasurement)Instance).SelectorVisible; } set { ((IMeasurement)Instance).SelectorVisible = value; } }

		/// <summary>
		/// <para>Controls if the DataSetsGrid is visible</para>
		/// </summary>
		public bool DataSetsGridVisible { get { return ((IMeasurement)Instance).DataSetsGridVisible; } set { ((IMeasurement)Instance).DataSetsGridVisible = value; } }

		/// <summary>
		/// <para>An instance of a SequenceMeasurement to allow properties to be set on the Measurement if Sequence Measurement=</para>
		/// </summary>
		public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); } }

		/// <summary>
		/// <para>Synchronously analyzes all the data loaded into the measurement</para>
		/// <para>The measurement must contain data prior to calling this method</para>
		/// </summary>
		public bool AnalyzeFiles() { return ((IMeasurement)Instance).AnalyzeFiles(); }


		/// <summary>
		/// <para>Returns a reference to this measurement's graph collection.</para>
		/// </summary>
		public GraphCollection Graphs { get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); } }

		/// <summary>
		/// <para>Acquire and display data.</para>
		/// <para>Starts an acquisition on the selected sequence item or the current Analyzer settings. Shows the specified graph when the measurement has completed. Starts the next measurement in a batch measurement context.</para>
		/// </summary>
		public void ShowGraph(int index) { ((IMeasurementBase)Instance).ShowGraph(index); }

		/// <summary>
		/// <para>Acquire and display data.</para>
		/// <para>Starts an acquisition on the selected sequence item or the current Analyzer settings. Shows the specified graph when the measurement has completed. Starts the next measurement in a batch measurement context.</para>
		/// </summary>
		public void ShowGraph(string name) { ((IMeasurementBase)Instance).ShowGraph(name); }


		/// <summary>
		/// <para>Set measurement data visibility.</para>
		/// <para>Sets the visibility of data for all graphs and data sets in the Result Series.</para>
		/// </summary>
		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show); }

		/// <summary>
		/// <para>Get measurement data visibility.</para>
		/// <para>Returns the visibility of the specified data index.</para>
		/// </summary>
		/// <returns></returns>
		public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex); }


		/// <summary>
		/// <para>Set measurement data notes.</para>
		/// <para>Sets the notes of data for all graphs and data sets in the Result Series.</para>
		/// </summary>
		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes); }


		/// <summary>
		/// <para>Get measurement data notes.</para>
		/// <para>Returns the notes of the specified data index.</para>
		/// </summary>
		/// <returns></returns>
		public string GetDataNotes(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex); }


		/// <summary>
		/// <para>Get measurement data timestamp.</para>
		/// <para>Returns the timestamp of the specified data index.</para>
		/// </summary>
		/// <returns></returns>
		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex); }


		/// <summary>
		/// <para>Clear measurement data.</para>
		/// <para>Clears all acquisition data and analysis data in all Result Series.</para>
		/// </summary>
		public void ClearData(SourceDataType dataType, int dataIndex) 
		{ 
			((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
		}

		public void ClearData() 
		{ 
			((IMeasurementBase)Instance).ClearData();
		}


		/// <summary>
		/// <para>Export data for all graphs.</para>
		/// <para>Export all Result Series data for all graphs that have data.</para>
		/// </summary>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) 
		{ 
			((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
		}

		/// <summary>
		/// <para>Export data for all graphs.</para>
		/// <para>Export all Result Series data for all graphs that have data.</para>
		/// </summary>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) 
		{ 
			((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
		}


		/// <summary>
		/// <para>Export data for all graphs.</para>
		/// <para>Export all Result Series data for all graphs that have data.</para>
		/// <para>Use this function if the export specification is modified.</para>
		/// </summary>
		public void ExportData(string fileName, MeasurementExportSettings settings) { ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance); }


		/// <summary>
		/// <para>Create export settings.</para>
		/// <para>Creates an IMeasurementExportSettings object that can be modified to apply to all measurements.</para>
		/// </summary>
		public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings()); }


	}
	
	#pragma warning restore 0618
	
}
