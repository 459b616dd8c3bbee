/*
 * Exposes a phase X-Y graph from the DalleVex.API layer to COM clients. It wraps one IPhaseXYGraph
 * and hands each public member on to it. Enum arguments and results are converted between this
 * namespace's enums and the DalleVex.API ones by numeric cast, while measurement result types go
 * through ToMeasurementResultType and ToEnum. Members that return API objects wrap them in new
 * objects of this layer, such as GraphAxis, GraphLimit or XYCursor, on every call. ImportData goes
 * the other way and unwraps an XYImportData through its Instance property. Nothing is cached here
 * besides the wrapped instance, so every read and write reaches it directly.
 */
namespace DalleVex.API3
{
    using DalleVex.API;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;

    /// <summary>
    /// AutoDual makes the runtime generate a dual class interface from the public members in the
    /// order they are declared, so early-bound COM clients depend on that order. Inserting,
    /// removing or reordering members changes the interface layout they were built against. COM has
    /// no overloading, so the type library exporter gives repeated names decorated forms such as
    /// GetValues_2 in declaration order; moving an overload changes the name COM callers must use.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class PhaseXYGraph
    {
        /// <summary>
        /// The single API graph that all members call into. It is set once by the constructor and
        /// has no setter, so a wrapper stays bound to one graph for its whole life. Being internal,
        /// it is visible to other code in this assembly but not to COM clients.
        /// </summary>
        internal IPhaseXYGraph Instance { get; }

        /// <summary>
        /// Internal, so COM clients cannot create one directly. The argument is stored without a
        /// null check, so a null instance only shows up as a NullReferenceException on the first
        /// member that uses it.
        /// </summary>
        internal PhaseXYGraph(IPhaseXYGraph instance) { this.Instance = instance; }

        /// <summary>
        /// Converts in both directions by numeric value, so each PhaseMode member here must keep
        /// the same value as its DalleVex.API.PhaseMode counterpart. An integer with no named
        /// member is cast through unchanged rather than rejected.
        /// </summary>
        public PhaseMode Mode { get => (PhaseMode)this.Instance.Mode; set => this.Instance.Mode = (DalleVex.API.PhaseMode)value; }

        /// <summary>
        /// Each read builds a new DoubleSetting around what the API returns, so two reads give two
        /// distinct wrapper objects and ReferenceEquals between them is false.
        /// </summary>
        public DoubleSetting DelayMinFrequency => new DoubleSetting(this.Instance.DelayMinFrequency);

        public DoubleSetting DelayMaxFrequency => new DoubleSetting(this.Instance.DelayMaxFrequency);

        /// <summary>
        /// The GetValues overloads differ in how the channel is named, either the InputChannelIndex
        /// enum or a plain integer, and in whether X and Y unit strings are given. The acquisition
        /// number selects the acquisition to read, and the unit strings are passed on untouched,
        /// leaving their parsing to the API graph.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis) => this.Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Integer channel overloads pass the number through as is, while enum overloads cast it to
        /// DalleVex.API.InputChannelIndex. Each form therefore ends in a different IPhaseXYGraph
        /// overload.
        /// </summary>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis) => this.Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => this.Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis) => this.Instance.GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Same argument pattern as GetValues, but it returns GraphStringPoint arrays from the
        /// matching GetText overload of the API graph.
        /// </summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis) => this.Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis) => this.Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => this.Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis) => this.Instance.GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// X and Y can also be read as separate double arrays. These overloads take a single unit
        /// string because each array holds only one coordinate.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis) => this.Instance.GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => this.Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(int ch, int acquisitionNumber, String xUnit, VerticalAxis axis) => this.Instance.GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, String xUnit, VerticalAxis axis) => this.Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// String counterparts of GetXValues, with the same channel, acquisition and unit choices.
        /// </summary>
        public String[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis) => this.Instance.GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public String[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => this.Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public String[] GetXText(int ch, int acquisitionNumber, String xUnit, VerticalAxis axis) => this.Instance.GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public String[] GetXText(InputChannelIndex ch, int acquisitionNumber, String xUnit, VerticalAxis axis) => this.Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Y counterparts of GetXValues. The unit argument here is a Y unit, so it is named yUnit.
        /// </summary>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis) => this.Instance.GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => this.Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(int ch, int acquisitionNumber, String yUnit, VerticalAxis axis) => this.Instance.GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, String yUnit, VerticalAxis axis) => this.Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);

        public String[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis) => this.Instance.GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public String[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => this.Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public String[] GetYText(int ch, int acquisitionNumber, String yUnit, VerticalAxis axis) => this.Instance.GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public String[] GetYText(InputChannelIndex ch, int acquisitionNumber, String yUnit, VerticalAxis axis) => this.Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Selects data by source data type and data index rather than by channel, and wraps the
        /// API result in a new XYValues on each call.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex) => new XYValues(this.Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        /// <summary>
        /// Both the NumberOfGraphPoints choice and pointCount are forwarded together; how the count
        /// interacts with the chosen mode is up to the API graph.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount) => new XYValues(this.Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        /// <summary>
        /// Uses the same data type and index pair as GetData, plus the vertical axis to test.
        /// </summary>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis) => this.Instance.HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Write-through flag with no local copy, so a value set here is read back from the API
        /// graph, not from this wrapper.
        /// </summary>
        public bool TrackFirstLimitChannel { get => this.Instance.TrackFirstLimitChannel; set => this.Instance.TrackFirstLimitChannel = value; }
        /// <summary>
        /// Each of the four limit properties builds a new GraphLimit on every read; two are for the
        /// left-side naming and two carry a Right suffix.
        /// </summary>
        public GraphLimit LowerLimit => new GraphLimit(this.Instance.LowerLimit);

        public GraphLimit UpperLimit => new GraphLimit(this.Instance.UpperLimit);

        public GraphLimit LowerLimitRight => new GraphLimit(this.Instance.LowerLimitRight);

        public GraphLimit UpperLimitRight => new GraphLimit(this.Instance.UpperLimitRight);

        /// <summary>
        /// Cast both ways by numeric value, like Mode, so FailureConditionType must keep values
        /// matching the DalleVex.API enum.
        /// </summary>
        public FailureConditionType FailureCondition { get => (FailureConditionType)this.Instance.FailureCondition; set => this.Instance.FailureCondition = (DalleVex.API.FailureConditionType)value; }

        /// <summary>
        /// Forwards in one call, with nothing cleared in this wrapper itself.
        /// </summary>
        public void ClearLimits() => this.Instance.ClearLimits();

        public Boolean ShowCursors { get => this.Instance.ShowCursors; set => this.Instance.ShowCursors = value; }

        /// <summary>
        /// The delta, primary and secondary cursors are each wrapped anew per read; ShowCursors
        /// above is a plain pass-through flag.
        /// </summary>
        public DeltaCursor DeltaCursor => new DeltaCursor(this.Instance.DeltaCursor);

        public XYCursor PrimaryCursor => new XYCursor(this.Instance.PrimaryCursor);

        public XYCursor SecondaryCursor => new XYCursor(this.Instance.SecondaryCursor);

        /// <summary>
        /// LeftAxis and RightAxis, like XAxis and YAxis further down, each return a new GraphAxis
        /// per read.
        /// </summary>
        public GraphAxis LeftAxis => new GraphAxis(this.Instance.LeftAxis);

        public GraphAxis RightAxis => new GraphAxis(this.Instance.RightAxis);

        public Boolean IsRightAxisResultDefined => this.Instance.IsRightAxisResultDefined;

        /// <summary>
        /// Wrapped unconditionally: the wrapper is built around whatever the API returns, whether
        /// or not IsRightAxisResultDefined is true.
        /// </summary>
        public DynamicResultGraph RightAxisResult => new DynamicResultGraph(this.Instance.RightAxisResult);

        public Boolean IsRightAxisResult => this.Instance.IsRightAxisResult;

        /// <summary>
        /// Read-only and cast from the API enum by numeric value.
        /// </summary>
        public VerticalAxis VerticalAxisType => (VerticalAxis)this.Instance.VerticalAxisType;

        /// <summary>
        /// These overloads leave out the acquisition number and map to the API overloads without
        /// one, so the choice of acquisition rests with the API graph.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, String xUnit, String yUnit, VerticalAxis axis) => this.Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphPoint[] GetValues(Int32 ch, String xUnit, String yUnit, VerticalAxis axis) => this.Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) => this.Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public GraphPoint[] GetValues(Int32 ch, VerticalAxis axis) => this.Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// GetText counterparts of the overloads without an acquisition number.
        /// </summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, String xUnit, String yUnit, VerticalAxis axis) => this.Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(Int32 ch, String xUnit, String yUnit, VerticalAxis axis) => this.Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) => this.Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(Int32 ch, VerticalAxis axis) => this.Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// The unit parameter is called unit here, not xUnit, yet it is passed in the same position
        /// as in the acquisition overloads.
        /// </summary>
        public double[] GetXValues(Int32 ch, VerticalAxis axis) => this.Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(Int32 ch, String unit, VerticalAxis axis) => this.Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) => this.Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, String unit, VerticalAxis axis) => this.Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        public String[] GetXText(Int32 ch, VerticalAxis axis) => this.Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        public String[] GetXText(Int32 ch, String unit, VerticalAxis axis) => this.Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public String[] GetXText(InputChannelIndex ch, VerticalAxis axis) => this.Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public String[] GetXText(InputChannelIndex ch, String unit, VerticalAxis axis) => this.Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Y counterparts of the X overloads just above, again without an acquisition number.
        /// </summary>
        public double[] GetYValues(Int32 ch, VerticalAxis axis) => this.Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(Int32 ch, String unit, VerticalAxis axis) => this.Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) => this.Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, String unit, VerticalAxis axis) => this.Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        public String[] GetYText(Int32 ch, VerticalAxis axis) => this.Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        public String[] GetYText(Int32 ch, String unit, VerticalAxis axis) => this.Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public String[] GetYText(InputChannelIndex ch, VerticalAxis axis) => this.Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public String[] GetYText(InputChannelIndex ch, String unit, VerticalAxis axis) => this.Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// GetAllXValues and GetAllYValues call API methods separate from GetXValues and
        /// GetYValues, keeping the same int-or-enum channel and optional unit pattern.
        /// </summary>
        public double[] GetAllXValues(Int32 ch, VerticalAxis axis) => this.Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllXValues(Int32 ch, String unit, VerticalAxis axis) => this.Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) => this.Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllXValues(InputChannelIndex ch, String unit, VerticalAxis axis) => this.Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetAllYValues(Int32 ch, VerticalAxis axis) => this.Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(Int32 ch, String unit, VerticalAxis axis) => this.Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) => this.Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(InputChannelIndex ch, String unit, VerticalAxis axis) => this.Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// The channel selection is declared [In] ref so COM hands the array over by reference.
        /// [In] tells the interop marshaller not to copy changes back to the caller, and the array
        /// itself, not the reference, is what reaches the API graph.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex) => this.Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        /// <summary>
        /// Adds the vertical axis; the next overload also adds an append flag, passed on unchanged.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) => this.Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => this.Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);

        /// <summary>
        /// Visibility can be set and read by enum or integer channel, following the same conversion
        /// rule as the data getters.
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, bool visible) => this.Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        public void SetChannelVisible(int ch, bool visible) => this.Instance.SetChannelVisible(ch, visible);
        public bool GetChannelVisible(InputChannelIndex ch) => this.Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        public bool GetChannelVisible(int ch) => this.Instance.GetChannelVisible(ch);

        /// <summary>
        /// Result types are converted with the ToMeasurementResultType extension rather than a
        /// cast. The input selection in the second overload is cast by numeric value to the
        /// DalleVex.API type.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType) => this.Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input) => this.Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        /// <summary>
        /// Forwards directly; IsRightAxisResultDefined reports the result afterwards through the
        /// API graph.
        /// </summary>
        public void ClearRightAxisResult() => this.Instance.ClearRightAxisResult();
        /// <summary>
        /// The source result type comes first and the derived type second. Swapping them still
        /// compiles because both share one enum type, so argument order must be kept by callers.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType) => this.Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType) => this.Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());

        /// <summary>
        /// XAxis and YAxis are separate API properties from LeftAxis and RightAxis, each wrapped
        /// anew on every read.
        /// </summary>
        public GraphAxis XAxis => new GraphAxis(this.Instance.XAxis);

        public GraphAxis YAxis => new GraphAxis(this.Instance.YAxis);

        /// <summary>
        /// LegendVisible, ShowMarkers, ShowXLabels and ShowYLabels are write-through flags with no
        /// local state.
        /// </summary>
        public bool LegendVisible { get => this.Instance.LegendVisible; set => this.Instance.LegendVisible = value; }

        public bool ShowMarkers { get => this.Instance.ShowMarkers; set => this.Instance.ShowMarkers = value; }

        public bool ShowXLabels { get => this.Instance.ShowXLabels; set => this.Instance.ShowXLabels = value; }

        public bool ShowYLabels { get => this.Instance.ShowYLabels; set => this.Instance.ShowYLabels = value; }

        /// <summary>
        /// Cast both ways by numeric value, so ShowIndicatorsType must match the DalleVex.API enum
        /// member for member.
        /// </summary>
        public ShowIndicatorsType ShowIndicators { get => (ShowIndicatorsType)this.Instance.ShowIndicators; set => this.Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }

        public Int32 AcquisitionCount => this.Instance.AcquisitionCount;

        /// <summary>
        /// NumberOfDataPoints and NumberOfDataPointsCount are separate API settings, each set
        /// independently here, mirroring the NumberOfGraphPoints and pointCount pair GetData takes.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints { get => (NumberOfGraphPoints)this.Instance.NumberOfDataPoints; set => this.Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }

        public Int32 NumberOfDataPointsCount { get => this.Instance.NumberOfDataPointsCount; set => this.Instance.NumberOfDataPointsCount = value; }

        public Int32 ChannelCount => this.Instance.ChannelCount;

        /// <summary>
        /// Returns the API array as is, without copying it in this wrapper.
        /// </summary>
        public String[] ChannelNames => this.Instance.ChannelNames;

        public void FitDataToView() => this.Instance.FitDataToView();

        /// <summary>
        /// Uses the same data type, data index and axis triple as HasDataOnAxis, and wraps the
        /// result in a new XYTraceStyleCollection.
        /// </summary>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) => new XYTraceStyleCollection(this.Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));

        /// <summary>
        /// One overload takes a single index, the other a data type and index pair; they reach
        /// different API overloads.
        /// </summary>
        public void ClearData(Int32 index) => this.Instance.ClearData(index);
        public void ClearData(SourceDataType dataType, Int32 index) => this.Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);

        /// <summary>
        /// Both take the same single index and return a SourceDataType and an integer, the kind of
        /// pair that GetData, ClearData and GetTraceStyles accept.
        /// </summary>
        public SourceDataType GetDataType(Int32 index) => (SourceDataType)this.Instance.GetDataType(index);
        public Int32 GetDataIndex(Int32 index) => this.Instance.GetDataIndex(index);

        public Boolean IsVisible => this.Instance.IsVisible;

        public GraphTitle Title => new GraphTitle(this.Instance.Title);

        /// <summary>
        /// Wrapped anew per read, like RightAxisResult.
        /// </summary>
        public DynamicResultGraph Result => new DynamicResultGraph(this.Instance.Result);

        public TelviRixInputSelection Input => (TelviRixInputSelection)this.Instance.Input;

        /// <summary>
        /// Builds a new array on every read by converting each API result type with ToEnum, in the
        /// source order. An empty source gives an empty array, and a null source makes the foreach
        /// throw NullReferenceException.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes { get { List<MeasurementResultTypeEnum> results = new List<MeasurementResultTypeEnum>(); foreach (var resultType in Instance.DerivedResultTypes) results.Add(resultType.ToEnum()); return results.ToArray(); } }

        /// <summary>
        /// Passed through as is, unlike DerivedResultTypes, which is converted item by item.
        /// </summary>
        public String[] DerivedResultTypeNames => this.Instance.DerivedResultTypeNames;

        public DateTime TimeStamp => this.Instance.TimeStamp;

        public String Message => this.Instance.Message;

        public void Show() => this.Instance.Show();

        /// <summary>
        /// The second overload adds width and height; the image type is cast to the API enum by
        /// numeric value.
        /// </summary>
        public void Save(String filename, GraphImageType type) => this.Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        public void Save(String filename, GraphImageType type, Int32 width, Int32 height) => this.Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        /// <summary>
        /// The export format is cast by numeric value like the other enums.
        /// </summary>
        public void SaveReport(String fileName, ReportExportFormat format) => this.Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        public void CopyToClipboard() => this.Instance.CopyToClipboard();

        /// <summary>
        /// Returns a general Graph wrapper, not a PhaseXYGraph, around the result the API creates.
        /// The name overload passes the string straight through with no conversion.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) => new Graph(this.Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        public Graph AddDerivedResult(String derivedResultTypeName) => new Graph(this.Instance.AddDerivedResult(derivedResultTypeName));
        public void SetZoomPanToOriginal() => this.Instance.SetZoomPanToOriginal();

        public String Name { get => this.Instance.Name; set => this.Instance.Name = value; }

        public Boolean IsValid => this.Instance.IsValid;

        /// <summary>
        /// Converted with ToEnum rather than cast, like DerivedResultTypes.
        /// </summary>
        public MeasurementResultTypeEnum ViewType => this.Instance.ViewType.ToEnum();

        /// <summary>
        /// Checked is the one read-write flag in this group; IsSource, IsDerived and IsDocked are
        /// read-only.
        /// </summary>
        public Boolean Checked { get => this.Instance.Checked; set => this.Instance.Checked = value; }
        public Boolean IsSource => this.Instance.IsSource;

        public Boolean IsDerived => this.Instance.IsDerived;

        public Boolean IsDocked => this.Instance.IsDocked;

        /// <summary>
        /// Dock and Undock forward directly; IsDocked reports the state afterwards through the API
        /// graph.
        /// </summary>
        public void Dock() => this.Instance.Dock();

        public void Undock() => this.Instance.Undock();

        public String[] ExportDataSpecifications => this.Instance.ExportDataSpecifications;

        /// <summary>
        /// Holds a specification name as a string, while CreateExportSpecification and
        /// LoadExportSpecification return XyDataExportSpecification objects.
        /// </summary>
        public String ExportSpecification { get => this.Instance.ExportSpecification; set => this.Instance.ExportSpecification = value; }

        /// <summary>
        /// Wraps the API result in a new XyDataExportSpecification.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification() => new XyDataExportSpecification(this.Instance.CreateExportSpecification());

        /// <summary>
        /// These export overloads take unit strings instead of a named specification. The longer
        /// ones add a data type and index, then an axis, then an append flag, each passed on
        /// unchanged.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit) => this.Instance.ExportData(fileName, xUnit, yUnit);

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) => this.Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) => this.Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => this.Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);

        /// <summary>
        /// The replaceIfExists flag is forwarded as given, and the result is wrapped in a new
        /// XyDataExportSpecification.
        /// </summary>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) => new XyDataExportSpecification(this.Instance.LoadExportSpecification(fileName, replaceIfExists));

        /// <summary>
        /// Both parameters are strings, so this overload is told apart from the unit-based one only
        /// by having two arguments instead of three.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification) => this.Instance.ExportData(fileName, exportSpecification);

        /// <summary>
        /// Creates an XYImportData for the given units, in the form that ImportData below accepts
        /// and unwraps.
        /// </summary>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit) => new XYImportData(this.Instance.CreateImportDataObject(xUnit, yUnit));

        /// <summary>
        /// Unwraps the argument through its internal Instance before calling the API, so a null
        /// importData throws NullReferenceException here without reaching the API graph.
        /// </summary>
        public void ImportData(XYImportData importData) => this.Instance.ImportData(importData.Instance);

        /// <summary>
        /// Imports from a file onto the given axis, casting the axis by numeric value like the
        /// other members.
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis) => this.Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
    }
}
