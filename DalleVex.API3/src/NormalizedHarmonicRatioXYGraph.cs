/*
 * Exposes a harmonic ratio XY graph to COM clients by wrapping an INormalizedHarmonicRatioXYGraph
 * from DalleVex.API and forwarding every member to it. Each member casts the one stored Instance
 * to the interface that declares that member and calls through. Those interfaces cover XY data,
 * limits, axes and cursors, settings, sequence and docking, export, import and harmonic selection.
 * The wrapper keeps no state beyond that reference. Most enum values cross between the
 * DalleVex.API3 and DalleVex.API enums by plain numeric casts, while measurement result types go
 * through ToMeasurementResultType and ToEnum. API objects that come back are wrapped in new API3
 * wrapper objects on each call.
 */
using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual builds a class interface from the public members in declaration order. Adding,
    /// removing or reordering public members therefore changes the interface that early-bound COM
    /// clients were built against. COM has no overloading, so the overloads below are exported
    /// under distinct names that also depend on their order.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class NormalizedHarmonicRatioXYGraph
    {
        /// <summary>
        /// The wrapped object is set once by the constructor and never replaced. Every member reads
        /// it and none checks it for null. Casting null to an interface yields null, so a null
        /// instance first fails with a NullReferenceException when a member is called on it.
        /// </summary>
        internal INormalizedHarmonicRatioXYGraph Instance { get; }
        /// <summary>
        /// The constructor is internal and there is no public parameterless one. COM activation and
        /// other assemblies therefore cannot create this wrapper; only code in this assembly can
        /// build one around an existing instance.
        /// </summary>
        internal NormalizedHarmonicRatioXYGraph(INormalizedHarmonicRatioXYGraph instance) => Instance = instance;

        /// <summary>
        /// Normalized and Calculation are reached through INormalizedDistortionRatioXYGraph, not
        /// through the stored interface type. That explicit cast is checked at run time and throws
        /// InvalidCastException if the instance does not implement the interface.
        /// </summary>
        public bool Normalized { get => ((INormalizedDistortionRatioXYGraph)Instance).Normalized; set => ((INormalizedDistortionRatioXYGraph)Instance).Normalized = value; }
        /// <summary>
        /// Both the getter and the setter convert by casting the underlying integer. The API3
        /// DistortionRatioCalculation must keep the same numeric values as the DalleVex.API one. A
        /// value with no matching member passes through unchanged instead of failing here.
        /// </summary>
        public DistortionRatioCalculation Calculation { get => (DistortionRatioCalculation)((INormalizedDistortionRatioXYGraph)Instance).Calculation; set => ((INormalizedDistortionRatioXYGraph)Instance).Calculation = (DalleVex.API.DistortionRatioCalculation)value; }

        // IXYGraph pass-through
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// The int overloads hand the channel number to the inner int overload untouched, with no
        /// range check in this wrapper. The InputChannelIndex overloads cast the API3 enum to the
        /// DalleVex.API enum first.
        /// </summary>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Overloads without xUnit and yUnit call the inner overload that takes no units, so unit
        /// choice is left to the inner graph.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// GetText forwards to IXYGraph.GetText with the same channel, acquisition, unit and axis
        /// arguments as the matching GetValues overload. The only difference is that it returns
        /// GraphStringPoint entries.
        /// </summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// The separate X and Y getters forward channel, acquisition and axis to IXYGraph. Each
        /// takes an optional unit string for its own coordinate only, passed through unvalidated.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// GetYValues and GetYText accept only a yUnit, just as the X getters accept only an xUnit.
        /// The axis argument is still cast on every call, so both enums must keep matching numeric
        /// values.
        /// </summary>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// The API data is wrapped in a new XYValues on every call. Two calls therefore give two
        /// distinct wrapper objects, even for the same dataType and dataIndex.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex) => new XYValues(((IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        /// <summary>
        /// numberOfGraphPoints is cast to the API enum and pointCount is passed as is. How the two
        /// combine is decided by the inner GetData overload.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount) => new XYValues(((IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        /// <summary>
        /// dataType and axis are converted by numeric cast, so their API3 enums must stay
        /// value-compatible with DalleVex.API.
        /// </summary>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis) => ((IXYGraph)Instance).HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);

        // IXYGraphWithLimits pass-through
        public bool TrackFirstLimitChannel { get => ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel; set => ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value; }
        /// <summary>
        /// Each read constructs a new GraphLimit around the inner limit object. Two reads of
        /// LowerLimit are different wrapper references, so reference equality between them does not
        /// hold.
        /// </summary>
        public GraphLimit LowerLimit => new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit);
        public GraphLimit UpperLimit => new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit);
        /// <summary>
        /// LowerLimitRight and UpperLimitRight are wrapped the same way as the left-side limits,
        /// producing a fresh GraphLimit on each read.
        /// </summary>
        public GraphLimit LowerLimitRight => new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight);
        public GraphLimit UpperLimitRight => new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight);
        /// <summary>
        /// FailureConditionType is cast numerically in both directions; an out-of-range value is
        /// not rejected by the wrapper.
        /// </summary>
        public FailureConditionType FailureCondition { get => (FailureConditionType)((IXYGraphWithLimits)Instance).FailureCondition; set => ((IXYGraphWithLimits)Instance).FailureCondition = (DalleVex.API.FailureConditionType)value; }
        public void ClearLimits() => ((IXYGraphWithLimits)Instance).ClearLimits();

        // IBaseXYGraph pass-through
        public bool ShowCursors { get => ((IBaseXYGraph)Instance).ShowCursors; set => ((IBaseXYGraph)Instance).ShowCursors = value; }
        /// <summary>
        /// DeltaCursor, PrimaryCursor and SecondaryCursor each allocate a new wrapper per read. A
        /// client holding one keeps that object while later reads yield others.
        /// </summary>
        public DeltaCursor DeltaCursor => new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor);
        public XYCursor PrimaryCursor => new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor);
        public XYCursor SecondaryCursor => new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor);
        /// <summary>
        /// LeftAxis and RightAxis come from IBaseXYGraph. XAxis and YAxis further down come from
        /// IXYGraphSettings instead. All four are wrapped in new GraphAxis objects.
        /// </summary>
        public GraphAxis LeftAxis => new GraphAxis(((IBaseXYGraph)Instance).LeftAxis);
        public GraphAxis RightAxis => new GraphAxis(((IBaseXYGraph)Instance).RightAxis);
        public bool IsRightAxisResultDefined => ((IBaseXYGraph)Instance).IsRightAxisResultDefined;
        /// <summary>
        /// RightAxisResult is wrapped without consulting IsRightAxisResultDefined. Whatever the
        /// inner property returns is handed to the DynamicResultGraph constructor.
        /// </summary>
        public DynamicResultGraph RightAxisResult => new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult);
        public bool IsRightAxisResult => ((IBaseXYGraph)Instance).IsRightAxisResult;
        /// <summary>
        /// The inner VerticalAxisType is cast back to the API3 VerticalAxis, which is the same enum
        /// mapping the getters use for their axis argument.
        /// </summary>
        public VerticalAxis VerticalAxisType => (VerticalAxis)((IBaseXYGraph)Instance).VerticalAxisType;

        /// <summary>
        /// Overloads without acquisitionNumber go to IBaseXYGraph rather than IXYGraph. The
        /// acquisition used is whatever that inner overload picks.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public GraphPoint[] GetValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// In this group the single unit parameter applies only to the coordinate the method
        /// returns, X here and Y below.
        /// </summary>
        public double[] GetXValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(int ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(int ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// GetAllXValues and GetAllYValues take the same channel, unit and axis arguments as
        /// GetXValues and GetYValues. They forward to the separate IBaseXYGraph methods of the same
        /// name, which decide how their results differ.
        /// </summary>
        public double[] GetAllXValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// selectedChannels is declared [In] ref so COM marshals the array inward only. It is
        /// passed to the inner call by value, so the wrapper never reassigns the caller's array
        /// reference.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex) => ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        /// <summary>
        /// Each longer overload adds one argument, first axis and then append, and forwards to the
        /// inner overload of the same shape. These take an export specification string, unlike the
        /// xUnit/yUnit ExportData overloads from IXYGraphExport further down.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) => ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);

        /// <summary>
        /// Visibility is set and read per channel through IBaseXYGraph, either by enum or by raw
        /// channel number.
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, bool visible) => ((IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        public void SetChannelVisible(int ch, bool visible) => ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        public bool GetChannelVisible(InputChannelIndex ch) => ((IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        public bool GetChannelVisible(int ch) => ((IBaseXYGraph)Instance).GetChannelVisible(ch);

        /// <summary>
        /// MeasurementResultTypeEnum is converted with ToMeasurementResultType rather than a
        /// numeric cast, while TelviRixInputSelection is cast numerically.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType) => ((IBaseXYGraph)Instance).DefineRightAxisResult((resultType).ToMeasurementResultType());
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input) => ((IBaseXYGraph)Instance).DefineRightAxisResult((resultType).ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        public void ClearRightAxisResult() => ((IBaseXYGraph)Instance).ClearRightAxisResult();
        /// <summary>
        /// The source and derived result types are each converted before the call. The next
        /// overload inserts sourceResultInput between them, in the same position as in the inner
        /// call.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType) => ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult((sourceResultType).ToMeasurementResultType(), (derivedResultType).ToMeasurementResultType());
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType) => ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult((sourceResultType).ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, (derivedResultType).ToMeasurementResultType());


        // IXYGraphSettings pass-through
        public GraphAxis XAxis => new GraphAxis(((IXYGraphSettings)Instance).XAxis);
        /// <summary>
        /// YAxis, like XAxis, comes from IXYGraphSettings and is wrapped in a new GraphAxis on each
        /// read. It is a separate path from LeftAxis and RightAxis.
        /// </summary>
        public GraphAxis YAxis => new GraphAxis(((IXYGraphSettings)Instance).YAxis);
        public bool LegendVisible { get => ((IXYGraphSettings)Instance).LegendVisible; set => ((IXYGraphSettings)Instance).LegendVisible = value; }
        public bool ShowMarkers { get => ((IXYGraphSettings)Instance).ShowMarkers; set => ((IXYGraphSettings)Instance).ShowMarkers = value; }
        public bool ShowXLabels { get => ((IXYGraphSettings)Instance).ShowXLabels; set => ((IXYGraphSettings)Instance).ShowXLabels = value; }
        public bool ShowYLabels { get => ((IXYGraphSettings)Instance).ShowYLabels; set => ((IXYGraphSettings)Instance).ShowYLabels = value; }
        /// <summary>
        /// ShowIndicatorsType is cast numerically both ways, so the two enum definitions must stay
        /// aligned.
        /// </summary>
        public ShowIndicatorsType ShowIndicators { get => (ShowIndicatorsType)((IXYGraphSettings)Instance).ShowIndicators; set => ((IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
        public int AcquisitionCount => ((IXYGraphSettings)Instance).AcquisitionCount;
        /// <summary>
        /// NumberOfDataPoints and NumberOfDataPointsCount are forwarded as independent properties.
        /// Setting one here does not touch the other, so any link between them lives in the inner
        /// graph.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints { get => (NumberOfGraphPoints)((IXYGraphSettings)Instance).NumberOfDataPoints; set => ((IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
        public int NumberOfDataPointsCount { get => ((IXYGraphSettings)Instance).NumberOfDataPointsCount; set => ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value; }
        public int ChannelCount => ((IXYGraphSettings)Instance).ChannelCount;
        public string[] ChannelNames => ((IXYGraphSettings)Instance).ChannelNames;
        public void FitDataToView() => ((IXYGraphSettings)Instance).FitDataToView();
        /// <summary>
        /// The returned trace styles are wrapped in a new XYTraceStyleCollection each call, using
        /// the same dataType, dataIndex and axis conversions as GetData.
        /// </summary>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) => new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));

        /// <summary>
        /// ClearData with and without a dataType forward to different inner overloads.
        /// </summary>
        public void ClearData(int index) => ((IXYGraphSettings)Instance).ClearData(index);
        public void ClearData(SourceDataType dataType, int index) => ((IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
        /// <summary>
        /// GetDataType casts the inner result back to the API3 SourceDataType. GetDataIndex, on the
        /// next line, returns the inner int unchanged.
        /// </summary>
        public SourceDataType GetDataType(int index) => (SourceDataType)((IXYGraphSettings)Instance).GetDataType(index);
        public int GetDataIndex(int index) => ((IXYGraphSettings)Instance).GetDataIndex(index);

        // IGraph pass-through
        public bool IsVisible => Instance.IsVisible;
        /// <summary>
        /// IGraph members are called on Instance without a cast. They resolve against
        /// INormalizedHarmonicRatioXYGraph at compile time and cannot throw InvalidCastException.
        /// </summary>
        public GraphTitle Title => new GraphTitle(Instance.Title);
        public DynamicResultGraph Result => new DynamicResultGraph(Instance.Result);
        public TelviRixInputSelection Input => (TelviRixInputSelection)Instance.Input;
        /// <summary>
        /// Every read builds a new array by converting each inner result type with ToEnum, keeping
        /// the inner order. An empty inner sequence gives an empty array, and a null one makes the
        /// foreach throw NullReferenceException.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                var list = new System.Collections.Generic.List<MeasurementResultTypeEnum>();
                foreach (var t in Instance.DerivedResultTypes)
                {
                    list.Add(t.ToEnum());
                }
                // ToArray copies the list so that COM receives a plain array rather than a generic
                // list.
                return list.ToArray();
            }
        }
        /// <summary>
        /// The names are passed through as the inner graph returns them, with no per-element
        /// conversion, unlike DerivedResultTypes.
        /// </summary>
        public string[] DerivedResultTypeNames => Instance.DerivedResultTypeNames;
        public System.DateTime TimeStamp => Instance.TimeStamp;
        public string Message => Instance.Message;
        public void Show() => Instance.Show();
        /// <summary>
        /// GraphImageType is cast numerically. In the next overload, width and height go to the
        /// inner call without being checked here.
        /// </summary>
        public void Save(string filename, GraphImageType type) => Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        public void Save(string filename, GraphImageType type, int width, int height) => Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        /// <summary>
        /// ReportExportFormat is cast numerically; fileName is passed through untouched.
        /// </summary>
        public void SaveReport(string fileName, ReportExportFormat format) => Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        public void CopyToClipboard() => Instance.CopyToClipboard();
        /// <summary>
        /// Returns a general Graph wrapper, not a NormalizedHarmonicRatioXYGraph, around whatever
        /// the inner AddDerivedResult returns. The string overload passes the type name through
        /// without conversion.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) => new Graph(Instance.AddDerivedResult((derivedResultType).ToMeasurementResultType()));
        public Graph AddDerivedResult(string derivedResultTypeName) => new Graph(Instance.AddDerivedResult(derivedResultTypeName));
        public void SetZoomPanToOriginal() => Instance.SetZoomPanToOriginal();

        // ISequenceResultGraph pass-through
        public string Name { get => ((ISequenceResultGraph)Instance).Name; set => ((ISequenceResultGraph)Instance).Name = value; }
        public bool IsValid => ((ISequenceResultGraph)Instance).IsValid;
        /// <summary>
        /// ViewType is converted with ToEnum, the same conversion DerivedResultTypes uses per
        /// element.
        /// </summary>
        public MeasurementResultTypeEnum ViewType => ((ISequenceResultGraph)Instance).ViewType.ToEnum();
        public bool Checked { get => ((ISequenceResultGraph)Instance).Checked; set => ((ISequenceResultGraph)Instance).Checked = value; }
        public bool IsSource => ((ISequenceResultGraph)Instance).IsSource;
        public bool IsDerived => ((ISequenceResultGraph)Instance).IsDerived;
        /// <summary>
        /// The docking members cast to IDockableWindowBase, a different interface from
        /// ISequenceResultGraph. They fail with InvalidCastException independently if the instance
        /// lacks that interface.
        /// </summary>
        public bool IsDocked => ((IDockableWindowBase)Instance).IsDocked;
        public void Dock() => ((IDockableWindowBase)Instance).Dock();
        public void Undock() => ((IDockableWindowBase)Instance).Undock();

        // IXYGraphExport pass-through
        public string[] ExportDataSpecifications => ((IXYGraphExport)Instance).ExportDataSpecifications;
        /// <summary>
        /// The specification string is stored and read on the inner graph. The two-string
        /// ExportData overload further down takes one explicitly instead.
        /// </summary>
        public string ExportSpecification { get => ((IXYGraphExport)Instance).ExportSpecification; set => ((IXYGraphExport)Instance).ExportSpecification = value; }
        /// <summary>
        /// A new XyDataExportSpecification wrapper is created around the inner result on each call.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification() => new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
        /// <summary>
        /// These ExportData overloads take xUnit and yUnit and go to IXYGraphExport. The earlier
        /// ones that take selectedChannels go to IBaseXYGraph, and C# picks between them by
        /// argument types.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit) => ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) => ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) => ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        /// <summary>
        /// replaceIfExists is passed through unchanged, and the loaded specification is wrapped in
        /// a new XyDataExportSpecification.
        /// </summary>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) => new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
        /// <summary>
        /// Two string arguments select this overload, which forwards both strings as a file name
        /// and an export specification.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification) => ((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);

        // IXYGraphDataImport pass-through
        public XYImportData CreateImportDataObject(string xUnit, string yUnit) => new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
        /// <summary>
        /// The API3 XYImportData is unwrapped to its inner Instance before forwarding. A null
        /// importData throws NullReferenceException here, before the inner graph is reached.
        /// </summary>
        public void ImportData(XYImportData importData) => ((IXYGraphDataImport)Instance).ImportData(importData.Instance);
        /// <summary>
        /// The file name and the cast axis are forwarded; reading and parsing the file is left to
        /// the inner graph.
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis) => ((IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);

        // IHarmonicXYGraph pass-through
        public int HarmonicNumber { get => ((IHarmonicXYGraph)Instance).HarmonicNumber; set => ((IHarmonicXYGraph)Instance).HarmonicNumber = value; }
        /// <summary>
        /// MinHarmonicNumber and MaxHarmonicNumber are read-only values from the inner graph. The
        /// HarmonicNumber setter forwards any int without checking it against them.
        /// </summary>
        public int MinHarmonicNumber => ((IHarmonicXYGraph)Instance).MinHarmonicNumber;
        public int MaxHarmonicNumber => ((IHarmonicXYGraph)Instance).MaxHarmonicNumber;
        /// <summary>
        /// DistortionProductSelection is cast numerically both ways, so the API3 and API enums must
        /// keep identical values.
        /// </summary>
        public DistortionProductSelection HarmonicSelectionType { get => (DistortionProductSelection)((IHarmonicXYGraph)Instance).HarmonicSelectionType; set => ((IHarmonicXYGraph)Instance).HarmonicSelectionType = (DalleVex.API.DistortionProductSelection)value; }
        /// <summary>
        /// AllHarmonics and the per-index selection are forwarded separately. How setting one
        /// changes what GetHarmonicSelected reports is decided by the inner graph.
        /// </summary>
        public bool AllHarmonics { get => ((IHarmonicXYGraph)Instance).AllHarmonics; set => ((IHarmonicXYGraph)Instance).AllHarmonics = value; }
        /// <summary>
        /// harmonicIndex is passed as is. This wrapper does not fix whether it counts from zero or
        /// like HarmonicNumber.
        /// </summary>
        public bool GetHarmonicSelected(int harmonicIndex) => ((IHarmonicXYGraph)Instance).GetHarmonicSelected(harmonicIndex);
        public void SetHarmonicSelected(int harmonicIndex, bool selected) => ((IHarmonicXYGraph)Instance).SetHarmonicSelected(harmonicIndex, selected);
    }
}
