/*
 * Exposes a measurement graph result and an output connector to COM clients through thin wrapper
 * classes, each holding one inner object in its Instance property. Every member forwards its call
 * to that object. Most members first cast it to the specific interface that declares the member,
 * so the object must implement all of those interfaces. Enum arguments and results cross the
 * boundary by numeric cast, or through the ToMeasurementResultType and ToEnum conversions.
 * Returned inner objects come back wrapped in newly created wrapper objects. The classes keep no
 * state beyond the wrapped reference, and they impose no call order of their own.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual gives COM clients a type-library interface with a fixed method layout, so adding,
    /// removing or reordering public members here changes that layout for early-bound clients. On
    /// type library export, overloads get decorated names (GetValues, GetValues_2, and so on) that
    /// follow declaration order.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class OffsetXYResult
    {
        /// <summary>
        /// Set only by the constructor and never reassigned, so every member acts on the same inner
        /// object. It is internal, so code in this assembly can reach the wrapped object, but it is
        /// not exposed to COM clients.
        /// </summary>
        internal DalleVex.API.IOffsetXYResult Instance { get; }
        /// <summary>
        /// Internal, so COM clients cannot create this class; instances come only from code in this
        /// assembly. The argument is stored without a null check, so a null instance fails only on
        /// the first member call.
        /// </summary>
        internal OffsetXYResult(DalleVex.API.IOffsetXYResult instance) { Instance = instance; }
        /// <summary>
        /// Reads Instance directly without a cast, because Offset is declared on the stored
        /// interface type. Each read builds a new DoubleSetting, so two reads are never the same
        /// object.
        /// </summary>
        public DoubleSetting Offset { get { return new DoubleSetting(Instance.Offset); } }
        /// <summary>
        /// An enum-to-enum cast keeps the underlying number and never validates it. An inner value
        /// with no matching OffsetResultType member comes through as a bare number rather than an
        /// error.
        /// </summary>
        public OffsetResultType OffsetType { get { return (OffsetResultType)Instance.OffsetType; } }
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis); }
        /// <summary>
        /// The int overload passes the channel number through unchanged, with no range check here.
        /// That lets a COM client name a channel without the enum.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis); }
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public DalleVex.API.GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis); }
        public DalleVex.API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis); }
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public DalleVex.API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis); }
        /// <summary>
        /// Wraps the returned data in a new XYValues on every call. The data type is converted by
        /// numeric cast before it is forwarded.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex) { return new XYValues(((DalleVex.API.IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex)); }
        /// <summary>
        /// Forwards the point-count mode and pointCount side by side without checking them against
        /// each other. Any check on how the two combine happens inside the inner call.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount) { return new XYValues(((DalleVex.API.IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount)); }
        /// <summary>
        /// Returns the inner result unchanged. Callers can use it to test an axis before fetching
        /// data for it.
        /// </summary>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis) { return ((DalleVex.API.IXYGraph)Instance).HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis); }
        /// <summary>
        /// Both accessors cast to IXYGraphWithLimits, so reading and writing use the same
        /// interface. A set is forwarded immediately, with no local copy kept.
        /// </summary>
        public bool TrackFirstLimitChannel { get { return ((DalleVex.API.IXYGraphWithLimits)Instance).TrackFirstLimitChannel; } set { ((DalleVex.API.IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value; } }
        /// <summary>
        /// This and the next three limit properties have no setter here. Each read wraps the inner
        /// limit in a new GraphLimit.
        /// </summary>
        public GraphLimit LowerLimit { get { return new GraphLimit(((DalleVex.API.IXYGraphWithLimits)Instance).LowerLimit); } }
        public GraphLimit UpperLimit { get { return new GraphLimit(((DalleVex.API.IXYGraphWithLimits)Instance).UpperLimit); } }
        public GraphLimit LowerLimitRight { get { return new GraphLimit(((DalleVex.API.IXYGraphWithLimits)Instance).LowerLimitRight); } }
        public GraphLimit UpperLimitRight { get { return new GraphLimit(((DalleVex.API.IXYGraphWithLimits)Instance).UpperLimitRight); } }
        /// <summary>
        /// Converts in both directions by numeric cast. A value written and then read back comes
        /// out unchanged only when both enums share the same numbering.
        /// </summary>
        public FailureConditionType FailureCondition { get { return (FailureConditionType)((DalleVex.API.IXYGraphWithLimits)Instance).FailureCondition; } set { ((DalleVex.API.IXYGraphWithLimits)Instance).FailureCondition = (DalleVex.API.FailureConditionType)value; } }
        /// <summary>
        /// Forwarded as-is; it takes no arguments and returns nothing.
        /// </summary>
        public void ClearLimits() { ((DalleVex.API.IXYGraphWithLimits)Instance).ClearLimits(); }
        public bool ShowCursors { get { return ((DalleVex.API.IBaseXYGraph)Instance).ShowCursors; } set { ((DalleVex.API.IBaseXYGraph)Instance).ShowCursors = value; } }
        /// <summary>
        /// The three cursor properties each wrap the inner cursor in a new object on every read.
        /// Two reads are therefore never reference-equal.
        /// </summary>
        public DeltaCursor DeltaCursor { get { return new DeltaCursor(((DalleVex.API.IBaseXYGraph)Instance).DeltaCursor); } }
        public XYCursor PrimaryCursor { get { return new XYCursor(((DalleVex.API.IBaseXYGraph)Instance).PrimaryCursor); } }
        public XYCursor SecondaryCursor { get { return new XYCursor(((DalleVex.API.IBaseXYGraph)Instance).SecondaryCursor); } }
        public GraphAxis LeftAxis { get { return new GraphAxis(((DalleVex.API.IBaseXYGraph)Instance).LeftAxis); } }
        public GraphAxis RightAxis { get { return new GraphAxis(((DalleVex.API.IBaseXYGraph)Instance).RightAxis); } }
        /// <summary>
        /// Reported separately from RightAxisResult, which wraps whatever the inner property
        /// returns without consulting this flag first.
        /// </summary>
        public bool IsRightAxisResultDefined { get { return ((DalleVex.API.IBaseXYGraph)Instance).IsRightAxisResultDefined; } }
        public DynamicResultGraph RightAxisResult { get { return new DynamicResultGraph(((DalleVex.API.IBaseXYGraph)Instance).RightAxisResult); } }
        public bool IsRightAxisResult { get { return ((DalleVex.API.IBaseXYGraph)Instance).IsRightAxisResult; } }
        /// <summary>
        /// Read-only numeric cast of the inner axis type to VerticalAxis.
        /// </summary>
        public VerticalAxis VerticalAxisType { get { return (VerticalAxis)((DalleVex.API.IBaseXYGraph)Instance).VerticalAxisType; } }
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis); }
        public DalleVex.API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis); }
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis); }
        public DalleVex.API.GraphPoint[] GetValues(int ch, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis); }
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis); }
        public DalleVex.API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis); }
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis); }
        public DalleVex.API.GraphStringPoint[] GetText(int ch, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetXValues(int ch, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetXValues(int ch, string unit, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetXText(int ch, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetXText(int ch, string unit, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetYValues(int ch, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetYValues(int ch, string unit, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetYText(int ch, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetYText(int ch, string unit, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetAllXValues(int ch, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetAllYValues(int ch, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis); }
        /// <summary>
        /// The array is declared [In] ref so COM interop marshals it only inward. The wrapper never
        /// reassigns the ref; it forwards the same array object to the inner ExportData.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex) { ((DalleVex.API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) { ((DalleVex.API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis); }
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) { ((DalleVex.API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append); }
        /// <summary>
        /// Visibility is set and read per channel, by enum or by raw int. The wrapper keeps no copy
        /// of it.
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, bool visible) { ((DalleVex.API.IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible); }
        public void SetChannelVisible(int ch, bool visible) { ((DalleVex.API.IBaseXYGraph)Instance).SetChannelVisible(ch, visible); }
        public bool GetChannelVisible(InputChannelIndex ch) { return ((DalleVex.API.IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch); }
        public bool GetChannelVisible(int ch) { return ((DalleVex.API.IBaseXYGraph)Instance).GetChannelVisible(ch); }
        /// <summary>
        /// The result type is converted with ToMeasurementResultType rather than a numeric cast, so
        /// that conversion, not shared numbering, decides which inner type is defined.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType) { ((DalleVex.API.IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType()); }
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input) { ((DalleVex.API.IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input); }
        public void ClearRightAxisResult() { ((DalleVex.API.IBaseXYGraph)Instance).ClearRightAxisResult(); }
        /// <summary>
        /// Converts both the source and the derived result types with the same conversion. The
        /// overload on the next line also passes the source input by numeric cast.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType) { ((DalleVex.API.IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType()); }
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType) { ((DalleVex.API.IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType()); }
        public GraphAxis XAxis { get { return new GraphAxis(((DalleVex.API.IXYGraphSettings)Instance).XAxis); } }
        public GraphAxis YAxis { get { return new GraphAxis(((DalleVex.API.IXYGraphSettings)Instance).YAxis); } }
        public bool LegendVisible { get { return ((DalleVex.API.IXYGraphSettings)Instance).LegendVisible; } set { ((DalleVex.API.IXYGraphSettings)Instance).LegendVisible = value; } }
        public bool ShowMarkers { get { return ((DalleVex.API.IXYGraphSettings)Instance).ShowMarkers; } set { ((DalleVex.API.IXYGraphSettings)Instance).ShowMarkers = value; } }
        public bool ShowXLabels { get { return ((DalleVex.API.IXYGraphSettings)Instance).ShowXLabels; } set { ((DalleVex.API.IXYGraphSettings)Instance).ShowXLabels = value; } }
        public bool ShowYLabels { get { return ((DalleVex.API.IXYGraphSettings)Instance).ShowYLabels; } set { ((DalleVex.API.IXYGraphSettings)Instance).ShowYLabels = value; } }
        /// <summary>
        /// Both directions use a numeric cast, as FailureCondition does.
        /// </summary>
        public ShowIndicatorsType ShowIndicators { get { return (ShowIndicatorsType)((DalleVex.API.IXYGraphSettings)Instance).ShowIndicators; } set { ((DalleVex.API.IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; } }
        public int AcquisitionCount { get { return ((DalleVex.API.IXYGraphSettings)Instance).AcquisitionCount; } }
        /// <summary>
        /// NumberOfDataPoints and NumberOfDataPointsCount are forwarded independently. Setting one
        /// here does not touch the other.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints { get { return (NumberOfGraphPoints)((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPoints; } set { ((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; } }
        public int NumberOfDataPointsCount { get { return ((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPointsCount; } set { ((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPointsCount = value; } }
        public int ChannelCount { get { return ((DalleVex.API.IXYGraphSettings)Instance).ChannelCount; } }
        public string[] ChannelNames { get { return ((DalleVex.API.IXYGraphSettings)Instance).ChannelNames; } }
        public void FitDataToView() { ((DalleVex.API.IXYGraphSettings)Instance).FitDataToView(); }
        /// <summary>
        /// The data type and axis are cast and dataIndex is passed unchanged. The result is wrapped
        /// in a new XYTraceStyleCollection each call.
        /// </summary>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) { return new XYTraceStyleCollection(((DalleVex.API.IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis)); }
        /// <summary>
        /// Two ClearData overloads: one takes only an index, the other also takes a data type that
        /// is cast before forwarding.
        /// </summary>
        public void ClearData(int index) { ((DalleVex.API.IXYGraphSettings)Instance).ClearData(index); }
        public void ClearData(SourceDataType dataType, int index) { ((DalleVex.API.IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index); }
        /// <summary>
        /// GetDataType and GetDataIndex take the same index argument and return a type and an index
        /// separately. Their result types match the (SourceDataType, int) pairs that GetData,
        /// HasDataOnAxis and GetTraceStyles accept.
        /// </summary>
        public SourceDataType GetDataType(int index) { return (SourceDataType)((DalleVex.API.IXYGraphSettings)Instance).GetDataType(index); }
        public int GetDataIndex(int index) { return ((DalleVex.API.IXYGraphSettings)Instance).GetDataIndex(index); }
        public bool IsVisible { get { return ((DalleVex.API.IGraph)Instance).IsVisible; } }
        public GraphTitle Title { get { return new GraphTitle(((DalleVex.API.IGraph)Instance).Title); } }
        /// <summary>
        /// Result and RightAxisResult both come back as DynamicResultGraph, each wrapped anew on
        /// every read.
        /// </summary>
        public DynamicResultGraph Result { get { return new DynamicResultGraph(((DalleVex.API.IGraph)Instance).Result); } }
        public TelviRixInputSelection Input { get { return (TelviRixInputSelection)((DalleVex.API.IGraph)Instance).Input; } }
        /// <summary>
        /// Builds a new array on every read by converting each inner item with ToEnum, keeping the
        /// inner order. An empty inner collection gives an empty array.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes { get { List<MeasurementResultTypeEnum> list = new List<MeasurementResultTypeEnum>(); foreach (var item in ((DalleVex.API.IGraph)Instance).DerivedResultTypes) list.Add(item.ToEnum()); return list.ToArray(); } }
        public string[] DerivedResultTypeNames { get { return ((DalleVex.API.IGraph)Instance).DerivedResultTypeNames; } }
        /// <summary>
        /// Passed straight through as a DateTime.
        /// </summary>
        public DateTime TimeStamp { get { return ((DalleVex.API.IGraph)Instance).TimeStamp; } }
        public string Message { get { return ((DalleVex.API.IGraph)Instance).Message; } }
        public void Show() { ((DalleVex.API.IGraph)Instance).Show(); }
        /// <summary>
        /// The type is cast by number. The overload on the next line also forwards width and height
        /// unchecked.
        /// </summary>
        public void Save(string filename, GraphImageType type) { ((DalleVex.API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type); }
        public void Save(string filename, GraphImageType type, int width, int height) { ((DalleVex.API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height); }
        public void SaveReport(string fileName, ReportExportFormat format) { ((DalleVex.API.IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format); }
        public void CopyToClipboard() { ((DalleVex.API.IGraph)Instance).CopyToClipboard(); }
        /// <summary>
        /// Returns a Graph wrapper, not an OffsetXYResult, around whatever the inner call creates.
        /// The enum overload converts with ToMeasurementResultType; the string overload forwards
        /// the name unchanged.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) { return new Graph(((DalleVex.API.IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType())); }
        public Graph AddDerivedResult(string derivedResultTypeName) { return new Graph(((DalleVex.API.IGraph)Instance).AddDerivedResult(derivedResultTypeName)); }
        public void SetZoomPanToOriginal() { ((DalleVex.API.IGraph)Instance).SetZoomPanToOriginal(); }
        public string Name { get { return ((DalleVex.API.ISequenceResultGraph)Instance).Name; } set { ((DalleVex.API.ISequenceResultGraph)Instance).Name = value; } }
        public bool IsValid { get { return ((DalleVex.API.ISequenceResultGraph)Instance).IsValid; } }
        /// <summary>
        /// Uses ToEnum, the conversion that DerivedResultTypes also applies, rather than a numeric
        /// cast.
        /// </summary>
        public MeasurementResultTypeEnum ViewType { get { return ((DalleVex.API.ISequenceResultGraph)Instance).ViewType.ToEnum(); } }
        public bool Checked { get { return ((DalleVex.API.ISequenceResultGraph)Instance).Checked; } set { ((DalleVex.API.ISequenceResultGraph)Instance).Checked = value; } }
        public bool IsSource { get { return ((DalleVex.API.ISequenceResultGraph)Instance).IsSource; } }
        public bool IsDerived { get { return ((DalleVex.API.ISequenceResultGraph)Instance).IsDerived; } }
        /// <summary>
        /// IsDocked, Dock and Undock go through IDockableWindowBase. The wrapper keeps no docking
        /// state of its own.
        /// </summary>
        public bool IsDocked { get { return ((DalleVex.API.IDockableWindowBase)Instance).IsDocked; } }
        public void Dock() { ((DalleVex.API.IDockableWindowBase)Instance).Dock(); }
        public void Undock() { ((DalleVex.API.IDockableWindowBase)Instance).Undock(); }
        public string[] ExportDataSpecifications { get { return ((DalleVex.API.IXYGraphExport)Instance).ExportDataSpecifications; } }
        public string ExportSpecification { get { return ((DalleVex.API.IXYGraphExport)Instance).ExportSpecification; } set { ((DalleVex.API.IXYGraphExport)Instance).ExportSpecification = value; } }
        public XyDataExportSpecification CreateExportSpecification() { return new XyDataExportSpecification(((DalleVex.API.IXYGraphExport)Instance).CreateExportSpecification()); }
        public void ExportData(string fileName, string xUnit, string yUnit) { ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit); }
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) { ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) { ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis); }
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) { ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append); }
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) { return new XyDataExportSpecification(((DalleVex.API.IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists)); }
        public void ExportData(string fileName, string exportSpecification) { ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, exportSpecification); }
        /// <summary>
        /// Import members cast to IXYGraphDataImport. The created import object is wrapped in a new
        /// XYImportData.
        /// </summary>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit) { return new XYImportData(((DalleVex.API.IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit)); }
        /// <summary>
        /// Passes importData.Instance, not the wrapper, so the inner call receives the object it
        /// created. A null argument throws at that access before anything is forwarded.
        /// </summary>
        public void ImportData(XYImportData importData) { ((DalleVex.API.IXYGraphDataImport)Instance).ImportData(importData.Instance); }
        /// <summary>
        /// File-based import forwards the name unchanged and casts the axis by number.
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis) { ((DalleVex.API.IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis); }
        /// <summary>
        /// Casts to IDerivedResult and wraps the inner source as a Graph.
        /// </summary>
        public Graph Source { get { return new Graph(((DalleVex.API.IDerivedResult)Instance).Source); } }
    }
    /// <summary>
    /// Wraps an output connector for COM in the same pattern, but every member uses the stored
    /// interface directly, with no extra casts.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class OutputConnector
    {
        /// <summary>
        /// Set once by the internal constructor, with no null check.
        /// </summary>
        internal DalleVex.API.IOutputConnector Instance { get; }
        internal OutputConnector(DalleVex.API.IOutputConnector instance) { Instance = instance; }
        public string Name { get { return Instance.Name; } }
        /// <summary>
        /// Writable. Values go both ways by numeric cast, so they line up only when the two
        /// OutputConnectorType enums share numbering.
        /// </summary>
        public OutputConnectorType Type { get { return (OutputConnectorType)Instance.Type; } set { Instance.Type = (DalleVex.API.OutputConnectorType)value; } }
        /// <summary>
        /// Read-only and forwarded unchanged.
        /// </summary>
        public bool IsAnalog { get { return Instance.IsAnalog; } }
    }
}
