using DalleVex.API;
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Acquires the TEDS data on a transducer.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TedsDataMeasurement
    {
        /// <summary>
        /// All members forward to this inner measurement; the wrapper holds no results.
        /// </summary>
        internal ITedsDataMeasurement Instance { get; }

        internal TedsDataMeasurement(ITedsDataMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets or sets the TEDS interface type.
        /// </summary>
        /// <value>
        /// The TEDS interface type.
        /// </value>
        public TedsInterfaceType TedsInterface
        {
            get { return (TedsInterfaceType)Instance.TedsInterface; }
            set { Instance.TedsInterface = (DalleVex.API.TedsInterfaceType)value; }
        }

        /// <summary>
        /// Gets or sets the ID of the microphone to read when using the TelviRix4x Built-in TEDS interface.
        /// Valid values are 0 and 1.
        /// </summary>
        /// <value>
        /// The microphone ID.
        /// </value>
        public int TedsMicrophoneId
        {
            // Forwarded unchecked; per the summary above, only 0 and 1 are valid.
            get { return Instance.TedsMicrophoneId; }
            set { Instance.TedsMicrophoneId = value; }
        }

        /// <summary>
        /// Gets or sets the source of the transducer TEDS data.
        /// </summary>
        /// <value>
        /// The source of the transducer TEDS data.
        /// </value>
        public TransducerTedsChannel TedsSource
        {
            get { return (TransducerTedsChannel)Instance.TedsSource; }
            set { Instance.TedsSource = (DalleVex.API.TransducerTedsChannel)value; }
        }

        /// <summary>
        /// Returns the TEDSDataMeasurement tabular results. This will be all TEDS properties in a tabular result.
        /// Use the Graphs collection to access additional data.
        /// </summary>
        /// <value>
        /// The TEDS measurement tabular results.
        /// </value>
        public TedsTabularResult TedsTabularData
        {
            // A new TedsTabularResult is made on each read; it shares the inner table, so it shows
            // the latest acquisition.
            get { return new TedsTabularResult(Instance.TedsTabularData); }
        }

        /// <summary>
        /// Starts this <see cref="IBatchMeasurement" />.
        /// </summary>
        public Boolean Start()
        {
            // The return value comes straight from the inner Start and reports whether the
            // measurement ran.
            return Instance.Start();
        }

        /// <summary>
        /// Gets a value indicating whether all graph limit checks passed after a data acquisition cycle.
        /// </summary>
        /// <value>
        ///   <c>true</c> if all graph limit checks passed; otherwise, <c>false</c>.
        /// </value>
        public Boolean PassedLimitChecks
        {
            // Meaningful only after an acquisition has run; read it after Start.
            get { return Instance.PassedLimitChecks; }
        }

        /// <summary>
        /// Gets a value indicating whether this measurement is valid.
        /// </summary>
        /// <value>
        /// <c>true</c> if this measurement is valid; <c>false</c>, if not.
        /// </value>
        public Boolean IsValid
        {
            get { return Instance.IsValid; }
        }

        /// <summary>
        /// Gets the measurement type.
        /// </summary>
        /// <value>
        /// The measurement type.
        /// </value>
        public MeasurementType MeasurementType
        {
            get { return (MeasurementType)Instance.MeasurementType; }
        }

        /// <summary>
        /// Gets or sets the name of this <see cref="IMeasurement" />.
        /// </summary>
        /// <value>
        /// The name of this <see cref="IMeasurement" />.
        /// </value>
        public string Name
        {
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }

        /// <summary>
        /// Gets the <see cref="FileAnalysisSettings" /> for this measurement.
        /// </summary>
        /// <value>
        /// The <see cref="FileAnalysisSettings" />.
        /// </value>
        public FileAnalysisSettings FileAnalysisSettings
        {
            // Each access returns a new wrapper around the shared inner settings.
            get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the measurement selector panel is visible.
        /// </summary>
        /// <value>
        /// <c>true</c> if selector panel is visible; otherwise, <c>false</c>.
        /// </value>
        public Boolean SelectorVisible
        {
            get { return Instance.SelectorVisible; }
            set { Instance.SelectorVisible = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the data sets grid is visible.
        /// </summary>
        /// <value>
        /// <c>true</c> if data sets grid is visible; otherwise, <c>false</c>.
        /// </value>
        public Boolean DataSetsGridVisible
        {
            get { return Instance.DataSetsGridVisible; }
            set { Instance.DataSetsGridVisible = value; }
        }

        /// <summary>
        /// Gets the parent sequence containing this measurement.
        /// </summary>
        /// <value>
        /// The parent sequence.
        /// </value>
        public SequenceMeasurement SequenceMeasurement
        {
            // A new SequenceMeasurement wrapper is made on every read.
            get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); }
        }

        /// <summary>
        /// Analyzes any loaded or acquired data files.
        /// This will acquire the data into memory in the file data view, if it is not already. 
        /// In the file data view, different sets of acquired data are called categories. Once the files are loaded into memory, filters are applied to each of the file categories.
        /// This function will iterate through all categories.
        /// </summary>
        public Boolean AnalyzeFiles()
        {
            // Runs over every file category in turn, loading the files into memory first if they
            // are not already loaded.
            return Instance.AnalyzeFiles();
        }

        /// <summary>
        /// Gets the graph collection for this measurement.
        /// </summary>
        /// <value>
        /// The graph collection.
        /// </value>
        public GraphCollection Graphs
        {
            // A new GraphCollection wrapper is made on each read, over the inner graphs.
            get { return new GraphCollection(Instance.Graphs); }
        }

        /// <summary>
        /// Shows the specified graph.
        /// </summary>
        /// <param name="index">The index.</param>
        public void ShowGraph(Int32 index)
        {
            // The index and name overloads both forward unchecked; lookup failures are left to the
            // inner measurement.
            Instance.ShowGraph(index);
        }

        /// <summary>
        /// Shows the graph.
        /// </summary>
        /// <param name="name">The name.</param>
        public void ShowGraph(String name)
        {
            Instance.ShowGraph(name);
        }

        /// <summary>
        /// Sets the data visibility in the measurement.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="dataIndex">Index of the data.</param>
        /// <param name="show">if set to <c>true</c> [show].</param>
        public void SetDataVisible(SourceDataType dataType, Int32 dataIndex, Boolean show)
        {
            // dataType and dataIndex together pick one data set; the same pair is used by the
            // notes, timestamp and clear methods.
            Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        /// <summary>
        /// Gets the data visibility in the measurement.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="dataIndex">Index of the data.</param>
        public Boolean GetDataVisible(SourceDataType dataType, Int32 dataIndex)
        {
            return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Sets the analysis data notes.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="dataIndex">Index of the data.</param>
        /// <param name="notes">The notes.</param>
        public void SetDataNotes(SourceDataType dataType, Int32 dataIndex, String notes)
        {
            Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        /// <summary>
        /// Gets the analysis data notes.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="dataIndex">Index of the data.</param>
        public String GetDataNotes(SourceDataType dataType, Int32 dataIndex)
        {
            return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Gets the data timestamp for the data set.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="dataIndex">Index of the data.</param>
        public DateTime GetDataTimestamp(SourceDataType dataType, Int32 dataIndex)
        {
            return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Clears the data from the analysis file tab and sets the measurement data view to show the acquisition tab.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="dataIndex">Index of the data.</param>
        /// <remarks>
        /// This method clears the measurement data and sets the view to show the acquisition tab. 
        /// For files, only the data within the selected data category will be cleared.
        /// </remarks>
        public void ClearData(SourceDataType dataType, Int32 dataIndex)
        {
            // Clears only the chosen data set, or within files only the selected category, and
            // switches the view to the acquisition tab.
            Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Clears all the data from the measurement.
        /// </summary>
        /// <remarks>
        /// This method clears the measurement data and sets the view to show the acquisition tab.
        /// For files, all the data in all data categories will be cleared, removing all data.
        /// </remarks>
        public void ClearData()
        {
            // Clears every data set in every category; unlike the indexed overload, nothing is
            // kept.
            Instance.ClearData();
        }

        /// <summary>
        /// Exports the measurement data.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="numberOfGraphPoints">The number graph points.</param>
        /// <param name="appendIfExists">if set to <c>true</c> [append if exists].</param>
        public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Boolean appendIfExists)
        {
            // With appendIfExists false an existing file is replaced; with true the data is added
            // to it.
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// Exports the measurement data.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="numberOfGraphPoints">The number graph points.</param>
        /// <param name="pointCount">The number graphPoint points.</param>
        /// <param name="appendIfExists">if set to <c>true</c> [append if exists].</param>
        public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount, Boolean appendIfExists)
        {
            // pointCount is passed with numberOfGraphPoints and is not checked here.
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// Exports the acquired data to a csv file (comma separated value).
        /// </summary>
        /// <param name="fileName">The filename.</param>
        /// <param name="settings">The export settings.</param>
        public void ExportData(String fileName, MeasurementExportSettings settings)
        {
            // A null settings argument throws NullReferenceException here, when it is unwrapped.
            Instance.ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// Create the measurement's export settings class.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            // Make settings through this method and pass them back to ExportData(String,
            // MeasurementExportSettings).
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }

    }
}
