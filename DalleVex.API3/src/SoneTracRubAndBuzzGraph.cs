/*
 * Exposes one graph object to COM clients by forwarding each property and method to the API object
 * held in Instance. Each member casts Instance to the API interface that declares it: IXYGraph,
 * IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph,
 * IDockableWindowBase, IXYGraphExport or IXYGraphDataImport. Most enums are converted to and from
 * their DalleVex.API counterparts by numeric cast. MeasurementResultTypeEnum instead goes through
 * ToMeasurementResultType and ToEnum. API objects that come back are wrapped in new wrapper
 * objects on every call. The class keeps no state beyond that one reference, so all settings live
 * in the wrapped object and no validation or caching is added here.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// ComVisible exposes the class to COM. AutoDual generates a dual class interface, so script
    /// clients can bind late through IDispatch and compiled clients can bind early through the
    /// vtable. That interface is derived from the public member list, so adding, removing or
    /// reordering public members changes its layout for existing early-bound clients. COM has no
    /// overloading, so the many same-named overloads below are exported under distinct decorated
    /// names that follow declaration order.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SoneTracRubAndBuzzGraph
    {
        /// <summary>
        /// The API object that every member forwards to. Each member casts it to a different
        /// interface, so it must implement all of them. A missing interface shows up as
        /// InvalidCastException only when a member of that interface is first used, not at
        /// construction. The property is internal so that code in this assembly can reach the API
        /// object behind the wrapper, the same way ImportData reaches XYImportData.Instance.
        /// </summary>
        internal ISoneTracRubAndBuzzGraph Instance { get; }
        /// <summary>
        /// Internal, so COM clients cannot create this wrapper themselves and get it only from code
        /// in this assembly. The instance is stored without a null check, and every member
        /// dereferences it, so callers must pass a live object.
        /// </summary>
        internal SoneTracRubAndBuzzGraph(ISoneTracRubAndBuzzGraph instance) { Instance = instance; }
        /// <summary>
        /// Plain pass-through. A set writes the value straight to the wrapped object with no range
        /// check here, and each get reads it back from there, so any clamping or rejection is
        /// decided by the wrapped object.
        /// </summary>
        public double HpFactor
        {
            get { return Instance.HpFactor; }
            set { Instance.HpFactor = value; }
        }
        /// <summary>
        /// Each get builds a new DoubleSetting around the wrapped object's setting, so two reads
        /// give two distinct wrapper objects and should be compared by value, not by reference.
        /// There is no setter on this property; it only hands out the wrapper.
        /// </summary>
        public DoubleSetting HpFilterFrequency
        {
            get { return new DoubleSetting(Instance.HpFilterFrequency); }
        }
        /// <summary>
        /// Same pattern as HpFilterFrequency, with a new wrapper on every read.
        /// </summary>
        public DoubleSetting LpFilterFrequency
        {
            get { return new DoubleSetting(Instance.LpFilterFrequency); }
        }
        public SoneTracDecimation Decimation
        {
            // The cast between this assembly's SoneTracDecimation and the API one maps by
            // underlying number, not by name, so the two enums must keep matching numeric values.
            // A number with no named member in the target enum still passes through unchanged
            // instead of failing, in either direction.
            get { return (SoneTracDecimation)Instance.Decimation; }
            set { Instance.Decimation = (DalleVex.API.SoneTracDecimation)value; }
        }
        public DetectorType Detector
        {
            // Same numeric enum mapping as Decimation, applied both on read and on write.
            get { return (DetectorType)Instance.Detector; }
            set { Instance.Detector = (DalleVex.API.DetectorType)value; }
        }
        public SoneTracWindowType WindowType
        {
            // Same numeric enum mapping as Decimation; WindowType is stored independently of
            // HannFadeIn and TukeyFraction below.
            get { return (SoneTracWindowType)Instance.WindowType; }
            set { Instance.WindowType = (DalleVex.API.SoneTracWindowType)value; }
        }
        public double HannFadeIn
        {
            // HannFadeIn and TukeyFraction are forwarded as plain doubles. This wrapper enforces
            // no range and does not tie either of them to the current WindowType.
            get { return Instance.HannFadeIn; }
            set { Instance.HannFadeIn = value; }
        }
        public double TukeyFraction
        {
            get { return Instance.TukeyFraction; }
            set { Instance.TukeyFraction = value; }
        }
        public double PreMask
        {
            // PreMask and PostMask are forwarded independently. This wrapper does not check them
            // against each other or against the filter settings.
            get { return Instance.PreMask; }
            set { Instance.PreMask = value; }
        }
        public double PostMask
        {
            get { return Instance.PostMask; }
            set { Instance.PostMask = value; }
        }
        // IXYGraph
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // Overloads that take acquisitionNumber go through IXYGraph and name one acquisition.
            // The overloads further down that lack it go through IBaseXYGraph instead. The xUnit
            // and yUnit strings are forwarded untouched, so the wrapped graph decides how an
            // unknown or null unit is handled.
            return ((IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// The int overloads pass the channel number through unchanged, while the InputChannelIndex
        /// overloads cast it to the API enum. Both reach the matching overload on the wrapped
        /// object, so a channel can be chosen either by number or by named index.
        /// </summary>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// GetText mirrors GetValues, returning GraphStringPoint entries under the same four
        /// overload shapes: enum or int channel, with or without both unit strings.
        /// </summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// The X and Y accessors split GetValues into separate arrays. Each takes at most one unit
        /// string, for the coordinate being read, and the VerticalAxis argument is still forwarded
        /// even when reading X values.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Text counterparts of GetXValues, with the same int and InputChannelIndex overloads and
        /// the same optional xUnit.
        /// </summary>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Same overload shapes as GetXValues, with the single unit string now applying to Y.
        /// </summary>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Text counterparts of GetYValues, forwarded to IXYGraph with the acquisition number.
        /// </summary>
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            // Addresses data by a SourceDataType and index pair rather than by channel and
            // acquisition. The result is wrapped in a new XYValues on each call.
            return new XYValues(((IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        }
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            // pointCount is passed alongside the NumberOfGraphPoints choice. How the two combine
            // is decided by the wrapped graph, and this wrapper checks neither.
            return new XYValues(((IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        }
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // Uses the same dataType and dataIndex pair as GetData, so a caller can test an axis
            // before requesting its data.
            return ((IXYGraph)Instance).HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        // IXYGraphWithLimits
        public bool TrackFirstLimitChannel
        {
            // The cast to IXYGraphWithLimits is repeated on every access, and nothing is cached,
            // so each read reflects the wrapped object's current value.
            get { return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel; }
            set { ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value; }
        }
        public GraphLimit LowerLimit
        {
            // LowerLimit, UpperLimit, LowerLimitRight and UpperLimitRight each return a new
            // GraphLimit around the corresponding limit object of the wrapped graph on every read.
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit); }
        }
        public GraphLimit UpperLimit
        {
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit); }
        }
        public GraphLimit LowerLimitRight
        {
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight); }
        }
        public GraphLimit UpperLimitRight
        {
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight); }
        }
        public FailureConditionType FailureCondition
        {
            // Numeric enum cast in both directions, so FailureConditionType values must match the
            // API enum by number.
            get { return (FailureConditionType)((IXYGraphWithLimits)Instance).FailureCondition; }
            set { ((IXYGraphWithLimits)Instance).FailureCondition = (DalleVex.API.FailureConditionType)value; }
        }
        /// <summary>
        /// Forwarded as is; this wrapper holds no limit state of its own to reset.
        /// </summary>
        public void ClearLimits()
        {
            ((IXYGraphWithLimits)Instance).ClearLimits();
        }
        // IBaseXYGraph
        public bool ShowCursors
        {
            get { return ((IBaseXYGraph)Instance).ShowCursors; }
            // Stored only in the wrapped graph through IBaseXYGraph; there is no local copy.
            set { ((IBaseXYGraph)Instance).ShowCursors = value; }
        }
        public DeltaCursor DeltaCursor
        {
            // DeltaCursor, PrimaryCursor and SecondaryCursor each wrap the wrapped graph's cursor
            // in a new object per read.
            get { return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor); }
        }
        public XYCursor PrimaryCursor
        {
            get { return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor); }
        }
        public XYCursor SecondaryCursor
        {
            get { return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor); }
        }
        public GraphAxis LeftAxis
        {
            // LeftAxis and RightAxis come from IBaseXYGraph, unlike XAxis and YAxis further down,
            // which come from IXYGraphSettings.
            get { return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis); }
        }
        public GraphAxis RightAxis
        {
            get { return new GraphAxis(((IBaseXYGraph)Instance).RightAxis); }
        }
        public bool IsRightAxisResultDefined
        {
            get { return ((IBaseXYGraph)Instance).IsRightAxisResultDefined; }
        }
        public DynamicResultGraph RightAxisResult
        {
            // Built without consulting IsRightAxisResultDefined. A caller that needs a defined
            // result checks that flag first, because a DynamicResultGraph is created around
            // whatever the wrapped graph returns.
            get { return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult); }
        }
        public bool IsRightAxisResult
        {
            get { return ((IBaseXYGraph)Instance).IsRightAxisResult; }
        }
        public VerticalAxis VerticalAxisType
        {
            // The cast maps the API VerticalAxis back to this assembly's enum by number.
            get { return (VerticalAxis)((IBaseXYGraph)Instance).VerticalAxisType; }
        }
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // These shorter overloads omit acquisitionNumber and go through IBaseXYGraph, so the
            // wrapped graph chooses which acquisition is read.
            return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            // Here the single unit string is named unit rather than xUnit; it is forwarded in the
            // same position.
            return ((IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            // GetAllXValues and GetAllYValues call separately named methods on IBaseXYGraph rather
            // than GetXValues or GetYValues. Any difference in what they return comes from the
            // wrapped graph.
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// selectedChannels is marked [In] ref, but the wrapped method receives the array itself
        /// rather than the caller's variable. This wrapper therefore never assigns a new array back
        /// to the caller.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// Adds the vertical axis to the export; otherwise identical to the overload above.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// The append flag is forwarded as given; whether an existing file is extended or replaced
        /// is handled by the wrapped graph.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
        /// <summary>
        /// Visibility is kept by the wrapped graph. GetChannelVisible reads it back using the same
        /// int or InputChannelIndex choice of channel.
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }
        public void SetChannelVisible(int ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        }
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            return ((IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }
        public bool GetChannelVisible(int ch)
        {
            return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
        }
        /// <summary>
        /// MeasurementResultTypeEnum is converted with ToMeasurementResultType rather than a
        /// numeric cast, unlike the other enums in this class, so the mapping is whatever that
        /// conversion defines.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());
        }
        /// <summary>
        /// The input selection uses a plain numeric cast, while the result type uses the conversion
        /// method.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }
        public void ClearRightAxisResult()
        {
            ((IBaseXYGraph)Instance).ClearRightAxisResult();
        }
        /// <summary>
        /// Each result type is converted separately. The source comes first and the derived type
        /// second, matching the wrapped method's parameter order, so swapping the arguments asks
        /// for a different derivation.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }
        // IXYGraphSettings
        public GraphAxis XAxis
        {
            // Each read returns a new GraphAxis around the wrapped graph's axis object from
            // IXYGraphSettings.
            get { return new GraphAxis(((IXYGraphSettings)Instance).XAxis); }
        }
        public GraphAxis YAxis
        {
            get { return new GraphAxis(((IXYGraphSettings)Instance).YAxis); }
        }
        public bool LegendVisible
        {
            get { return ((IXYGraphSettings)Instance).LegendVisible; }
            set { ((IXYGraphSettings)Instance).LegendVisible = value; }
        }
        public bool ShowMarkers
        {
            get { return ((IXYGraphSettings)Instance).ShowMarkers; }
            set { ((IXYGraphSettings)Instance).ShowMarkers = value; }
        }
        public bool ShowXLabels
        {
            get { return ((IXYGraphSettings)Instance).ShowXLabels; }
            set { ((IXYGraphSettings)Instance).ShowXLabels = value; }
        }
        public bool ShowYLabels
        {
            get { return ((IXYGraphSettings)Instance).ShowYLabels; }
            set { ((IXYGraphSettings)Instance).ShowYLabels = value; }
        }
        public ShowIndicatorsType ShowIndicators
        {
            get { return (ShowIndicatorsType)((IXYGraphSettings)Instance).ShowIndicators; }
            set { ((IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
        }
        public int AcquisitionCount
        {
            // Read-only here; the count comes from the wrapped graph on each read.
            get { return ((IXYGraphSettings)Instance).AcquisitionCount; }
        }
        public NumberOfGraphPoints NumberOfDataPoints
        {
            // Numeric enum cast in both directions between the local and API NumberOfGraphPoints.
            get { return (NumberOfGraphPoints)((IXYGraphSettings)Instance).NumberOfDataPoints; }
            set { ((IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
        }
        public int NumberOfDataPointsCount
        {
            // Set independently of NumberOfDataPoints. The wrapper forwards each value without
            // checking one against the other.
            get { return ((IXYGraphSettings)Instance).NumberOfDataPointsCount; }
            set { ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value; }
        }
        public int ChannelCount
        {
            get { return ((IXYGraphSettings)Instance).ChannelCount; }
        }
        public string[] ChannelNames
        {
            // Returned as the wrapped graph hands it out, without a copy made in this wrapper.
            get { return ((IXYGraphSettings)Instance).ChannelNames; }
        }
        public void FitDataToView()
        {
            ((IXYGraphSettings)Instance).FitDataToView();
        }
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // The collection is wrapped in a new XYTraceStyleCollection on each call and is
            // addressed by the same dataType, dataIndex and axis values as the data methods.
            return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }
        /// <summary>
        /// The one-argument overload passes only an index; the two-argument overload adds the
        /// SourceDataType as well.
        /// </summary>
        public void ClearData(int index)
        {
            ((IXYGraphSettings)Instance).ClearData(index);
        }
        public void ClearData(SourceDataType dataType, int index)
        {
            ((IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
        }
        /// <summary>
        /// GetDataType and GetDataIndex take one index each and return values in the form that
        /// GetData and GetTraceStyles take for their dataType and dataIndex parameters.
        /// </summary>
        public SourceDataType GetDataType(int index)
        {
            return (SourceDataType)((IXYGraphSettings)Instance).GetDataType(index);
        }
        public int GetDataIndex(int index)
        {
            return ((IXYGraphSettings)Instance).GetDataIndex(index);
        }
        // IGraph
        public bool IsVisible
        {
            // Read-only; Show below is the forwarded way to change it.
            get { return ((IGraph)Instance).IsVisible; }
        }
        public GraphTitle Title
        {
            get { return new GraphTitle(((IGraph)Instance).Title); }
        }
        public DynamicResultGraph Result
        {
            // Each read wraps the wrapped graph's result in a new DynamicResultGraph.
            get { return new DynamicResultGraph(((IGraph)Instance).Result); }
        }
        public TelviRixInputSelection Input
        {
            // Numeric cast back from the API TelviRixInputSelection.
            get { return (TelviRixInputSelection)((IGraph)Instance).Input; }
        }
        /// <summary>
        /// Converts each API result type with ToEnum into a list, keeping the wrapped graph's
        /// order, then copies it to an array. An empty sequence yields an empty array. A new array
        /// is built on every read, so changing it does not affect the graph.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get {
                var list = new List<MeasurementResultTypeEnum>();
                foreach (var item in ((IGraph)Instance).DerivedResultTypes)
                {
                    list.Add(item.ToEnum());
                }

                return list.ToArray();
            }
        }
        public string[] DerivedResultTypeNames
        {
            // Returned unconverted, unlike DerivedResultTypes, which maps each entry.
            get { return ((IGraph)Instance).DerivedResultTypeNames; }
        }
        public DateTime TimeStamp
        {
            get { return ((IGraph)Instance).TimeStamp; }
        }
        public string Message
        {
            get { return ((IGraph)Instance).Message; }
        }
        public void Show()
        {
            ((IGraph)Instance).Show();
        }
        /// <summary>
        /// This overload passes no size, so the wrapped graph picks the image dimensions. The
        /// overload below forwards width and height as given, with no check here for zero or
        /// negative values.
        /// </summary>
        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        }
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }
        /// <summary>
        /// Only the format enum is converted; the file name is forwarded untouched.
        /// </summary>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }
        public void CopyToClipboard()
        {
            ((IGraph)Instance).CopyToClipboard();
        }
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // Returns a general Graph wrapper, not a SoneTracRubAndBuzzGraph, around the object
            // the wrapped graph creates.
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // String form of AddDerivedResult. The name goes to the wrapped graph with no
            // conversion or lookup here.
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }
        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }

        // ISequenceResultGraph
        public string Name
        {
            // Members from here through IsDerived come from ISequenceResultGraph.
            get { return ((ISequenceResultGraph)Instance).Name; }
            set { ((ISequenceResultGraph)Instance).Name = value; }
        }
        public bool IsValid
        {
            get { return ((ISequenceResultGraph)Instance).IsValid; }
        }
        public MeasurementResultTypeEnum ViewType
        {
            // Uses ToEnum rather than a cast, like DerivedResultTypes.
            get { return ((ISequenceResultGraph)Instance).ViewType.ToEnum(); }
        }
        public bool Checked
        {
            get { return ((ISequenceResultGraph)Instance).Checked; }
            set { ((ISequenceResultGraph)Instance).Checked = value; }
        }
        public bool IsSource
        {
            get { return ((ISequenceResultGraph)Instance).IsSource; }
        }
        public bool IsDerived
        {
            get { return ((ISequenceResultGraph)Instance).IsDerived; }
        }

        public bool IsDocked
        {
            // The docking members go through IDockableWindowBase, which is cast afresh on each
            // call.
            get { return ((IDockableWindowBase)Instance).IsDocked; }
        }

        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }

        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }

        public string[] ExportDataSpecifications
        {
            // Returned as handed out by IXYGraphExport, with no copy made here.
            get { return ((IXYGraphExport)Instance).ExportDataSpecifications; }
        }
        public string ExportSpecification
        {
            get { return ((IXYGraphExport)Instance).ExportSpecification; }
            set { ((IXYGraphExport)Instance).ExportSpecification = value; }
        }
        public XyDataExportSpecification CreateExportSpecification()
        {
            // A new XyDataExportSpecification wraps each specification that the wrapped graph
            // creates.
            return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
        }
        /// <summary>
        /// With three strings, the arguments are the file name, the X unit and the Y unit. Only the
        /// argument count separates this overload from the two-string one further down.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
        }
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// The fullest unit-based form. The shorter overloads above call the wrapped graph's own
        /// shorter forms rather than this one.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // replaceIfExists is forwarded, and the loaded specification is wrapped in a new
            // object.
            return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
        }

        /// <summary>
        /// With two strings, the second is an export specification, not a unit, so passing a unit
        /// here selects a different behaviour than the three-string overload.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
        }

        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            // Produces the XYImportData wrapper that the first ImportData overload takes. Both
            // unit strings are forwarded to the wrapped graph.
            return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
        }

        /// <summary>
        /// The wrapper is unwrapped through its Instance before the call, so a null importData
        /// throws NullReferenceException here before the wrapped graph is reached.
        /// </summary>
        public void ImportData(XYImportData importData)
        {
            ((IXYGraphDataImport)Instance).ImportData(importData.Instance);
        }
        /// <summary>
        /// File-based import: the file name and the cast axis are forwarded directly, with no
        /// XYImportData involved.
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            ((IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }

    }
}
