/*
 * Wraps a DalleVex.API digital error rate measurement for COM clients. Results are reached through
 * two meter graphs and two X-Y graphs, and the signal through the generator wrapper. A run is
 * started with Start, or the data is taken from files with AnalyzeFiles; each returns the API's
 * boolean result unchanged. Stored data sets are addressed by a SourceDataType and data index pair
 * for visibility, notes, timestamps, clearing and export.
 */
using DalleVex.API;
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)] // Lets methods called be viewable in COM object's property and method list
    public sealed class DigitalErrorRateMeasurement
    {
        internal IDigitalErrorRateMeasurement Instance { get; private set; }
        internal DigitalErrorRateMeasurement(IDigitalErrorRateMeasurement instance) { Instance = instance; }
        public DoubleSetting Duration { get { return new DoubleSetting(Instance.Duration); } }
        /// <summary>
        /// The two meter graphs and two X-Y graphs are each wrapped anew on every read, around
        /// whatever graph the API currently returns.
        /// </summary>
        public MeterGraph AverageErrorRate { get { return new MeterGraph(Instance.AverageErrorRate); } }
        public XYGraph InstantaneousErrorRate { get { return new XYGraph(Instance.InstantaneousErrorRate); } }
        public MeterGraph TotalErrors { get { return new MeterGraph(Instance.TotalErrors); } }
        public XYGraph CumulativeErrors { get { return new XYGraph(Instance.CumulativeErrors); } }
        public DigitalErrorRateGenerator Generator { get { return new DigitalErrorRateGenerator(Instance.Generator); } }
        public bool Append { get { return Instance.Append; } set { Instance.Append = value; } }
        public bool Start() { return Instance.Start(); }
        public bool PassedLimitChecks { get { return Instance.PassedLimitChecks; } }
        public bool IsValid { get { return Instance.IsValid; } }
        public MeasurementType MeasurementType { get { return (MeasurementType)Instance.MeasurementType; } }
        public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
        public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); } }
        public bool SelectorVisible { get { return Instance.SelectorVisible; } set { Instance.SelectorVisible = value; } }
        public bool DataSetsGridVisible { get { return Instance.DataSetsGridVisible; } set { Instance.DataSetsGridVisible = value; } }
        /// <summary>
        /// Obtains the wrapper through SequenceMeasurement.Wrap instead of a constructor, unlike
        /// the other child members, so how it is built is left to that factory.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); } }
        public bool AnalyzeFiles() { return Instance.AnalyzeFiles(); }
        public GraphCollection Graphs { get { return new GraphCollection(Instance.Graphs); } }
        public void ShowGraph(int index) { Instance.ShowGraph(index); }
        public void ShowGraph(string name) { Instance.ShowGraph(name); }
        /// <summary>
        /// The data type is cast by number and the index forwarded unchecked; the same pair is used
        /// by the notes, timestamp and clear members below.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show); }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes); }
        public string GetDataNotes(SourceDataType dataType, int dataIndex) { return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ClearData(SourceDataType dataType, int dataIndex) { Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex); }
        /// <summary>
        /// This overload clears without naming any data set, whereas the one above targets a single
        /// set by type and index.
        /// </summary>
        public void ClearData() { Instance.ClearData(); }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists); }
        /// <summary>
        /// Adds an explicit pointCount alongside the point-count mode; appendIfExists is forwarded
        /// unchanged in both overloads.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists); }
        /// <summary>
        /// Passes the settings' inner API object, so settings must be a non-null wrapper, such as
        /// one from CreateExportSettings; a null argument throws here before the API is reached.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings) { Instance.ExportData(fileName, settings.Instance); }
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(Instance.CreateExportSettings()); }
    }
}
