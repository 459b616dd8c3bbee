/*
 * Wraps an inner stepped-level-sweep measurement object for COM clients and passes every property
 * read, write and call straight to that object. Graph, settings and sub-object getters build a
 * fresh wrapper around whatever the inner object returns on each read. Enum-typed members convert
 * between this layer's enums and the inner API's enums by numeric value. Members beyond the
 * sweep-specific ones reach the same inner object through casts to the other measurement
 * interfaces it is expected to implement, so one held reference serves all of them.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    #region class SteppedLevelSweepMeasurement
    /// <summary>
    /// With AutoDual the generated class interface follows the order in which public members are
    /// declared, so reordering or inserting members here shifts that interface's layout for
    /// early-bound COM clients; new members are least disruptive at the end.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SteppedLevelSweepMeasurement
    {
        /// <summary>
        /// The inner object every member delegates to; it is set only by the constructor, and it is
        /// internal so other wrappers in the assembly can unwrap it when passing it back to the
        /// inner API.
        /// </summary>
        internal API.ISteppedLevelSweepMeasurement Instance { get; private set; }
        /// <summary>
        /// Internal, so outside callers never build this wrapper themselves and only receive it
        /// from other wrappers' properties; the reference is stored as given with no null check, so
        /// a null instance fails only when a member is first used.
        /// </summary>
        internal SteppedLevelSweepMeasurement(API.ISteppedLevelSweepMeasurement instance) { Instance = instance; }
        
        /// <summary>
        /// Each read returns a new wrapper, so two reads of the same graph property give distinct
        /// objects around whatever the inner getter returned; compare them by content, not by
        /// reference.
        /// </summary>
        public SteppedLevelSweepGenerator Generator { get { return new SteppedLevelSweepGenerator(this.Instance.Generator); } }
        public XYGraph ThdRatio { get { return new XYGraph(this.Instance.ThdRatio); } }
        public XYGraph ThdLevel { get { return new XYGraph(this.Instance.ThdLevel); } }
        public XYGraph ThdNRatio { get { return new XYGraph(this.Instance.ThdNRatio); } }
        public XYGraph ThdNLevel { get { return new XYGraph(this.Instance.ThdNLevel); } }
        public XYGraph Level { get { return new XYGraph(this.Instance.Level); } }
        public XYGraph RmsLevelAcPlusDc { get { return new XYGraph(this.Instance.RmsLevelAcPlusDc); } }
        public XYGraph Gain { get { return new XYGraph(this.Instance.Gain); } }
        /// <summary>
        /// Linearity uses its own LinearityXYGraph wrapper rather than XYGraph, and the
        /// constructor's parameter type ties it to the inner linearity graph type.
        /// </summary>
        public LinearityXYGraph Linearity { get { return new LinearityXYGraph(this.Instance.Linearity); } }
        public XYGraph ThdRatioVsMeasuredLevel { get { return new XYGraph(this.Instance.ThdRatioVsMeasuredLevel); } }
        public XYGraph ThdLevelVsMeasuredLevel { get { return new XYGraph(this.Instance.ThdLevelVsMeasuredLevel); } }
        public XYGraph ThdNRatioVsMeasuredLevel { get { return new XYGraph(this.Instance.ThdNRatioVsMeasuredLevel); } }
        public XYGraph ThdNLevelVsMeasuredLevel { get { return new XYGraph(this.Instance.ThdNLevelVsMeasuredLevel); } }
        /// <summary>
        /// Both distortion-product graphs use the harmonic graph wrapper instead of XYGraph,
        /// matching the graph type of the inner properties.
        /// </summary>
        public HarmonicXYGraph DistortionProductRatio { get { return new HarmonicXYGraph(this.Instance.DistortionProductRatio); } }
        public HarmonicXYGraph DistortionProductLevel { get { return new HarmonicXYGraph(this.Instance.DistortionProductLevel); } }
        public XYGraph PeakLevel { get { return new XYGraph(this.Instance.PeakLevel); } }
        public XYGraph AvergeJitterLevel { get { return new XYGraph(this.Instance.AvergeJitterLevel); } }
        public XYGraph Sinad { get { return new XYGraph(this.Instance.Sinad); } }
        public XYGraph SinadVsMeasuredLevel { get { return new XYGraph(this.Instance.SinadVsMeasuredLevel); } }
        public XYGraph NoiseLevel { get { return new XYGraph(this.Instance.NoiseLevel); } }
        public XYGraph NoiseRatio { get { return new XYGraph(this.Instance.NoiseRatio); } }

        /// <summary>
        /// Returns a new collection wrapper around the inner settling object, whose level, RMS and
        /// THD+N groups are wrapped again on each access.
        /// </summary>
        public SteppedLevelSweepSettlingParametersCollection Settling { get { return new SteppedLevelSweepSettlingParametersCollection(this.Instance.Settling); } }

        /// <summary>
        /// Both the getter and the setter cast between the two enum types by underlying number, so
        /// both enums must keep matching numeric values; a value with no named member passes
        /// through unchanged rather than failing.
        /// </summary>
        public FilterTuningType NotchTuningMode { get { return (FilterTuningType)this.Instance.NotchTuningMode; } set { this.Instance.NotchTuningMode = (DalleVex.API.FilterTuningType)value; } }

        public DoubleSetting NotchFilterFrequency { get { return new DoubleSetting(this.Instance.NotchFilterFrequency); } }
        /// <summary>
        /// This member comes from API.ISteppedSweepMeasurement rather than the level-sweep
        /// interface, so the inner object must also implement that interface; an explicit cast to
        /// an interface it lacks throws InvalidCastException at the call.
        /// </summary>
        public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(((API.ISteppedSweepMeasurement)this.Instance).AnalogInputRanges); } }
        /// <summary>
        /// From here down, each member reaches the inner object through the interface that declares
        /// it, and these members match the corresponding ones in SteppedSweepMeasurement line for
        /// line.
        /// </summary>
        public bool Append { get { return ((API.IBatchMeasurementWithAppend)this.Instance).Append;  } set { ((API.IBatchMeasurementWithAppend)this.Instance).Append = value; } }
        /// <summary>
        /// Returns the inner Start result unchanged; this layer adds no checks of its own.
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
        /// Unlike the other sub-object getters, this one goes through the static
        /// SequenceMeasurement.Wrap instead of calling a constructor.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(((API.IMeasurement)this.Instance).SequenceMeasurement); } }
        public bool AnalyzeFiles() { return ((API.IMeasurement)this.Instance).AnalyzeFiles(); }
        public GraphCollection Graphs { get { return new GraphCollection(((API.IMeasurementBase)this.Instance).Graphs); } }
        public void ShowGraph(int index) { ((API.IMeasurementBase)this.Instance).ShowGraph(index); }
        public void ShowGraph(String name) { ((API.IMeasurementBase)this.Instance).ShowGraph(name); }
        /// <summary>
        /// The data type is converted to the inner enum by number, and the index is passed through
        /// as given, with no range check in this layer.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { ((API.IMeasurementBase)this.Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex,show); }
        public bool GetDataVisible(SourceDataType dataType, Int32 dataIndex) { return ((API.IMeasurementBase)this.Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType,dataIndex); }
        public void SetDataNotes(SourceDataType dataType, Int32 dataIndex, String notes) { ((API.IMeasurementBase)this.Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType,dataIndex,notes); }
        public System.String GetDataNotes(SourceDataType dataType, Int32 dataIndex) { return ((API.IMeasurementBase)this.Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType,dataIndex); }
        public System.DateTime GetDataTimestamp(SourceDataType dataType, Int32 dataIndex) { return ((API.IMeasurementBase)this.Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType,dataIndex); }
        public void ClearData(SourceDataType dataType, Int32 dataIndex) { ((API.IMeasurementBase)this.Instance).ClearData((DalleVex.API.SourceDataType)dataType,dataIndex); }
        public void ClearData() { ((API.IMeasurementBase)this.Instance).ClearData(); }
        /// <summary>
        /// Each ExportData overload forwards to the inner object: two of them convert the
        /// point-count choice to the inner enum, one of those also passing an explicit point count,
        /// and the third unwraps a settings wrapper.
        /// </summary>
        public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { ((API.IMeasurementBase)this.Instance).ExportData(fileName,(DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints,appendIfExists); }
        public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount, bool appendIfExists) { ((API.IMeasurementBase)this.Instance).ExportData(fileName,(DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints,pointCount,appendIfExists); }
        /// <summary>
        /// settings.Instance is read directly, so a null settings argument throws
        /// NullReferenceException before the inner object is called; CreateExportSettings below
        /// wraps an inner settings object of the type this overload unwraps.
        /// </summary>
        public void ExportData(String fileName, MeasurementExportSettings settings) { ((API.IMeasurementBase)this.Instance).ExportData(fileName,settings.Instance); }
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(((API.IMeasurementBase)this.Instance).CreateExportSettings()); }
        /// <summary>
        /// The weighting and filter members cast to separate filter interfaces, so the inner object
        /// must implement each of them for these members to work.
        /// </summary>
        public WeightingFilterType NoiseWeighting { get { return (WeightingFilterType)((API.INoiseWeightingMeasurement)this.Instance).NoiseWeighting; } set { ((API.INoiseWeightingMeasurement)this.Instance).NoiseWeighting = (DalleVex.API.WeightingFilterType)value; } }
        public DoubleSetting LowpassFilterFrequency { get { return new DoubleSetting(((API.ILowpassFilterMeasurement)this.Instance).LowpassFilterFrequency); } }
        public MeasurementLowpassFilterType LowpassFilterType { get { return (MeasurementLowpassFilterType)((API.ILowpassFilterMeasurement)this.Instance).LowpassFilterType; } set { ((API.ILowpassFilterMeasurement)this.Instance).LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value; } }
        public DoubleSetting HighpassFilterFrequency { get { return new DoubleSetting(((API.IHighpassFilterMeasurement)this.Instance).HighpassFilterFrequency); } }
        public MeasurementHighpassFilterType HighpassFilterType { get { return (MeasurementHighpassFilterType)((API.IHighpassFilterMeasurement)this.Instance).HighpassFilterType; } set { ((API.IHighpassFilterMeasurement)this.Instance).HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value; }  }
    }
    #endregion
}
