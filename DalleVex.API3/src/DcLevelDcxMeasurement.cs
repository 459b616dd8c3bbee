using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a DC Level DCX Measurement that combines
    /// DCX device control with DC level measurement capabilities
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class DcLevelDcxMeasurement
    {
        /// <summary>
        /// The wrapped automation object. Every member forwards to it, so this class holds no state
        /// of its own and any cached copy on the caller's side can go stale.
        /// </summary>
        internal IDcLevelDcxMeasurement Instance { get; }

        /// <summary>
        /// Internal so only this assembly can wrap an instance; COM clients reach the measurement
        /// through other API objects. A null instance is not rejected here and fails on first
        /// member access.
        /// </summary>
        internal DcLevelDcxMeasurement(IDcLevelDcxMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets the Volts meter graph settings
        /// </summary>
        public MeterGraph Volts
        {
            // Each read builds a new wrapper around the current object, so two reads give distinct
            // wrappers; compare the underlying objects, not the wrappers.
            get { return new MeterGraph(Instance.Volts); }
        }

        /// <summary>
        /// Gets or sets the DCX voltage range
        /// </summary>
        public DcxVoltRange Range
        {
            get { return (DcxVoltRange)Instance.Range; }
            // The value passes straight to the instrument interface with no range check here.
            set { Instance.Range = (DalleVex.API.DcxVoltRange)value; }
        }

        /// <summary>
        /// Gets the delay time setting
        /// </summary>
        public DoubleSetting DelayTime
        {
            get { return new DoubleSetting(Instance.DelayTime); }
        }

        /// <summary>
        /// Gets the averaging time setting
        /// </summary>
        public DoubleSetting AveragingTime
        {
            get { return new DoubleSetting(Instance.AveragingTime); }
        }

        /// <summary>
        /// Gets or sets the DMM sample rate
        /// </summary>
        public DcxDmmRate Rate
        {
            get { return (DcxDmmRate)Instance.Rate; }
            set { Instance.Rate = (DalleVex.API.DcxDmmRate)value; }
        }

        /// <summary>
        /// Gets the DCX generator settings
        /// </summary>
        public DcxGenerator Generator
        {
            // Returns a DcxGenerator wrapper, not DCLevelGenerator, even though the two expose the
            // same members.
            get { return new DcxGenerator(Instance.Generator); }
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
            // The result comes straight from the instrument interface and is passed through
            // unchanged.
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
            // The index is passed unchecked; an out-of-range value is left to the wrapped object
            // to handle.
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
            // dataType and dataIndex together select one result; this wrapper does not validate
            // either.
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
            // Clears only the selected result; the parameterless overload clears everything.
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
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// Exports measurement data to a file using export settings
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            // Passes the inner interface of the settings wrapper, so a null settings argument
            // throws NullReferenceException here before the call is forwarded.
            Instance.ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// Creates export settings for this measurement
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            // Wrap the created settings so they can be handed back to the ExportData overload that
            // takes settings.
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }
    }
}
