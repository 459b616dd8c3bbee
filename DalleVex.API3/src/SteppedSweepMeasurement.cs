/*
 * Wraps an inner stepped sweep measurement for COM clients. AnalogInputRanges is declared on
 * API.ISteppedSweepMeasurement itself; every other member reaches the same inner object through a
 * cast to API.IBatchMeasurementWithAppend, API.IBatchMeasurement, API.IMeasurement or
 * API.IMeasurementBase. Sub-objects such as input ranges, graphs, file analysis settings and
 * export settings are wrapped anew on every read, and enum arguments and results are converted by
 * numeric value between this layer's enums and the inner ones.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    #region class SteppedSweepMeasurement
    /// <summary>
    /// AutoDual follows member declaration order, so reordering or inserting public members changes
    /// the generated interface layout for early-bound COM clients.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SteppedSweepMeasurement
    {
        /// <summary>
        /// The single inner object behind every member; it is assigned only by the internal
        /// constructor and is never null-checked, so a null reference fails on first use.
        /// </summary>
        internal API.ISteppedSweepMeasurement Instance { get; private set; }
        internal SteppedSweepMeasurement(API.ISteppedSweepMeasurement instance) { Instance = instance; }
        
        public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(this.Instance.AnalogInputRanges); } }
        /// <summary>
        /// Each explicit interface cast throws InvalidCastException if the inner object does not
        /// implement that interface.
        /// </summary>
        public bool Append { get { return ((API.IBatchMeasurementWithAppend)this.Instance).Append;  } set { ((API.IBatchMeasurementWithAppend)this.Instance).Append = value; } }
        /// <summary>
        /// Returns the inner Start result unchanged, with no added checks.
        /// </summary>
        public bool Start() { return ((API.IBatchMeasurement)this.Instance).Start(); }
        public bool PassedLimitChecks { get { return ((API.IMeasurement)this.Instance).PassedLimitChecks; } }
        public bool IsValid { get { return ((API.IMeasurement)this.Instance).IsValid; } }
        public MeasurementType MeasurementType { get { return (MeasurementType)((API.IMeasurement)this.Instance).MeasurementType; } }
        public String Name { get { return ((API.IMeasurement)this.Instance).Name; } set { ((API.IMeasurement)this.Instance).Name = value; } }
        public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(((API.IMeasurement)this.Instance).FileAnalysisSettings); } }
        public Boolean SelectorVisible {get { return ((API.IMeasurement)this.Instance).SelectorVisible; } set { ((API.IMeasurement)this.Instance).SelectorVisible = value; }}
        public Boolean DataSetsGridVisible {get { return ((API.IMeasurement)this.Instance).DataSetsGridVisible; } set { ((API.IMeasurement)this.Instance).DataSetsGridVisible = value; }}
        /// <summary>
        /// Goes through the static SequenceMeasurement.Wrap instead of calling a constructor, as
        /// the other sub-object getters do.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(((API.IMeasurement)this.Instance).SequenceMeasurement); } }
        public bool AnalyzeFiles() { return ((API.IMeasurement)this.Instance).AnalyzeFiles(); }
        public GraphCollection Graphs { get { return new GraphCollection(((API.IMeasurementBase)this.Instance).Graphs); } }
        public void ShowGraph(int index) { ((API.IMeasurementBase)this.Instance).ShowGraph(index); }
        public void ShowGraph(String name) { ((API.IMeasurementBase)this.Instance).ShowGraph(name); }
        /// <summary>
        /// The data type is cast by number to the inner enum, and the index is passed on with no
        /// range check here.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { ((API.IMeasurementBase)this.Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex,show); }
        public bool GetDataVisible(SourceDataType dataType, Int32 dataIndex) { return ((API.IMeasurementBase)this.Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType,dataIndex); }
        public void SetDataNotes(SourceDataType dataType, Int32 dataIndex, String notes) { ((API.IMeasurementBase)this.Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType,dataIndex,notes); }
        public System.String GetDataNotes(SourceDataType dataType, Int32 dataIndex) { return ((API.IMeasurementBase)this.Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType,dataIndex); }
        public System.DateTime GetDataTimestamp(SourceDataType dataType, Int32 dataIndex) { return ((API.IMeasurementBase)this.Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType,dataIndex); }
        public void ClearData(SourceDataType dataType, Int32 dataIndex) { ((API.IMeasurementBase)this.Instance).ClearData((DalleVex.API.SourceDataType)dataType,dataIndex); }
        public void ClearData() { ((API.IMeasurementBase)this.Instance).ClearData(); }
        public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { ((API.IMeasurementBase)this.Instance).ExportData(fileName,(DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints,appendIfExists); }
        public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount, bool appendIfExists) { ((API.IMeasurementBase)this.Instance).ExportData(fileName,(DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints,pointCount,appendIfExists); }
        /// <summary>
        /// settings.Instance is read directly, so a null argument throws NullReferenceException;
        /// CreateExportSettings below supplies a wrapper of the matching inner type.
        /// </summary>
        public void ExportData(String fileName, MeasurementExportSettings settings) { ((API.IMeasurementBase)this.Instance).ExportData(fileName,settings.Instance); }
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(((API.IMeasurementBase)this.Instance).CreateExportSettings()); }
    }
    #endregion
}
