/*
 * Exposes the members common to all measurements to COM clients by forwarding each one to a
 * wrapped IMeasurement. Limit results, validity, type, name, view toggles, file analysis and
 * sequence access are called directly on IMeasurement. Graph, data-set and export members are
 * called through an IMeasurementBase cast of the same object. The wrapper holds no state besides
 * that reference, and it has no Start method.
 */
using System;
using System.Runtime.InteropServices;

using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class Measurement
    {
        /// <summary>
        /// Typed as IMeasurement, so only the graph and data members further down need a cast.
        /// </summary>
        internal IMeasurement Instance { get; }
        /// <summary>
        /// Internal and unchecked. A null reference is accepted here, and every member then throws
        /// NullReferenceException.
        /// </summary>
        internal Measurement(IMeasurement instance)
        {
            Instance = instance;
        }

        public bool PassedLimitChecks { get => Instance.PassedLimitChecks; }
        public bool IsValid { get => Instance.IsValid; }
        /// <summary>
        /// The enum is converted by its numeric value with no check that it is defined in the API3
        /// type.
        /// </summary>
        public MeasurementType MeasurementType { get => (MeasurementType)Instance.MeasurementType; }
        public string Name { get => Instance.Name; set => Instance.Name = value; }
        public FileAnalysisSettings FileAnalysisSettings { get => new FileAnalysisSettings(Instance.FileAnalysisSettings); }
        public bool SelectorVisible { get => Instance.SelectorVisible; set => Instance.SelectorVisible = value; }
        public bool DataSetsGridVisible { get => Instance.DataSetsGridVisible; set => Instance.DataSetsGridVisible = value; }
        /// <summary>
        /// Uses the static Wrap factory rather than new, leaving the handling of the returned API
        /// object to that method.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement { get => SequenceMeasurement.Wrap(Instance.SequenceMeasurement); }
        public bool AnalyzeFiles() { return Instance.AnalyzeFiles(); }
        /// <summary>
        /// The cast to IMeasurementBase throws InvalidCastException at this call if the wrapped
        /// measurement does not implement it.
        /// </summary>
        public GraphCollection Graphs { get => new GraphCollection(((IMeasurementBase)Instance).Graphs); }
        public void ShowGraph(int index) { ((IMeasurementBase)Instance).ShowGraph(index); }
        public void ShowGraph(string name) { ((IMeasurementBase)Instance).ShowGraph(name); }
        /// <summary>
        /// dataType crosses to the DalleVex.API enum by number. dataIndex reaches the wrapped call
        /// unchecked.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { ((IMeasurementBase)Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show); }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { ((IMeasurementBase)Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes); }
        public string GetDataNotes(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex); }
        /// <summary>
        /// Returns the wrapped call's DateTime unchanged, with no time-zone conversion here.
        /// </summary>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ClearData(SourceDataType dataType, int dataIndex) { ((IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ClearData() { ((IMeasurementBase)Instance).ClearData(); }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists); }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists); }
        /// <summary>
        /// Reading settings.Instance throws NullReferenceException for a null argument before the
        /// export is attempted.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings) { ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance); }
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings()); }
    }
}
