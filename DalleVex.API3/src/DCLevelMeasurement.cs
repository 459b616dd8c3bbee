using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a DC Level Measurement
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class DCLevelMeasurement
    {
        /// <summary>
        /// The wrapped measurement interface; this class adds no behaviour beyond wrapping returned
        /// objects.
        /// </summary>
        internal IDCLevelMeasurement Instance { get; }

        internal DCLevelMeasurement(IDCLevelMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets the analog input ranges settings container
        /// </summary>
        public AnalogInputRanges AnalogInputRanges
        {
            // Each read wraps the current ranges object again, so cached wrappers are not reused.
            get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
        }

        /// <summary>
        /// Gets the DC Level meter graph
        /// </summary>
        public MeterGraph DCLevel
        {
            // Unlike the sweep measurement, the result here is a meter graph, not an XY graph.
            get { return new MeterGraph(Instance.DCLevel); }
        }

        /// <summary>
        /// Gets the delay time setting
        /// </summary>
        public DoubleSetting DelayTime
        {
            get { return new DoubleSetting(Instance.DelayTime); }
        }

        /// <summary>
        /// Gets the acquisition time setting
        /// </summary>
        public DoubleSetting AcquisitionTime
        {
            get { return new DoubleSetting(Instance.AcquisitionTime); }
        }

        /// <summary>
        /// Gets the DC Level generator settings
        /// </summary>
        public DCLevelGenerator Generator
        {
            // Wraps the DC level generator, which, unlike the sweep generator, has frequency,
            // on/off and waveform controls.
            get { return new DCLevelGenerator(Instance.Generator); }
        }

        /// <summary>
        /// Gets whether the measurement passed all limit checks
        /// </summary>
        public bool PassedLimitChecks
        {
            get { return Instance.PassedLimitChecks; }
        }

        /// <summary>
        /// Gets whether the measurement has valid data
        /// </summary>
        public bool IsValid
        {
            get { return Instance.IsValid; }
        }

        /// <summary>
        /// Gets the measurement type
        /// </summary>
        public MeasurementType MeasurementType
        {
            get { return (MeasurementType)Instance.MeasurementType; }
        }

        /// <summary>
        /// Gets or sets the measurement name
        /// </summary>
        public string Name
        {
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }

        /// <summary>
        /// Gets the file analysis settings
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); }
        }

        /// <summary>
        /// Gets or sets whether the measurement selector panel is visible
        /// </summary>
        public bool SelectorVisible
        {
            get { return Instance.SelectorVisible; }
            set { Instance.SelectorVisible = value; }
        }

        /// <summary>
        /// Gets or sets whether the data sets grid is visible
        /// </summary>
        public bool DataSetsGridVisible
        {
            get { return Instance.DataSetsGridVisible; }
            set { Instance.DataSetsGridVisible = value; }
        }

        /// <summary>
        /// Gets the associated sequence measurement
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); }
        }

        /// <summary>
        /// Analyzes all source files associated with the data sets
        /// </summary>
        public bool AnalyzeFiles()
        {
            // Returns the wrapped object's result without interpretation.
            return Instance.AnalyzeFiles();
        }

        /// <summary>
        /// Gets the result graphs
        /// </summary>
        public GraphCollection Graphs
        {
            get { return new GraphCollection(Instance.Graphs); }
        }

        /// <summary>
        /// Shows the result graph at the specified index
        /// </summary>
        public void ShowGraph(int index)
        {
            // The index is forwarded unchecked.
            Instance.ShowGraph(index);
        }

        /// <summary>
        /// Shows a result graph by name
        /// </summary>
        public void ShowGraph(string name)
        {
            Instance.ShowGraph(name);
        }

        /// <summary>
        /// Sets the visibility of a specific data result
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            // This wrapper performs no validation of the data type or index.
            Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        /// <summary>
        /// Gets the visibility of a specific data result
        /// </summary>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Sets notes for a specific data result
        /// </summary>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        /// <summary>
        /// Gets notes for a specific data result
        /// </summary>
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Gets the timestamp for a specific data result
        /// </summary>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Clears a specific data result
        /// </summary>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            // Clears one result only; use the parameterless overload to clear everything.
            Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Clears all data
        /// </summary>
        public void ClearData()
        {
            Instance.ClearData();
        }

        /// <summary>
        /// Exports measurement data to a file
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// Exports measurement data to a file with a specified point count
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            // pointCount is forwarded as given, with no check here against numberOfGraphPoints.
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// Exports measurement data to a file using export settings
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            // A null settings argument throws NullReferenceException here before the export is
            // forwarded.
            Instance.ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// Creates export settings for this measurement
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            // The new settings are wrapped so they can be passed back to the ExportData overload
            // that takes settings.
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }
    }
}
