using System;

namespace DalleVex.API3
{
	/// <summary>
	/// A generic interface for continuous sweep measurements.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class ContinuousSweepMeasurementBase
	{
		// ++++++++++++++++++++++++++++++++++++++++++++++++++
		// Non-Public Methods

		internal DalleVex.API.IContinuousSweepMeasurementBase Instance { get; }

		/// <summary>
		/// This wrapper exposes only the members shared by continuous sweep measurements. The
		/// instance is stored without a null check, and it cannot be replaced later.
		/// </summary>
		internal ContinuousSweepMeasurementBase(DalleVex.API.IContinuousSweepMeasurementBase instance)
		{
			Instance = instance;
		}
		// ++++++++++++++++++++++++++++++++++++++++++++++++++

		/// <summary>
		/// The acquisition A/D analog input ranges.
		/// </summary>
        public AnalogInputRanges AnalogInputRanges
		{
			// Each read returns a new wrapper over the same underlying input ranges.
			get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
		}

		/// <summary>
		/// Continuous sweep generator settings.
        /// </summary>
		public ContinuousSweepGenerator Generator
		{
			get { return new ContinuousSweepGenerator(Instance.Generator); }
		}

		/// <summary>
		/// Enables appending new measurement data to the existing data.
		/// </summary>
		public bool Append
		{
			get { return Instance.Append; }
		    // When this is true, new results are added to the existing data sets, which shifts the
		    // dataIndex values that are valid.
		    set { Instance.Append = value; }
        }
		/// <summary>
		/// Starts the measurement and returns when it is completed.
		/// </summary>
        public bool Start() 
		{ 
			// This call blocks until the measurement completes, and the result is passed through
			// unchanged.
			return Instance.Start();
		}	
		/// <summary>
		/// Success/failure of limit checks at last measurement.  False indicates failure in one or more limit checks, True all passes.
		/// </summary>
		public bool PassedLimitChecks
		{
			// This refers only to the most recent measurement.
			get { return Instance.PassedLimitChecks; }
		}

		/// <summary>
		/// Flag indicating whether the measurement results are valid.
		/// </summary>
		public bool IsValid
		{
			get { return Instance.IsValid; }
		}

		/// <summary>
		/// The measurement type.
		/// </summary>
		public MeasurementType MeasurementType
		{
			get { return (MeasurementType)Instance.MeasurementType; }
		}

		/// <summary>
		/// The name of this measurement.
		/// </summary>
		public string Name
		{
			get { return Instance.Name; }
		    set { Instance.Name = value; }
        }

		/// <summary>
		/// The file analysis settings of this measurement.
		/// </summary>
		public FileAnalysisSettings FileAnalysisSettings
		{
			get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); }
		}

		/// <summary>
		/// Set this property to False to hide the measurement selector.
		/// </summary>
		public bool SelectorVisible
		{
			get { return Instance.SelectorVisible; }
		    set { Instance.SelectorVisible = value; }
        }

		/// <summary>
		/// Set this value to false to hide the data sets grid.
		/// </summary>
		public bool DataSetsGridVisible
		{
			get { return Instance.DataSetsGridVisible; }
		    set { Instance.DataSetsGridVisible = value; }
        }

		/// <summary>
        /// The sequence settings of this measurement.
		/// </summary>
		public SequenceMeasurement SequenceMeasurement
		{
			get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); }
		}

		/// <summary>
        /// Analyzes the files selected in the file analysis settings.
		/// </summary>
		public bool AnalyzeFiles()
		{
			return Instance.AnalyzeFiles();
		}

		/// <summary>
		/// The graphs of this measurement.
		/// </summary>
		public GraphCollection Graphs
		{
			get { return new GraphCollection(Instance.Graphs); }
		}

		/// <summary>
		/// Display the graph with the given index. (First one is zero.)
		/// </summary>
		public void ShowGraph(int index)
		{
			// The index is zero-based and is forwarded unchecked.
			Instance.ShowGraph(index);
		}

		/// <summary>
		/// Display the graph with the given name.
		/// </summary>
		public void ShowGraph(string name)
		{
			Instance.ShowGraph(name);
		}

		/// <summary>
		/// Displays/hides a particular set of data on the graphs.
		/// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
			Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
		}

		/// <summary>
		/// Gets whether a particular set of data is displayed on the graphs.
		/// </summary>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
			return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Set the notes field for a particular data set.
		/// </summary>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
			Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
		}

		/// <summary>
		/// Get the notes field for a particular data set.
		/// </summary>
		public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
			return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

        /// <summary>
        /// Get the timestamp for a particular data set.
        /// </summary>
		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
			return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Clear a particular data set.
		/// </summary>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
			// This clears a single data set, while ClearData() clears all of them.
			Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Clear all data sets.
		/// </summary>
		public void ClearData()
        {
			Instance.ClearData();
		}

		/// <summary>Export the measurement data.</summary>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
			// appendIfExists decides whether an existing file is extended or overwritten.
			Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
		}

        /// <summary>Export the measurement data.</summary>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
			Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
		}

        /// <summary>Export the measurement data.</summary>
		public void ExportData(string fileName, MeasurementExportSettings settings)
        {
			// A null settings argument throws NullReferenceException here, when settings.Instance
			// is read.
			Instance.ExportData(fileName, settings.Instance);
		}

		/// <summary>
		/// Create a settings object for exporting the measurement data.
		/// </summary>
		public MeasurementExportSettings CreateExportSettings()
        {
			// Every call returns a new, independent settings object.
			return new MeasurementExportSettings(Instance.CreateExportSettings());
		}

    }
}
