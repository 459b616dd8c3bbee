/*
 * Exposes a maximum-output measurement to COM clients by forwarding each member to one wrapped
 * IMaxOutputMeasurement. Besides the meter graphs, limits, data and export members shared with the
 * burst variant, it adds settling parameters and highpass filter settings, and uses a
 * MaxOutputGenerator. Every object-valued getter builds a new wrapper around the API object
 * returned at that moment. Enums cross between API3 and DalleVex.API by numeric cast, and each
 * call casts the wrapped object to the interface that declares the member.
 */
using System;
using System.Runtime.InteropServices;

using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual gives COM clients both vtable and IDispatch access to the members of this class.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MaxOutputMeasurement
    {
        /// <summary>
        /// Sole state, shared by every member and set only in the constructor.
        /// </summary>
        internal IMaxOutputMeasurement Instance { get; }
        /// <summary>
        /// Not callable from outside the assembly. The reference is stored unchecked, so a null
        /// makes each member throw NullReferenceException on first use.
        /// </summary>
        internal MaxOutputMeasurement(IMaxOutputMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// A new MaxOutputGenerator is built on every read. Settings made through any of these
        /// wrappers reach the same underlying generator.
        /// </summary>
        public MaxOutputGenerator Generator { get => new MaxOutputGenerator(Instance.Generator); }
        /// <summary>
        /// Returns a fresh collection wrapper whose ThdN, Level and RmsLevelAcPlusDc each map to
        /// settling parameters on the wrapped object.
        /// </summary>
        public MaxOutputSettlingParametersCollection Settling { get => new MaxOutputSettlingParametersCollection(Instance.Settling); }

        /// <summary>
        /// Cast to IMaxOutputBase, which declares this graph. A missing interface surfaces as
        /// InvalidCastException at this call.
        /// </summary>
        public MeterGraph Level { get => new MeterGraph(((IMaxOutputBase)Instance).Level); }
        public MeterGraph RmsLevelAcPlusDc { get => new MeterGraph(((IMaxOutputBase)Instance).RmsLevelAcPlusDc); }
        public MeterGraph ThdNLevel { get => new MeterGraph(((IMaxOutputBase)Instance).ThdNLevel); }
        public MeterGraph ThdNRatio { get => new MeterGraph(((IMaxOutputBase)Instance).ThdNRatio); }
        public MeterGraph GeneratorLevel { get => new MeterGraph(((IMaxOutputBase)Instance).GeneratorLevel); }
        public AnalogInputRanges AnalogInputRanges { get => new AnalogInputRanges(((IMaxOutputBase)Instance).AnalogInputRanges); }
        public TargetChannelRegulationSettings RegulationSettings { get => new TargetChannelRegulationSettings(((IMaxOutputBase)Instance).RegulationSettings); }

        /// <summary>
        /// Forwards to IBatchMeasurement.Start and returns its bool unchanged. Nothing is waited
        /// for or validated here.
        /// </summary>
        public bool Start() { return ((IBatchMeasurement)Instance).Start(); }
        public bool PassedLimitChecks { get => ((IMeasurement)Instance).PassedLimitChecks; }
        public bool IsValid { get => ((IMeasurement)Instance).IsValid; }
        /// <summary>
        /// Numeric cast with no range check, so an API value without an API3 counterpart is
        /// returned as its bare number.
        /// </summary>
        public MeasurementType MeasurementType { get => (MeasurementType)((IMeasurement)Instance).MeasurementType; }
        public string Name { get => ((IMeasurement)Instance).Name; set => ((IMeasurement)Instance).Name = value; }
        public FileAnalysisSettings FileAnalysisSettings { get => new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
        public bool SelectorVisible { get => ((IMeasurement)Instance).SelectorVisible; set => ((IMeasurement)Instance).SelectorVisible = value; }
        public bool DataSetsGridVisible { get => ((IMeasurement)Instance).DataSetsGridVisible; set => ((IMeasurement)Instance).DataSetsGridVisible = value; }
        /// <summary>
        /// Built through the static SequenceMeasurement.Wrap factory instead of a constructor, so
        /// what is returned for a given API value is decided there.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement { get => SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
        public bool AnalyzeFiles() { return ((IMeasurement)Instance).AnalyzeFiles(); }
        public GraphCollection Graphs { get => new GraphCollection(((IMeasurementBase)Instance).Graphs); }
        public void ShowGraph(int index) { ((IMeasurementBase)Instance).ShowGraph(index); }
        public void ShowGraph(string name) { ((IMeasurementBase)Instance).ShowGraph(name); }
        /// <summary>
        /// dataType is converted to the DalleVex.API enum by number, and dataIndex is forwarded
        /// unchecked.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { ((IMeasurementBase)Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show); }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { ((IMeasurementBase)Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes); }
        public string GetDataNotes(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ClearData(SourceDataType dataType, int dataIndex) { ((IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ClearData() { ((IMeasurementBase)Instance).ClearData(); }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists); }
        /// <summary>
        /// pointCount is forwarded unchanged alongside the numerically cast point mode.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists); }
        /// <summary>
        /// settings.Instance is dereferenced first, so null settings throw NullReferenceException
        /// before any export is attempted.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings) { ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance); }
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings()); }

        public WeightingFilterType NoiseWeighting { get => (WeightingFilterType)((INoiseWeightingMeasurement)Instance).NoiseWeighting; set => ((INoiseWeightingMeasurement)Instance).NoiseWeighting = (DalleVex.API.WeightingFilterType)value; }
        public DoubleSetting LowpassFilterFrequency { get => new DoubleSetting(((ILowpassFilterMeasurement)Instance).LowpassFilterFrequency); }
        public MeasurementLowpassFilterType LowpassFilterType { get => (MeasurementLowpassFilterType)((ILowpassFilterMeasurement)Instance).LowpassFilterType; set => ((ILowpassFilterMeasurement)Instance).LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value; }
        public DoubleSetting HighpassFilterFrequency { get => new DoubleSetting(((IHighpassFilterMeasurement)Instance).HighpassFilterFrequency); }
        /// <summary>
        /// Both directions convert by numeric cast, so they depend on the API3 and DalleVex.API
        /// highpass enums sharing values.
        /// </summary>
        public MeasurementHighpassFilterType HighpassFilterType { get => (MeasurementHighpassFilterType)((IHighpassFilterMeasurement)Instance).HighpassFilterType; set => ((IHighpassFilterMeasurement)Instance).HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value; }
    }
}
