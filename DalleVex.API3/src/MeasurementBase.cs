/*
 * Exposes only the graph, data-set and export members of a measurement to COM callers by
 * forwarding them to a wrapped IMeasurementBase. Because the field already has that interface
 * type, every call goes straight through without a cast. Enums are converted to their DalleVex.API
 * counterparts by number, and each object-valued result is wrapped anew on every call.
 */
using System;
using System.Runtime.InteropServices;

using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MeasurementBase
    {
        internal IMeasurementBase Instance { get; }
        /// <summary>
        /// Internal, unchecked constructor. A null argument leads to NullReferenceException on the
        /// first member used.
        /// </summary>
        internal MeasurementBase(IMeasurementBase instance)
        {
            Instance = instance;
        }

        public GraphCollection Graphs { get => new GraphCollection(Instance.Graphs); }
        public void ShowGraph(int index) { Instance.ShowGraph(index); }
        public void ShowGraph(string name) { Instance.ShowGraph(name); }
        /// <summary>
        /// The numeric enum cast and the unchecked dataIndex mean that invalid combinations reach
        /// the wrapped object as given.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show); }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes); }
        public string GetDataNotes(SourceDataType dataType, int dataIndex) { return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ClearData(SourceDataType dataType, int dataIndex) { Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex); }
        /// <summary>
        /// The parameterless overload passes no type or index and leaves what it clears to the
        /// wrapped implementation.
        /// </summary>
        public void ClearData() { Instance.ClearData(); }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists); }
        /// <summary>
        /// pointCount is forwarded as is, together with the numerically cast point mode.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists); }
        /// <summary>
        /// A null settings argument throws NullReferenceException here, when Instance is read.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings) { Instance.ExportData(fileName, settings.Instance); }
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(Instance.CreateExportSettings()); }
    }
}
