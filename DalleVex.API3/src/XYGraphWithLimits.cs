using System;
using System.Linq;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Interface for a XY graph that accommodates test limits
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class XYGraphWithLimits
	{
		#region Implementation

		/// <summary>
		/// Access the underlying object
		/// </summary>
		internal IXYGraphWithLimits Instance { get; private set; }
		/// <summary>
		/// This class repeats the XYGraphSettings surface instead of exposing it as a sub-object.
		/// With AutoDual, COM clients bind to this class's own member layout, so adding, removing
		/// or reordering public members shifts the dual interface seen by early-bound clients.
		/// </summary>
		internal XYGraphWithLimits(IXYGraphWithLimits instance)
		{
			// The instance is stored unchecked. Every cast below to IBaseXYGraph,
			// IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport
			// or IXYGraphDataImport relies on this single object implementing all of them.
			Instance = instance;
		}

		#endregion Implementation

		#region Public API

		/// <summary>
		/// Limits the left axis limits to the first channel
		/// </summary>
		public bool TrackFirstLimitChannel
		{
			// When this is set, the left axis limits follow the first channel. The rule itself
			// lives in the underlying object; the wrapper only passes the flag through.
			get { return Instance.TrackFirstLimitChannel; }
			set { Instance.TrackFirstLimitChannel = value; }
		}

		/// <summary>
		/// Limit settings for the lower left axis limit
		/// </summary>
		public GraphLimit LowerLimit
		{
			// A new GraphLimit wrapper is made per read. The four limit properties each wrap a
			// distinct underlying limit, left and right, lower and upper.
			get { return new GraphLimit(Instance.LowerLimit); }
		}

		/// <summary>
		/// Limit settings for the upper left axis limit
		/// </summary>
		public GraphLimit UpperLimit
		{
			get { return new GraphLimit(Instance.UpperLimit); }
		}

		/// <summary>
		/// Limit settings for the lower right axis limit
		/// </summary>
		public GraphLimit LowerLimitRight
		{
			get { return new GraphLimit(Instance.LowerLimitRight); }
		}

		/// <summary>
		/// Limit settings for the upper right axis limit
		/// </summary>
		public GraphLimit UpperLimitRight
		{
			get { return new GraphLimit(Instance.UpperLimitRight); }
		}

		/// <summary>
		/// Used to visualize failure conditions of the test
		/// </summary>
		public FailureConditionType FailureCondition
		{
			get { return (FailureConditionType)Instance.FailureCondition; }
			set { Instance.FailureCondition = (DalleVex.API.FailureConditionType)value; }
		}

		/// <summary>
		/// Clears the limits of the graph
		/// </summary>
		public void ClearLimits()
		{
			// ClearLimits is forwarded as is. What "cleared" means for the four limit objects
			// above is decided by the underlying graph.
			Instance.ClearLimits();
		}

		/// <summary>
		/// Used to control visibility of the cursors.
		/// </summary>
		public bool ShowCursors
		{
			// Everything from here through DefineDerivedRightAxisResult needs IBaseXYGraph on the
			// runtime object. A missing interface shows up as InvalidCastException on first use,
			// not at construction.
			get { return ((IBaseXYGraph)Instance).ShowCursors; }
			set { ((IBaseXYGraph)Instance).ShowCursors = value; }
		}

		/// <summary>
		/// Used to measure the horizontal and vertical gain difference from one cursor to another
		/// </summary>
		public DeltaCursor DeltaCursor
		{
			// Each read wraps the current delta cursor anew, so cursor identity is not kept
			// between calls.
			get { return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor); }
		}

		/// <summary>
		/// Used to measure the horizontal and vertical gain of a point.  The inactive cursor can be placed with a mouse double-click at the position on the graph so long as the cursor is visible.  They differ by their color which is signified by the legend next to the cursor name.
		/// </summary>
		public XYCursor PrimaryCursor
		{
			get { return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor); }
		}

		/// <summary>
		/// Used to measure the horizontal and vertical gain of a point.  The inactive cursor can be placed with a mouse double-click at the position on the graph so long as the cursor is visible.  They differ by their color which is signified by the legend next to the cursor name.
		/// </summary>
		public XYCursor SecondaryCursor
		{
			get { return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor); }
		}

		/// <summary>
		/// Used to define the horizontal and vertical axis parameters. 
		/// </summary>
		public GraphAxis LeftAxis
		{
			get { return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis); }
		}

		/// <summary>
		/// Used to define the horizontal and vertical axis parameters. 
		/// </summary>
		public GraphAxis RightAxis
		{
			get { return new GraphAxis(((IBaseXYGraph)Instance).RightAxis); }
		}

		/// <summary>
		/// Check if a measurement result type has been defined for the right (vertical) axis
		/// </summary>
		public bool IsRightAxisResultDefined
		{
			get { return ((IBaseXYGraph)Instance).IsRightAxisResultDefined; }
		}

		/// <summary>
		/// Gets the right (vertical) axis result
		/// </summary>
		public DynamicResultGraph RightAxisResult
		{
			// The getter wraps the result without checking IsRightAxisResultDefined first. Check
			// that flag before reading if the underlying object has no right axis result.
			get { return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult); }
		}

		/// <summary>
		/// Check if the right (vertical) axis result is the same as the current (vertical) result
		/// </summary>
		public bool IsRightAxisResult
		{
			get { return ((IBaseXYGraph)Instance).IsRightAxisResult; }
		}

		/// <summary>
		/// Only valid for multiple views;
		/// If one view is shown on the left axis, this axis is the other, if both are shown on the left, this is always Left
		/// </summary>
		public VerticalAxis VerticalAxisType
		{
			// Per the summary, this value only carries meaning when several views are shown. With
			// a single view the returned axis should not be relied on.
			get { return (VerticalAxis)((IBaseXYGraph)Instance).VerticalAxisType; }
		}

		/// <summary>
		/// Gets the y values for the specified channel using the specified unit
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="xUnit">The x unit</param>
		/// <param name="yUnit">The y unit</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of y values</returns>
		public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			// Each GetValues, GetText, GetXValues, GetYValues, GetXText, GetYText, GetAllXValues
			// and GetAllYValues overload comes in an int form and an InputChannelIndex form. Both
			// must stay in step, since scripts may call either.
			return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the y values for the specified channel using the specified unit
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="xUnit">The x unit</param>
		/// <param name="yUnit">The y unit</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of y values</returns>
		public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			// Unit strings pass through unchecked. An unknown unit is handled, or rejected, by the
			// underlying graph.
			return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the native y values for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of y values</returns>
		public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
		{
			// The unitless overloads return values in the graph's native units, unlike the ones
			// taking xUnit and yUnit.
			return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the native y values for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of y values</returns>
		public GraphPoint[] GetValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the strings(visible) for the specified channel using the specified unit
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="xUnit">The x unit</param>
		/// <param name="yUnit">The y unit</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of strings</returns>
		public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the strings(visible) for the specified channel using the specified unit
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="xUnit">The x unit</param>
		/// <param name="yUnit">The y unit</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of strings</returns>
		public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the native strings(visible) for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of strings</returns>
		public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the native strings(visible) for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of strings</returns>
		public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the visible x values for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of x values</returns>
		public double[] GetXValues(int ch, VerticalAxis axis)
		{
			// GetXValues returns only the visible points. GetAllXValues further down returns every
			// point, so the two can differ in length for the same channel.
			return ((IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the visible x values for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="unit">The unit</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of x values</returns>
		public double[] GetXValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the visible x values for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of x values</returns>
		public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the visible x values for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="unit">The unit</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of x values</returns>
		public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the visible x text for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of x strings</returns>
		public string[] GetXText(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the visible x text for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="unit">The unit type</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of x strings</returns>
		public string[] GetXText(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the visible x text for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of x strings</returns>
		public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the visible x text for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="unit">The unit type</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of x strings</returns>
		public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the visible y values for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of y values</returns>
		public double[] GetYValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the visible y values for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="unit">The unit type</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of y values</returns>
		public double[] GetYValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the visible y values for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of y values</returns>
		public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the visible y values for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="unit">The unit type</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of y values</returns>
		public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the visible y text for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of y strings</returns>
		public string[] GetYText(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the visible y text for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="unit">The unit</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of y strings</returns>
		public string[] GetYText(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the visible y text for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of y strings</returns>
		public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets the visible y text for the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="unit">The unit</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of y strings</returns>
		public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Get all x values
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of x values</returns>
		public double[] GetAllXValues(int ch, VerticalAxis axis)
		{
			// Unlike GetXValues, this returns all points, including those outside the current
			// view.
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Get all x values
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="unit">The unit type</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of x values</returns>
		public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Get all x values
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of x values</returns>
		public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Get all x values
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="unit">The unit type</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of x values</returns>
		public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Get all y values
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of y values</returns>
		public double[] GetAllYValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Get all y values
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="unit">The unit type</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of y values</returns>
		public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Get all y values
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of y values</returns>
		public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Get all y values
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="unit">The unit type</param>
		/// <param name="axis">The axis</param>
		/// <returns>Array of y values</returns>
		public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Save filtered data from the graph using settings defined
		/// </summary>
		/// <param name="fileName">The file name to use</param>
		/// <param name="exportSpecification">The export spec the save data</param>
		/// <param name="selectedChannels">The array of channels to include (for multi-trace graphs)</param>
		/// <param name="dataType">The type of data to export</param>
		/// <param name="dataIndex">The index of data to export</param>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
		{
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Save filtered data from the graph using settings defined
		/// </summary>
		/// <param name="fileName">The file name to use</param>
		/// <param name="exportSpecification">The export spec the save data</param>
		/// <param name="selectedChannels">The array of channels to include (for multi-trace graphs)</param>
		/// <param name="dataType">The type of data to export</param>
		/// <param name="dataIndex">The index of data to export</param>
		/// <param name="axis">The axis to export</param>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Save filtered data from the graph using settings defined
		/// </summary>
		/// <param name="fileName">The file name to use</param>
		/// <param name="exportSpecification">The export spec the save data</param>
		/// <param name="selectedChannels">The array of channels to include (for multi-trace graphs)</param>
		/// <param name="dataType">The type of data to export</param>
		/// <param name="dataIndex">The index of data to export</param>
		/// <param name="axis">The axis to export</param>
		/// <param name="append">Append to existing file</param>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
		}

		/// <summary>
		/// Sets the visibility of the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="visible">If set to <c>true</c>, make channel visible; otherwise <c>false</c>.</param>
		public void SetChannelVisible(InputChannelIndex ch, bool visible)
		{
			((IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
		}

		/// <summary>
		/// Sets the visibility of the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="visible">If set to <c>true</c>, make channel visible; otherwise <c>false</c>.</param>
		public void SetChannelVisible(int ch, bool visible)
		{
			((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
		}

		/// <summary>
		/// Gets the visibility state of the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <returns><c>true</c> if visible, otherwise <c>false</c>.</returns>
		public bool GetChannelVisible(InputChannelIndex ch)
		{
			// Channel visibility set above and read here is the same underlying state. The int and
			// enum overloads address the same channel set.
			return ((IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
		}

		/// <summary>
		/// Gets the visibility state of the specified channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <returns><c>true</c> if visible, otherwise <c>false</c>.</returns>
		public bool GetChannelVisible(int ch)
		{
			return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
		}

		/// <summary>
		/// Sets the measurement result type for the right axis
		/// </summary>
		/// <param name="resultType">The measurement result type</param>
		public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
		{
			((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());
		}

		/// <summary>
		/// Sets the measurement result type for the right axis
		/// </summary>
		/// <param name="resultType">The measurement result type</param>
		/// <param name="input">The input to use</param>
		public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
		{
			((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
		}

		/// <summary>
		/// Clears the measurement result type for the right axis
		/// </summary>
		public void ClearRightAxisResult()
		{
			((IBaseXYGraph)Instance).ClearRightAxisResult();
		}

		/// <summary>
		/// Sets the measurement result type for the right axis using a derived result
		/// </summary>
		/// <param name="sourceResultType">The source result type</param>
		/// <param name="derivedResultType">The derived measurement result type to use</param>
		public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
		{
			((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
		}

		/// <summary>
		/// Sets the measurement result type for the right axis using a derived result
		/// </summary>
		/// <param name="sourceResultType">The source result type</param>
		/// <param name="sourceResultInput">The source result input to use</param>
		/// <param name="derivedResultType">The derived measurement result type to use</param>
		public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
		{
			((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
		}

		/// <summary>
		/// Axis settings for the unwired XAxis
		/// </summary>
		public GraphAxis XAxis
		{
			// From here on, members cast to IXYGraphSettings, duplicating XYGraphSettings.
			// Instance must implement that interface too, or these throw InvalidCastException.
			get { return new GraphAxis(((IXYGraphSettings)Instance).XAxis); }
		}

		/// <summary>
		/// Axis settings for the unwired YAxis
		/// </summary>
		public GraphAxis YAxis
		{
			get { return new GraphAxis(((IXYGraphSettings)Instance).YAxis); }
		}

		/// <summary>
		/// Set visibility of the graph legend
		/// </summary>
		public bool LegendVisible
		{
			// This writes through to the same underlying setting that an XYGraphSettings wrapper
			// over the same object would change.
			set { ((IXYGraphSettings)Instance).LegendVisible = value; }
			get { return ((IXYGraphSettings)Instance).LegendVisible; }
		}

		/// <summary>
		/// Set visibility of the graph data markers
		/// </summary>
		public bool ShowMarkers
		{
			set { ((IXYGraphSettings)Instance).ShowMarkers = value; }
			get { return ((IXYGraphSettings)Instance).ShowMarkers; }
		}

		/// <summary>
		/// Toggle the visibility of X axis labels
		/// </summary>
		public bool ShowXLabels
		{
			set { ((IXYGraphSettings)Instance).ShowXLabels = value; }
			get { return ((IXYGraphSettings)Instance).ShowXLabels; }
		}
		
		/// <summary>
		/// Toggle the visibility of Y axis labels
		/// </summary>
		public bool ShowYLabels
		{
			set { ((IXYGraphSettings)Instance).ShowYLabels = value; }
			get { return ((IXYGraphSettings)Instance).ShowYLabels; }
		}

		/// <summary>
		/// Access the ShowIndicators  settings
		/// </summary>
		public ShowIndicatorsType ShowIndicators
		{
			get { return (ShowIndicatorsType)((IXYGraphSettings)Instance).ShowIndicators; }
			set { ((IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
		}

		///<summary>
		///Access the number of measurement acquisitions
		///NOTE: Sequencing is not supported
		///</summary>
		public int AcquisitionCount
		{
			get { return ((IXYGraphSettings)Instance).AcquisitionCount; }
		}

		/// <summary>
		/// Set the number of points plotted as data points
		/// </summary>
		public NumberOfGraphPoints NumberOfDataPoints
		{
			get { return (NumberOfGraphPoints)((IXYGraphSettings)Instance).NumberOfDataPoints; }
			set { ((IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
		}

		/// <summary>
		/// Set the number of user-selectable points plotted as data points
		/// </summary>
		public int NumberOfDataPointsCount
		{
			get { return ((IXYGraphSettings)Instance).NumberOfDataPointsCount; }
			set { ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value; }
		}

		/// <summary>
		/// Returns the number of channels plotted in the chart
		/// </summary>
		public int ChannelCount
		{
			get { return ((IXYGraphSettings)Instance).ChannelCount; }
		}

		/// <summary>
		/// Returns the names the channels, typically by the wired measurement input
		/// </summary>
		public string[] ChannelNames
		{
			get { return ((IXYGraphSettings)Instance).ChannelNames; }
		}

		/// <summary>
		/// Updates the view to fit all available data
		/// </summary>
		public void FitDataToView()
		{
			((IXYGraphSettings)Instance).FitDataToView();
		}

		/// <summary>
		/// Return collection of available trace styles for a specified data
		/// </summary>
		/// <param name="dataType">The data type</param>
		/// <param name="dataIndex">The data index</param>
		/// <param name="axis">The axis type</param>
		/// <returns>Collection of available trace styles</returns>
		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			// This wraps a fresh collection per call, matching XYGraphSettings.GetTraceStyles.
			return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
		}

		///<summary>
		/// Clear all graph results at the specified index
		///</summary>
		public void ClearData(int index)
		{
			((IXYGraphSettings)Instance).ClearData(index);
		}

		///<summary>
		/// Clear all graph results of the specified data type at the specified index
		///</summary>
		/// <param name="dataType">The data type</param>
		/// <param name="index">The index of the result</param>
		public void ClearData(SourceDataType dataType, int index)
		{
			((IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
		}

		///<summary>
		/// Get the data type for the specified index
		///</summary>
		/// <param name="index">The index in the graph</param>
		/// <returns>The data type</returns>
		public SourceDataType GetDataType(int index)
		{
			// GetDataType and GetDataIndex share one graph index and map it to a result type and
			// an index within that result.
			return (SourceDataType)((IXYGraphSettings)Instance).GetDataType(index);
		}

		///<summary>
		/// Get the index into the result for the specified index
		///</summary>
		/// <param name="index">The index in the graph</param>
		/// <returns>The index into the result</returns>
		public int GetDataIndex(int index)
		{
			return ((IXYGraphSettings)Instance).GetDataIndex(index);
		}

		/// <summary>
		///  Access to visibility state; true for visible, false for hidden
		/// </summary>
		public bool IsVisible
		{
			// The IGraph members below mirror those in XYGraphSettings and carry the same
			// requirement that the runtime object implement IGraph.
			get { return ((IGraph)Instance).IsVisible; }
		}

		/// <summary>
		///  Access to title settings
		/// </summary>
		public GraphTitle Title
		{
			get { return new GraphTitle(((IGraph)Instance).Title); }
		}

		/// <summary>
		///   Access to data source
		/// </summary>
		/// <remarks>Do not use to configure the source</remarks>
		public DynamicResultGraph Result
		{
			get { return new DynamicResultGraph(((IGraph)Instance).Result); }
		}

		/// <summary>
		/// Get channel(s) used to create this Graph
		/// </summary>
		public TelviRixInputSelection Input
		{
			get { return (TelviRixInputSelection)((IGraph)Instance).Input; }
		}

		///<summary>
		/// Access the derived result types for this graph (fft result)
		///</summary>
		public MeasurementResultTypeEnum[] DerivedResultTypes
		{
			get
			{
				// The list converts each underlying result type through ToEnum. Order is kept, and
				// an empty source gives an empty array.
				var derivedResultTypes = new System.Collections.Generic.List<MeasurementResultTypeEnum>();
				foreach (var resultType in ((IGraph)Instance).DerivedResultTypes)
				{
					derivedResultTypes.Add(resultType.ToEnum());
				}
				return derivedResultTypes.ToArray();
			}
		}

		///<summary>
		/// Access the derived result type names for this graph (fft result)
		///</summary>
		public string[] DerivedResultTypeNames
		{
			get { return ((IGraph)Instance).DerivedResultTypeNames; }
		}

		///<summary>
		/// Access the time stamp for the underlying data
		///</summary>
		public DateTime TimeStamp
		{
			get { return ((IGraph)Instance).TimeStamp; }
		}

		///<summary>
		/// Access message for the underlying data
		///</summary>
		public string Message
		{
			get { return ((IGraph)Instance).Message; }
		}

		/// <summary>
		/// Show graph embedded inside status window
		/// </summary>
		public void Show()
		{
			((IGraph)Instance).Show();
		}

		///<summary>
		/// Save the graph to an image file
		/// with the size based on the on-screen size
		///</summary>
		/// <param name="filename">The file to create</param>
		/// <param name="type">The image type</param>
		public void Save(string filename, GraphImageType type)
		{
			((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
		}

		///<summary>
		/// Save the graph to an image file
		///</summary>
		/// <param name="filename">The file to create</param>
		/// <param name="type">The image type</param>
		/// <param name="width">The desired width</param>
		/// <param name="height">The desired height</param>
		public void Save(string filename, GraphImageType type, int width, int height)
		{
			((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
		}

		/// <summary>
		/// Save a report (pdf or xml)
		/// </summary>
		/// <param name="fileName">filename to export to</param>
		/// <param name="format">format of data to export</param>
		public void SaveReport(string fileName, ReportExportFormat format)
		{
			((IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
		}

		///<summary>
		/// Copy graph image to clipboard
		///</summary>
		public void CopyToClipboard()
		{
			((IGraph)Instance).CopyToClipboard();
		}

		/// <summary>
		/// Add a derived subresult to this result graph
		/// </summary>
		/// <param name="derivedResultType">The derived result type to add</param>
		/// <returns>The newly added graph</returns>
		public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
		{
			// The enum is converted with ToMeasurementResultType before the call, and the new
			// derived graph comes back wrapped as a Graph.
			return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
		}

		/// <summary>
		/// Add a derived subresult to this result graph
		/// </summary>
		/// <param name="derivedResultTypeName">The derived result type name to add</param>
		/// <returns>The newly added graph</returns>
		public Graph AddDerivedResult(string derivedResultTypeName)
		{
			return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
		}

		/// <summary>
		/// Fits data to view, including zoom of axis limits, markers, cursors, etc.
		/// </summary>
		public void SetZoomPanToOriginal()
		{
			((IGraph)Instance).SetZoomPanToOriginal();
		}

		/// <summary>
		/// Returns user-defined name of the derived result
		/// </summary>
		public string Name
		{
			// Needs ISequenceResultGraph on the runtime object, as do the other sequence members
			// that follow.
			get { return ((ISequenceResultGraph)Instance).Name; }
			set { ((ISequenceResultGraph)Instance).Name = value; }
		}

		/// <summary>
		/// Returns true if the graph is valid for reporting
		/// </summary>
		/// <returns><c>true</c> if graph is valid, otherwise <c>false</c>.</returns>
		public bool IsValid
		{
			get { return ((ISequenceResultGraph)Instance).IsValid; }
		}

		/// <summary>
		/// Access the view type of the source data
		/// </summary>
		/// <remarks>
		/// A source data (graph view) may have varying views of the data, such as Value, Magnitude, Phase, Real, or Imaginary.
		/// </remarks>
		public MeasurementResultTypeEnum ViewType
		{
			get { return ((ISequenceResultGraph)Instance).ViewType.ToEnum(); }
		}

		/// <summary>
		/// Access the selection state for the ASCII data in the sequence tree
		/// </summary>
		public bool Checked
		{
			get { return ((ISequenceResultGraph)Instance).Checked; }
			set { ((ISequenceResultGraph)Instance).Checked = value; }
		}

		/// <summary>
		/// Returns true if this result is a source data, otherwise it is derived data.
		/// </summary>
		public bool IsSource
		{
			get { return ((ISequenceResultGraph)Instance).IsSource; }
		}

		/// <summary>
		/// Returns true if this result is a derived data, otherwise it is source data.
		/// </summary>
		public bool IsDerived
		{
			get { return ((ISequenceResultGraph)Instance).IsDerived; }
		}

		/// <summary>
		/// True if graph window is docked
		/// </summary>
		public bool IsDocked
		{
			get { return ((IDockableWindowBase)Instance).IsDocked; }
		}

		/// <summary>
		/// Dock the window
		/// </summary>
		public void Dock()
		{
			((IDockableWindowBase)Instance).Dock();
		}

		/// <summary>
		/// Undock the window if currently docked
		/// </summary>
		public void Undock()
		{
			((IDockableWindowBase)Instance).Undock();
		}

		/// <summary>
		/// Export data specifications
		/// </summary>
		public string[] ExportDataSpecifications
		{
			// The export members need IXYGraphExport on the runtime object. The specification
			// names returned here are the values the ExportSpecification setter and the
			// string-spec ExportData overloads expect.
			get { return ((IXYGraphExport)Instance).ExportDataSpecifications; }
		}

		/// <summary>
		/// The file name to use for exporting raw data from the graph for subsequent use within other
		/// programs such as Excel, Mathcad, etc.  The format of the data can be controled through the
		/// export spec mechanism by selecting either from internal data or loading a specific ascii
		/// data format file.  These files provide information for the parsing of all the data to be
		/// exported.  They have a similar structure to the import spec file.
		/// </summary>
		public string ExportSpecification
		{
			// Setting this changes the default spec used by ExportData(fileName, xUnit, yUnit…).
			// The two-argument ExportData overrides it for one call only, per its own doc.
			get { return ((IXYGraphExport)Instance).ExportSpecification; }
			set { ((IXYGraphExport)Instance).ExportSpecification = value; }
		}

		/// <summary>
		/// Create an export object
		/// </summary>
		/// <returns>An export specification object</returns>
		public XyDataExportSpecification CreateExportSpecification()
		{
			// Each call wraps a new specification object from the underlying graph. Nothing is
			// cached in the wrapper.
			return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
		}

		/// <summary>
		/// Export all visible data to a file
		/// </summary>
		/// <param name="fileName">The file name to use</param>
		/// <param name="xUnit">The horizontal unit type to use</param>
		/// <param name="yUnit">The vertical unit type to use</param>
		public void ExportData(string fileName, string xUnit, string yUnit)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
		}

		/// <summary>
		/// Export specified data to a file
		/// </summary>
		/// <param name="fileName">The file name to use</param>
		/// <param name="xUnit">The horizontal unit type to use</param>
		/// <param name="yUnit">The vertical unit type to use</param>
		/// <param name="dataType">The type of data to export</param>
		/// <param name="dataIndex">The data index to export</param>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Export specified data to a file
		/// </summary>
		/// <param name="fileName">The file name to use</param>
		/// <param name="xUnit">The horizontal unit type to use</param>
		/// <param name="yUnit">The vertical unit type to use</param>
		/// <param name="dataType">The type of data to export</param>
		/// <param name="dataIndex">The data index to export</param>
		/// <param name="axis">The vertical axis type to use</param>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Export specified data to a file
		/// </summary>
		/// <param name="fileName">The file name to use</param>
		/// <param name="xUnit">The horizontal unit type to use</param>
		/// <param name="yUnit">The vertical unit type to use</param>
		/// <param name="dataType">The type of data to export</param>
		/// <param name="dataIndex">The data index to export</param>
		/// <param name="axis">The vertical axis type to use</param>
		/// <param name="append">Append to the file</param>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
		}

		/// <summary>
		/// Load specified export specification from a file
		/// </summary>
		/// <param name="fileName">The file name to use</param>
		/// <param name="replaceIfExists"><c>true</c> to replace the specification if it already exists, otherwise <c>false</c>.</param>
		/// <returns>An export specification object</returns>
		public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
		{
			// replaceIfExists decides whether a spec already loaded under the same identity is
			// replaced. That rule lives in the underlying object.
			return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
		}

		/// <summary>
		/// Export selected data to a file
		/// </summary>
		/// <param name="fileName">The file name to use</param>
		/// <param name="exportSpecification">The export spec to use (this will override the current spec which is controlled by the ExportSpecification property)</param>
		public void ExportData(string fileName, string exportSpecification)
		{
			((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
		}

		/// <summary>
		/// Create an XY data set
		/// </summary>
		/// <param name="xUnit">The horizontal unit type to use</param>
		/// <param name="yUnit">The vertical unit type to use</param>
		/// <returns>An XY data set object</returns>
		public XYImportData CreateImportDataObject(string xUnit, string yUnit)
		{
			// The import members need IXYGraphDataImport on the runtime object. The units given
			// here fix XUnit and YUnit of the returned data set, which has no setter for them
			// afterwards.
			return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
		}

		/// <summary>
		/// Import a data set
		/// </summary>
		/// <param name="importData">The data object</param>
		public void ImportData(XYImportData importData)
		{
			((IXYGraphDataImport)Instance).ImportData(importData.Instance);
		}

		/// <summary>
		/// Import a data set from a file
		/// </summary>
		/// <param name="fileName">The file name to use</param>
		/// <param name="axis">The axis type to use</param>
		public void ImportData(string fileName, VerticalAxis axis)
		{
			((IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
		}

		#endregion Public API
	}
}
