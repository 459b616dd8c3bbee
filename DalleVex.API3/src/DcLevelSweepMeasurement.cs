using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a DC Level Sweep Measurement
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class DcLevelSweepMeasurement
    {
        /// <summary>
        /// The wrapped sweep measurement interface; unlike the single DC level measurement, it also
        /// exposes Start, Append and filter settings.
        /// </summary>
        internal IDcLevelSweepMeasurement Instance { get; }

        internal DcLevelSweepMeasurement(IDcLevelSweepMeasurement instance)
        {
            Instance = instance;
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
        /// Gets the DC Level XY graph
        /// </summary>
        public XYGraph DcLevel
        {
            // The DC level result of the sweep, plotted as an XY graph.
            get { return new XYGraph(Instance.DcLevel); }
        }

        /// <summary>
        /// Gets the Noise XY graph
        /// </summary>
        public XYGraph Noise
        {
            get { return new XYGraph(Instance.Noise); }
        }

        /// <summary>
        /// Gets the DC Level generator settings
        /// </summary>
        public DcLevelSweepGenerator Generator
        {
            // Wraps the sweep generator type, not DCLevelGenerator.
            get { return new DcLevelSweepGenerator(Instance.Generator); }
        }

        /// <summary>
        /// Gets the analog input ranges settings container
        /// </summary>
        public AnalogInputRanges AnalogInputRanges
        {
            get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
        }

        /// <summary>
        /// Gets or sets whether measurement results are appended
        /// </summary>
        public bool Append
        {
            get { return Instance.Append; }
            // Forwarded as-is; its effect on later Start calls is determined by the wrapped
            // object.
            set { Instance.Append = value; }
        }

        /// <summary>
        /// Starts the measurement
        /// </summary>
        public bool Start()
        {
            // Returns the wrapped object's result unchanged; this wrapper adds no waiting or
            // retry.
            return Instance.Start();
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
            // dataType and dataIndex are forwarded without validation.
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
            // Clears only the selected result.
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
            // pointCount is forwarded as given.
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
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }

        /// <summary>
        /// Gets or sets the noise weighting filter type
        /// </summary>
        public WeightingFilterType NoiseWeighting
        {
            get { return (WeightingFilterType)Instance.NoiseWeighting; }
            // The weighting and the lowpass and highpass settings below are forwarded with no
            // cross-checks between them.
            set { Instance.NoiseWeighting = (DalleVex.API.WeightingFilterType)value; }
        }

        /// <summary>
        /// Gets the lowpass filter frequency
        /// </summary>
        public DoubleSetting LowpassFilterFrequency
        {
            // A new DoubleSetting wrapper is created on each read.
            get { return new DoubleSetting(Instance.LowpassFilterFrequency); }
        }

        /// <summary>
        /// Gets or sets the lowpass filter type
        /// </summary>
        public MeasurementLowpassFilterType LowpassFilterType
        {
            get { return (MeasurementLowpassFilterType)Instance.LowpassFilterType; }
            set { Instance.LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value; }
        }

        /// <summary>
        /// Gets the highpass filter frequency
        /// </summary>
        public DoubleSetting HighpassFilterFrequency
        {
            get { return new DoubleSetting(Instance.HighpassFilterFrequency); }
        }

        /// <summary>
        /// Gets or sets the highpass filter type
        /// </summary>
        public MeasurementHighpassFilterType HighpassFilterType
        {
            get { return (MeasurementHighpassFilterType)Instance.HighpassFilterType; }
            set { Instance.HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value; }
        }
    }
}
