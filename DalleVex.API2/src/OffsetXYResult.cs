using DalleVex.API;
using System;

#pragma warning disable 1587

namespace DalleVex.API
{
///
/// <summary>The OffsetXYResult class provides methods and properties to configure an OffsetXYResult result instance.</summary>
///

/// \cond APIVIEWER
/// \if IGNORE
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
/// \endif
/// ---
public sealed class OffsetXYResult
{
/// \if IGNORE
	internal readonly IOffsetXYResult Instance;
	/// <summary>
	/// The wrapper holds one IOffsetXYResult and casts it to IXYGraph, IXYGraphWithLimits,
	/// IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase,
	/// IXYGraphExport, IXYGraphDataImport and IDerivedResult on each call. These are explicit
	/// casts, so each member only works if the instance passed here implements that interface; if
	/// it does not, the call throws InvalidCastException when it runs, not when the object is
	/// built. The constructor is internal and does not check for null, so a null instance only
	/// fails on the first member access. Every member reads through to the instance on each call,
	/// so values reflect the instrument's state at that moment and are not cached. Properties such
	/// as Offset, LowerLimit, DeltaCursor, LeftAxis, Title and Result build a new wrapper on every
	/// read, so two reads give two distinct objects around whatever the instance returns. Do not
	/// compare them by reference.
	/// </summary>
	internal OffsetXYResult(IOffsetXYResult instance) => this.Instance = instance;
/// \endif

	///
	/// <summary>Gets the Offset setting.</summary>
	///
	/// <value>Read only DoubleSetting</value>
	///
	public DoubleSetting Offset => new DoubleSetting(this.Instance.Offset);

	///
	/// <summary>Gets a value indicating the offset result type.</summary>
	///
	/// <value>Read only OffsetResultType</value>
	///
	public DalleVex.API.OffsetResultType OffsetType => this.Instance.OffsetType;
	///
	/// <summary>Gets the graph point values for a specific channel.</summary>
	///
	/// <param name="ch">The index to the specified channel.</param>
	/// <param name="acquisitionNumber">The index to the sweep acquisition.</param>
	/// <param name="xUnit">The X axis unit.</param>
	/// <param name="yUnit">The Y axis unit.</param>
	/// <param name="axis">A member of VerticalAxis.</param>
	///
	/// <returns>An array of GraphPointImp containing graph points for channel.</returns>
	///
	///
	public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);

	///
	/// <summary>Gets the graph point values for a specific channel.</summary>
	///
	/// <param name="ch">The index to the specified channel.</param>
	/// <param name="acquisitionNumber">The index to the sweep acquisition.</param>
	/// <param name="xUnit">The X axis unit.</param>
	/// <param name="yUnit">The Y axis unit.</param>
	/// <param name="axis">A member of VerticalAxis.</param>
	///
	/// <returns>An array of GraphPointImp containing graph points for channel.</returns>
	///
	///
	public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);

	///
	/// <summary>Gets the graph point values for a specific channel.</summary>
	///
	/// <param name="ch">The index to the specified channel.</param>
	/// <param name="acquisitionNumber">The index to the sweep acquisition.</param>
	/// <param name="axis">A member of VerticalAxis.</param>
	///
	/// <returns>An array of GraphPointImp containing graph points for channel.</returns>
	///
	///
	public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, axis);

	///
	/// <summary>Gets the graph point values for a specific channel.</summary>
	///
	/// <param name="ch">The index to the specified channel.</param>
	/// <param name="acquisitionNumber">The index to the sweep acquisition.</param>
	/// <param name="axis">A member of VerticalAxis.</param>
	///
	/// <returns>An array of GraphPointImp containing graph points for channel.</returns>
	///
	///
	public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, axis);

	///
	/// <summary>Gets the graph string text values for a specific channel, acquisition index and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The index to the sweep acquisition.</param>
	/// <param name="xUnit">The X axis unit.</param>
	/// <param name="yUnit">The Y axis unit.</param>
	/// <param name="axis">Indicates whether to get points from the left or right axis.</param>
	///
	/// <returns>A GraphStringPoint[] array of graph points with formatted text.</returns>
	///
	///
	public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);

	///
	/// <summary>Gets the graph string text values for a specific channel, acquisition index and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The index to the sweep acquisition.</param>
	/// <param name="xUnit">The X axis unit.</param>
	/// <param name="yUnit">The Y axis unit.</param>
	/// <param name="axis">Indicates whether to get points from the left or right axis.</param>
	///
	/// <returns>A GraphStringPoint[] array of graph points with formatted text.</returns>
	///
	///
	public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);

	///
	/// <summary>Gets the graph string text values for a specific channel, acquisition index and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The index to the sweep acquisition.</param>
	/// <param name="axis">Indicates whether to get points from the left or right axis.</param>
	///
	/// <returns>A GraphStringPoint[] array of graph points with formatted text.</returns>
	///
	///
	public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, axis);

	///
	/// <summary>Gets the graph string text values for a specific channel, acquisition index and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The index to the sweep acquisition.</param>
	/// <param name="axis">Indicates whether to get points from the left or right axis.</param>
	///
	/// <returns>A GraphStringPoint[] array of graph points with formatted text.</returns>
	///
	///
	public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, axis);

	///
	/// <summary>Gets the measurement X axis unit converted x-axis values for a specific channel, acquisition number and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The zero-based index of the acquisition whose x-axis is required.</param>
	/// <param name="axis">The vertical axis to which the data belongs.</param>
	///
	/// <returns>A double[] array of measurement X axis unit converted x-axis values, or an empty array if no data with the specified acquisition number and axis is available.</returns>
	///
	///
	public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, axis);

	///
	/// <summary>Gets the measurement X axis unit converted x-axis values for a specific channel, acquisition number and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The zero-based index of the acquisition whose x-axis is required.</param>
	/// <param name="axis">The vertical axis to which the data belongs.</param>
	///
	/// <returns>A double[] array of measurement X axis unit converted x-axis values, or an empty array if no data with the specified acquisition number and axis is available.</returns>
	///
	///
	public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, axis);

	///
	/// <summary>Gets the x-axis values, converted to the specified unit, of a specific channel, acquisition number and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The zero-based index of the acquisition whose x-axis is required.</param>
	/// <param name="xUnit">The unit to which the x-axis should be converted.</param>
	/// <param name="axis">The vertical axis to which the data belongs.</param>
	///
	/// <returns>A double[] array of x-axis values corresponding to the specified unit, or an empty array if no data with the specified acquisition number and axis is available, or if the specified unit is invalid for the x-axis.</returns>
	///
	///
	public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);

	///
	/// <summary>Gets the x-axis values, converted to the specified unit, of a specific channel, acquisition number and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The zero-based index of the acquisition whose x-axis is required.</param>
	/// <param name="xUnit">The unit to which the x-axis should be converted.</param>
	/// <param name="axis">The vertical axis to which the data belongs.</param>
	///
	/// <returns>A double[] array of x-axis values corresponding to the specified unit, or an empty array if no data with the specified acquisition number and axis is available, or if the specified unit is invalid for the x-axis.</returns>
	///
	///
	public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);

	///
	/// <summary>Gets the x unit formatted number strings according to the active setting's preferences for a specific channel, acquisition number and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The zero-based index of the acquisition whose x-axis is required.</param>
	/// <param name="axis">The vertical axis to which the data belongs.</param>
	///
	/// <returns>A string[] array containing x unit formatted number strings according to the active setting's preferences, or an empty array if no data with the specified acquisition number and axis is available.</returns>
	///
	///
	public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, axis);

	///
	/// <summary>Gets the x unit formatted number strings according to the active setting's preferences for a specific channel, acquisition number and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The zero-based index of the acquisition whose x-axis is required.</param>
	/// <param name="axis">The vertical axis to which the data belongs.</param>
	///
	/// <returns>A string[] array containing x unit formatted number strings according to the active setting's preferences, or an empty array if no data with the specified acquisition number and axis is available.</returns>
	///
	///
	public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, axis);

	///
	/// <summary>Gets the x unit formatted number strings, converted to the specified unit of a specific channel, acquisition number and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The zero-based index of the acquisition whose x-axis is required.</param>
	/// <param name="xUnit">The unit to which the x-axis should be converted.</param>
	/// <param name="axis">The vertical axis to which the data belongs.</param>
	///
	/// <returns>A string[] array containing x unit formatted number strings corresponding to the specified unit, or an empty array if no data with the specified acquisition number and axis is available, or if the specified unit is invalid to the x-axis.</returns>
	///
	///
	public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, xUnit, axis);

	///
	/// <summary>Gets the x unit formatted number strings, converted to the specified unit of a specific channel, acquisition number and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The zero-based index of the acquisition whose x-axis is required.</param>
	/// <param name="xUnit">The unit to which the x-axis should be converted.</param>
	/// <param name="axis">The vertical axis to which the data belongs.</param>
	///
	/// <returns>A string[] array containing x unit formatted number strings corresponding to the specified unit, or an empty array if no data with the specified acquisition number and axis is available, or if the specified unit is invalid to the x-axis.</returns>
	///
	///
	public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, xUnit, axis);

	///
	/// <summary>Gets the measurement Y axis unit converted values of a specific channel, acquisition number and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The zero-based index of the acquisition whose y-axis is required.</param>
	/// <param name="axis">The vertical axis to which the data belongs.</param>
	///
	/// <returns>A double[] array containing measurement Y axis unit converted values, or an empty array if no data with the specified acquisition number and axis is available.</returns>
	///
	///
	public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, axis);

	///
	/// <summary>Gets the measurement Y axis unit converted values of a specific channel, acquisition number and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The zero-based index of the acquisition whose y-axis is required.</param>
	/// <param name="axis">The vertical axis to which the data belongs.</param>
	///
	/// <returns>A double[] array containing measurement Y axis unit converted values, or an empty array if no data with the specified acquisition number and axis is available.</returns>
	///
	///
	public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, axis);

	///
	/// <summary>Gets the y-axis values, converted to the specified unit, of a specific channel, acquisition number and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The zero-based index of the acquisition whose y-axis is required.</param>
	/// <param name="yUnit">The unit to which the y-axis should be converted.</param>
	/// <param name="axis">The vertical axis to which the data belongs.</param>
	///
	/// <returns>A double[] array of y-axis values corresponding to the specified unit, or an empty array if no data with the specified acquisition number and axis is available, or if the specified unit is invalid to the y-axis.</returns>
	///
	///
	public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);

	///
	/// <summary>Gets the y-axis values, converted to the specified unit, of a specific channel, acquisition number and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The zero-based index of the acquisition whose y-axis is required.</param>
	/// <param name="yUnit">The unit to which the y-axis should be converted.</param>
	/// <param name="axis">The vertical axis to which the data belongs.</param>
	///
	/// <returns>A double[] array of y-axis values corresponding to the specified unit, or an empty array if no data with the specified acquisition number and axis is available, or if the specified unit is invalid to the y-axis.</returns>
	///
	///
	public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);

	///
	/// <summary>Gets the y unit formatted number strings according to the active setting's preferences of a specific channel, acquisition number and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The zero-based index of the acquisition whose y-axis is required.</param>
	/// <param name="axis">The vertical axis to which the data belongs.</param>
	///
	/// <returns>A string[] array containing y unit formatted number strings according to the active setting's preferences, or an empty array if no data with the specified acquisition number and axis is available.</returns>
	///
	///
	public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, axis);

	///
	/// <summary>Gets the y unit formatted number strings according to the active setting's preferences of a specific channel, acquisition number and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The zero-based index of the acquisition whose y-axis is required.</param>
	/// <param name="axis">The vertical axis to which the data belongs.</param>
	///
	/// <returns>A string[] array containing y unit formatted number strings according to the active setting's preferences, or an empty array if no data with the specified acquisition number and axis is available.</returns>
	///
	///
	public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, axis);

	///
	/// <summary>Gets the y unit formatted number strings, converted to the specified unit of a specific channel, acquisition number and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The zero-based index of the acquisition whose y-axis is required.</param>
	/// <param name="yUnit">The unit to which the y-axis should be converted.</param>
	/// <param name="axis">The vertical axis to which the data belongs.</param>
	///
	/// <returns>A string[] array containing y unit formatted number strings corresponding to the specified unit, or an empty array if no data with the specified acquisition number and axis is available, or if the specified unit is invalid to the y-axis.</returns>
	///
	///
	public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, yUnit, axis);

	///
	/// <summary>Gets the y unit formatted number strings, converted to the specified unit of a specific channel, acquisition number and axis.</summary>
	///
	/// <param name="ch">The index to the specific channel.</param>
	/// <param name="acquisitionNumber">The zero-based index of the acquisition whose y-axis is required.</param>
	/// <param name="yUnit">The unit to which the y-axis should be converted.</param>
	/// <param name="axis">The vertical axis to which the data belongs.</param>
	///
	/// <returns>A string[] array containing y unit formatted number strings corresponding to the specified unit, or an empty array if no data with the specified acquisition number and axis is available, or if the specified unit is invalid to the y-axis.</returns>
	///
	///
	public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, yUnit, axis);

	///
	/// <summary>Gets the full XY data contents for the trace of a specific channel in the specific data series.</summary>
	///
	/// <param name="dataType">The data series in which the data is located.</param>
	/// <param name="dataIndex">The index of the data series whose trace for the specified channel is required.</param>
	///
	/// <returns>A XYValues structure populated with the points.</returns>
	///
	///
	public XYValues GetData(SourceDataType dataType, int dataIndex) => new XYValues(((IXYGraph)this.Instance).GetData(dataType, dataIndex));

	///
	/// <summary>Gets the full XY data contents for the trace of a specific channel in the specific data series.</summary>
	///
	/// <param name="dataType">The data series in which the data is located.</param>
	/// <param name="dataIndex">The index of the data series whose trace for the specified channel is required.</param>
	/// <param name="numberOfGraphPoints">The type of output required.</param>
	/// <param name="pointCount">The desired number of data points required at low resolution. The Magnitude System tends to produce more points towards the lower end of its specified range in order to maintain high accuracy. To get a more accurate plot at low resolution set pointCount to a high enough number to get better distribution from higher to lower resolution. The actual number of points will be less than or equal to pointCount. This parameter is ignored if numberOfGraphPoints is NumberOfGraphPoints.All</param>
	///
	/// <returns>A XYValues structure populated with the points.</returns>
	///
	///
	public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount) => new XYValues(((IXYGraph)this.Instance).GetData(dataType, dataIndex, numberOfGraphPoints, pointCount));

	///
	/// <summary>Gets whether the XY-plot has data on the specified axis and for the specified data series and index.</summary>
	///
	/// <param name="dataType">A member of SourceDataType.</param>
	/// <param name="dataIndex">The zero-based index to the data series on the selected page.</param>
	/// <param name="axis">A member of VerticalAxis.</param>
	///
	/// <returns>True if the specified data is present, otherwise false.</returns>
	///
	///
	public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis) => ((IXYGraph)this.Instance).HasDataOnAxis(dataType, dataIndex, axis);

	///
	/// <summary>Gets or sets a value indicating whether the limit lines follow the first channel by default.</summary>
	///
	/// <value>True to automatically follow the first channel, otherwise false.</value>
	///
	///
	public bool TrackFirstLimitChannel
	{
		// The getter and setter both cast to IXYGraphWithLimits on each access. The value lives in
		// the instance, so setting it here changes the shared graph state and does not keep a
		// local copy. When true, the limit lines follow the first channel by default instead of
		// using a separately chosen channel.
		get => ((IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel;
		set => ((IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel = value;
	}
	///
	/// <summary>Gets the StepLimit lower limit object.</summary>
	///
	/// <value>Read only GraphLimit</value>
	///
	public GraphLimit LowerLimit => new GraphLimit(((IXYGraphWithLimits)this.Instance).LowerLimit);

	///
	/// <summary>Gets the StepLimit upper limit object.</summary>
	///
	/// <value>Read only GraphLimit</value>
	///
	public GraphLimit UpperLimit => new GraphLimit(((IXYGraphWithLimits)this.Instance).UpperLimit);

	///
	/// <summary>Gets the StepLimit right axis lower limit object.</summary>
	///
	/// <value>Read only GraphLimit</value>
	///
	public GraphLimit LowerLimitRight => new GraphLimit(((IXYGraphWithLimits)this.Instance).LowerLimitRight);

	///
	/// <summary>Gets the StepLimit right axis upper limit object.</summary>
	///
	/// <value>Read only GraphLimit</value>
	///
	public GraphLimit UpperLimitRight => new GraphLimit(((IXYGraphWithLimits)this.Instance).UpperLimitRight);

	///
	/// <summary>Gets or sets the FailureCondition value.</summary>
	///
	/// <value>A member of FailureConditionType.</value>
	///
	///
	public DalleVex.API.FailureConditionType FailureCondition
	{
		// This is read and written straight through the limits interface. Changing it changes the
		// failure rule for the whole result, not just for this wrapper object. The lower and upper
		// limits above are separate GraphLimit wrappers built on each read.
		get => ((IXYGraphWithLimits)this.Instance).FailureCondition;
		set => ((IXYGraphWithLimits)this.Instance).FailureCondition = value;
	}
	///
	/// <summary>Clears all the limit values.</summary>
	///
	///
	public void ClearLimits() => ((IXYGraphWithLimits)this.Instance).ClearLimits();

	///
	/// <summary>Gets or sets a value indicating whether the graph cursors are shown.</summary>
	///
	/// <value>Boolean value indicating whether the graph cursors are shown.</value>
	///
	///
	public bool ShowCursors
	{
		// Cursor visibility goes through IBaseXYGraph. This affects the shared graph view. The
		// PrimaryCursor, SecondaryCursor and DeltaCursor wrappers can still be obtained whether or
		// not cursors are shown.
		get => ((IBaseXYGraph)this.Instance).ShowCursors;
		set => ((IBaseXYGraph)this.Instance).ShowCursors = value;
	}
	///
	/// <summary>Gets the delta cursor of the graph.</summary>
	///
	/// <value>A read only DeltaCursor object.</value>
	///
	///
	public DeltaCursor DeltaCursor => new DeltaCursor(((IBaseXYGraph)this.Instance).DeltaCursor);

	///
	/// <summary>Gets the primary cursor of the graph.</summary>
	///
	/// <value>A read only XYCursor object.</value>
	///
	///
	public XYCursor PrimaryCursor => new XYCursor(((IBaseXYGraph)this.Instance).PrimaryCursor);

	///
	/// <summary>Gets the secondary cursor of the graph.</summary>
	///
	/// <value>A read only XYCursor object.</value>
	///
	///
	public XYCursor SecondaryCursor => new XYCursor(((IBaseXYGraph)this.Instance).SecondaryCursor);

	///
	/// <summary>Gets the left axis of the XY graph.</summary>
	///
	/// <value>Read only GraphAxis object.</value>
	///
	public GraphAxis LeftAxis => new GraphAxis(((IBaseXYGraph)this.Instance).LeftAxis);

	///
	/// <summary>Gets the right axis of the XY graph.</summary>
	///
	/// <value>Read only GraphAxis object.</value>
	///
	public GraphAxis RightAxis => new GraphAxis(((IBaseXYGraph)this.Instance).RightAxis);

	///
	/// <summary>Gets whether the right axis result is defined.</summary>
	///
	/// <value>True if the RightAxisResult is defined, otherwise False.</value>
	///
	public bool IsRightAxisResultDefined => ((IBaseXYGraph)this.Instance).IsRightAxisResultDefined;
	///
	/// <summary>Gets the graph Result object for the right axis.</summary>
	///
	/// <value>A read only Result object.</value>
	///
	///
	public DynamicResultGraph RightAxisResult => new DynamicResultGraph(((IBaseXYGraph)this.Instance).RightAxisResult);

	///
	/// <summary>Gets a value indicating whether the right axis result is defined.</summary>
	///
	/// <value>True if the right axis result is defined, otherwise False.</value>
	///
	///
	public bool IsRightAxisResult => ((IBaseXYGraph)this.Instance).IsRightAxisResult;
	///
	/// <summary>Gets the VerticalAxis type of the graph.</summary>
	///
	/// <value>A read only VerticalAxis object.</value>
	///
	///
	public DalleVex.API.VerticalAxis VerticalAxisType => ((IBaseXYGraph)this.Instance).VerticalAxisType;
	///
	/// <summary>Gets the graph point values for a specific channel.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="xUnit">The X axis unit.</param>
	/// <param name="yUnit">The Y axis unit.</param>
	/// <param name="axis">A member of VerticalAxis.</param>
	///
	/// <returns>An array of GraphPointImp containing graph points for channel.</returns>
	///
	///
	public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetValues(ch, xUnit, yUnit, axis);

	///
	/// <summary>Gets the graph point values for a specific channel.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="xUnit">The X axis unit.</param>
	/// <param name="yUnit">The Y axis unit.</param>
	/// <param name="axis">A member of VerticalAxis.</param>
	///
	/// <returns>An array of GraphPointImp containing graph points for channel.</returns>
	///
	///
	public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetValues(ch, xUnit, yUnit, axis);

	///
	/// <summary>Gets the graph point values for a specific channel.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="axis">A member of VerticalAxis.</param>
	///
	/// <returns>An array of GraphPointImp containing graph points for channel.</returns>
	///
	///
	public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetValues(ch, axis);

	///
	/// <summary>Gets the graph point values for a specific channel.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="axis">A member of VerticalAxis.</param>
	///
	/// <returns>An array of GraphPointImp containing graph points for channel.</returns>
	///
	///
	public GraphPoint[] GetValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetValues(ch, axis);

	///
	/// <summary>Gets the graph string text values for a specific channel, acquisition index and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specific channel.</param>
	/// <param name="xUnit">The X axis unit.</param>
	/// <param name="yUnit">The Y axis unit.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>A GraphStringPoint[] array of graph points with formatted text.</returns>
	///
	///
	public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetText(ch, xUnit, yUnit, axis);

	///
	/// <summary>Gets the graph string text values for a specific channel, acquisition index and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specific channel.</param>
	/// <param name="xUnit">The X axis unit.</param>
	/// <param name="yUnit">The Y axis unit.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>A GraphStringPoint[] array of graph points with formatted text.</returns>
	///
	///
	public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetText(ch, xUnit, yUnit, axis);

	///
	/// <summary>Gets the graph string text values for a specific channel, acquisition index and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specific channel.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>A GraphStringPoint[] array of graph points with formatted text.</returns>
	///
	///
	public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetText(ch, axis);

	///
	/// <summary>Gets the graph string text values for a specific channel, acquisition index and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specific channel.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>A GraphStringPoint[] array of graph points with formatted text.</returns>
	///
	///
	public GraphStringPoint[] GetText(int ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetText(ch, axis);

	///
	/// <summary>Gets the X axis values for a specific channel and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>The double[] array of X axis values.</returns>
	///
	///
	public double[] GetXValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetXValues(ch, axis);

	///
	/// <summary>Gets the X axis values for a specific channel, unit and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="unit">The X axis unit.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>The double[] array of X axis values.</returns>
	///
	///
	public double[] GetXValues(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetXValues(ch, unit, axis);

	///
	/// <summary>Gets the X axis values for a specific channel and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>The double[] array of X axis values.</returns>
	///
	///
	public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetXValues(ch, axis);

	///
	/// <summary>Gets the X axis values for a specific channel, unit and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="unit">The X axis unit.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>The double[] array of X axis values.</returns>
	///
	///
	public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetXValues(ch, unit, axis);

	///
	/// <summary>Gets array of the formatted x axis text values according to the current acquisition and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>A string[] array containing the formatted x axis text.</returns>
	///
	///
	public string[] GetXText(int ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetXText(ch, axis);

	///
	/// <summary>Gets array of the formatted x axis text values for a specific channel, unit and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="unit">The X axis unit.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>A string[] array containing the formatted x axis text.</returns>
	///
	///
	public string[] GetXText(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetXText(ch, unit, axis);

	///
	/// <summary>Gets array of the formatted x axis text values according to the current acquisition and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>A string[] array containing the formatted x axis text.</returns>
	///
	///
	public string[] GetXText(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetXText(ch, axis);

	///
	/// <summary>Gets array of the formatted x axis text values for a specific channel, unit and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="unit">The X axis unit.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>A string[] array containing the formatted x axis text.</returns>
	///
	///
	public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetXText(ch, unit, axis);

	///
	/// <summary>Gets the Y axis values of a specific channel and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>The double[] array of Y axis values.</returns>
	///
	///
	public double[] GetYValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetYValues(ch, axis);

	///
	/// <summary>Gets the Y axis values of a specific channel, unit and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="unit">The unit to which the y-axis should be converted.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>The double[] array of Y axis values.</returns>
	///
	///
	public double[] GetYValues(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetYValues(ch, unit, axis);

	///
	/// <summary>Gets the Y axis values of a specific channel and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>The double[] array of Y axis values.</returns>
	///
	///
	public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetYValues(ch, axis);

	///
	/// <summary>Gets the Y axis values of a specific channel, unit and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="unit">The unit to which the y-axis should be converted.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>The double[] array of Y axis values.</returns>
	///
	///
	public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetYValues(ch, unit, axis);

	///
	/// <summary>Gets array of the formatted y axis text values for a specific channel and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>A string[] array containing the formatted y axis text.</returns>
	///
	///
	public string[] GetYText(int ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetYText(ch, axis);

	///
	/// <summary>Gets array of the formatted y axis text values for a specific channel, unit and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="unit">The unit to which the y-axis should be converted.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>A string[] array containing the formatted y axis text.</returns>
	///
	///
	public string[] GetYText(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetYText(ch, unit, axis);

	///
	/// <summary>Gets array of the formatted y axis text values for a specific channel and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>A string[] array containing the formatted y axis text.</returns>
	///
	///
	public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetYText(ch, axis);

	///
	/// <summary>Gets array of the formatted y axis text values for a specific channel, unit and axis.</summary>
	///
	/// <param name="ch">The index to the current result of the specified channel.</param>
	/// <param name="unit">The unit to which the y-axis should be converted.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>A string[] array containing the formatted y axis text.</returns>
	///
	///
	public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetYText(ch, unit, axis);

	///
	/// <summary>Gets the X axis values for a specific channel and axis.</summary>
	///
	/// <param name="ch">The index to the specified channel.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>The double[] array of X axis values.</returns>
	///
	///
	public double[] GetAllXValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetAllXValues(ch, axis);

	///
	/// <summary>Gets the X axis values for a specific channel, unit and axis.</summary>
	///
	/// <param name="ch">The index to the specified channel.</param>
	/// <param name="unit">The X axis unit. </param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>The double[] array of X axis values.</returns>
	///
	///
	public double[] GetAllXValues(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetAllXValues(ch, unit, axis);

	///
	/// <summary>Gets the X axis values for a specific channel and axis.</summary>
	///
	/// <param name="ch">The index to the specified channel.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>The double[] array of X axis values.</returns>
	///
	///
	public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetAllXValues(ch, axis);

	///
	/// <summary>Gets the X axis values for a specific channel, unit and axis.</summary>
	///
	/// <param name="ch">The index to the specified channel.</param>
	/// <param name="unit">The X axis unit. </param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>The double[] array of X axis values.</returns>
	///
	///
	public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetAllXValues(ch, unit, axis);

	///
	/// <summary>Gets the Y axis values of a specific channel, unit, data series index and axis.</summary>
	///
	/// <param name="ch">The index to the specified channel.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>The double[] array of Y axis values.</returns>
	///
	///
	public double[] GetAllYValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetAllYValues(ch, axis);

	///
	/// <summary>Gets the Y axis values of a specific channel, unit, data series index and axis.</summary>
	///
	/// <param name="ch">The index to the specified channel.</param>
	/// <param name="unit">The unit to which the y-axis should be converted.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>The double[] array of Y axis values.</returns>
	///
	///
	public double[] GetAllYValues(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetAllYValues(ch, unit, axis);

	///
	/// <summary>Gets the Y axis values of a specific channel, unit, data series index and axis.</summary>
	///
	/// <param name="ch">The index to the specified channel.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>The double[] array of Y axis values.</returns>
	///
	///
	public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetAllYValues(ch, axis);

	///
	/// <summary>Gets the Y axis values of a specific channel, unit, data series index and axis.</summary>
	///
	/// <param name="ch">The index to the specified channel.</param>
	/// <param name="unit">The unit to which the y-axis should be converted.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	/// <returns>The double[] array of Y axis values.</returns>
	///
	///
	public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetAllYValues(ch, unit, axis);

	///
	/// <summary>Exports the graph data from the specified data source to the specified file name using the specified options and axis.</summary>
	/// <note>You may want to use the Xy2DataExportSpecification object to help you write the exportSpecification string.</note>
	///
	/// <param name="fileName">The data output file name.</param>
	/// <param name="exportSpecification">The list of data to be exported provided as a string.</param>
	/// <param name="selectedChannels">A boolean array specifying the channels to be exported. Values are ignored for specifications that specify the number of channels explicitly.</param>
	/// <param name="dataType">A member of the SourceDataType enumeration.</param>
	/// <param name="dataIndex">The zero-based index to the data series on the selected page.</param>
	/// <param name="axis">The VerticalAxis specifying the graph axis from which to export data.</param>
	/// <param name="append">Set to true to append the data to the file, or false to overwrite an existing file.</param>
	///
	///
	public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);

	///
	/// <summary>Exports the graph data from the specified data source to the specified file name using the specified options and axis.</summary>
	/// <note>You may want to use the Xy2DataExportSpecification object to help you write the exportSpecification string.</note>
	///
	/// <param name="fileName">The data output file name.</param>
	/// <param name="exportSpecification">The list of data to be exported provided as a string.</param>
	/// <param name="selectedChannels">A boolean array specifying the channels to be exported. Values are ignored for specifications that specify the number of channels explicitly.</param>
	/// <param name="dataType">A member of the SourceDataType enumeration.</param>
	/// <param name="dataIndex">The zero-based index to the data series on the selected page.</param>
	/// <param name="axis">The VerticalAxis specifying the graph axis from which to export data.</param>
	///
	///
	public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);

	///
	/// <summary>Exports the graph data from the specified data series to the specified file name using the specified options.</summary>
	/// <note>You may want to use the Xy2DataExportSpecification object to help you write the exportSpecification string.</note>
	///
	/// <param name="fileName">The data output file name.</param>
	/// <param name="exportSpecification">The list of data to be exported provided as a string.</param>
	/// <param name="selectedChannels">A boolean array specifying the channels to be exported. Values are ignored for specifications that specify the number of channels explicitly.</param>
	/// <param name="dataType">A member of the SourceDataType enumeration.</param>
	/// <param name="dataIndex">The zero-based index to the data series on the selected page.</param>
	///
	///
	public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex) => ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);

	///
	/// <summary>Sets channel visibility.</summary>
	///
	/// <param name="ch">The zero-based channel index.</param>
	/// <param name="visible">True if channel is visible, otherwise False.</param>
	///
	///
	public void SetChannelVisible(InputChannelIndex ch, bool visible) => ((IBaseXYGraph)this.Instance).SetChannelVisible(ch, visible);

	///
	/// <summary>Sets channel visibility.</summary>
	///
	/// <param name="ch">The zero-based channel index.</param>
	/// <param name="visible">True if channel is visible, otherwise False.</param>
	///
	///
	public void SetChannelVisible(int ch, bool visible) => ((IBaseXYGraph)this.Instance).SetChannelVisible(ch, visible);

	///
	/// <summary>Gets channel visibility.</summary>
	///
	/// <param name="ch">The zero-based channel index.</param>
	///
	/// <returns>True if channel is visible, otherwise False.</returns>
	///
	public bool GetChannelVisible(InputChannelIndex ch) => ((IBaseXYGraph)this.Instance).GetChannelVisible(ch);

	///
	/// <summary>Gets channel visibility.</summary>
	///
	/// <param name="ch">The zero-based channel index.</param>
	///
	/// <returns>True if channel is visible, otherwise False.</returns>
	///
	public bool GetChannelVisible(int ch) => ((IBaseXYGraph)this.Instance).GetChannelVisible(ch);

	///
	/// <summary>Define a result type for the right axis display. This changes the active setting!</summary>
	///
	/// <param name="resultType">The result type to be defined for the right axis display.</param>
	///
	///
	public void DefineRightAxisResult(MeasurementResultType resultType) => ((IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType);

	///
	/// <summary>Define a result type and a corresponding input for the right axis display. This changes the active setting!</summary>
	///
	/// <param name="resultType">The result type to be defined for the right axis display.</param>
	/// <param name="input">The input to be selected for the right axis display.</param>
	///
	///
	public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input) => ((IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType, input);

	///
	/// <summary>Clears the right axis result. This changes the active setting!</summary>
	///
	///
	public void ClearRightAxisResult() => ((IBaseXYGraph)this.Instance).ClearRightAxisResult();

	///
	/// <summary>Defines the derived right axis result (e.g. THD from Gain/Level) for the right axis. This changes the active setting!</summary>
	///
	/// <param name="sourceResultType">The source for the right result.</param>
	/// <param name="derivedResultType">The derived result to be defined for the right axis display.</param>
	///
	///
	public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType) => ((IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);

	///
	/// <summary>Defines the derived right axis result (e.g. THD from Gain/Level) for the right axis. This changes the active setting!</summary>
	///
	/// <param name="sourceResultType">The source for the right result.</param>
	/// <param name="sourceResultInput">The input selection to the right axis result.</param>
	/// <param name="derivedResultType">The derived result to be defined for the right axis display.</param>
	///
	///
	public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType) => ((IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);

	///
	/// <summary>Gets the x axis of the XY graph.</summary>
	///
	/// <value>Read only GraphAxis object.</value>
	///
	public GraphAxis XAxis => new GraphAxis(((IXYGraphSettings)this.Instance).XAxis);

	///
	/// <summary>Gets the left axis of the XY graph.</summary>
	///
	/// <value>Read only GraphAxis object.</value>
	///
	public GraphAxis YAxis => new GraphAxis(((IXYGraphSettings)this.Instance).YAxis);

	///
	/// <summary>Gets or sets whether the legend is visible.</summary>
	///
	/// <value>True to enable the legend, otherwise False.</value>
	///
	///
	public bool LegendVisible
	{
		// This and the display flags that follow write to IXYGraphSettings on the instance. Each
		// set changes the live view settings immediately. No batching or rollback happens here.
		get => ((IXYGraphSettings)this.Instance).LegendVisible;
		set => ((IXYGraphSettings)this.Instance).LegendVisible = value;
	}
	///
	/// <summary>Gets or sets whether the markers are visible.</summary>
	///
	/// <value>True to enable the markers visibility, otherwise False.</value>
	///
	///
	public bool ShowMarkers
	{
		// Marker visibility is a settings-interface passthrough. It applies to the whole graph,
		// not to one channel.
		get => ((IXYGraphSettings)this.Instance).ShowMarkers;
		set => ((IXYGraphSettings)this.Instance).ShowMarkers = value;
	}
	///
	/// <summary>Gets or sets whether the x axis labels are shown on the graph.</summary>
	///
	/// <value>True to show x axis labels, otherwise False.</value>
	///
	///
	public bool ShowXLabels
	{
		// X label visibility is independent of ShowYLabels. Each flag goes to the settings
		// interface separately.
		get => ((IXYGraphSettings)this.Instance).ShowXLabels;
		set => ((IXYGraphSettings)this.Instance).ShowXLabels = value;
	}
	///
	/// <summary>Gets or sets whether the y axis labels are shown on the graph.</summary>
	///
	/// <value>True to show y axis labels, otherwise False.</value>
	///
	///
	public bool ShowYLabels
	{
		// Y label visibility is stored on the instance. This wrapper adds no default of its own.
		get => ((IXYGraphSettings)this.Instance).ShowYLabels;
		set => ((IXYGraphSettings)this.Instance).ShowYLabels = value;
	}
	///
	/// <summary>Gets or sets which channel indicators are displayed on the graph.</summary>
	///
	/// <value>
	/// A member of ShowIndicatorsType. If the graph data is an FR sweep result, it
	/// will be None or Both. If the graph data is an FFT result, it will be None or Left.
	/// </value>
	///
	///
	public DalleVex.API.ShowIndicatorsType ShowIndicators
	{
		// The values allowed depend on the kind of result, as the value comment states: an FR
		// sweep gives None or Both, and an FFT gives None or Left. This wrapper passes any member
		// through unchecked, so the instance decides what happens with a value outside that set.
		get => ((IXYGraphSettings)this.Instance).ShowIndicators;
		set => ((IXYGraphSettings)this.Instance).ShowIndicators = value;
	}
	///
	/// <summary>Gets the number of acquisitions.</summary>
	///
	/// <value>An integer value of the acquisitions count.</value>
	///
	public int AcquisitionCount => ((IXYGraphSettings)this.Instance).AcquisitionCount;

	///
	/// <summary>Gets or sets the data points mode.</summary>
	///
	/// <value>A choice from DataPointsLimit item.</value>
	///
	///
	public DalleVex.API.NumberOfGraphPoints NumberOfDataPoints
	{
		// This selects the point-count mode. NumberOfDataPointsCount only has an effect together
		// with this mode; compare GetData, where pointCount is ignored when the mode is All.
		get => ((IXYGraphSettings)this.Instance).NumberOfDataPoints;
		set => ((IXYGraphSettings)this.Instance).NumberOfDataPoints = value;
	}
	///
	/// <summary>Gets or sets the data points count value.</summary>
	///
	/// <value>The possible graph points are 500-200000.</value>
	///
	///
	public int NumberOfDataPointsCount
	{
		// The range stated here, 500 to 200000, is not enforced by this wrapper. Values outside it
		// are passed to the instance as they are.
		get => ((IXYGraphSettings)this.Instance).NumberOfDataPointsCount;
		set => ((IXYGraphSettings)this.Instance).NumberOfDataPointsCount = value;
	}
	///
	/// <summary>Gets the number of the channels relative to the shown acquisition on active XY graph.</summary>
	///
	/// <value>An integer value of the monitor channels count.</value>
	///
	///
	public int ChannelCount => ((IXYGraphSettings)this.Instance).ChannelCount;
	///
	/// <summary>Gets the channel name array of the current acquisition shown on the XY graph.</summary>
	///
	/// <value>An Array of string object.</value>
	///
	///
	public string[] ChannelNames => ((IXYGraphSettings)this.Instance).ChannelNames;
	///
	/// <summary>Sets the graph to fit to the data. This changes the active setting!</summary>
	///
	///
	public void FitDataToView() => ((IXYGraphSettings)this.Instance).FitDataToView();

	///
	/// <summary>Gets the list of trace styles used in a specified graph.</summary>
	///
	/// <param name="dataType">The data series.</param>
	/// <param name="dataIndex">The zero-based index.</param>
	/// <param name="axis">The graph axis.</param>
	///
	/// <returns>A XYTraceStyle structure with the specified data.</returns>
	///
	///
	public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) => new XYTraceStyleCollection(((IXYGraphSettings)this.Instance).GetTraceStyles(dataType, dataIndex, axis));

	///
	/// <summary>Clears data for the given source and index. This changes the active setting!</summary>
	///
	/// <param name="index">The index into the data collection.</param>
	///
	///
	public void ClearData(int index) => ((IXYGraphSettings)this.Instance).ClearData(index);

	///
	/// <summary>Clears data for the given source and index. This changes the active setting!</summary>
	///
	/// <param name="dataType">The data source.</param>
	/// <param name="index">The index into the data collection.</param>
	///
	///
	public void ClearData(SourceDataType dataType, int index) => ((IXYGraphSettings)this.Instance).ClearData(dataType, index);

	///
	/// <summary>Gets data type (e.g. FRSweep, MultitoneSweep, CrosstalkSweep) by index.</summary>
	///
	/// <param name="index">The data index.</param>
	///
	/// <returns>Either FRSweep, MultitonSweep, or CrosstalkSweep depending on the data.</returns>
	///
	public SourceDataType GetDataType(int index) => ((IXYGraphSettings)this.Instance).GetDataType(index);

	///
	/// <summary>Gets data index by index (i.e. SelectedIndex).</summary>
	///
	/// <param name="index">The data index.</param>
	///
	/// <returns>Actual data index.</returns>
	///
	public int GetDataIndex(int index) => ((IXYGraphSettings)this.Instance).GetDataIndex(index);

	///
	/// <summary>Gets a value indicating if the result is currently visible in the UI.</summary>
	///
	/// <value>True if the result is visible in the UI and is accessible, otherwise false.</value>
	///
	///
	public bool IsVisible => ((IGraph)this.Instance).IsVisible;
	///
	/// <summary>Gets the active channel graph title.</summary>
	///
	/// <value>Graph title.</value>
	///
	///
	public GraphTitle Title => new GraphTitle(((IGraph)this.Instance).Title);

	///
	/// <summary>Gets a value indicating what measurement result is viewed.</summary>
	///
	/// <value>
	/// A dynamic result instance that is empty if there is no defined result.
	/// </value>
	///
	///
	public DynamicResultGraph Result => new DynamicResultGraph(((IGraph)this.Instance).Result);

	///
	/// <summary>Gets the net input value of the measurement.</summary>
	///
	/// <value>A read only TelviRixInputSelection.</value>
	///
	///
	public DalleVex.API.TelviRixInputSelection Input => ((IGraph)this.Instance).Input;

	///
	/// <summary>Gets the derived result types that can be created.</summary>
	///
	/// <value>A DerivedResult array.</value>
	///
	///
	public DalleVex.API.MeasurementResultType[] DerivedResultTypes => ((IGraph)this.Instance).DerivedResultTypes;

	///
	/// <summary>Gets the derived result types that can be created.</summary>
	///
	/// <value>A localized DerivedResult name string array.</value>
	///
	///
	public string[] DerivedResultTypeNames => ((IGraph)this.Instance).DerivedResultTypeNames;

	///
	/// <summary>Returns the timestamp of the result.</summary>
	///
	/// <value>A DateTime structure containing the results timestamp.</value>
	///
	///
	public DateTime TimeStamp => ((IGraph)this.Instance).TimeStamp;

	///
	/// <summary>Returns any measurement message associated with the result.</summary>
	///
	/// <value>A localized message string.</value>
	///
	///
	public string Message => ((IGraph)this.Instance).Message;
	///
	/// <summary>Shows or activates the graph view.</summary>
	///
	///
	public void Show() => ((IGraph)this.Instance).Show();

	///
	/// <summary>Writes the current view image to a file.</summary>
	///
	/// <param name="filename">The filename of the image to generate.</param>
	/// <param name="type">The type of image to save.</param>
	///
	///
	public void Save(string filename, GraphImageType type) => ((IGraph)this.Instance).Save(filename, type);

	///
	/// <summary>Writes the current view image to a file with given dimensions.</summary>
	///
	/// <param name="filename">The filename of the image to generate.</param>
	/// <param name="type">The type of image to save.</param>
	/// <param name="width">The width of the image to save in pixels.</param>
	/// <param name="height">The height of the image to save in pixels.</param>
	///
	///
	public void Save(string filename, GraphImageType type, int width, int height) => ((IGraph)this.Instance).Save(filename, type, width, height);

	///
	/// <summary>Writes the current view image to a file with a selectable image format and image size.</summary>
	///
	/// <param name="fileName">The filename of the image to generate.</param>
	/// <param name="format">The format of the image to save.</param>
	///
	///
	public void SaveReport(string fileName, ReportExportFormat format) => ((IGraph)this.Instance).SaveReport(fileName, format);

	///
	/// <summary>Copy the view to the windows clipboard.</summary>
	///
	///
	public void CopyToClipboard() => ((IGraph)this.Instance).CopyToClipboard();

	///
	/// <summary>Add a derived result (such as THD from FFT) and return it.</summary>
	///
	/// <param name="derivedResultType">The type of derived result to add.</param>
	///
	/// <returns>Returns the derived result.</returns>
	///
	public Graph AddDerivedResult(DalleVex.API.MeasurementResultType derivedResultType) => new Graph(((IGraph)this.Instance).AddDerivedResult(derivedResultType));

	///
	/// <summary>Add a derived result (such as THD from FFT) and return it.</summary>
	///
	/// <param name="derivedResultTypeName">The type of derived result to add.</param>
	///
	/// <returns>Returns the derived result.</returns>
	///
	public Graph AddDerivedResult(string derivedResultTypeName) => new Graph(((IGraph)this.Instance).AddDerivedResult(derivedResultTypeName));

	///
	/// <summary>Sets zoom pan to the original setting.</summary>
	///
	///
	public void SetZoomPanToOriginal() => ((IGraph)this.Instance).SetZoomPanToOriginal();

	///
	/// <summary>Gets or sets the user visible result name.</summary>
	///
	/// <value>Result name.</value>
	///
	///
	public string Name
	{
		// The name is read from and written to the sequence-result interface. It is the
		// user-visible result name and is separate from Title.
		get => ((ISequenceResultGraph)this.Instance).Name;
		set => ((ISequenceResultGraph)this.Instance).Name = value;
	}
	///
	/// <summary>Returns if the result is valid.</summary>
	///
	/// <value>A boolean indicating if the result is valid.</value>
	///
	///
	public bool IsValid => ((ISequenceResultGraph)this.Instance).IsValid;

	///
	/// <summary>Gets the result view type (e.g. GraphView).</summary>
	///
	/// <value>GraphView.</value>
	///
	///
	public DalleVex.API.MeasurementResultType ViewType => ((ISequenceResultGraph)this.Instance).ViewType;

	///
	/// <summary>Gets or sets whether this result is viewable.</summary>
	///
	/// <value>True (default) if this result is viewable, otherwise false.</value>
	///
	///
	public bool Checked
	{
		// Checked controls whether the result is viewable, and it defaults to true. Clearing it
		// writes through to the sequence result.
		get => ((ISequenceResultGraph)this.Instance).Checked;
		set => ((ISequenceResultGraph)this.Instance).Checked = value;
	}
	///
	/// <summary>Gets a value indicating whether the result is a source result.</summary>
	///
	/// <value>True if the result is a source result, otherwise false.</value>
	///
	///
	public bool IsSource => ((ISequenceResultGraph)this.Instance).IsSource;

	///
	/// <summary>Gets a value indicating whether the result is a derived result.</summary>
	///
	/// <value>True if the result is a derived result, otherwise false.</value>
	///
	///
	public bool IsDerived => ((ISequenceResultGraph)this.Instance).IsDerived;
	///
	/// <summary>Gets a value indicating whether this window is docked or in a separate, floating window.</summary>
	///
	/// <value>Returns True if this window is docked, otherwise False.</value>
	///
	///
	public bool IsDocked => ((IDockableWindowBase)this.Instance).IsDocked;

	///
	/// <summary>Tries to dock this window.</summary>
	///
	///
	public void Dock() => ((IDockableWindowBase)this.Instance).Dock();

	///
	/// <summary>Tries to undock this window. Will undock this window to its default position, or it's last floating position.</summary>
	///
	///
	public void Undock() => ((IDockableWindowBase)this.Instance).Undock();
	///
	/// <summary>Gets the compatible export data specification strings.</summary>
	///
	/// <value>Read only string array of global data specification names.</value>
	///
	///
	public string[] ExportDataSpecifications => ((IXYGraphExport)this.Instance).ExportDataSpecifications;

	///
	/// <summary>Gets or sets the graph's export data specification.</summary>
	///
	/// <value>A string containing the properly formatted export data specification.</value>
	///
	///
	public string ExportSpecification
	{
		// The export specification is stored on the instance. Setting it replaces the graph's
		// current specification string. ExportDataSpecifications lists the compatible names.
		get => ((IXYGraphExport)this.Instance).ExportSpecification;
		set => ((IXYGraphExport)this.Instance).ExportSpecification = value;
	}
	///
	/// <summary>Creates a new blank data export specification string.</summary>
	///
	/// <returns>The Xy2DataExportSpecification structure.</returns>
	///
	///
	public DalleVex.API.XyDataExportSpecification CreateExportSpecification() => new XyDataExportSpecification(((IXYGraphExport)this.Instance).CreateExportSpecification());

	///
	/// <summary>Exports the graph data to the specified file name using the specified options.</summary>
	/// <note>You may want to use the Xy2DataExportSpecification object to help you write the exportSpecification string.</note>
	///
	/// <param name="fileName">The data output file name.</param>
	/// <param name="xUnit">The x-axis unit (or empty string for default units).</param>
	/// <param name="yUnit">The y-axis unit (or empty string for default units).</param>
	///
	///
	public void ExportData(string fileName, string xUnit, string yUnit) => ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit);

	///
	/// <summary>Exports the graph data from the specified data series to the specified file name using the specified options.</summary>
	/// <note>You may want to use the Xy2DataExportSpecification object to help you write the exportSpecification string.</note>
	///
	/// <param name="fileName">The data output file name.</param>
	/// <param name="xUnit">The x-axis unit (or empty string for default units).</param>
	/// <param name="yUnit">The y-axis unit (or empty string for default units).</param>
	/// <param name="dataType">A member of the SourceDataType enumeration.</param>
	/// <param name="dataIndex">The zero-based index to the data series on the selected page.</param>
	///
	///
	public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) => ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);

	///
	/// <summary>Exports the graph data from the specified data source to the specified file name using the specified options and axis.</summary>
	/// <note>You may want to use the Xy2DataExportSpecification object to help you write the exportSpecification string.</note>
	///
	/// <param name="fileName">The data output file name.</param>
	/// <param name="xUnit">The x-axis unit (or empty string for default units).</param>
	/// <param name="yUnit">The y-axis unit (or empty string for default units).</param>
	/// <param name="dataType">A member of the SourceDataType enumeration.</param>
	/// <param name="dataIndex">The zero-based index to the data series on the selected page.</param>
	/// <param name="axis">The VerticalAxis specifying the graph axis from which to export data.</param>
	///
	///
	public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) => ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);

	///
	/// <summary>Exports the graph data from the specified data source to the specified file name using the specified options and axis.</summary>
	/// <note>You may want to use the Xy2DataExportSpecification object to help you write the exportSpecification string.</note>
	///
	/// <param name="fileName">The data output file name.</param>
	/// <param name="xUnit">The x-axis unit (or empty string for default units).</param>
	/// <param name="yUnit">The y-axis unit (or empty string for default units).</param>
	/// <param name="dataType">A member of the SourceDataType enumeration.</param>
	/// <param name="dataIndex">The zero-based index to the data series on the selected page.</param>
	/// <param name="axis">The VerticalAxis specifying the graph axis from which to export data.</param>
	/// <param name="append">Set to true to append the data to the file, or false to overwrite an existing file.</param>
	///
	///
	public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);

	///
	/// <summary>Loads export specification object.</summary>
	///
	/// <param name="fileName">The file name.</param>
	/// <param name="replaceIfExists">If true, replaces any existing file name. If false and the file already exists, the export specification will not be loaded.</param>
	///
	/// <returns>The Xy2DataExportSpecification structure.</returns>
	///
	///
	public DalleVex.API.XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) => new XyDataExportSpecification(((IXYGraphExport)this.Instance).LoadExportSpecification(fileName, replaceIfExists));

	///
	/// <summary>Exports the graph data to the specified file name using the specified options.</summary>
	/// <note>You may want to use the Xy2DataExportSpecification object to help you write the exportSpecification string.</note>
	///
	/// <param name="fileName">The data output file name.</param>
	/// <param name="exportSpecification">The list of data to be exported provided as a string.</param>
	///
	///
	public void ExportData(string fileName, string exportSpecification) => ((IXYGraphExport)this.Instance).ExportData(fileName, exportSpecification);

	///
	/// <summary>Creates an import data object for the XY graph.</summary>
	///
	/// <param name="xUnit">X Unit of the data to be imported.</param>
	/// <param name="yUnit">Y Unit of the data to be imported.</param>
	///
	/// <returns>A XYImportData object populated with import data.</returns>
	///
	///
	public DalleVex.API.XYImportData CreateImportDataObject(string xUnit, string yUnit) => new XYImportData(((IXYGraphDataImport)this.Instance).CreateImportDataObject(xUnit, yUnit));

	///
	/// <summary>Imports data from the import data object populated by the CreateXYImportData method.</summary>
	///
	/// <param name="importData">An XYImportData object for importing to a XY graph.</param>
	///
	///
	public void ImportData(XYImportData importData) => ((IXYGraphDataImport)this.Instance).ImportData(importData.Instance);

	///
	/// <summary>Imports simple data from a comma separated values (csv) file. For the XY graph only.</summary>
	///
	/// <param name="fileName">File containing the data to be imported.</param>
	/// <param name="axis">Indicates the channel to be included for left or right axis graph.</param>
	///
	///
	public void ImportData(string fileName, VerticalAxis axis) => ((IXYGraphDataImport)this.Instance).ImportData(fileName, axis);
	///
	/// <summary>Gets the source result.</summary>
	///
	/// <value>Read only Graph.</value>
	///
	public Graph Source => new Graph(((IDerivedResult)this.Instance).Source);
}
/// \endcond
}
