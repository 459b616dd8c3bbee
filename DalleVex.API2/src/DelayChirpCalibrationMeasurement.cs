using System;

namespace DalleVex.API
{
 	/// <summary>
 	/// Measures input and output delays for chirp based measurements.
 	/// </summary>
 	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
 	public sealed class DelayChirpCalibrationMeasurement
 	{
  		internal readonly IDelayChirpCalibrationMeasurement Instance;
  		internal DelayChirpCalibrationMeasurement( IDelayChirpCalibrationMeasurement instance ) 
  		{
   			Instance = instance;
  		}
  		/// <summary>
  		/// Returns whether the last run of this measurement passed its limit checks.
  		/// </summary>
  		public Boolean PassedLimitChecks 
  		{
    			get { return ((IMeasurement)Instance).PassedLimitChecks; }
  		}
  		public Boolean IsValid 
  		{
    			get { return ((IMeasurement)Instance).IsValid; }
  		}
  		public MeasurementType MeasurementType 
  		{
    			get { return ((IMeasurement)Instance).MeasurementType; }
  		}
  		public String Name 
  		{
    			get { return ((IMeasurement)Instance).Name; }
    			set { ((IMeasurement)Instance).Name = value; }
  		}
  		public FileAnalysisSettings FileAnalysisSettings
  		{
    			get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
  		}
  		public Boolean SelectorVisible
  		{
    			get { return ((IMeasurement)Instance).SelectorVisible; }
    			set { ((IMeasurement)Instance).SelectorVisible = value; }
  		}
  		public Boolean DataSetsGridVisible
  		{
    			get { return ((IMeasurement)Instance).DataSetsGridVisible; }
    			set { ((IMeasurement)Instance).DataSetsGridVisible = value; }
  		}
  		/// <summary>
  		/// Returns the measurement's position in the list of measurements as a sequence step.
  		/// </summary>
  		public SequenceMeasurement SequenceMeasurement 
  		{
    			get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
  		}
  		/// <summary>
  		/// Reanalyzes this measurement's files.
  		/// </summary>
  		public Boolean AnalyzeFiles() 
  		{
    			return ((IMeasurement)Instance).AnalyzeFiles();
  		}
  		/// <summary>
  		/// Returns the graphs associated with this measurement.
  		/// </summary>
  		public GraphCollection Graphs 
  		{
    			get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
  		}
  		/// <summary>
  		/// Sets the measurement's graph visible in the graphs window.
  		/// </summary>
  		public void ShowGraph(Int32 index) 
  		{
    			((IMeasurementBase)Instance).ShowGraph(index);
  		}
  		/// <summary>
  		/// Sets the measurement's graph visible in the graphs window.
  		/// </summary>
  		public void ShowGraph(String name) 
  		{
    			((IMeasurementBase)Instance).ShowGraph(name);
  		}
  		/// <summary>
  		/// Controls the visibility of sourced, limit, and channel data within graphs.
  		/// </summary>
  		public void SetDataVisible(SourceDataType dataType, Int32 dataIndex, Boolean show) 
  		{
    			((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
  		}
  		public Boolean GetDataVisible(SourceDataType dataType, Int32 dataIndex) 
  		{
    			return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
  		}
  		/// <summary>
  		/// Sets the arbitrary notes field of a measurement data set. This is a way to annotate the data in an FenmeVio session file.
  		/// </summary>
  		public void SetDataNotes(SourceDataType dataType, Int32 dataIndex, String notes) 
  		{
    			((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
  		}
  		public String GetDataNotes(SourceDataType dataType, Int32 dataIndex) 
  		{
    			return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
  		}
  		public DateTime GetDataTimestamp(SourceDataType dataType, Int32 dataIndex) 
  		{
    			return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
  		}
  		/// <summary>
  		/// Sets data sets invalid so they will not be exported or importable back into FenmeVio.  Sets all data sets invalid if dataIndex is omitted.
  		/// </summary>
  		public void ClearData(SourceDataType dataType, Int32 dataIndex) 
  		{
    			((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
  		}
  		/// <summary>
  		/// Sets data sets invalid so they will not be exported or importable back into FenmeVio.  Sets all data sets invalid if dataIndex is omitted.
  		/// </summary>
  		public void ClearData() 
  		{
    			((IMeasurementBase)Instance).ClearData();
  		}
  		/// <summary>
  		/// Exports the measurement's data to a text file.
  		/// </summary>
  		public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Boolean appendIfExists) 
  		{
    			((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
  		}
  		/// <summary>
  		/// Exports the measurement's data to a text file.
  		/// </summary>
  		public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount, Boolean appendIfExists) 
  		{
    			((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
  		}
  		/// <summary>
  		/// Exports the measurement's data to a text file.
  		/// </summary>
  		public void ExportData(String fileName, MeasurementExportSettings settings) 
  		{
    			((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
  		}
  		/// <summary>
  		/// Creates an object for configuring the format of data export text files.
  		/// </summary>
  		public MeasurementExportSettings CreateExportSettings() 
  		{
    			return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
  		}
 	}
}
