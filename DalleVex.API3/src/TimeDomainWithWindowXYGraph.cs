using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;

using DalleVex.API;

namespace DalleVex.API3
{
/// <summary> Represents a time domain XY graph with a time window.</summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDual)]
public sealed class TimeDomainWithWindowXYGraph
{
	/// <summary>
	/// Every member of this wrapper forwards to this one object. Members outside the time-window
	/// settings cast it to a narrower interface (IXYGraph, IXYGraphWithLimits, IBaseXYGraph,
	/// IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport,
	/// IXYGraphDataImport), so the object passed in must implement all of them or the first such
	/// call throws InvalidCastException.
	/// </summary>
	internal ITimeDomainWithWindowXYGraph Instance { get; }

	/// <summary>
	/// Only code inside this assembly can build the wrapper. No null check is made here, so a null
	/// instance fails only on first use, as a NullReferenceException from whichever member is
	/// called.
	/// </summary>
	internal TimeDomainWithWindowXYGraph(ITimeDomainWithWindowXYGraph instance)
	{
		// The reference is stored and never replaced, so every setting read or written through
		// this wrapper acts on the same underlying graph for the wrapper's whole life.
		Instance = instance;
	}

	/// <summary>
	/// Enables or disables upating the time window automatically for each new data transfer block.
	/// </summary>
	public bool TimeWindowAutoStart
	{
		get
		{
			return Instance.TimeWindowAutoStart;
		}
		set
		{
			Instance.TimeWindowAutoStart = value;
		}
	}
	/// <summary>
	/// Controls the start time of the time window used for spectrum calculations.
	/// </summary>
	public DoubleSetting TimeWindowStart
	{
		get
		{
			// A new DoubleSetting wrapper is created on each read, so two reads give two different
			// wrapper objects. Changes go through whichever wrapper is used, to the setting it
			// wraps.
			return new DoubleSetting(Instance.TimeWindowStart);
		}
	}
	/// <summary>
	/// Controls the end time of the time window used for spectrum calculations.
	/// </summary>
	public DoubleSetting TimeWindowEnd
	{
		get
		{
			// Same pattern as TimeWindowStart: each read wraps the end-time setting anew. Nothing
			// here checks that the end lies after the start.
			return new DoubleSetting(Instance.TimeWindowEnd);
		}
	}
	/// <summary>
	/// Gets or sets the taper type.
	/// </summary>
	public TaperType TaperType
	{
		get
		{
			return (TaperType)Instance.TaperType;
		}
		set
		{
			Instance.TaperType = (DalleVex.API.TaperType)value;
		}
	}
	/// <summary>
	/// Controls the start taper width (%)
	/// </summary>
	public DoubleSetting StartTaperWidth
	{
		get
		{
			// Each read wraps the start taper width anew. This wrapper sets no range on the
			// percentage.
			return new DoubleSetting(Instance.StartTaperWidth);
		}
	}
	/// <summary>
	/// Controls the end taper width (%)
	/// </summary>
	public DoubleSetting EndTaperWidth
	{
		get
		{
			// Each read wraps the end taper width anew. This wrapper sets no range on the
			// percentage.
			return new DoubleSetting(Instance.EndTaperWidth);
		}
	}
	/// <summary>
	/// Gets or sets the type of the time window.
	/// </summary>
	public TimeWindowType TimeWindowType
	{
		get
		{
			return (TimeWindowType)Instance.TimeWindowType;
		}
		set
		{
			Instance.TimeWindowType = (DalleVex.API.TimeWindowType)value;
		}
	}
	/// <summary>
	/// Gets or sets whether interpolation is on.
	/// </summary>
	public bool InterpolationOn
	{
		get
		{
			return Instance.InterpolationOn;
		}
		set
		{
			Instance.InterpolationOn = value;
		}
	}


	/// <summary>
	/// Gets the data values for a given input channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="axis">Vertical axis type.</param>
	public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
	{
		// Each of the channel-indexed overloads exists twice, once taking InputChannelIndex and
		// once taking a plain int, so that both script and typed callers can name a channel. Both
		// forms forward the channel unchanged.
		return ((IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the data values for a given input channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="axis">Vertical axis type.</param>
	public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the data values for a given input channel and acquisition number, converted to the specified units, on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="yUnit">y-axis unit.</param>
	/// <param name="axis">Vertical axis type.</param>
	public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the data values for a given input channel and acquisition number, converted to the specified units, on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="yUnit">y-axis unit.</param>
	/// <param name="axis">Vertical axis type.</param>
	public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the string data values for a given input channel and acquisition number, with units as defined by the currently selected graph units.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="axis">Vertical axis type.</param>
	public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the string data values for a given input channel and acquisition number, with units as defined by the currently selected graph units.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="axis">Vertical axis type.</param>
	public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the string data values for a given input channel and acquisition number, converted to the specified units.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="yUnit">y-axis unit.</param>
	/// <param name="axis">Vertical axis type.</param>
	public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the string data values for a given input channel and acquisition number, converted to the specified units.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="yUnit">y-axis unit.</param>
	/// <param name="axis">Vertical axis type.</param>
	public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X data values (with units as defined by the currently selected graph units) for the specified channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X data values (with units as defined by the currently selected graph units) for the specified channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X data values (in the specified units) for the specified channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X data values (in the specified units) for the specified channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X string data values (with units as defined by the currently selected graph units) for the specified channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="axis">Vertical axis type.</param>
	public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X string data values (with units as defined by the currently selected graph units) for the specified channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="axis">Vertical axis type.</param>
	public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X string data values, converted to the specified units, for the specified channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="axis">Vertical axis type.</param>
	public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X string data values, converted to the specified units, for the specified channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="axis">Vertical axis type.</param>
	public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
	}

	/// <summary>
	/// Gets the Y data values (with units as defined by the currently selected graph units) for the specified channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y data values (with units as defined by the currently selected graph units) for the specified channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y data values (in the specified units) for the specified channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="yUnit">y-axis unit.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y data values (in the specified units) for the specified channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="yUnit">y-axis unit.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y string data values (with units as defined by the currently selected graph units) for the specified channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="axis">Vertical axis type.</param>
	public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y string data values (with units as defined by the currently selected graph units) for the specified channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="axis">Vertical axis type.</param>
	public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y string data values, converted to the specified units, for the specified channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="yUnit">y-axis unit.</param>
	/// <param name="axis">Vertical axis type.</param>
	public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y string data values, converted to the specified units, for the specified channel and acquisition number on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="acquisitionNumber">Acquisition number (0-based).</param>
	/// <param name="yUnit">y-axis unit.</param>
	/// <param name="axis">Vertical axis type.</param>
	public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets XYValues object, which provides all info this graph displayed.
	/// </summary>
	/// <param name="dataType">The type of data (result or throughput).</param>
	/// <param name="dataIndex">(For results) the result index. (For throughputs) the throughput index. Ignored for continuous.</param>
	public XYValues GetData(SourceDataType dataType, int dataIndex)
	{
		// The result is wrapped in a new XYValues on every call. For continuous data, dataIndex is
		// passed through even though it is documented as ignored.
		return new XYValues(((IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
	}

	/// <summary>
	/// Gets XYValues object, which provides all info this graph displayed. Note: if data exceeds the given pointCount, at most the given pointCount will be returned.
	/// </summary>
	/// <param name="dataType">The type of data (result or throughput).</param>
	/// <param name="dataIndex">(For results) the result index. (For throughputs) the throughput index. Ignored for continuous.</param>
	/// <param name="numberOfGraphPoints">A value that specifies which graph points should be returned.</param>
	/// <param name="pointCount">The number data points to retrieve from the data difference specified by the numberOfGraphPoints argument.</param>
	public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
	{
		// The pointCount is passed through without any check. A zero or negative count reaches the
		// underlying graph as given.
		return new XYValues(((IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
	}

	/// <summary>
	/// Returns whether the specified data type, data index, and orientation has data.
	/// </summary>
	/// <param name="dataType">The type of data (result or throughput).</param>
	/// <param name="dataIndex">(For results) the result index. (For throughputs) the throughput index. Ignored for continuous.</param>
	/// <param name="axis">Which axis to check for data.</param>
	public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
	}


	/// <summary>
	/// Obtains or sets whether limit lines track the first channel.
	/// </summary>
	public bool TrackFirstLimitChannel
	{
		get
		{
			// This and the other limit members are reached by casting to the limits interface, so
			// they depend on the instance supporting limits.
			return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel;
		}
		set
		{
			((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value;
		}
	}
	/// <summary>
	/// Obtains a Limit object corresponding to the lower limit of the left Y-axis.
	/// </summary>
	public GraphLimit LowerLimit
	{
		get
		{
			// A new GraphLimit is created per read. Caching it keeps one wrapper but does not
			// freeze the limit's values.
			return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit);
		}
	}
	/// <summary>
	/// Obtains a Limit object corresponding to the upper limit of the left Y-axis.
	/// </summary>
	public GraphLimit UpperLimit
	{
		get
		{
			return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit);
		}
	}
	/// <summary>
	/// Obtains a Limit object corresponding to the lower limit of the right Y-axis.
	/// </summary>
	public GraphLimit LowerLimitRight
	{
		get
		{
			return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight);
		}
	}
	/// <summary>
	/// Obtains a Limit object corresponding to the upper limit of the right Y-axis.
	/// </summary>
	public GraphLimit UpperLimitRight
	{
		get
		{
			return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight);
		}
	}
	/// <summary>
	/// Controls how data is evaluated against the lower and upper limits to determine whether a measurement passes or fails.
	/// </summary>
	public FailureConditionType FailureCondition
	{
		get
		{
			return (FailureConditionType)((IXYGraphWithLimits)Instance).FailureCondition;
		}
		set
		{
			((IXYGraphWithLimits)Instance).FailureCondition = (DalleVex.API.FailureConditionType)value;
		}
	}
	/// <summary>
	/// Clears the limit lines.
	/// </summary>
	public void ClearLimits()
	{
		((IXYGraphWithLimits)Instance).ClearLimits();
	}

	/// <summary>
	/// Specifies whether or not cursor are shown for the graph results.
	/// </summary>
	public bool ShowCursors
	{
		get
		{
			// Cursor and axis members use the base XY graph interface, not the time-window one.
			return ((IBaseXYGraph)Instance).ShowCursors;
		}
		set
		{
			((IBaseXYGraph)Instance).ShowCursors = value;
		}
	}
	/// <summary>
	/// Obtains the Delta Cursor object.
	/// </summary>
	public DeltaCursor DeltaCursor
	{
		get
		{
			return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor);
		}
	}
	/// <summary>
	/// Obtains the Primary Cursor object.
	/// </summary>
	public XYCursor PrimaryCursor
	{
		get
		{
			return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor);
		}
	}
	/// <summary>
	/// Obtains the Secondary Cursor object.
	/// </summary>
	public XYCursor SecondaryCursor
	{
		get
		{
			return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor);
		}
	}
	/// <summary>
	/// Obtains the left vertical axis.
	/// </summary>
	public GraphAxis LeftAxis
	{
		get
		{
			return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis);
		}
	}
	/// <summary>
	/// Obtains the right vertical axis.
	/// </summary>
	public GraphAxis RightAxis
	{
		get
		{
			return new GraphAxis(((IBaseXYGraph)Instance).RightAxis);
		}
	}
	/// <summary>
	/// Whether or not a result source has been defined for the right axis. 
	/// </summary>
	public bool IsRightAxisResultDefined
	{
		get
		{
			return ((IBaseXYGraph)Instance).IsRightAxisResultDefined;
		}
	}
	/// <summary>
	/// Obtains the result object for displaying in the right Y axis of the graph. This property is defined or set using the DefineRightAxisResult method. The results are loaded into a normalized value 0-1.
	/// </summary>
	public DynamicResultGraph RightAxisResult
	{
		get
		{
			// A wrapper is created even when no right-axis result has been defined. Check
			// IsRightAxisResultDefined before using it.
			return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult);
		}
	}
	/// <summary>
	/// Whether or not the orientation of the source result is vertical. If true, the result will be displayed automatically on the right vertical axis of the graph.
	/// </summary>
	public bool IsRightAxisResult
	{
		get
		{
			return ((IBaseXYGraph)Instance).IsRightAxisResult;
		}
	}
	/// <summary>
	/// Gets the VerticalAxis value (left, right, or both) of this graph.
	/// </summary>
	public VerticalAxis VerticalAxisType
	{
		get
		{
			return (VerticalAxis)((IBaseXYGraph)Instance).VerticalAxisType;
		}
	}

	/// <summary>
	/// Gets the data values (with units as defined by the currently selected graph units) for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="axis">Vertical axis type.</param>
	public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
	{
		// These overloads take no acquisition number and forward to the base graph interface. The
		// overloads above take one and forward to IXYGraph instead.
		return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the data values (with units as defined by the currently selected graph units) for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="axis">Vertical axis type.</param>
	public GraphPoint[] GetValues(int ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the data values, converted to the specified units, for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="yUnit">y-axis unit.</param>
	/// <param name="axis">Vertical axis type.</param>
	public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the data values, converted to the specified units, for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="yUnit">y-axis unit.</param>
	/// <param name="axis">Vertical axis type.</param>
	public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the string data values (with units as defined by the currently selected graph units) for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="axis">Vertical axis type.</param>
	public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the string data values (with units as defined by the currently selected graph units) for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="axis">Vertical axis type.</param>
	public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the string data values, converted to the specified units, for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="yUnit">y-axis unit.</param>
	/// <param name="axis">Vertical axis type.</param>
	public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the string data values, converted to the specified units, for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="yUnit">y-axis unit.</param>
	/// <param name="axis">Vertical axis type.</param>
	public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X data values (with units as defined by the currently selected graph units) for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X data values (with units as defined by the currently selected graph units) for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetXValues(int ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X data values in the specified units for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="unit">The unit from which to get the data.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X data values in the specified units for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="unit">The unit from which to get the data.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetXValues(int ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X string data values (with units as defined by the currently selected graph units) for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="axis">Vertical axis type.</param>
	public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X string data values (with units as defined by the currently selected graph units) for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="axis">Vertical axis type.</param>
	public string[] GetXText(int ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X string data values, converted to the specified units, for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="unit">The units from which to get the data.</param>
	/// <param name="axis">Vertical axis type.</param>
	public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X string data values, converted to the specified units, for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="unit">The units from which to get the data.</param>
	/// <param name="axis">Vertical axis type.</param>
	public string[] GetXText(int ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
	}

	/// <summary>
	/// Gets the Y data values (with units as defined by the currently selected graph units) for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y data values (with units as defined by the currently selected graph units) for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetYValues(int ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y data values, converted to the specified units, for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="unit">The unit from which to get the data.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y data values, converted to the specified units, for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="unit">The unit from which to get the data.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetYValues(int ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y string data values (with units as defined by the currently selected graph units) for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="axis">Vertical axis type.</param>
	public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y string data values (with units as defined by the currently selected graph units) for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="axis">Vertical axis type.</param>
	public string[] GetYText(int ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y string data values, converted to the specified units, for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="unit">The unit from which to get the data.</param>
	/// <param name="axis">Vertical axis type.</param>
	public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y string data values, converted to the specified units, for the specified channel on the specified axis.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="unit">The unit from which to get the data.</param>
	/// <param name="axis">Vertical axis type.</param>
	public string[] GetYText(int ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
	}

	/// <summary>
	/// Gets the X data values (with units as defined by the currently selected graph units) for the specified channel on the specified axis. This method will obtain all the data points (if available) and does not utilize the Number Of Graph Points setting.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
	{
		// The GetAll forms ignore the NumberOfDataPoints setting, as documented, so the arrays
		// they return can be much longer than the ones from GetXValues.
		return ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X data values (with units as defined by the currently selected graph units) for the specified channel on the specified axis. This method will obtain all the data points (if available) and does not utilize the Number Of Graph Points setting.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetAllXValues(int ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X data values in the specified units for the specified channel on the specified axis. This method will obtain all the data points (if available) and does not utilize the Number Of Graph Points setting.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="unit">The units from which to get the data.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the X data values in the specified units for the specified channel on the specified axis. This method will obtain all the data points (if available) and does not utilize the Number Of Graph Points setting.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="unit">The units from which to get the data.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
	}

	/// <summary>
	/// Gets the Y data values (with units as defined by the currently selected graph units) for the specified channel on the specified axis. This method will obtain all the data points (if available) and does not utilize the Number Of Graph Points setting.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y data values (with units as defined by the currently selected graph units) for the specified channel on the specified axis. This method will obtain all the data points (if available) and does not utilize the Number Of Graph Points setting.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetAllYValues(int ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y data values, converted to the specified units, for the specified channel on the specified axis. This method will obtain all the data points (if available) and does not utilize the Number Of Graph Points setting.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="unit">The unit from which to get the data.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Gets the Y data values, converted to the specified units, for the specified channel on the specified axis. This method will obtain all the data points (if available) and does not utilize the Number Of Graph Points setting.
	/// </summary>
	/// <param name="ch">Input channel index.</param>
	/// <param name="unit">The unit from which to get the data.</param>
	/// <param name="axis">Vertical axis type.</param>
	public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
	}

	/// <summary>
	/// Exports data for the specified channels to the given folder using the specified export specification and data type and index.
	/// </summary>
	/// <param name="fileName">Full filename or directory (<see langword="string"/>) to export to.</param>
	/// <param name="exportSpecification">The export specification.</param>
	/// <param name="selectedChannels">An boolean array specifying which channels should be exported.</param>
	/// <param name="dataType">The type of data (result or throughput).</param>
	/// <param name="dataIndex">(For results) the result index. (For throughputs) the throughput index. Ignored for continuous.</param>
	public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
	{
		((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
	}
	/// <summary>
	/// Exports data for the specified channels to the given folder using the specified export specification and data type, index and orientation.
	/// </summary>
	/// <param name="fileName">Full filename or directory (<see langword="string"/>) to export to.</param>
	/// <param name="exportSpecification">The export specification.</param>
	/// <param name="selectedChannels">An boolean array specifying which channels should be exported.</param>
	/// <param name="dataType">The type of data (result or throughput).</param>
	/// <param name="dataIndex">(For results) the result index. (For throughputs) the throughput index. Ignored for continuous.</param>
	/// <param name="axis">Which axis to export data from.</param>
	public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
	{
		((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Exports data for the specified channels to the given folder using the specified export specification and data type, index and orientation.
	/// </summary>
	/// <param name="fileName">Full filename or directory (<see langword="string"/>) to export to.</param>
	/// <param name="exportSpecification">The export specification.</param>
	/// <param name="selectedChannels">An boolean array specifying which channels should be exported.</param>
	/// <param name="dataType">The type of data (result or throughput).</param>
	/// <param name="dataIndex">(For results) the result index. (For throughputs) the throughput index. Ignored for continuous.</param>
	/// <param name="axis">Which axis to export data from.</param>
	/// <param name="append">File will be appended if True and creates file if it does not yet exists, if False the file will by overwritten</param>
	public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
	{
		((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
	}

	/// <summary>
	/// Sets the visibility of the channel index in the graph
	/// </summary>
	/// <param name="ch">The input channel index.</param>
	/// <param name="visible">Specifies whether or not the channel is shown in the graph.</param>
	public void SetChannelVisible(InputChannelIndex ch, bool visible)
	{
		((IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
	}
	/// <summary>
	/// Sets the visibility of the channel index in the graph
	/// </summary>
	/// <param name="ch">The input channel index.</param>
	/// <param name="visible">Specifies whether or not the channel is shown in the graph.</param>
	public void SetChannelVisible(int ch, bool visible)
	{
		((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
	}

	/// <summary>
	/// Gets the visibility of the channel index in the graph
	/// </summary>
	/// <param name="ch">The input channel index.</param>
	public bool GetChannelVisible(InputChannelIndex ch)
	{
		return ((IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
	}
	/// <summary>
	/// Gets the visibility of the channel index in the graph
	/// </summary>
	/// <param name="ch">The input channel index.</param>
	public bool GetChannelVisible(int ch)
	{
		return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
	}

	/// <summary>
	/// Define the right axis result as either reacting to overall level or a vertical graph. Please see the supported measurement types parameter descriptions for a complete list of supported measurement types.
	/// </summary>
	/// <param name="resultType">The measurement result type, supported values: Level, Frequency Response, Impulse Response, Step Response, Volume Fader Response, Spectrum, Narrowband Spectrum, FFT, IMD, TDH+N, Dither, Spectrogram, Envelope Time Response</param>
	public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
	{
		((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());
	}
	/// <summary>
	/// Define the right axis result as either reacting to overall level or a vertical graph. Please see the supported measurement types parameter descriptions for a complete list of supported measurement types.
	/// </summary>
	/// <param name="resultType">The measurement result type, supported values: Level, Frequency Response, Impulse Response, Step Response, Volume Fader Response, Spectrum, Narrowband Spectrum, FFT, IMD, TDH+N, Dither, Spectrogram, Envelope Time Response</param>
	/// <param name="input">The input selection. If this parameter is null or an empty string, then only measurements on the first available input channel will be processed.</param>
	public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
	{
		((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
	}
	/// <summary>
	/// Clears the already defined right axis result.
	/// </summary>
	public void ClearRightAxisResult()
	{
		((IBaseXYGraph)Instance).ClearRightAxisResult();
	}

	/// <summary>
	/// Define the right axis result as a derived result. This is useful for viewing something like the Amplitude plot of the IMD or THD-N measurements.
	/// </summary>
	/// <param name="sourceResultType">The source measurement result type. Supported values: IMD, TDH+N</param>
	/// <param name="derivedResultType">The derived measurement result type - Frequency plot</param>
	public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
	{
		((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
	}
	/// <summary>
	/// Define the right axis result as a derived result. This is useful for viewing something like the Amplitude plot of the IMD or THD-N measurements.
	/// </summary>
	/// <param name="sourceResultType">The source measurement result type. Supported values: IMD, TDH+N</param>
	/// <param name="sourceResultInput">The source result input. If this parameter is null or an empty string, then only measurements on the first available input channel will be processed.</param>
	/// <param name="derivedResultType">The derived measurement result type - Frequency plot</param>
	public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
	{
		((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
	}

	/// <summary>
	/// Obtains the X-axis object or module.
	/// </summary>
	public GraphAxis XAxis
	{
		get
		{
			// XAxis and YAxis come from the settings interface. LeftAxis and RightAxis come from
			// the base graph interface.
			return new GraphAxis(((IXYGraphSettings)Instance).XAxis);
		}
	}
	/// <summary>
	/// Obtains the Y-axis object or module.
	/// </summary>
	public GraphAxis YAxis
	{
		get
		{
			return new GraphAxis(((IXYGraphSettings)Instance).YAxis);
		}
	}
	/// <summary>
	/// Specifies whether or not the legends for the curves are shown on the graph.
	/// </summary>
	public bool LegendVisible
	{
		get
		{
			return ((IXYGraphSettings)Instance).LegendVisible;
		}
		set
		{
			((IXYGraphSettings)Instance).LegendVisible = value;
		}
	}
	/// <summary>
	/// Specifies whether or not to result markers are shown on the graph. These are the shapes/symbols at each data point.
	/// </summary>
	public bool ShowMarkers
	{
		get
		{
			return ((IXYGraphSettings)Instance).ShowMarkers;
		}
		set
		{
			((IXYGraphSettings)Instance).ShowMarkers = value;
		}
	}
	/// <summary>
	/// Specifies whether or not the X-axis labels are shown on the graph axis.
	/// </summary>
	public bool ShowXLabels
	{
		get
		{
			return ((IXYGraphSettings)Instance).ShowXLabels;
		}
		set
		{
			((IXYGraphSettings)Instance).ShowXLabels = value;
		}
	}
	/// <summary>
	/// Specifies whether or not the Y-axis labels are shown on the graph axis.
	/// </summary>
	public bool ShowYLabels
	{
		get
		{
			return ((IXYGraphSettings)Instance).ShowYLabels;
		}
		set
		{
			((IXYGraphSettings)Instance).ShowYLabels = value;
		}
	}
	/// <summary>
	/// Specifies whether or not the graph should show failure and clipping indications. If the graph has a failed limit lines and this property is set to ShowPassFail, or if the there was a clipping level and this property is set to ShowClipping, then the appropriate message will be shown in the bottom left corner of the graph.
	/// </summary>
	public ShowIndicatorsType ShowIndicators
	{
		get
		{
			return (ShowIndicatorsType)((IXYGraphSettings)Instance).ShowIndicators;
		}
		set
		{
			((IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value;
		}
	}

	/// <summary>
	/// Gets the number of acquisitions in the current measurement.
	/// </summary>
	public int AcquisitionCount
	{
		get
		{
			return ((IXYGraphSettings)Instance).AcquisitionCount;
		}
	}
	/// <summary>
	/// A value that specifies which graph points should be returned.
	/// </summary>
	public NumberOfGraphPoints NumberOfDataPoints
	{
		get
		{
			return (NumberOfGraphPoints)((IXYGraphSettings)Instance).NumberOfDataPoints;
		}
		set
		{
			((IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value;
		}
	}
	/// <summary>
	/// Gets or sets the number data points to retrieve from the data difference specified by the NumberOfDataPoints property.
	/// </summary>
	public int NumberOfDataPointsCount
	{
		get
		{
			// This count applies only as interpreted by NumberOfDataPoints. This wrapper sets no
			// bounds on it.
			return ((IXYGraphSettings)Instance).NumberOfDataPointsCount;
		}
		set
		{
			((IXYGraphSettings)Instance).NumberOfDataPointsCount = value;
		}
	}
	/// <summary>
	/// Gets the channel count.
	/// </summary>
	public int ChannelCount
	{
		get
		{
			return ((IXYGraphSettings)Instance).ChannelCount;
		}
	}
	/// <summary>
	/// Gets the channel names.
	/// </summary>
	public string[] ChannelNames
	{
		get
		{
			return ((IXYGraphSettings)Instance).ChannelNames;
		}
	}

	/// <summary>
	/// Fits the data to the confines of the view.
	/// </summary>
	public void FitDataToView()
	{
		((IXYGraphSettings)Instance).FitDataToView();
	}

	/// <summary>
	/// Gets the collection of trace styles for the specified data type and index.
	/// </summary>
	/// <param name="dataType">Specifies which type of data to get the trace styles from: Result or Throughput.</param>
	/// <param name="dataIndex">The index of the result or throughput for which to get the trace styles.</param>
	/// <param name="axis">Sepcifies whether to get traces on Left, Right or Both axes.</param>
	public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
	{
		// The collection is wrapped anew on every call.
		return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
	}

	/// <summary>
	/// Clears the data for the specified result from the graph.
	/// </summary>
	/// <param name="index">The index of the result to clear.</param>
	public void ClearData(int index)
	{
		((IXYGraphSettings)Instance).ClearData(index);
	}
	/// <summary>
	/// Clears the data for the specified data type and index from the graph.
	/// </summary>
	/// <param name="dataType">Specifies the type of data to clear: result or throughput.</param>
	/// <param name="index">The index of the result or throughput to clear.</param>
	public void ClearData(SourceDataType dataType, int index)
	{
		((IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
	}

	/// <summary>
	/// Gets the data type from which the graph obtains its data for the specified index.
	/// </summary>
	/// <param name="index">The index for which to get the data type.</param>
	public SourceDataType GetDataType(int index)
	{
		return (SourceDataType)((IXYGraphSettings)Instance).GetDataType(index);
	}
	/// <summary>
	/// Gets the data type index from which the graph obtains its data for the specified index.
	/// </summary>
	/// <param name="index">The index for which to get the data index.</param>
	public int GetDataIndex(int index)
	{
		return ((IXYGraphSettings)Instance).GetDataIndex(index);
	}

	/// <summary>
	/// Obtains whether or not this object is visible.
	/// </summary>
	/// <value>
	/// True if visible; otherwise, false.
	/// </value>
	public bool IsVisible
	{
		get
		{
			return ((IGraph)Instance).IsVisible;
		}
	}

	/// <summary>
	/// Obtains the title object, which is represented by a TextBox on the graph.
	/// </summary>
	/// <value>
	/// The title.
	/// </value>
	public GraphTitle Title
	{
		get
		{
			return new GraphTitle(((IGraph)Instance).Title);
		}
	}
	/// <summary>
	/// Gets the result object with which this graph is associated.
	/// </summary>
	/// <value>
	/// The result.
	/// </value>
	public DynamicResultGraph Result
	{
		get
		{
			return new DynamicResultGraph(((IGraph)Instance).Result);
		}
	}
	/// <summary>
	/// Gets the input with which this graph is associated.
	/// </summary>
	/// <value>
	/// The result input.
	/// </value>
	public TelviRixInputSelection Input
	{
		get
		{
			return (TelviRixInputSelection)((IGraph)Instance).Input;
		}
	}
	/// <summary>
	/// Gets the list of measurement result types that can be derived from this graph.
	/// </summary>
	/// <value>
	/// The derived result types.
	/// </value>
	public MeasurementResultTypeEnum[] DerivedResultTypes
	{
		get
		{
			// A fresh list is built on every read, so each call returns a new array. Changing that
			// array does not change the graph's set of derived result types.
			List<MeasurementResultTypeEnum> retVal = new List<MeasurementResultTypeEnum>();

			foreach (DalleVex.API.MeasurementResultType v in ((IGraph)Instance).DerivedResultTypes)
			{
				retVal.Add(v.ToEnum());
			}

			// An empty underlying collection gives an empty array here, not null.
			return retVal.ToArray();
		}
	}
	/// <summary>
	/// Gets the list of names for the measurement result types that can be derived from this graph.
	/// </summary>
	/// <value>
	/// The derived result type list string.
	/// </value>
	public string[] DerivedResultTypeNames
	{
		get
		{
			return ((IGraph)Instance).DerivedResultTypeNames;
		}
	}
	/// <summary>
	/// Gets the timestamp of the associated result. This is the same as the Result.TimeStamp property.
	/// </summary>
	/// <value>
	/// The result timestamp.
	/// </value>
	/// <exception cref="InvalidOperationException">"Unable to access result. If this object was obtained from a SequenceResultSetOpened event from the Sequence object, the measurement must have completed and results for this graph must have been generated before retrieving this property."</exception>
	public DateTime TimeStamp
	{
		get
		{
			// Per the documentation, this throws InvalidOperationException if the result is not
			// yet available.
			return ((IGraph)Instance).TimeStamp;
		}
	}
	/// <summary>
	/// Gets the error message of the associated result. This is the same as the Result.Message property.
	/// </summary>
	/// <value>
	/// The error message.
	/// </value>
	/// <exception cref="InvalidOperationException">"Unable to access result. If this object was obtained from a SequenceResultSetOpened event from the Sequence object, the measurement must have completed and results for this graph must have been generated before retrieving this property."</exception>
	public string Message
	{
		get
		{
			// This has the same precondition as TimeStamp: the associated result must exist.
			return ((IGraph)Instance).Message;
		}
	}

	/// <summary>
	/// Shows the graph within the 'Results' dock view.
	/// </summary>
	public void Show()
	{
		((IGraph)Instance).Show();
	}

	/// <summary>
	/// Saves this graph object to disk.
	/// </summary>
	/// <param name="filename">The file to which the graph should be saved.</param>
	/// <param name="type">The export format.</param>
	/// <exception cref="FormatException">The filename is empty or null, or is 260 or more characters long.</exception>
	public void Save(string filename, GraphImageType type)
	{
		((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
	}
	/// <summary>
	/// Saves this graph object to disk.
	/// </summary>
	/// <param name="filename">The file to which the graph should be saved.</param>
	/// <param name="type">The export format.</param>
	/// <param name="width">The width of the image to be created</param>
	/// <param name="height">The height of the image to be created.</param>
	/// <exception cref="FormatException">The filename is empty or null, or is 260 or more characters long.</exception>
	public void Save(string filename, GraphImageType type, int width, int height)
	{
		((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
	}

	/// <summary>
	/// Saves this graph object's data to disk in the specified report format.
	/// </summary>
	/// <param name="fileName">The file to which the graph data should be saved.</param>
	/// <param name="format">The export format.</param>
	/// <exception cref="FormatException">The filename is empty or null, or is 260 or more characters long.</exception>
	public void SaveReport(string fileName, ReportExportFormat format)
	{
		((IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
	}

	/// <summary>
	/// Copies this graph to the clipboard.
	/// </summary>
	public void CopyToClipboard()
	{
		((IGraph)Instance).CopyToClipboard();
	}

	/// <summary>
	/// Adds a result to this result graph to show the results derived from this graph's result.
	/// </summary>
	/// <param name="derivedResultType">Type of the derived result.</param>
	/// <returns>Returns the graph object that was added.</returns>
	public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
	{
		// The returned Graph wraps the new derived graph. It is a general Graph, not a
		// TimeDomainWithWindowXYGraph.
		return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
	}
	/// <summary>
	/// Adds the derived result.
	/// </summary>
	/// <param name="derivedResultTypeName">Name of the derived result type.</param>
	public Graph AddDerivedResult(string derivedResultTypeName)
	{
		// The name is forwarded as text. An unknown name is handled by the underlying graph.
		return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
	}
	/// <summary>
	/// Sets the zoom and pan to original.
	/// </summary>
	public void SetZoomPanToOriginal()
	{
		((IGraph)Instance).SetZoomPanToOriginal();
	}

	/// <summary>
	/// Name of the graph..
	/// </summary>
	public string Name
	{
		get
		{
			return ((ISequenceResultGraph)Instance).Name;
		}
		set
		{
			((ISequenceResultGraph)Instance).Name = value;
		}
	}
	/// <summary>
	/// Indicates if the graph is valid and has data to show.
	/// </summary>
	public bool IsValid
	{
		get
		{
			return ((ISequenceResultGraph)Instance).IsValid;
		}
	}
	/// <summary>
	/// The type of view the graph represents. Not supposed for all graphs, in which case, 'None' is the result. Supported values: Level, Frequency Response, Impulse Response, Step Response, Volume Fader Response, Spectrum, Narrowband Spectrum, FFT, IMD, TDH+N, Dither, Spectrogram, Envelope Time Response
	/// </summary>
	public MeasurementResultTypeEnum ViewType
	{
		get
		{
			// The inner view type is mapped to the COM-visible enum. Per the documentation, graphs
			// without a view type give None.
			return ((ISequenceResultGraph)Instance).ViewType.ToEnum();
		}
	}
	/// <summary>
	/// Gets or set the checked state of the graph.
	/// </summary>
	public bool Checked
	{
		get
		{
			return ((ISequenceResultGraph)Instance).Checked;
		}
		set
		{
			((ISequenceResultGraph)Instance).Checked = value;
		}
	}
	/// <summary>
	/// Determines whether the specified result is a source result.
	/// </summary>
	/// <returns>True if source result.</returns>
	public bool IsSource
	{
		get
		{
			return ((ISequenceResultGraph)Instance).IsSource;
		}
	}
	/// <summary>
	/// Determines whether the specified result is a derived result.
	/// </summary>
	/// <returns>True if derived result.</returns>
	public bool IsDerived
	{
		get
		{
			return ((ISequenceResultGraph)Instance).IsDerived;
		}
	}
	/// <summary>
	/// Determines whether this dockable window is currently docked.
	/// </summary>
	public bool IsDocked
	{
		get
		{
			// Docking members cast the instance to the dockable-window interface.
			return ((IDockableWindowBase)Instance).IsDocked;
		}
	}
	/// <summary>
	/// Docks this dockable window.
	/// </summary>
	public void Dock()
	{
		((IDockableWindowBase)Instance).Dock();
	}
	/// <summary>
	/// Undocks this dockable window.
	/// </summary>
	public void Undock()
	{
		((IDockableWindowBase)Instance).Undock();
	}

	/// <summary>
	/// Gets the export data specifications.
	/// </summary>
	/// <value>
	/// The export data specifications.
	/// </value>
	public string[] ExportDataSpecifications
	{
		get
		{
			return ((IXYGraphExport)Instance).ExportDataSpecifications;
		}
	}
	/// <summary>
	/// Gets or sets the export specification.
	/// </summary>
	/// <value>
	/// The export specification.
	/// </value>
	public string ExportSpecification
	{
		get
		{
			return ((IXYGraphExport)Instance).ExportSpecification;
		}
		set
		{
			((IXYGraphExport)Instance).ExportSpecification = value;
		}
	}
	/// <summary>
	/// Creates a new XYExportSpecification object, which can be passed to ExportData.
	/// </summary>
	/// <returns></returns>
	public XyDataExportSpecification CreateExportSpecification()
	{
		// Each call creates a new export specification.
		return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
	}
	/// <summary>
	/// Exports all data in the graph to the specified directory or file in the given formats.
	/// </summary>
	/// <param name="fileName">Full filename or directory (<see langword="string"/>) to export to.</param>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="yUnit">y-axis unit.</param>
	public void ExportData(string fileName, string xUnit, string yUnit)
	{
		((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
	}
	/// <summary>
	/// Exports the data of the specified type and index to the given folder.
	/// </summary>
	/// <param name="fileName">Full filename or directory (<see langword="string"/>) to export to.</param>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="yUnit">y-axis unit.</param>
	/// <param name="dataType">The type of data (result or throughput).</param>
	/// <param name="dataIndex">(For results) the result index. (For throughputs) the throughput index. Ignored for continuous.</param>
	public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
	{
		((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
	}
	/// <summary>
	/// Exports the data of the specified type and index to the given folder.
	/// </summary>
	/// <param name="fileName">Full filename or directory (<see langword="string"/>) to export to.</param>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="yUnit">y-axis unit.</param>
	/// <param name="dataType">The type of data (result or throughput).</param>
	/// <param name="dataIndex">(For results) the result index. (For throughputs) the throughput index. Ignored for continuous.</param>
	/// <param name="axis">Which axis to export data from.</param>
	public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
	{
		((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
	}
	/// <summary>
	/// Exports the data of the specified type and index to the given folder.
	/// </summary>
	/// <param name="fileName">Full filename or directory (<see langword="string"/>) to export to.</param>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="yUnit">y-axis unit.</param>
	/// <param name="dataType">The type of data (result or throughput).</param>
	/// <param name="dataIndex">(For results) the result index. (For throughputs) the throughput index. Ignored for continuous.</param>
	/// <param name="axis">Which axis to export data from.</param>
	/// <param name="append">File will be appended if True and creates file if it does not yet exists, if False the file will by overwritten</param>
	public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
	{
		((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
	}
	/// <summary>
	/// Loads the export specification for the specified file name.
	/// </summary>
	/// <param name="fileName">Full filename or directory (<see langword="string"/>) to export to.</param>
	/// <param name="replaceIfExists">If true, will replace with the same name, if false, will add with another name</param>
	public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
	{
		// The replaceIfExists flag decides between replacing a spec with the same name and adding
		// the new one under another name.
		return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
	}
	/// <summary>
	/// Exports the data of the specified type and index to the given folder.
	/// </summary>
	/// <param name="fileName">Full filename or directory (<see langword="string"/>) to export to.</param>
	/// <param name="exportSpecification">The export specification.</param>
	public void ExportData(string fileName, string exportSpecification)
	{
		((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
	}

	/// <summary>
	/// Obtains an XYImportData object used to supply data to a general cross y-graph's DataListToImport property.
	/// </summary>
	/// <param name="xUnit">x-axis unit.</param>
	/// <param name="yUnit">y-axis unit.</param>
	public XYImportData CreateImportDataObject(string xUnit, string yUnit)
	{
		// The returned object is meant to be filled and then passed to ImportData(XYImportData).
		return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
	}

	/// <summary>
	/// Enqueues data for the given import object.
	/// </summary>
	/// <param name="importData">Data to import.</param>
	public void ImportData(XYImportData importData)
	{
		((IXYGraphDataImport)Instance).ImportData(importData.Instance);
	}

	/// <summary>
	/// Imports data from the given XY file to this graph.
	/// </summary>
	/// <param name="fileName">File to import from.</param>
	/// <param name="axis">Axis of the graph on which to import the data.</param>
	public void ImportData(string fileName, VerticalAxis axis)
	{
		((IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
	}
}

}
