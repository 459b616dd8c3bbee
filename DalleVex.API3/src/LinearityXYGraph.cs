/*
 * Wraps a DalleVex.API.ILinearityXYGraph so that COM clients can drive it, forwarding every
 * property and method to the wrapped object. Each member casts Instance to the API interface that
 * declares the member, such as IXYGraph, IBaseXYGraph, IXYGraphSettings, IGraph or IXYGraphExport.
 * Enum arguments are converted with casts, while measurement result types go through
 * ToMeasurementResultType and ToEnum. Returned API objects are mostly wrapped in new wrapper
 * objects on each access, but GraphPoint and GraphStringPoint arrays, plain arrays and scalars are
 * handed back as they come. The only state is Instance, set once by the internal constructor, so
 * nothing is cached and every call reaches the wrapped object.
 */
#pragma warning disable 0108
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DalleVex.API;
using DalleVex;

namespace DalleVex.API3
{
	/// <summary>
	/// AutoDual makes COM build a dual class interface from the public members in declaration
	/// order. Adding, removing or reordering public members therefore shifts the layout that
	/// early-bound COM clients compiled against. COM has no overloading, so the exported type
	/// library gives the second and later overloads decorated names, and their order here decides
	/// which name each one gets.
	/// </summary>
	[ComVisible(true), //So that it can be used from COM
	ClassInterface(ClassInterfaceType.AutoDual), //All methods are exposed to COM.
	]
	public sealed class LinearityXYGraph
	{
		
		#region Constructors
		/// <summary>
		/// This is the only state the wrapper keeps, and the private setter lets only the
		/// constructor assign it. Internal access lets other code in the assembly unwrap a wrapper,
		/// as ImportData does with XYImportData.Instance.
		/// </summary>
		internal DalleVex.API.ILinearityXYGraph Instance { get; private set; }
		
		/// <summary>
		/// Being internal, the constructor cannot be called by COM clients or other assemblies, so
		/// instances come from code inside this assembly. No null check is made here, so a null
		/// instance fails with NullReferenceException only when a member is first used.
		/// </summary>
		internal LinearityXYGraph(DalleVex.API.ILinearityXYGraph instance)
		{
			Instance = instance;
		}
		#endregion
		
        /// <summary>
        /// A new DoubleSetting is built on every read, so two reads give two distinct wrapper
        /// objects; compare their contents, not their references. MinLimit and MaxLimit below
        /// behave the same way.
        /// </summary>
        public DoubleSetting RelativeLevel { get{ return new DoubleSetting(Instance.RelativeLevel); } }
		
		public RelativeDataMode DataMode
		{
			// DataMode is declared on ILinearityXYGraph itself, so no interface cast is needed.
			// Between enum types a cast keeps the numeric value, not the member name, so both
			// RelativeDataMode types must number their members alike or a value maps to a
			// different member.
			get{ return (RelativeDataMode)Instance.DataMode; }
            set{ Instance.DataMode = (DalleVex.API.RelativeDataMode)value; }
		}
		
        public DoubleSetting MinLimit { get{ return new DoubleSetting(Instance.MinLimit); } }
		
        public DoubleSetting MaxLimit { get{ return new DoubleSetting(Instance.MaxLimit); } }
		
        /// <summary>
        /// Casting to IXYGraph selects that interface's GetValues exactly, even if the instance's
        /// other interfaces declare members with the same name. If the object does not implement
        /// IXYGraph, the cast throws InvalidCastException on every call. The channel and axis are
        /// converted by cast, while acquisitionNumber and both unit strings are passed on
        /// unchecked.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// The int overload passes the channel number through without conversion, so callers that
        /// hold a raw channel number skip the InputChannelIndex enum. Any range check on that
        /// number is left to the API.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// This overload omits the unit strings, so the API method without units is called and
        /// decides which units apply.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
		
        public DalleVex.API.GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// These GetText overloads mirror GetValues above, with the same channel, acquisition, unit
        /// and axis combinations. They return GraphStringPoint arrays from IXYGraph instead of
        /// numeric points.
        /// </summary>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public DalleVex.API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
		
        public DalleVex.API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// The four GetXValues overloads cover an int or enum channel, each with or without an
        /// xUnit string, and all of them pass the acquisition number through.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// GetXText mirrors GetXValues but returns the X coordinates as strings produced by the
        /// API.
        /// </summary>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
		
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
		
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// The GetYValues overloads take a yUnit where the X variants take an xUnit. Otherwise they
        /// forward in the same way.
        /// </summary>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// GetYText is the text form of GetYValues and forwards the same four argument
        /// combinations.
        /// </summary>
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
		
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
		
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// The API result is wrapped in a new XYValues. The dataType and dataIndex pair picks the
        /// data set; only dataType is cast, and dataIndex is passed unchecked.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            return new XYValues(((DalleVex.API.IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        }
		
        /// <summary>
        /// This overload also passes a point-count mode and a pointCount. The setting-level
        /// equivalents of these are NumberOfDataPoints and NumberOfDataPointsCount, but here they
        /// apply to this call only.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            return new XYValues(((DalleVex.API.IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        }
		
        /// <summary>
        /// The answer comes straight from IXYGraph for the given data set and axis.
        /// </summary>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return ((DalleVex.API.IXYGraph)Instance).HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// From here the members are declared on IXYGraphWithLimits, so the instance must implement
        /// that interface too, or each access throws InvalidCastException.
        /// </summary>
        public bool TrackFirstLimitChannel
        {
            get{ return ((DalleVex.API.IXYGraphWithLimits)Instance).TrackFirstLimitChannel; }
            set{ ((DalleVex.API.IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value; }
        }
		
        /// <summary>
        /// Each limit read builds a new GraphLimit around the API object. The Right variants below
        /// read LowerLimitRight and UpperLimitRight, which are separate members from LowerLimit and
        /// UpperLimit.
        /// </summary>
        public GraphLimit LowerLimit { get{ return new GraphLimit(((DalleVex.API.IXYGraphWithLimits)Instance).LowerLimit); } }
		
        public GraphLimit UpperLimit { get{ return new GraphLimit(((DalleVex.API.IXYGraphWithLimits)Instance).UpperLimit); } }
		
        public GraphLimit LowerLimitRight { get{ return new GraphLimit(((DalleVex.API.IXYGraphWithLimits)Instance).LowerLimitRight); } }
		
        public GraphLimit UpperLimitRight { get{ return new GraphLimit(((DalleVex.API.IXYGraphWithLimits)Instance).UpperLimitRight); } }
		
        /// <summary>
        /// The cast converts by numeric value in both directions, like every other enum property in
        /// this class.
        /// </summary>
        public FailureConditionType FailureCondition
        {
            get{ return (FailureConditionType)((DalleVex.API.IXYGraphWithLimits)Instance).FailureCondition; }
            set{ ((DalleVex.API.IXYGraphWithLimits)Instance).FailureCondition = (DalleVex.API.FailureConditionType)value; }
        }
		
        /// <summary>
        /// ClearLimits forwards to IXYGraphWithLimits; this wrapper keeps no limit state of its
        /// own, so there is nothing local to reset.
        /// </summary>
        public void ClearLimits()
        {
            ((DalleVex.API.IXYGraphWithLimits)Instance).ClearLimits();
        }
		
        /// <summary>
        /// The cursor, axis and right-axis members come from IBaseXYGraph.
        /// </summary>
        public bool ShowCursors
        {
            get{ return ((DalleVex.API.IBaseXYGraph)Instance).ShowCursors; }
            set{ ((DalleVex.API.IBaseXYGraph)Instance).ShowCursors = value; }
        }
		
        /// <summary>
        /// Each cursor read creates a new DeltaCursor or XYCursor wrapper around the object that
        /// IBaseXYGraph returns.
        /// </summary>
        public DeltaCursor DeltaCursor { get{ return new DeltaCursor(((DalleVex.API.IBaseXYGraph)Instance).DeltaCursor); } }
		
        public XYCursor PrimaryCursor { get{ return new XYCursor(((DalleVex.API.IBaseXYGraph)Instance).PrimaryCursor); } }
		
        public XYCursor SecondaryCursor { get{ return new XYCursor(((DalleVex.API.IBaseXYGraph)Instance).SecondaryCursor); } }
		
        /// <summary>
        /// LeftAxis and RightAxis come from IBaseXYGraph, while XAxis and YAxis further down come
        /// from IXYGraphSettings. Each read returns a fresh GraphAxis wrapper.
        /// </summary>
        public GraphAxis LeftAxis { get{ return new GraphAxis(((DalleVex.API.IBaseXYGraph)Instance).LeftAxis); } }
		
        public GraphAxis RightAxis { get{ return new GraphAxis(((DalleVex.API.IBaseXYGraph)Instance).RightAxis); } }
		
        public bool IsRightAxisResultDefined { get{ return ((DalleVex.API.IBaseXYGraph)Instance).IsRightAxisResultDefined; } }
		
        /// <summary>
        /// IsRightAxisResultDefined is not consulted here; whatever IBaseXYGraph returns is wrapped
        /// in a new DynamicResultGraph as it is.
        /// </summary>
        public DynamicResultGraph RightAxisResult { get{ return new DynamicResultGraph(((DalleVex.API.IBaseXYGraph)Instance).RightAxisResult); } }
		
        public bool IsRightAxisResult { get{ return ((DalleVex.API.IBaseXYGraph)Instance).IsRightAxisResult; } }
		
        public VerticalAxis VerticalAxisType { get{ return (VerticalAxis)((DalleVex.API.IBaseXYGraph)Instance).VerticalAxisType; } }
		
        /// <summary>
        /// These IBaseXYGraph overloads take no acquisition number, unlike the IXYGraph ones
        /// earlier in the class. The channel, units and axis are forwarded the same way.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public DalleVex.API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
		
        public DalleVex.API.GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// GetText without an acquisition number returns GraphStringPoint arrays from IBaseXYGraph.
        /// </summary>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public DalleVex.API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
		
        public DalleVex.API.GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// Here the unit parameter is named unit rather than xUnit, but it is forwarded to
        /// IBaseXYGraph in the same position.
        /// </summary>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }
		
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
		
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// GetYValues without an acquisition number is served by IBaseXYGraph, with or without a
        /// unit string.
        /// </summary>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// GetYText without an acquisition number forwards to IBaseXYGraph in the four usual
        /// combinations.
        /// </summary>
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }
		
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
		
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// GetAllXValues calls a different API member than GetXValues, so any difference between
        /// their results is decided by IBaseXYGraph and not by this wrapper.
        /// </summary>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// GetAllYValues is the Y counterpart of GetAllXValues, with the same four overloads.
        /// </summary>
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
		
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// Marking the ref bool[] as [In] tells the COM marshaler to copy the array in and not back
        /// out. The method never reassigns the reference, and it passes the array on by value to
        /// IBaseXYGraph.ExportData.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
		
        /// <summary>
        /// This overload adds the vertical axis to the export call.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// This overload adds the append flag; what append does to an existing file is handled by
        /// IBaseXYGraph.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
		
        /// <summary>
        /// Visibility is set per channel through IBaseXYGraph, and the enum form of the channel is
        /// cast by numeric value.
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }
		
        /// <summary>
        /// The int form passes the channel number through with no range check here.
        /// </summary>
        public void SetChannelVisible(int ch, bool visible)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        }
		
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            // This wrapper keeps no visibility state, so the value comes from IBaseXYGraph on
            // every call.
            return ((DalleVex.API.IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }
		
        public bool GetChannelVisible(int ch)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetChannelVisible(ch);
        }
		
        /// <summary>
        /// The result type is converted by the ToMeasurementResultType extension rather than by a
        /// cast, so the mapping between the two result-type representations is defined there.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());
        }
		
        /// <summary>
        /// This overload also passes an input selection, cast to the API type by numeric value.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }
		
        /// <summary>
        /// ClearRightAxisResult forwards to IBaseXYGraph; no local state is reset.
        /// </summary>
        public void ClearRightAxisResult()
        {
            ((DalleVex.API.IBaseXYGraph)Instance).ClearRightAxisResult();
        }
		
        /// <summary>
        /// Both the source result type and the derived result type are converted with
        /// ToMeasurementResultType before the call.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }
		
        /// <summary>
        /// The input selection applies to the source result and is cast by value; the derived type
        /// is converted last.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }
		
        /// <summary>
        /// From here the members are declared on IXYGraphSettings. XAxis and YAxis each return a
        /// new GraphAxis wrapper on every read.
        /// </summary>
        public GraphAxis XAxis { get{ return new GraphAxis(((DalleVex.API.IXYGraphSettings)Instance).XAxis); } }
		
        public GraphAxis YAxis { get{ return new GraphAxis(((DalleVex.API.IXYGraphSettings)Instance).YAxis); } }
		
        /// <summary>
        /// LegendVisible, ShowMarkers, ShowXLabels and ShowYLabels are plain pass-throughs in both
        /// directions, with no value kept here.
        /// </summary>
        public bool LegendVisible
        {
            get{ return ((DalleVex.API.IXYGraphSettings)Instance).LegendVisible; }
            set{ ((DalleVex.API.IXYGraphSettings)Instance).LegendVisible = value; }
        }
		
        public bool ShowMarkers
        {
            get{ return ((DalleVex.API.IXYGraphSettings)Instance).ShowMarkers; }
            set{ ((DalleVex.API.IXYGraphSettings)Instance).ShowMarkers = value; }
        }
		
        public bool ShowXLabels
        {
            get{ return ((DalleVex.API.IXYGraphSettings)Instance).ShowXLabels; }
            set{ ((DalleVex.API.IXYGraphSettings)Instance).ShowXLabels = value; }
        }
		
        public bool ShowYLabels
        {
            get{ return ((DalleVex.API.IXYGraphSettings)Instance).ShowYLabels; }
            set{ ((DalleVex.API.IXYGraphSettings)Instance).ShowYLabels = value; }
        }
		
        public ShowIndicatorsType ShowIndicators
        {
            // Both directions cast by numeric value, so the two ShowIndicatorsType enums must
            // agree member by member.
            get{ return (ShowIndicatorsType)((DalleVex.API.IXYGraphSettings)Instance).ShowIndicators; }
            set{ ((DalleVex.API.IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
        }
		
        /// <summary>
        /// AcquisitionCount is read-only here and is read from the API on each access.
        /// </summary>
        public int AcquisitionCount { get{ return ((DalleVex.API.IXYGraphSettings)Instance).AcquisitionCount; } }
		
        public NumberOfGraphPoints NumberOfDataPoints
        {
            // The setters for NumberOfDataPoints and NumberOfDataPointsCount forward
            // independently. This wrapper does no cross-check between the mode and the count.
            get{ return (NumberOfGraphPoints)((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPoints; }
            set{ ((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
        }
		
        public int NumberOfDataPointsCount
        {
            get{ return ((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPointsCount; }
            // The count is passed through as given; a zero or negative value reaches the API
            // unchanged.
            set{ ((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPointsCount = value; }
        }
		
        public int ChannelCount { get{ return ((DalleVex.API.IXYGraphSettings)Instance).ChannelCount; } }
		
        /// <summary>
        /// The array from the API is returned without wrapping or copying in this wrapper.
        /// </summary>
        public string[] ChannelNames { get{ return ((DalleVex.API.IXYGraphSettings)Instance).ChannelNames; } }
		
        /// <summary>
        /// FitDataToView forwards to IXYGraphSettings with no arguments.
        /// </summary>
        public void FitDataToView()
        {
            ((DalleVex.API.IXYGraphSettings)Instance).FitDataToView();
        }
		
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // The trace styles for a data set and axis are wrapped in a new
            // XYTraceStyleCollection.
            return new XYTraceStyleCollection(((DalleVex.API.IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }
		
        /// <summary>
        /// One overload takes only an index, and the other also takes a SourceDataType. Both
        /// forward to IXYGraphSettings.ClearData.
        /// </summary>
        public void ClearData(int index)
        {
            ((DalleVex.API.IXYGraphSettings)Instance).ClearData(index);
        }
		
        public void ClearData(SourceDataType dataType, int index)
        {
            ((DalleVex.API.IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
        }
		
        public SourceDataType GetDataType(int index)
        {
            // The API's data type is cast back to the wrapper's SourceDataType by numeric value.
            return (SourceDataType)((DalleVex.API.IXYGraphSettings)Instance).GetDataType(index);
        }
		
        public int GetDataIndex(int index)
        {
            // GetDataIndex forwards the index to IXYGraphSettings.GetDataIndex and returns its
            // result unchanged.
            return ((DalleVex.API.IXYGraphSettings)Instance).GetDataIndex(index);
        }
		
        /// <summary>
        /// From here the members are declared on IGraph.
        /// </summary>
        public bool IsVisible { get{ return ((DalleVex.API.IGraph)Instance).IsVisible; } }
		
        public GraphTitle Title { get{ return new GraphTitle(((DalleVex.API.IGraph)Instance).Title); } }
		
        /// <summary>
        /// Result is wrapped in a new DynamicResultGraph on every read.
        /// </summary>
        public DynamicResultGraph Result { get{ return new DynamicResultGraph(((DalleVex.API.IGraph)Instance).Result); } }
		
        /// <summary>
        /// The input is cast by value to TelviRixInputSelection and is read-only here.
        /// </summary>
        public TelviRixInputSelection Input { get{ return (TelviRixInputSelection)((DalleVex.API.IGraph)Instance).Input; } }
		
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // A new list, and so a new array, is built on each read, so changing the returned
                // array has no effect on the graph.
                List<MeasurementResultTypeEnum> resultTypes = new List<MeasurementResultTypeEnum>();
                
                // The conversion keeps the API's order: if IGraph yields two types, the array
                // holds their ToEnum values at positions 0 and 1. An empty sequence gives an empty
                // array, and a null one makes foreach throw NullReferenceException.
                foreach (DalleVex.API.MeasurementResultType resultType in ((DalleVex.API.IGraph)Instance).DerivedResultTypes)
                {
                    resultTypes.Add(resultType.ToEnum());
                }
                
                return resultTypes.ToArray();
            }
        }
		
        /// <summary>
        /// Unlike DerivedResultTypes, the names array is passed through without conversion.
        /// </summary>
        public string[] DerivedResultTypeNames { get{ return ((DalleVex.API.IGraph)Instance).DerivedResultTypeNames; } }
		
        /// <summary>
        /// TimeStamp and Message are read straight from IGraph.
        /// </summary>
        public DateTime TimeStamp { get{ return ((DalleVex.API.IGraph)Instance).TimeStamp; } }
		
        public string Message { get{ return ((DalleVex.API.IGraph)Instance).Message; } }
		
        /// <summary>
        /// Show forwards to IGraph with no arguments.
        /// </summary>
        public void Show()
        {
            ((DalleVex.API.IGraph)Instance).Show();
        }
		
        /// <summary>
        /// The image type is cast by value, and the file name is passed unchecked.
        /// </summary>
        public void Save(string filename, GraphImageType type)
        {
            ((DalleVex.API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        }
		
        /// <summary>
        /// This overload adds explicit pixel dimensions, and width and height go to the API as
        /// given.
        /// </summary>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((DalleVex.API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }
		
        /// <summary>
        /// The report format is cast by numeric value before the call.
        /// </summary>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((DalleVex.API.IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }
		
        /// <summary>
        /// CopyToClipboard forwards to IGraph with no arguments.
        /// </summary>
        public void CopyToClipboard()
        {
            ((DalleVex.API.IGraph)Instance).CopyToClipboard();
        }
		
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The new derived graph is returned as a general Graph wrapper, not a
            // LinearityXYGraph, so the linearity-specific members are not reachable through it.
            return new Graph(((DalleVex.API.IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }
		
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // This overload names the derived type by string, and the name goes unchecked to
            // IGraph.AddDerivedResult.
            return new Graph(((DalleVex.API.IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }
		
        /// <summary>
        /// SetZoomPanToOriginal forwards to IGraph with no arguments.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            ((DalleVex.API.IGraph)Instance).SetZoomPanToOriginal();
        }
		
        public string Name
        {
            // The members from here to IsDerived come from ISequenceResultGraph, and Name is read
            // and written there directly.
            get{ return ((DalleVex.API.ISequenceResultGraph)Instance).Name; }
            set{ ((DalleVex.API.ISequenceResultGraph)Instance).Name = value; }
        }
		
        public bool IsValid { get{ return ((DalleVex.API.ISequenceResultGraph)Instance).IsValid; } }
		
        /// <summary>
        /// ViewType is converted with ToEnum, matching how DerivedResultTypes converts each item.
        /// </summary>
        public MeasurementResultTypeEnum ViewType { get{ return ((DalleVex.API.ISequenceResultGraph)Instance).ViewType.ToEnum(); } }
		
        public bool Checked
        {
            // Checked is read and written through ISequenceResultGraph, with no value kept in this
            // wrapper.
            get{ return ((DalleVex.API.ISequenceResultGraph)Instance).Checked; }
            set{ ((DalleVex.API.ISequenceResultGraph)Instance).Checked = value; }
        }
		
        /// <summary>
        /// IsSource and IsDerived are separate reads from ISequenceResultGraph; no consistency
        /// between them is enforced here.
        /// </summary>
        public bool IsSource { get{ return ((DalleVex.API.ISequenceResultGraph)Instance).IsSource; } }
		
        public bool IsDerived { get{ return ((DalleVex.API.ISequenceResultGraph)Instance).IsDerived; } }
		
        /// <summary>
        /// IsDocked, Dock and Undock require the instance to implement IDockableWindowBase.
        /// </summary>
        public bool IsDocked { get{ return ((DalleVex.API.IDockableWindowBase)Instance).IsDocked; } }
		
        public void Dock()
        {
            ((DalleVex.API.IDockableWindowBase)Instance).Dock();
        }
		
        public void Undock()
        {
            ((DalleVex.API.IDockableWindowBase)Instance).Undock();
        }
		
        /// <summary>
        /// From here the members come from IXYGraphExport. ExportDataSpecifications returns the
        /// API's array as it is.
        /// </summary>
        public string[] ExportDataSpecifications { get{ return ((DalleVex.API.IXYGraphExport)Instance).ExportDataSpecifications; } }
		
        public string ExportSpecification
        {
            // ExportSpecification is a plain string pass-through; any validation of the name
            // happens in IXYGraphExport.
            get{ return ((DalleVex.API.IXYGraphExport)Instance).ExportSpecification; }
            set{ ((DalleVex.API.IXYGraphExport)Instance).ExportSpecification = value; }
        }
		
        public XyDataExportSpecification CreateExportSpecification()
        {
            // The new specification object is wrapped in a new XyDataExportSpecification.
            return new XyDataExportSpecification(((DalleVex.API.IXYGraphExport)Instance).CreateExportSpecification());
        }
		
        /// <summary>
        /// These ExportData overloads go through IXYGraphExport and take unit strings, unlike the
        /// earlier overloads that take channel flags and go through IBaseXYGraph. Their different
        /// parameter lists keep overload resolution unambiguous.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
        }
		
        /// <summary>
        /// This overload adds the data set, given as a type and an index.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
		
        /// <summary>
        /// This overload adds the vertical axis on top of the data set.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
		
        /// <summary>
        /// The append flag is the last argument; its handling belongs to IXYGraphExport.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
		
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // The loaded specification is wrapped in a new XyDataExportSpecification. The
            // replaceIfExists flag is forwarded unchanged.
            return new XyDataExportSpecification(((DalleVex.API.IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
        }
		
        /// <summary>
        /// This two-string overload forwards the name of an export specification rather than units.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification)
        {
            ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
        }
		
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            // The API import object is wrapped in a new XYImportData. The caller fills that object
            // and then passes it back to ImportData.
            return new XYImportData(((DalleVex.API.IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
        }
		
        /// <summary>
        /// ImportData unwraps the argument through its internal Instance, so a null importData
        /// throws NullReferenceException here, before the API is reached.
        /// </summary>
        public void ImportData(XYImportData importData)
        {
            ((DalleVex.API.IXYGraphDataImport)Instance).ImportData(importData.Instance);
        }
		
        /// <summary>
        /// This overload imports from a file onto the given axis, which is cast to the API's
        /// VerticalAxis by value.
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            ((DalleVex.API.IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }
    }
}
