/*
 * Exposes frequency, frequency-response, settling and sweep-parameter objects of DalleVex.API to
 * COM clients through thin sealed wrappers. Each wrapper holds one API interface in Instance, set
 * once by its internal constructor, and forwards every member to it. Plain values pass straight
 * through, enum values are cast between the API3 and API enum types, and object-valued members are
 * wrapped in API3 wrappers on each read. No wrapper keeps state of its own, so every setting lives
 * in the wrapped API object. ExportData with export settings unwraps the object made by
 * CreateExportSettings back to its API instance.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual generates a dual class interface from the public members, so COM clients can bind
    /// both late and early; reordering or removing public members changes that interface's layout.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class FrequencyMeasurement
    {
        /// <summary>
        /// The wrapped API object that receives every call; it is only assigned in the constructor
        /// and never replaced.
        /// </summary>
        internal API.IFrequencyMeasurement Instance { get; }
        /// <summary>
        /// There is no null check, so a null instance only fails with a NullReferenceException on
        /// the first member access. Because this constructor is internal and there is no public
        /// parameterless one, COM clients cannot create the class themselves.
        /// </summary>
        internal FrequencyMeasurement(API.IFrequencyMeasurement instance) { Instance = instance; }
        /// <summary>
        /// A new wrapper is built on each read, so two reads of this property give different
        /// objects that wrap the same API value.
        /// </summary>
        public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(Instance.AnalogInputRanges); } }
        public FrequencyGenerator Generator { get { return new FrequencyGenerator(Instance.Generator); } }
        public MeterGraph Frequency { get { return new MeterGraph(Instance.Frequency); } }
        public FrequencySettlingParametersCollection Settling { get { return new FrequencySettlingParametersCollection(Instance.Settling); } }
        public bool PassedLimitChecks { get { return Instance.PassedLimitChecks; } }
        public bool IsValid { get { return Instance.IsValid; } }
        /// <summary>
        /// The cast converts the underlying integer, not the name, so the two MeasurementType enums
        /// must keep matching numeric values; an API value with no API3 counterpart passes through
        /// unchecked.
        /// </summary>
        public MeasurementType MeasurementType { get { return (MeasurementType)Instance.MeasurementType; } }
        public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
        public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); } }
        public bool SelectorVisible { get { return Instance.SelectorVisible; } set { Instance.SelectorVisible = value; } }
        public bool DataSetsGridVisible { get { return Instance.DataSetsGridVisible; } set { Instance.DataSetsGridVisible = value; } }
        /// <summary>
        /// Uses SequenceMeasurement.Wrap instead of a constructor, unlike the other object-valued
        /// properties here.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); } }
        public bool AnalyzeFiles() { return Instance.AnalyzeFiles(); }
        public GraphCollection Graphs { get { return new GraphCollection(Instance.Graphs); } }
        public void ShowGraph(int index) { Instance.ShowGraph(index); }
        public void ShowGraph(string name) { Instance.ShowGraph(name); }
        /// <summary>
        /// dataType and dataIndex together select one data set in the API object; the enum is cast
        /// by numeric value, as in the other data methods below.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show); }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes); }
        public string GetDataNotes(SourceDataType dataType, int dataIndex) { return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ClearData(SourceDataType dataType, int dataIndex) { Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex); }
        /// <summary>
        /// The parameterless overload forwards to the API's clear-all call, while the overload
        /// above targets only one data set.
        /// </summary>
        public void ClearData() { Instance.ClearData(); }
        /// <summary>
        /// Both numeric overloads cast NumberOfGraphPoints by value; the next overload also passes
        /// pointCount for an explicit point count.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists); }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists); }
        /// <summary>
        /// settings.Instance is read before the call, so a null settings argument throws a
        /// NullReferenceException here rather than in the API.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings) { Instance.ExportData(fileName, settings.Instance); }
        /// <summary>
        /// Pairs with the ExportData overload above: the returned wrapper's Instance is what that
        /// overload passes back to the API.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(Instance.CreateExportSettings()); }
    }
    /// <summary>
    /// Shares the measurement, data and export members of FrequencyMeasurement and forwards them
    /// the same way, but exposes level, gain, relative-level and deviation graphs, a nested sweep
    /// and a continuous sweep generator, plus Append and Start.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class FrequencyResponseMeasurement
    {
        internal API.IFrequencyResponseMeasurement Instance { get; }
        internal FrequencyResponseMeasurement(API.IFrequencyResponseMeasurement instance) { Instance = instance; }
        public XYGraph Level { get { return new XYGraph(Instance.Level); } }
        public XYGraph Gain { get { return new XYGraph(Instance.Gain); } }
        public RelativeLevelXYGraph RelativeLevel { get { return new RelativeLevelXYGraph(Instance.RelativeLevel); } }
        public DeviationMeterGraph Deviation { get { return new DeviationMeterGraph(Instance.Deviation); } }
        public NestedSweepSettings NestedSweep { get { return new NestedSweepSettings(Instance.NestedSweep); } }
        public DoubleSetting AdditionalAcquisitionTime { get { return new DoubleSetting(Instance.AdditionalAcquisitionTime); } }
        public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(Instance.AnalogInputRanges); } }
        public ContinuousSweepGenerator Generator { get { return new ContinuousSweepGenerator(Instance.Generator); } }
        /// <summary>
        /// Both get and set go straight to the API object; nothing is cached here.
        /// </summary>
        public bool Append { get { return Instance.Append; } set { Instance.Append = value;  } }
        /// <summary>
        /// Returns the API's own Boolean result unchanged.
        /// </summary>
        public bool Start() { return Instance.Start(); }
        public bool PassedLimitChecks { get { return Instance.PassedLimitChecks; } }
        public bool IsValid { get { return Instance.IsValid; } }
        public MeasurementType MeasurementType { get { return (MeasurementType)Instance.MeasurementType; } }
        public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
        public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); } }
        public bool SelectorVisible { get { return Instance.SelectorVisible; } set { Instance.SelectorVisible = value; } }
        public bool DataSetsGridVisible { get { return Instance.DataSetsGridVisible; } set { Instance.DataSetsGridVisible = value; } }
        public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); } }
        public bool AnalyzeFiles() { return Instance.AnalyzeFiles(); }
        public GraphCollection Graphs { get { return new GraphCollection(Instance.Graphs); } }
        public void ShowGraph(int index) { Instance.ShowGraph(index); }
        public void ShowGraph(string name) { Instance.ShowGraph(name); }
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show); }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes); }
        public string GetDataNotes(SourceDataType dataType, int dataIndex) { return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ClearData(SourceDataType dataType, int dataIndex) { Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ClearData() { Instance.ClearData(); }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists); }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists); }
        public void ExportData(string fileName, MeasurementExportSettings settings) { Instance.ExportData(fileName, settings.Instance); }
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(Instance.CreateExportSettings()); }
    }

    /// <summary>
    /// Wraps a settling collection that exposes only one entry, the frequency settling parameters,
    /// as a fresh SettlingParameters wrapper per read.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class FrequencySettlingParametersCollection
    {
        internal API.IFrequencySettlingParametersCollection Instance { get; }
        internal FrequencySettlingParametersCollection(API.IFrequencySettlingParametersCollection instance) { Instance = instance; }
        public SettlingParameters Frequency { get { return new SettlingParameters(Instance.Frequency); } }
    }

    /// <summary>
    /// Wraps sweep settings. The point layout can be set through spacing, point count and step
    /// type, or as an explicit array of sweep points.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class FrequencySweepParameters
    {
        internal API.IFrequencySweepParameters Instance { get; }
        internal FrequencySweepParameters(API.IFrequencySweepParameters instance) { Instance = instance; }
        /// <summary>
        /// The cast runs both ways by numeric value, so IsoRSpacingType in API3 and API must keep
        /// the same values.
        /// </summary>
        public IsoRSpacingType IsoSpacing { get { return (IsoRSpacingType)Instance.IsoSpacing; } set { Instance.IsoSpacing = (DalleVex.API.IsoRSpacingType)value; } }
        public int NumberOfPoints { get { return Instance.NumberOfPoints; } set { Instance.NumberOfPoints = value; } }
        /// <summary>
        /// StepType uses the same by-value enum cast in both directions as IsoSpacing.
        /// </summary>
        public SweepStepType StepType { get { return (SweepStepType)Instance.StepType; } set { Instance.StepType = (DalleVex.API.SweepStepType)value; } }
        public DoubleSetting StepSize { get { return new DoubleSetting(Instance.StepSize); } }
        /// <summary>
        /// The array is handed to and from the API object without any conversion or copying in this
        /// wrapper.
        /// </summary>
        public double[] SweepPoints { get { return Instance.SweepPoints; } set { Instance.SweepPoints = value; } }
        /// <summary>
        /// File export and import are forwarded with the file name unchanged; any path handling and
        /// error reporting come from the API object.
        /// </summary>
        public void ExportSweepPoints(string fileName) { Instance.ExportSweepPoints(fileName); }
        public void ImportSweepPoints(string fileName) { Instance.ImportSweepPoints(fileName); }
    }
}
