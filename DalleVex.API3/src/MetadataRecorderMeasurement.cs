/*
 * Exposes a recorder measurement to COM clients by holding an inner IMetadataRecorderMeasurement
 * and forwarding every member to it. Each call casts the inner object to whichever of
 * IBatchMeasurement, IMeasurement or IMeasurementBase declares the member, so the object must
 * implement all of them or the cast throws InvalidCastException when that member is used. Enum
 * arguments and results are cast by numeric value between this namespace's enums and
 * DalleVex.API's. Export settings come from CreateExportSettings and go back in through
 * ExportData, which unwraps them.
 */
using DalleVex.API;
using System;
using System.Runtime.InteropServices;
namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual gives COM clients a dual class interface built from the public members below,
    /// usable both late-bound and early-bound.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MetadataRecorderMeasurement
    {
        internal IMetadataRecorderMeasurement Instance { get; }
        /// <summary>
        /// Internal, so only code in this assembly creates the wrapper. The reference is stored as
        /// given with no null check, so a null instance fails with NullReferenceException on the
        /// first member used.
        /// </summary>
        internal MetadataRecorderMeasurement(IMetadataRecorderMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Each read returns a new wrapper around the inner generator. Two reads are therefore
        /// never the same object, even when they wrap the same inner one.
        /// </summary>
        public MetadataRecorderGenerator Generator { get { return new MetadataRecorderGenerator(Instance.Generator); } }

        public DoubleSetting SweepTime { get { return new DoubleSetting(Instance.SweepTime); } }

        public MetadataGraph MetadataGraph { get { return new MetadataGraph(Instance.MetadataGraph); } }

        public bool Start() { return ((IBatchMeasurement)Instance).Start(); }

        public bool PassedLimitChecks { get { return ((IMeasurement)Instance).PassedLimitChecks; } }

        public bool IsValid { get { return ((IMeasurement)Instance).IsValid; } }

        /// <summary>
        /// The inner value is cast by its number, so both MeasurementType enums must give each
        /// member the same underlying value.
        /// </summary>
        public MeasurementType MeasurementType { get { return (MeasurementType)((IMeasurement)Instance).MeasurementType; } }

        public string Name { get { return ((IMeasurement)Instance).Name; } set { ((IMeasurement)Instance).Name = value; } }

        public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); } }

        public bool SelectorVisible { get { return ((IMeasurement)Instance).SelectorVisible; } set { ((IMeasurement)Instance).SelectorVisible = value; } }

        public bool DataSetsGridVisible { get { return ((IMeasurement)Instance).DataSetsGridVisible; } set { ((IMeasurement)Instance).DataSetsGridVisible = value; } }

        public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); } }

        public bool AnalyzeFiles() { return ((IMeasurement)Instance).AnalyzeFiles(); }

        public GraphCollection Graphs { get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); } }

        public void ShowGraph(int index) { ((IMeasurementBase)Instance).ShowGraph(index); }

        public void ShowGraph(string name) { ((IMeasurementBase)Instance).ShowGraph(name); }

        /// <summary>
        /// dataType and dataIndex together pick one data set. The type is cast to
        /// DalleVex.API.SourceDataType by numeric value here and in the other per-data-set methods
        /// below.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { ((IMeasurementBase)Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show); }

        public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex); }

        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { ((IMeasurementBase)Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes); }

        public string GetDataNotes(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex); }

        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex); }

        public void ClearData(SourceDataType dataType, int dataIndex) { ((IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex); }

        public void ClearData() { ((IMeasurementBase)Instance).ClearData(); }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists); }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists); }

        /// <summary>
        /// Passes the inner settings object rather than the wrapper. A null settings argument
        /// throws NullReferenceException here, before the inner call is made.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings) { ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance); }

        /// <summary>
        /// Pair this with ExportData(fileName, settings): the wrapper returned here carries the
        /// inner settings that overload unwraps.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings()); }
    }

}
