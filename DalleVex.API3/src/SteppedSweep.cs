/*
 * Wraps an inner stepped sweep for COM clients and forwards sweep setup, bench-mode run control,
 * data management and result graphs to one held object. Sweep settings come from API.ISteppedSweep
 * directly, run control from API.IBenchModeMeasurement, data and export from API.IMeasurementBase,
 * and result graphs from API.ISteppedSweepResults, each reached by casting the same inner object.
 * Run state is only reported, not enforced here: Start, Analyze and Stop return nothing, so
 * callers learn of failures through HasError and the last-error members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    #region class SteppedSweep
    /// <summary>
    /// AutoDual lays out the generated class interface in member declaration order, so reordering
    /// or inserting public members changes that layout for early-bound COM clients.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SteppedSweep
    {
        /// <summary>
        /// Set only by the internal constructor, which stores the given reference without a null
        /// check.
        /// </summary>
        internal API.ISteppedSweep Instance { get; private set; }
        internal SteppedSweep(API.ISteppedSweep instance) { Instance = instance; }
        
        /// <summary>
        /// The getter and setter convert between the two enum types by numeric value, so both enums
        /// must keep matching numbers.
        /// </summary>
        public SweepSourceParameterType Source { get { return (SweepSourceParameterType)this.Instance.Source; } set { this.Instance.Source = (API.SweepSourceParameterType)value; } }
        /// <summary>
        /// Builds a fresh array on each read by walking the inner sequence and casting each item by
        /// number to this layer's enum, so order and duplicates are kept; an empty inner sequence
        /// gives an empty array, and a null one makes the foreach throw NullReferenceException.
        /// </summary>
        public SweepSourceParameterType[] Sources 
        { 
            get 
            {
                List<SweepSourceParameterType> list = new List<SweepSourceParameterType>();
                foreach(API.SweepSourceParameterType item in this.Instance.Sources) { list.Add((SweepSourceParameterType)item); }
                return list.ToArray();
            } 
        }
        public StartStopSweepParameters SourceParameters { get { return new StartStopSweepParameters(this.Instance.SourceParameters); } }
        public NestedSweepSettings NestedSweep { get { return new NestedSweepSettings(this.Instance.NestedSweep); } }
        /// <summary>
        /// The delay is passed through unchanged, with no range check in this layer.
        /// </summary>
        public double PreSweepDelay { get { return this.Instance.PreSweepDelay; } set { this.Instance.PreSweepDelay = value; } }
        public string FrequencySweepSignal { get { return this.Instance.FrequencySweepSignal; } set { this.Instance.FrequencySweepSignal = value; } }
        /// <summary>
        /// Returned exactly as the inner object gives it, without building a new array as Sources
        /// does.
        /// </summary>
        public string[] FrequencySweepSignalNames { get { return this.Instance.FrequencySweepSignalNames; } }
        public SteppedFrequencySweepDefinition FrequencySweepSignalDefinition { get { return new SteppedFrequencySweepDefinition(this.Instance.FrequencySweepSignalDefinition); } }
        /// <summary>
        /// The track channel and the input selection below are cast by number between matching
        /// enums in both directions.
        /// </summary>
        public TrackInputChannelIndex FrequencySweepTrackChannel { get { return (TrackInputChannelIndex)this.Instance.FrequencySweepTrackChannel; } set { this.Instance.FrequencySweepTrackChannel = (DalleVex.API.TrackInputChannelIndex)value; } }
        public TelviRixInputSelection FrequencySweepInput { get { return (TelviRixInputSelection)this.Instance.FrequencySweepInput; } set { this.Instance.FrequencySweepInput = (DalleVex.API.TelviRixInputSelection)value; } }
        public SweepReadingRate ReadingRate { get { return (SweepReadingRate)this.Instance.ReadingRate; } set { this.Instance.ReadingRate = (DalleVex.API.SweepReadingRate)value; } }
        public bool RegulateEachStep { get { return this.Instance.RegulateEachStep; } set { this.Instance.RegulateEachStep = value; } }
        /// <summary>
        /// Regulation settings are wrapped anew on each read.
        /// </summary>
        public RegulationSettings Regulation { get { return new RegulationSettings(this.Instance.Regulation); } }
        /// <summary>
        /// Forwards the file name and replace flag unchanged and returns nothing, so a load problem
        /// can surface only as an exception from the inner call or through the inner object's own
        /// state.
        /// </summary>
        public void LoadFrequencySweepSignalFile(string fileName, bool replaceIfExists) { this.Instance.LoadFrequencySweepSignalFile(fileName,replaceIfExists); }
        /// <summary>
        /// In this class Append and Repeat come from API.IBenchModeMeasurement, unlike the
        /// measurement wrappers, which read Append through API.IBatchMeasurementWithAppend.
        /// </summary>
        public bool Append { get { return ((API.IBenchModeMeasurement)this.Instance).Append;  } set { ((API.IBenchModeMeasurement)this.Instance).Append = value; } }
        public bool Repeat { get { return ((API.IBenchModeMeasurement)this.Instance).Repeat;  } set { ((API.IBenchModeMeasurement)this.Instance).Repeat = value; } }
        public bool IsStarted { get { return ((API.IBenchModeMeasurement)this.Instance).IsStarted; } }
        public bool HasError { get { return ((API.IBenchModeMeasurement)this.Instance).HasError; } }
        /// <summary>
        /// Returns the inner API.APError type itself, whereas the other enum members convert to
        /// this layer's enums.
        /// </summary>
        public API.APError LastErrorCode { get { return ((API.IBenchModeMeasurement)this.Instance).LastErrorCode; } }
        public String LastErrorMessage { get { return ((API.IBenchModeMeasurement)this.Instance).LastErrorMessage; } }
        /// <summary>
        /// Read-only: the inner function value is cast by number, and there is no setter.
        /// </summary>
        public BenchTestFunction Function {get { return (BenchTestFunction)((API.IBenchModeMeasurement)this.Instance).Function; } }
        /// <summary>
        /// Start, Analyze, Stop and Show return nothing, unlike the measurement wrappers' Start,
        /// which returns a bool.
        /// </summary>
        public void Start() { ((API.IBenchModeMeasurement)this.Instance).Start(); }
        public void Analyze() { ((API.IBenchModeMeasurement)this.Instance).Analyze(); }
        public void Stop() { ((API.IBenchModeMeasurement)this.Instance).Stop(); }
        public void Show() { ((API.IBenchModeMeasurement)this.Instance).Show(); }
        /// <summary>
        /// The graph, data and export members below match those in the measurement wrappers and
        /// reach the inner object through API.IMeasurementBase.
        /// </summary>
        public GraphCollection Graphs { get { return new GraphCollection(((API.IMeasurementBase)this.Instance).Graphs); } }
        public void ShowGraph(int index) { ((API.IMeasurementBase)this.Instance).ShowGraph(index); }
        public void ShowGraph(String name) { ((API.IMeasurementBase)this.Instance).ShowGraph(name); }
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
        /// A null settings argument throws NullReferenceException when settings.Instance is read,
        /// before the inner call.
        /// </summary>
        public void ExportData(String fileName, MeasurementExportSettings settings) { ((API.IMeasurementBase)this.Instance).ExportData(fileName,settings.Instance); }
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(((API.IMeasurementBase)this.Instance).CreateExportSettings()); }

        /// <summary>
        /// The result graphs from here on are read through API.ISteppedSweepResults and form the
        /// same set, in the same order, that SteppedSweepResults exposes; each read builds a new
        /// wrapper.
        /// </summary>
        public XYGraph Level { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).Level); } }
        public XYGraph Gain { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).Gain); } }
        public XYGraph Phase { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).Phase); } }
        /// <summary>
        /// Relative level uses its own RelativeLevelXYGraph wrapper instead of the plain XYGraph.
        /// </summary>
        public RelativeLevelXYGraph RelativeLevel { get { return new RelativeLevelXYGraph(((API.ISteppedSweepResults)this.Instance).RelativeLevel); } }
        public XYGraph ThdNLevel { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).ThdNLevel); } }
        public XYGraph ThdNRatio { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).ThdNRatio); } }
        public LinearityXYGraph Linearity { get { return new LinearityXYGraph(((API.ISteppedSweepResults)this.Instance).Linearity); } }
        /// <summary>
        /// Deviation uses the smoothing deviation-meter wrapper, which matches the graph type of
        /// the inner property.
        /// </summary>
        public DeviationMeterWithSmoothingGraph Deviation { get { return new DeviationMeterWithSmoothingGraph(((API.ISteppedSweepResults)this.Instance).Deviation); } }
        public XYGraph AverageJitterLevel { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).AverageJitterLevel); } }
        public XYGraph Sinad { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).Sinad); } }
        public XYGraph SinadVsMeasuredLevel { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).SinadVsMeasuredLevel); } }
        public XYGraph ErrorRate { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).ErrorRate); } }
        public XYGraph BandpassLevel { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).BandpassLevel); } }
        public XYGraph CrestFactor { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).CrestFactor); } }
        public XYGraph Frequency { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).Frequency); } }
        public XYGraph PeakLevel { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).PeakLevel); } }
        public XYGraph InputSampleRate { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).InputSampleRate); } }
        public XYGraph ThdnRatioVsMeasuredLevel { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).ThdnRatioVsMeasuredLevel); } }
        public XYGraph ThdnLevelVsMeasuredLevel { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).ThdnLevelVsMeasuredLevel); } }
        public XYGraph ImdRatio { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).ImdRatio); } }
        public XYGraph RmsLevelRatio { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).RmsLevelRatio); } }
        public XYGraph DigitalInterfaceLevel { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).DigitalInterfaceLevel); } }
        public XYGraph DcLevel { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).DcLevel); } }
        public XYGraph ResistanceDcx { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).ResistanceDcx); } }
        public XYGraph DcLevelDcx { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).DcLevelDcx); } }
        public XYGraph CrestFactorVsMeasuredLevel { get { return new XYGraph(((API.ISteppedSweepResults)this.Instance).CrestFactorVsMeasuredLevel); } }
    }
    #endregion
}
