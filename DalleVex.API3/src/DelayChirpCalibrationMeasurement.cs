using System;
using API = DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Contains results of the Delay Chirp Calibration Measurement.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DelayChirpCalibrationMeasurement
    {
        /// <summary>
        /// Same forwarding pattern as the other measurement wrappers: every member delegates to
        /// this object, and null is not checked at construction.
        /// </summary>
        internal API.IDelayChirpCalibrationMeasurement Instance { get; }

        /// <summary>
        /// Internal so that instances come only from other API objects and never from COM clients
        /// directly.
        /// </summary>
        internal DelayChirpCalibrationMeasurement(API.IDelayChirpCalibrationMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary>Returns True if the measurement has passed all the the limit tests.</summary>
        public bool PassedLimitChecks => Instance.PassedLimitChecks;

        /// <summary>Returns True if the measurement is valid. This indicates whether or not the exported measurement object contains valid data.</summary>
        public bool IsValid => Instance.IsValid;

        /// <summary>Returns the type of measurement.</summary>
        public MeasurementType MeasurementType => (MeasurementType)Instance.MeasurementType;

        /// <summary>Gets or sets the name of the measurement. This is the name that appears on the measurement selector.</summary>
        public string Name
        {
            // Passes straight through to the inner measurement with no local copy kept.
            get => Instance.Name;
            set => Instance.Name = value;
        }

        /// <summary>Gets a reference to the analysis settings for this measurement.</summary>
        public FileAnalysisSettings FileAnalysisSettings => new FileAnalysisSettings(Instance.FileAnalysisSettings);

        /// <summary>Gets or sets the visible state of the selector for this measurement.</summary>
        public bool SelectorVisible
        {
            get => Instance.SelectorVisible;
            set => Instance.SelectorVisible = value;
        }

        /// <summary>Gets or sets the visible state of the data set grid for this measurement.</summary>
        public bool DataSetsGridVisible
        {
            get => Instance.DataSetsGridVisible;
            set => Instance.DataSetsGridVisible = value;
        }

        /// <summary>
        /// Provides a reference to data sets of the measurement.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement => SequenceMeasurement.Wrap(Instance.SequenceMeasurement);

        /// <summary>
        /// Update measurement with analysis of captured files.
        /// </summary>
        /// <returns>True if  files were successfully analyzed.</returns>
        public bool AnalyzeFiles() => Instance.AnalyzeFiles();

        /// <summary>
        /// Provides a reference to the graph collection.
        /// </summary>
        public GraphCollection Graphs => new GraphCollection(Instance.Graphs);

        /// <summary>
        /// Shows the graph by index.
        /// </summary>
        /// <param name="index">The index.</param>
        public void ShowGraph(int index) => Instance.ShowGraph(index);

        /// <summary>
        /// Shows the graph by name.
        /// </summary>
        /// <param name="name">The name.</param>
        public void ShowGraph(string name) => Instance.ShowGraph(name);

        /// <summary>Sets the visibility for the specified data.</summary>
        /// <param name="dataType">The timeline data type.</param>
        /// <param name="dataIndex">Index to the data type.</param>
        /// <param name="show">Whether or not the data is visible in graphs.</param>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            // The index is forwarded without a range check; the inner measurement decides which
            // indices are valid.
            Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        /// <summary>Gets the visibility for the specified data.</summary>
        /// <param name="dataType">The timeline data type.</param>
        /// <param name="dataIndex">Index to the data type.</param>
        /// <returns>Whether or not the data is visible.</returns>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>Sets the notes for the specified data.</summary>
        /// <param name="dataType">The timeline data type.</param>
        /// <param name="dataIndex">Index to the data type.</param>
        /// <param name="notes">The notes to be written.</param>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        /// <summary>Gets the notes for the specified data.</summary>
        /// <param name="dataType">The timeline data type.</param>
        /// <param name="dataIndex">Index to the data type.</param>
        /// <returns>Notes for the data.</returns>
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>Gets the timestamp for the specified data.</summary>
        /// <param name="dataType">The timeline data type.</param>
        /// <param name="dataIndex">Index to the data type.</param>
        /// <returns>The timestamp of the data.</returns>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Clears the specified type of data.
        /// </summary>
        /// <param name="dataType">Type of data to be cleared.</param>
        /// <param name="dataIndex">The index of data to clear.</param>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            // Clears one item of the given type and index; the overload without arguments clears
            // all data.
            Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Clears the all the data.
        /// </summary>
        public void ClearData()
        {
            Instance.ClearData();
        }

        /// <summary>
        /// Export the measurement results graph to a file.
        /// </summary>
        /// <param name="fileName">The name of the file to write the data to.</param>
        /// <param name="numberOfGraphPoints">Determines the measurement result graph points to export.</param>
        /// <param name="appendIfExists">Appends data to the specified file if it already exists.</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            // No point count is supplied by this overload, so a Custom setting has no count from
            // this call.
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// Export the measurement results graph to a file.
        /// </summary>
        /// <param name="fileName">The name of the file to write the data to.</param>
        /// <param name="numberOfGraphPoints">Determines the measurement result graph points to export.</param>
        /// <param name="pointCount">The number of points to export when numberOfGraphPoints is set to Custom.</param>
        /// <param name="appendIfExists">Appends data to the specified file if it already exists.</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            // The point count is used only when the number of graph points is Custom.
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// Export the measurement results graph to a file.
        /// </summary>
        /// <param name="fileName">The name of the file to write the data to.</param>
        /// <param name="settings">Settings for export.</param>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            // Unwraps the settings, so null settings throw here before the export runs.
            Instance.ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// Create a MeaasurementExportSetting object to be configured before passing it to ExportData.
        /// </summary>
        /// <returns>A new MeasurementExportSetting</returns>
        public MeasurementExportSettings CreateExportSettings()
        {
            // Returns a new wrapper around newly created inner settings on every call.
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }
    }
}
