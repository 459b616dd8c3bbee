/*
 * Exposes a burst-driven maximum-output measurement to COM clients by forwarding every member to
 * one wrapped IMaxOutputBurstMeasurement object. The wrapper keeps no state of its own besides
 * that reference. Reads and writes go straight through. Object-valued properties wrap the returned
 * API object in a new API3 wrapper, and enums are converted between the API3 and DalleVex.API
 * types by numeric cast. Members come from several interfaces, and the object is cast to the right
 * one at each call, so results, limit checks and exports all reflect the wrapped measurement's
 * current state.
 */
using System;
using System.Runtime.InteropServices;

using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual generates a dual class interface, so COM callers can bind to these members either
    /// through the vtable or late by name through IDispatch.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MaxOutputBurstMeasurement
    {
        /// <summary>
        /// The only state. It is set once by the constructor and read by every member, so every
        /// wrapper built over the same object sees the same settings and data.
        /// </summary>
        internal IMaxOutputBurstMeasurement Instance { get; }
        /// <summary>
        /// Internal, so outside and COM callers only obtain instances from other wrappers'
        /// properties. The argument is not checked, and a null makes every later member throw
        /// NullReferenceException.
        /// </summary>
        internal MaxOutputBurstMeasurement(IMaxOutputBurstMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Each read builds a new BurstGenerator over the current API generator, so two reads give
        /// distinct wrapper objects that drive the same generator.
        /// </summary>
        public BurstGenerator Generator { get => new BurstGenerator(Instance.Generator); }
        /// <summary>
        /// The explicit cast selects IMaxOutputBase, which declares Level. If the wrapped object
        /// did not implement it, the cast would throw InvalidCastException at this call rather than
        /// at construction.
        /// </summary>
        public MeterGraph Level { get => new MeterGraph(((IMaxOutputBase)Instance).Level); }
        public MeterGraph RmsLevelAcPlusDc { get => new MeterGraph(((IMaxOutputBase)Instance).RmsLevelAcPlusDc); }
        public MeterGraph ThdNLevel { get => new MeterGraph(((IMaxOutputBase)Instance).ThdNLevel); }
        public MeterGraph ThdNRatio { get => new MeterGraph(((IMaxOutputBase)Instance).ThdNRatio); }
        public MeterGraph GeneratorLevel { get => new MeterGraph(((IMaxOutputBase)Instance).GeneratorLevel); }
        public AnalogInputRanges AnalogInputRanges { get => new AnalogInputRanges(((IMaxOutputBase)Instance).AnalogInputRanges); }
        public TargetChannelRegulationSettings RegulationSettings { get => new TargetChannelRegulationSettings(((IMaxOutputBase)Instance).RegulationSettings); }

        /// <summary>
        /// Returns the wrapped Start result unchanged. This wrapper adds no waiting, retry or state
        /// change of its own.
        /// </summary>
        public bool Start() { return ((IBatchMeasurement)Instance).Start(); }
        public bool PassedLimitChecks { get => ((IMeasurement)Instance).PassedLimitChecks; }
        public bool IsValid { get => ((IMeasurement)Instance).IsValid; }
        /// <summary>
        /// The enum cast keeps the underlying number and does no range check, so a value with no
        /// matching API3 member comes back as a bare number.
        /// </summary>
        public MeasurementType MeasurementType { get => (MeasurementType)((IMeasurement)Instance).MeasurementType; }
        public string Name { get => ((IMeasurement)Instance).Name; set => ((IMeasurement)Instance).Name = value; }
        public FileAnalysisSettings FileAnalysisSettings { get => new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
        public bool SelectorVisible { get => ((IMeasurement)Instance).SelectorVisible; set => ((IMeasurement)Instance).SelectorVisible = value; }
        public bool DataSetsGridVisible { get => ((IMeasurement)Instance).DataSetsGridVisible; set => ((IMeasurement)Instance).DataSetsGridVisible = value; }
        public SequenceMeasurement SequenceMeasurement { get => SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
        public bool AnalyzeFiles() { return ((IMeasurement)Instance).AnalyzeFiles(); }
        public GraphCollection Graphs { get => new GraphCollection(((IMeasurementBase)Instance).Graphs); }
        public void ShowGraph(int index) { ((IMeasurementBase)Instance).ShowGraph(index); }
        public void ShowGraph(string name) { ((IMeasurementBase)Instance).ShowGraph(name); }
        /// <summary>
        /// dataType is converted to the DalleVex.API enum by its numeric value. dataIndex is passed
        /// through as is, with no bounds check in this wrapper.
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
        /// settings.Instance is read before the export call, so a null settings argument throws
        /// NullReferenceException here. CreateExportSettings below yields a wrapper suitable for
        /// this overload.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings) { ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance); }
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings()); }

        /// <summary>
        /// Both the getter and the setter cast by number, so the mapping relies on the two enum
        /// types sharing values.
        /// </summary>
        public WeightingFilterType NoiseWeighting { get => (WeightingFilterType)((INoiseWeightingMeasurement)Instance).NoiseWeighting; set => ((INoiseWeightingMeasurement)Instance).NoiseWeighting = (DalleVex.API.WeightingFilterType)value; }
        public DoubleSetting LowpassFilterFrequency { get => new DoubleSetting(((ILowpassFilterMeasurement)Instance).LowpassFilterFrequency); }
        public MeasurementLowpassFilterType LowpassFilterType { get => (MeasurementLowpassFilterType)((ILowpassFilterMeasurement)Instance).LowpassFilterType; set => ((ILowpassFilterMeasurement)Instance).LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value; }
    }
}
