/*
 * Exposes a normalized distortion ratio XY graph to COM clients by holding one internal graph
 * object and forwarding every property and method to it. Each member casts the held object to one
 * of its interfaces (IXYGraph, IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph,
 * ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport, or the graph's
 * own interface). On the way in, it converts this namespace's enums to their DalleVex.API
 * counterparts by numeric value, and converts them back on the way out. Sub-objects such as axes,
 * cursors, limits and export specifications are wrapped in new wrapper objects on each read. No
 * state other than the wrapped object is kept, so every read reflects the graph's current state
 * and every write goes straight to it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual makes the exporter build a dual class interface from all public members, for both
    /// early- and late-bound COM callers. COM has no overloading, so each overload below is
    /// exported under its own name. Adding, removing or reordering members can therefore change the
    /// names and layout that existing COM clients depend on.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class NormalizedDistortionRatioXYGraph
    {
        /// <summary>
        /// Only the constructor assigns this, because the setter is private. A wrapper therefore
        /// stays bound to one graph object for its whole life. It is internal so that other
        /// wrappers in this assembly can reach the underlying object, just as ImportData below
        /// reads XYImportData.Instance.
        /// </summary>
        internal INormalizedDistortionRatioXYGraph Instance { get; private set; }
                
        /// <summary>
        /// The constructor is internal and the class has no public parameterless constructor, so
        /// COM clients cannot create this class themselves. They only receive instances that code
        /// in this assembly has built around an existing graph. The instance is not checked for
        /// null; a null instance makes the first member call throw NullReferenceException.
        /// </summary>
        internal NormalizedDistortionRatioXYGraph(INormalizedDistortionRatioXYGraph instance)
        {
            Instance = instance;
        }
        
        public bool Normalized
        {
            // Read from the graph on every access; nothing is cached here, so two reads can differ
            // if the graph changes in between.
            get { return Instance.Normalized; }
            set { Instance.Normalized = value; }
        }
        
        public DistortionRatioCalculation Calculation
        {
            // The two enum types are converted by a plain cast, which maps by underlying number
            // and not by name, and C# does not check that the result is a defined member. For
            // example, a value that exists in only one of the enums passes through as an undefined
            // number instead of failing here. Keep both enums numbered alike when changing either
            // one.
            get { return (DistortionRatioCalculation)Instance.Calculation; }
            set { Instance.Calculation = (DalleVex.API.DistortionRatioCalculation)value; }
        }

        //From IXYGraph
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This group forwards to IXYGraph and takes an acquisitionNumber that picks which
            // acquisition to read. The InputChannelIndex form casts the channel enum numerically
            // to the API enum, while the int form passes the raw channel number through. The xUnit
            // and yUnit strings are forwarded unchanged. Overloads without them call the graph's
            // unitless overload.
            return ((IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The wrapper does no range check on ch or acquisitionNumber. Out-of-range values
            // reach the graph as they are, and whatever the graph does with them, whether it
            // throws or returns, comes straight back to the caller.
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
        
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This returns the graph's GraphStringPoint array, a text form of the same query that
            // GetValues answers. The array reference the graph returns is handed back here without
            // being copied.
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
        
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // X-only and Y-only queries follow the same pattern as GetValues. For each of them, an
            // int-channel and an enum-channel version exist, with and without a unit string.
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            // Only the x unit is taken here, because only X values are returned; the GetYValues
            // overloads below take only a y unit in the same way.
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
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
            // This returns the X values as strings, in the unit named by xUnit.
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This forwards to IXYGraph with the acquisition number. The same-named IBaseXYGraph
            // overloads further down have no acquisition argument.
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
        
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This returns the Y values as text for one channel and acquisition, on the chosen
            // vertical axis.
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
            // Each call wraps the graph's result in a new XYValues. Two calls with the same
            // arguments therefore give two distinct wrapper objects, even if the underlying data
            // is the same.
            return new XYValues(((IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        }
        
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            // numberOfGraphPoints is cast numerically and pointCount is forwarded unchanged. The
            // wrapper does not check that the two agree, so any rule linking them is left to the
            // graph.
            return new XYValues(((IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        }
        
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // This answers for one data source, index and axis; the wrapper adds no logic of its
            // own.
            return ((IXYGraph)Instance).HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        
        //From IXYGraphWithLimits
        public bool TrackFirstLimitChannel
        {
            // From here down to ClearLimits, members go through IXYGraphWithLimits.
            get { return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel; }
            set { ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value; }
        }
        
        public GraphLimit LowerLimit 
        { 
            // Each read builds a new GraphLimit around the graph's current lower limit. Wrappers
            // from separate reads are different objects, so compare them by content rather than by
            // reference.
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit); }
        }
        
        public GraphLimit UpperLimit 
        { 
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit); }
        }
        
        public GraphLimit LowerLimitRight 
        { 
            // The Right variants return the limits for the right-hand axis, each wrapped anew on
            // every read just like LowerLimit and UpperLimit.
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight); }
        }
        
        public GraphLimit UpperLimitRight 
        { 
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight); }
        }
        
        public FailureConditionType FailureCondition
        {
            // This is converted numerically in both directions, so the same enum-numbering rule as
            // Calculation applies.
            get { return (FailureConditionType)((IXYGraphWithLimits)Instance).FailureCondition; }
            set { ((IXYGraphWithLimits)Instance).FailureCondition = (DalleVex.API.FailureConditionType)value; }
        }
        
        /// <summary>
        /// This forwards directly; any limit wrappers read earlier are not touched by this call.
        /// </summary>
        public void ClearLimits()
        {
            ((IXYGraphWithLimits)Instance).ClearLimits();
        }
        
        //From IBaseXYGraph
        public bool ShowCursors
        {
            // From here to DefineDerivedRightAxisResult, members go through IBaseXYGraph.
            get { return ((IBaseXYGraph)Instance).ShowCursors; }
            set { ((IBaseXYGraph)Instance).ShowCursors = value; }
        }
        
        public DeltaCursor DeltaCursor
        {
            // The three cursor properties each wrap the graph's cursor in a new object on every
            // read.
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
            // LeftAxis and RightAxis come from IBaseXYGraph. XAxis and YAxis further down come
            // from IXYGraphSettings, and all four build a new GraphAxis on each read.
            get { return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis); }
        }
        
        public GraphAxis RightAxis
        {
            get { return new GraphAxis(((IBaseXYGraph)Instance).RightAxis); }
        }
        
        public bool IsRightAxisResultDefined
        {
            // RightAxisResult below wraps whatever the graph returns without consulting this flag
            // first.
            get { return ((IBaseXYGraph)Instance).IsRightAxisResultDefined; }
        }
        
        public DynamicResultGraph RightAxisResult
        {
            // This builds a new DynamicResultGraph on every read, with no check of
            // IsRightAxisResultDefined.
            get { return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult); }
        }
        
        public bool IsRightAxisResult
        {
            get { return ((IBaseXYGraph)Instance).IsRightAxisResult; }
        }
        
        public VerticalAxis VerticalAxisType
        {
            // This property is read-only here and converted from the API enum by numeric cast.
            get { return (VerticalAxis)((IBaseXYGraph)Instance).VerticalAxisType; }
        }
        
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This group matches the earlier GetValues shape but has no acquisitionNumber, and the
            // cast to IBaseXYGraph selects that interface's overload. The channel and axis
            // conversions follow the same rules as above.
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
            // These are the text counterparts of the GetValues overloads just above, again without
            // an acquisition number.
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
            // In the IBaseXYGraph versions the unit parameter is named unit, not xUnit or yUnit.
            // The axis it applies to follows from the method name.
            return ((IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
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
            // This returns the X values as strings; the overloads that take unit forward it
            // unchanged.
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
            // This returns the Y values for one channel on the chosen axis; the unit, when given,
            // is forwarded unchanged.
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
            // This returns the Y values as strings for one channel, with the same four overload
            // shapes as GetYValues.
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
            // The graph decides how GetAllXValues differs from GetXValues; both forward the same
            // arguments, so only the called member differs.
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
            // This is the Y counterpart of GetAllXValues, with the same four overload shapes.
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
        
        //Single dimensional reference array
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, 
                               SourceDataType dataType, int dataIndex)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// selectedChannels is declared [In] ref so a COM caller can pass its array by reference,
        /// while the In attribute tells the interop marshaler to carry the data into the call only.
        /// The wrapper hands the array itself, not the reference, to the graph, so the caller's
        /// variable is never reassigned by this call.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, 
                               SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// The three [In] ref overloads differ only in their trailing arguments: none, an axis, or
        /// an axis plus append. Each of these is forwarded to the matching graph overload.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, 
                               SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis,
                                             append);
        }

        /// <summary>
        /// The enum form casts the channel numerically; the int form passes the number unchanged.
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
            // This returns the graph's visibility flag for the channel; nothing is remembered from
            // SetChannelVisible.
            return ((IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }

        public bool GetChannelVisible(int ch)
        {
            return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
        }

        /// <summary>
        /// The result type is converted with ToMeasurementResultType before the call, and the input
        /// selection is cast numerically.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());
        }

        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }

        /// <summary>
        /// This forwards directly. IsRightAxisResultDefined reports the graph's state afterwards,
        /// because the wrapper keeps no copy of its own.
        /// </summary>
        public void ClearRightAxisResult()
        {
            ((IBaseXYGraph)Instance).ClearRightAxisResult();
        }

        /// <summary>
        /// The source and derived result types are each converted with ToMeasurementResultType and
        /// passed to the graph in that order: source first, then derived.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, 
                                                 MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(),
                                                             derivedResultType.ToMeasurementResultType());
        }

        /// <summary>
        /// This is the same as the two-type overload, but it also passes the input selection that
        /// the source result comes from, cast numerically.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, 
                                                 TelviRixInputSelection sourceResultInput, 
                                                 MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(),
                                                             (DalleVex.API.TelviRixInputSelection)sourceResultInput,
                                                             derivedResultType.ToMeasurementResultType());
        }
        
        //From IXYGraphSettings
        public GraphAxis XAxis
        {
            // From here to GetDataIndex, members go through IXYGraphSettings.
            get { return new GraphAxis(((IXYGraphSettings)Instance).XAxis); }
        }
        
        public GraphAxis YAxis
        {
            get { return new GraphAxis(((IXYGraphSettings)Instance).YAxis); }
        }

        public bool LegendVisible
        {
            // The four display flags below read and write the graph directly, with no local copy.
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
            // This is converted numerically in both directions.
            get { return (ShowIndicatorsType)((IXYGraphSettings)Instance).ShowIndicators; }
            set { ((IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
        }
        
        public int AcquisitionCount
        {
            // This property is read-only; the wrapper does not check acquisitionNumber arguments
            // against it.
            get { return ((IXYGraphSettings)Instance).AcquisitionCount; }
        }
        
        public NumberOfGraphPoints NumberOfDataPoints
        {
            // The enum is converted numerically in both directions. NumberOfDataPointsCount is a
            // separate int property, and the wrapper does not keep the two consistent.
            get { return (NumberOfGraphPoints)((IXYGraphSettings)Instance).NumberOfDataPoints; }
            set { ((IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
        }
        
        public int NumberOfDataPointsCount
        {
            get { return ((IXYGraphSettings)Instance).NumberOfDataPointsCount; }
            // The setter forwards any int, including zero or negative values, without validation.
            set { ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value; }
        }
        
        public int ChannelCount
        {
            get { return ((IXYGraphSettings)Instance).ChannelCount; }
        }
        
        public string[] ChannelNames
        {
            // This returns the graph's array reference without copying it here.
            get { return ((IXYGraphSettings)Instance).ChannelNames; }
        }
        
        public void FitDataToView()
        {
            ((IXYGraphSettings)Instance).FitDataToView();
        }
        
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // Each call wraps the graph's collection in a new XYTraceStyleCollection.
            return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }

        public void ClearData(int index)
        {
            ((IXYGraphSettings)Instance).ClearData(index);
        }

        public void ClearData(SourceDataType dataType, int index)
        {
            ((IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
        }

        public SourceDataType GetDataType(int index)
        {
            // GetDataType and GetDataIndex take the same index and return a SourceDataType and an
            // int. These are the argument types that GetData, HasDataOnAxis, GetTraceStyles and
            // ExportData take.
            return (SourceDataType)((IXYGraphSettings)Instance).GetDataType(index);
        }

        public int GetDataIndex(int index)
        {
            return ((IXYGraphSettings)Instance).GetDataIndex(index);
        }

        //From IGraph
        public bool IsVisible
        {
            // From here to SetZoomPanToOriginal, members go through IGraph.
            get { return ((IGraph)Instance).IsVisible; }
        }

        public GraphTitle Title
        {
            // This builds a new GraphTitle on every read.
            get { return new GraphTitle(((IGraph)Instance).Title); } 
        }
        
        public DynamicResultGraph Result
        {
            get { return new DynamicResultGraph(((IGraph)Instance).Result); }
        }
        
        public TelviRixInputSelection Input
        {
            // This property is read-only, and the API value is cast numerically to this
            // namespace's enum.
            get { return (TelviRixInputSelection)((IGraph)Instance).Input; }
        }
        
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get 
            {
                // This builds a fresh array on every read by converting each API result type with
                // ToEnum, keeping the graph's order. For example, two types from the graph give a
                // two-element array in the same order. An empty array gives an empty result, and a
                // null array makes the foreach throw NullReferenceException.
                List<MeasurementResultTypeEnum> podcResultTypes = new List<MeasurementResultTypeEnum>();
                MeasurementResultType[] apiResultTypes = ((IGraph)Instance).DerivedResultTypes;
                foreach (MeasurementResultType mrt in apiResultTypes)
                {
                    podcResultTypes.Add(mrt.ToEnum());
                }
                
                return podcResultTypes.ToArray();
            }
        }
        
        public string[] DerivedResultTypeNames
        {
            // These names are passed through as the graph returns them, without conversion or
            // copying.
            get { return ((IGraph)Instance).DerivedResultTypeNames; }
        }

        public DateTime TimeStamp
        {
            // This is returned unchanged from the graph.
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
        /// The image type is cast numerically, and the file name is forwarded unchanged.
        /// </summary>
        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        }

        /// <summary>
        /// The width and height are forwarded with no range check, so zero or negative sizes reach
        /// the graph as they are.
        /// </summary>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        /// <summary>
        /// The report format is cast numerically to the API enum.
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
            // The new graph is wrapped in Graph, not in this class, whatever kind of graph the
            // call returns.
            return new Graph( ((IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()) );
        }

        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // This string overload skips the enum conversion and forwards the name as given.
            return new Graph( ((IGraph)Instance).AddDerivedResult(derivedResultTypeName) );
        }

        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }

        //From ISequenceResultGraph
        public string Name
        {
            // From here to IsDerived, members go through ISequenceResultGraph.
            get { return ((ISequenceResultGraph)Instance).Name; }
            set { ((ISequenceResultGraph)Instance).Name = value; }
        }
        
        public bool IsValid
        {
            get { return ((ISequenceResultGraph)Instance).IsValid; }
        }

        public MeasurementResultTypeEnum ViewType
        {
            // This is converted with ToEnum on each read.
            get { return ((ISequenceResultGraph)Instance).ViewType.ToEnum(); }
        }
        
        public bool Checked
        {
            // Checked is the only read-write flag among the ISequenceResultGraph members here; the
            // others are read-only.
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
        
        //From IDockableWindowBase
        public bool IsDocked
        {
            // IsDocked, Dock and Undock go through IDockableWindowBase.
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

        //From IXYGraphExport
        public string[] ExportDataSpecifications
        {
            // From here to the last ExportData, members go through IXYGraphExport.
            get { return ((IXYGraphExport)Instance).ExportDataSpecifications; }
        }

        public string ExportSpecification
        {
            // This specification string is separate from the exportSpecification argument that
            // some ExportData overloads take per call.
            get { return ((IXYGraphExport)Instance).ExportSpecification; }
            set { ((IXYGraphExport)Instance).ExportSpecification = value; }
        }

        public XyDataExportSpecification CreateExportSpecification()
        {
            // Each call wraps the newly created specification in a new XyDataExportSpecification.
            return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
        }

        /// <summary>
        /// In this overload family, the second and third strings are the x and y units. In the
        /// two-string overload further down, the second string is an export specification instead.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
        }

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex,
                               VerticalAxis axis)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// The source, axis and append arguments are forwarded in the same order as the
        /// IBaseXYGraph ExportData overloads above.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex,
                               VerticalAxis axis, bool append)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // replaceIfExists is forwarded unchanged, and the loaded specification is returned in
            // a new wrapper.
            return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
        }

        /// <summary>
        /// Here the second string is the specification; it is not a unit.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
        }

        //From IXYGraphDataImport
        public XYImportData CreateImportDataObject(string xUnit, String yUnit)
        {
            // CreateImportDataObject and both ImportData overloads go through IXYGraphDataImport;
            // the object created here is wrapped in a new XYImportData.
            return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
        }
        
        /// <summary>
        /// This unwraps importData through its internal Instance, so a null argument throws
        /// NullReferenceException here before the graph is reached.
        /// </summary>
        public void ImportData(XYImportData importData)
        {
            ((IXYGraphDataImport)Instance).ImportData(importData.Instance);
        }
        
        /// <summary>
        /// This file-based import casts the axis numerically and forwards the file name unchanged.
        /// </summary>
        public void ImportData(String fileName, VerticalAxis axis)
        {
            ((IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }
    }
}
