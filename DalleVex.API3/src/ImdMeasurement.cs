using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Performs an intermodulation distortion measurement.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ImdMeasurement
    {
        /// <summary>
        /// Every member of this class forwards to this object. It is not checked for null, so a
        /// null instance fails on the first member call.
        /// </summary>
        internal IImdMeasurement Instance { get; }
        /// <summary>
        /// The constructor is internal, so instances come only from other objects in this API,
        /// never from COM clients directly.
        /// </summary>
        internal ImdMeasurement(IImdMeasurement instance) { Instance = instance; }

        /// <summary>
        /// Gets the input ranges for the measurement.
        /// </summary>
        public AnalogInputRanges AnalogInputRanges
		{
        	// A new AnalogInputRanges wrapper is built on every read, over the same underlying
        	// ranges.
        	get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
		}

        /// <summary>
        /// Gets or sets the IMD analysis algorithm.
        /// </summary>
        public API.IMDType ImdType
        {
            get { return Instance.ImdType; }
            set { Instance.ImdType = value; }
        }

        /// <summary>
        /// Gets the IMD ratio meter graph
        /// </summary>
        public MeterGraph ImdRatio
        {
            // A new MeterGraph wrapper is built on every read, so reference comparison between two
            // reads fails.
            get { return new MeterGraph(Instance.ImdRatio); }
        }

        /// <summary>
        /// Gets the distortion product ratio vertical bar graph.
        /// </summary>
        public VerticalBarGraph DistortionProductRatio
        {
            // A new VerticalBarGraph wrapper is built on every read.
            get { return new VerticalBarGraph(Instance.DistortionProductRatio); }
        }

        /// <summary>
        ///  Gets the IMD generator for this measurement.
        /// </summary>
        public ImdMeasurementGenerator Generator
        {
            // This returns a fresh wrapper over the measurement's own generator. Changes made
            // through it act on that shared generator.
            get { return new ImdMeasurementGenerator(Instance.Generator); }
        }

        /// <summary>
        /// Gets or sets the IMD measurement mode.
        /// </summary>
        public API.IMDMode MeasurementMode
        {
            get { return Instance.MeasurementMode; }
            set { Instance.MeasurementMode = value; }
        }
		
        /// <summary>
        /// Gets the settling parameters for this measurement.
        /// </summary>
        public ImdSettlingParametersCollection Settling
        {
            // A new settling collection wrapper is built on every read.
            get { return new ImdSettlingParametersCollection(Instance.Settling); }
        }
        
        /// <summary>
        /// Gets the results of evaluation of the collected data against the limit checks
        /// </summary>
        public bool PassedLimitChecks
        {
            get { return Instance.PassedLimitChecks; }
        }
        
        /// <summary>
        /// Gets if there is any data acquired by this measurement.
        /// </summary>
        public bool IsValid
        {
            get { return Instance.IsValid; }
        }
        
        /// <summary>
        /// Gets the MeasurementType for this measurement.
        /// </summary>
        public API.MeasurementType MeasurementType
        {
            get { return Instance.MeasurementType; }
        }
        
        /// <summary>
        /// Gets or sets the name of this measurement.
        /// </summary>
        public string Name
        {
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }

        /// <summary>
        /// Gets the FileAnalysisSettings object.
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings
        {
            // A new FileAnalysisSettings wrapper is built on every read.
            get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); }
        }
        
        /// <summary>
        /// GGets or sets if the measurement selector is visible in the GUI.
        /// </summary>
        public bool SelectorVisible
        {
            get { return Instance.SelectorVisible; }
            set { Instance.SelectorVisible = value; }
        }
        
        /// <summary>
        /// Gets or sets if the data sets grid is visible in the GUI.
        /// </summary>
        public bool DataSetsGridVisible
        {
            get { return Instance.DataSetsGridVisible; }
            set { Instance.DataSetsGridVisible = value; }
        }
        
        /// <summary>
        /// Gets the SequenceMeasurement object.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            // A new SequenceMeasurement wrapper is built on every read.
            get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); }
        }
        
        /// <summary>
        /// Analyzes files in the collection.
        /// </summary>
        public bool AnalyzeFiles()
        {
            return Instance.AnalyzeFiles();
        }
        
        /// <summary>
        /// Gets the collection of graph objects associated with the measurement.
        /// </summary>
        public GraphCollection Graphs
        {
            // A new GraphCollection wrapper is built on every read.
            get { return new GraphCollection(Instance.Graphs); }
        }
        
        /// <summary>
        /// Displays the specified graph in the plot window.
        /// </summary>
        /// <param name="index">The index of the graph to display.</param>
        public void ShowGraph(int index)
        {
            // The index is not range-checked here.
            Instance.ShowGraph(index);
        }
        
        /// <summary>
        /// Displays the specified graph in the plot window.
        /// </summary>
        /// <param name="name">The name of the graph to display.</param>
        public void ShowGraph(string name)
        {
            Instance.ShowGraph(name);
        }
        
        /// <summary>
        /// Sets data visibility.
        /// </summary>
        /// <param name="dataType">Data type.</param>
        /// <param name="dataIndex">Data index.</param>
        /// <param name="show">True to visible, false otherwise.</param>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            // Neither dataType nor dataIndex is checked here. Both go straight to the underlying
            // measurement.
            Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }
        
        /// <summary>
        /// Gets data visibility.
        /// </summary>
        /// <param name="dataType">Data type.</param>
        /// <param name="dataIndex">Data index.</param>
        /// <returns>True if data is visible, false otherwise.</returns>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        
        /// <summary>
        /// Sets data notes.
        /// </summary>
        /// <param name="dataType">Data type.</param>
        /// <param name="dataIndex">Data index.</param>
        /// <param name="notes">Data notes.</param>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }
        
        /// <summary>
        /// Gets data notes.
        /// </summary>
        /// <param name="dataType">Data type.</param>
        /// <param name="dataIndex">Data index.</param>
        /// <returns>Data notes.</returns>
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        
        /// <summary>
        /// Gets data timestamp.
        /// </summary>
        /// <param name="dataType">Data type.</param>
        /// <param name="dataIndex">Data index.</param>
        /// <returns>Data timestamp.</returns>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        
        /// <summary>
        /// Clears data at the specified index for the indicated datatype.
        /// </summary>
        /// <param name="dataType">Data type to clear.</param>
        /// <param name="dataIndex">Index to clear.</param>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            // This clears one entry, chosen by type and index. The overload with no arguments
            // clears all collected data.
            Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        
        /// <summary>
        /// Clears collected data for this measurement.
        /// </summary>
        public void ClearData()
        {
            Instance.ClearData();
        }
        
        /// <summary>
        /// Exports the measurement data to the specified file.
        /// </summary>
        /// <param name="fileName">The name of the file on disk to export data to.</param>
        /// <param name="numberOfGraphPoints">NumberOfGraphPoints specification for how many points to export.</param>
        /// <param name="appendIfExists">If true and fileName exists, append the data with a timestamp.</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }
        
        /// <summary>
        /// Exports the measurement data to the specified file.
        /// </summary>
        /// <param name="fileName">The name of the file on disk to export data to.</param>
        /// <param name="numberOfGraphPoints">NumberOfGraphPoints specification for how many points to export.</param>
        /// <param name="pointCount">Point count.</param>
        /// <param name="appendIfExists">If true and fileName exists, append the data with a timestamp.</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }
        
        /// <summary>
        /// Exports the measurement data to the specified file.
        /// </summary>
        /// <param name="fileName">File name.</param>
        /// <param name="settings">Export format and other settings.</param>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            // settings is dereferenced here. A null settings throws NullReferenceException before
            // the underlying export runs.
            Instance.ExportData(fileName, settings.Instance);
        }
        
        /// <summary>
        /// Initializes export data settings and returns the initialized object.
        /// </summary>
        /// <returns>Settings object.</returns>
        public MeasurementExportSettings CreateExportSettings()
        {
            // The returned object is meant for the ExportData overload that takes
            // MeasurementExportSettings.
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }
    }
}
