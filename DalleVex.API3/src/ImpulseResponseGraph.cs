using System;
using AP = DalleVex.API;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DalleVex.API3
{

	/// <summary>
	/// Impulse response time-domain XY graph API.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ImpulseResponseGraph
	{

		#region " Constructor(s) "

		/// <summary>
		/// Constructor.
		/// </summary>
		internal ImpulseResponseGraph(AP.IImpulseResponseGraph instance)
		{
			// No null check is made here; a null instance only surfaces as a
			// NullReferenceException on the first member call, because every member forwards to
			// it.
			this.Instance = instance;
		}

		#endregion

		#region " Implementation members "

		/// <summary>
		/// Returns the implementation instance.
		/// </summary>
		internal AP.IImpulseResponseGraph Instance { get; }

		#endregion

		#region " ITimeDomainXYGraph members "

		/// <summary>
		/// Returns/sets whether the graph interpolates between the data points or not.
		/// </summary>
		public bool InterpolationOn
		{
			// The getter and setter pass straight through with no caching, so a value set through
			// the implementation directly is seen on the next read.
			get { return Instance.InterpolationOn; }
			set { Instance.InterpolationOn = value; }
		}

		#endregion

		#region " IXYGraph members "

		/// <summary>
		/// Returns data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="xUnit">X-Axis unit.</param>
		/// <param name="yUnit">Y-Axis unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public AP.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			// This overload and the int overload below forward the same arguments. The only
			// difference is how the channel is typed, so both must be kept in step when one
			// changes.
			return this.Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="xUnit">X-Axis unit.</param>
		/// <param name="yUnit">Y-Axis unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public AP.GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			// An int channel is passed on without range checking. Any validation is left to the
			// implementation.
			return this.Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public AP.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return this.Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public AP.GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return this.Instance.GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="xUnit">X-Axis unit.</param>
		/// <param name="yUnit">Y-Axis unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph text points.</returns>
		public AP.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return this.Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="xUnit">X-Axis unit.</param>
		/// <param name="yUnit">Y-Axis unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph text points.</returns>
		public AP.GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return this.Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph text points.</returns>
		public AP.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return this.Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph text points.</returns>
		public AP.GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return this.Instance.GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return this.Instance.GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return this.Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="xUnit">X-Axis unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return this.Instance.GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="xUnit">X-Axis unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return this.Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return this.Instance.GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return this.Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="xUnit">X-Axis unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return this.Instance.GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="xUnit">X-Axis unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return this.Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return this.Instance.GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// Returns Y-axis data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return this.Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="yUnit">Y-Axis unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return this.Instance.GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="yUnit">Y-Axis unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return this.Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return this.Instance.GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return this.Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="yUnit">Y-Axis unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return this.Instance.GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="acquisitionNumber">Acquisition number.</param>
		/// <param name="yUnit">Y-Axis unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return this.Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns values from specified channel and trace.
		/// </summary>
		/// <param name="dataType">Data type.</param>
		/// <param name="dataIndex">Data index.</param>
		/// <returns>XYValues.</returns>
		public XYValues GetData(SourceDataType dataType, int dataIndex)
		{
			// A new XYValues wrapper is built on every call, so two calls with the same arguments
			// never return the same object.
			return new XYValues(this.Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
		}

		/// <summary>
		/// Returns values from specified channel and trace.
		/// </summary>
		/// <param name="dataType">Data type.</param>
		/// <param name="dataIndex">Data index.</param>
		/// <param name="numberOfGraphPoints">Number of graph points.</param>
		/// <param name="pointCount">Point count.</param>
		/// <returns>XYValues.</returns>
		public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
		{
			// The number-of-points mode and the point count are forwarded together and unchecked.
			// How pointCount is used under each mode is decided by the implementation.
			return new XYValues(this.Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
		}

		/// <summary>
		/// Returns true if the source has data on the axis.
		/// </summary>
		/// <param name="dataType">Data type.</param>
		/// <param name="dataIndex">Data index.</param>
		/// <param name="axis">Axis.</param>
		/// <returns>Returns true if the source has data on the axis.</returns>
		public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			return this.Instance.HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
		}

		#endregion

		#region " IXYGraphWithLimits members "

		/// <summary>
		/// Returns/sets whether the limits are tracking the first limit channel.
		/// </summary>
		public bool TrackFirstLimitChannel
		{
			get { return this.Instance.TrackFirstLimitChannel; }
			set { this.Instance.TrackFirstLimitChannel = value; }
		}

		/// <summary>
		/// Returns the lower limit.
		/// </summary>
		public GraphLimit LowerLimit
		{
			// Each read builds a fresh GraphLimit around the implementation's limit. Wrapper
			// identity therefore differs between reads, while the underlying limit is shared.
			get { return new GraphLimit(this.Instance.LowerLimit); }
		}

		/// <summary>
		/// Returns the upper limit.
		/// </summary>
		public GraphLimit UpperLimit
		{
			// Like the lower limit, a new wrapper is created on every read.
			get { return new GraphLimit(this.Instance.UpperLimit); }
		}

		/// <summary>
		/// Returns the lower limit for the right axis.
		/// </summary>
		public GraphLimit LowerLimitRight
		{
			// The right-axis limits are wrapped separately from the left-axis ones, and each read
			// also yields a fresh wrapper.
			get { return new GraphLimit(this.Instance.LowerLimitRight); }
		}

		/// <summary>
		/// Returns the upper limit for the right axis.
		/// </summary>
		public GraphLimit UpperLimitRight
		{
			get { return new GraphLimit(this.Instance.UpperLimitRight); }
		}

		/// <summary>
		/// Returns/sets the failure condition.
		/// </summary>
		public FailureConditionType FailureCondition
		{
			get { return (FailureConditionType)this.Instance.FailureCondition; }
			set { this.Instance.FailureCondition = (DalleVex.API.FailureConditionType)value; }
		}

		/// <summary>
		/// Clears the limits.
		/// </summary>
		public void ClearLimits()
		{
			this.Instance.ClearLimits();
		}

		#endregion

		#region " IBaseXYGraph members "

		/// <summary>
		/// Returns/sets whether the cursors are visible on the graph.
		/// </summary>
		public bool ShowCursors
		{
			get { return this.Instance.ShowCursors; }
			set { this.Instance.ShowCursors = value; }
		}

		/// <summary>
		/// Returns the delta cursor.
		/// </summary>
		public DeltaCursor DeltaCursor
		{
			// A fresh DeltaCursor wrapper is created per read. COM clients comparing references
			// will see different objects for the same cursor.
			get { return new DeltaCursor(this.Instance.DeltaCursor); }
		}

		/// <summary>
		/// Returns the primary cursor.
		/// </summary>
		public XYCursor PrimaryCursor
		{
			// A new XYCursor wrapper is created on every read.
			get { return new XYCursor(this.Instance.PrimaryCursor); }
		}

		/// <summary>
		/// Returns the secondary cursor.
		/// </summary>
		public XYCursor SecondaryCursor
		{
			get { return new XYCursor(this.Instance.SecondaryCursor); }
		}

		/// <summary>
		/// Returns the left axis.
		/// </summary>
		public GraphAxis LeftAxis
		{
			// A new GraphAxis wrapper is created on every read. The same applies to RightAxis,
			// XAxis and YAxis below.
			get { return new GraphAxis(this.Instance.LeftAxis); }
		}

		/// <summary>
		/// Returns the right axis.
		/// </summary>
		public GraphAxis RightAxis
		{
			get { return new GraphAxis(this.Instance.RightAxis); }
		}

		/// <summary>
		/// Returns true if the right axis result is defined.
		/// </summary>
		public bool IsRightAxisResultDefined
		{
			get { return this.Instance.IsRightAxisResultDefined; }
		}

		/// <summary>
		/// Returns the right axis result.
		/// </summary>
		public DynamicResultGraph RightAxisResult
		{
			// The result is wrapped whether or not IsRightAxisResultDefined is true. What the
			// implementation returns when nothing is defined passes through unchanged.
			get { return new DynamicResultGraph(this.Instance.RightAxisResult); }
		}

		/// <summary>
		/// Returns true if the right axis result is the right axis.
		/// </summary>
		public bool IsRightAxisResult
		{
			get { return this.Instance.IsRightAxisResult; }
		}

		/// <summary>
		/// Returns the vertical axis type.
		/// </summary>
		public VerticalAxis VerticalAxisType
		{
			get { return (VerticalAxis)this.Instance.VerticalAxisType; }
		}

		/// <summary>
		/// Returns data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="xUnit">X-Axis unit.</param>
		/// <param name="yUnit">Y-Axis unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public AP.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return this.Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="xUnit">X-Axis unit.</param>
		/// <param name="yUnit">Y-Axis unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public AP.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return this.Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public AP.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return this.Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public AP.GraphPoint[] GetValues(int ch, VerticalAxis axis)
		{
			return this.Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="xUnit">X-Axis unit.</param>
		/// <param name="yUnit">Y-Axis unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph text points.</returns>
		public AP.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return this.Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="xUnit">X-Axis unit.</param>
		/// <param name="yUnit">Y-Axis unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph text points.</returns>
		public AP.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return this.Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph text points.</returns>
		public AP.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
		{
			return this.Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph text points.</returns>
		public AP.GraphStringPoint[] GetText(int ch, VerticalAxis axis)
		{
			return this.Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetXValues(int ch, VerticalAxis axis)
		{
			return this.Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="unit">Measurement unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetXValues(int ch, string unit, VerticalAxis axis)
		{
			return this.Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return this.Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="unit">Measurement unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return this.Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public string[] GetXText(int ch, VerticalAxis axis)
		{
			return this.Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// Returns X-axis text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="unit">Measurement unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public string[] GetXText(int ch, string unit, VerticalAxis axis)
		{
			return this.Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
		{
			return this.Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// Returns X-axis text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="unit">Measurement unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return this.Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetYValues(int ch, VerticalAxis axis)
		{
			return this.Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="unit">Measurement unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetYValues(int ch, string unit, VerticalAxis axis)
		{
			return this.Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return this.Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis data from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="unit">Measurement unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return this.Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public string[] GetYText(int ch, VerticalAxis axis)
		{
			return this.Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public string[] GetYText(int ch, string unit, VerticalAxis axis)
		{
			return this.Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
		{
			return this.Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis text from specified channel and trace.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="unit">Measurement unit.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return this.Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis data from specified channel.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetAllXValues(int ch, VerticalAxis axis)
		{
			return this.Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis data from specified channel.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="unit">Unit of measurement.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
		{
			return this.Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis data from specified channel.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return this.Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns X-axis data from specified channel.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="unit">Unit of measurement.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return this.Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis data from specified channel, or right axis.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetAllYValues(int ch, VerticalAxis axis)
		{
			return this.Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis data from specified channel or right axis.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="unit">Unit of measurement.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
		{
			return this.Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis data from specified channel, or right axis.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return this.Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns Y-axis data from specified channel or right axis.
		/// </summary>
		/// <param name="ch">Graph channel: A, B, C).</param>
		/// <param name="unit">Unit of measurement.</param>
		/// <param name="axis">Left or right axis.</param>
		/// <returns>Array of graph values.</returns>
		public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return this.Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Exports data from the x-axis, both y-axes, and the math traces of the current visible traces.
		/// </summary>
		/// <param name="fileName">Filename.</param>
		/// <param name="exportSpecification">Export specification.</param>
		/// <param name="selectedChannels">Selected channels.</param>
		/// <param name="dataType">Data type.</param>
		/// <param name="dataIndex">Data index.</param>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
		{
			// The [In] ref pair lets COM clients pass the array by reference while marshalling it
			// into the call only. The array itself is handed on by value, so changes the
			// implementation makes to its elements are not copied back to a COM caller.
			this.Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Exports data from the x-axis, both y-axes, and the math traces of the current visible traces.
		/// </summary>
		/// <param name="fileName">Filename.</param>
		/// <param name="exportSpecification">Export specification.</param>
		/// <param name="selectedChannels">Selected channels.</param>
		/// <param name="dataType">Data type.</param>
		/// <param name="dataIndex">Data index.</param>
		/// <param name="axis">Axis.</param>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			// This has the same marshalling as the overload above, with the vertical axis added.
			this.Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Exports data from the x-axis, both y-axes, and the math traces of the current visible traces.
		/// </summary>
		/// <param name="fileName">Filename.</param>
		/// <param name="exportSpecification">Export specification.</param>
		/// <param name="selectedChannels">Selected channels.</param>
		/// <param name="dataType">Data type.</param>
		/// <param name="dataIndex">Data index.</param>
		/// <param name="axis">Axis.</param>
		/// <param name="append">Append.</param>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			// This has the same marshalling as the overloads above. The append flag is forwarded
			// as given.
			this.Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
		}

		/// <summary>
		/// Sets whether the specified channel is visible.
		/// </summary>
		/// <param name="ch">Channel.</param>
		/// <param name="visible">True to make the channel visible.</param>
		public void SetChannelVisible(InputChannelIndex ch, bool visible)
		{
			this.Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
		}

		/// <summary>
		/// Sets whether the specified channel is visible.
		/// </summary>
		/// <param name="ch">Channel.</param>
		/// <param name="visible">True to make the channel visible.</param>
		public void SetChannelVisible(int ch, bool visible)
		{
			this.Instance.SetChannelVisible(ch, visible);
		}

		/// <summary>
		/// Returns true if the specified channel is visible.
		/// </summary>
		/// <param name="ch">Channel to query.</param>
		/// <returns>Returns true if the specified channel is visible.</returns>
		public bool GetChannelVisible(InputChannelIndex ch)
		{
			return this.Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
		}

		/// <summary>
		/// Returns true if the specified channel is visible.
		/// </summary>
		/// <param name="ch">Channel to query.</param>
		/// <returns>Returns true if the specified channel is visible.</returns>
		public bool GetChannelVisible(int ch)
		{
			return this.Instance.GetChannelVisible(ch);
		}

		/// <summary>
		/// Defines the right axis result type.
		/// </summary>
		/// <param name="resultType">Result type.</param>
		public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
		{
			// The public enum is converted to the implementation's result type before the call.
			// Any enum value with no mapping fails inside ToMeasurementResultType, before the
			// implementation is reached.
			this.Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());
		}

		/// <summary>
		/// Defines the right axis result type.
		/// </summary>
		/// <param name="resultType">Result type.</param>
		/// <param name="input">Input.</param>
		public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
		{
			// The enum conversion happens first, and the input selection is passed through
			// unchanged.
			this.Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
		}

		/// <summary>
		/// Unlinks the right axis result type from the right axis.
		/// </summary>
		public void ClearRightAxisResult()
		{
			this.Instance.ClearRightAxisResult();
		}

		/// <summary>
		/// Defines the derived right axis result.
		/// </summary>
		/// <param name="sourceResultType">Source result type.</param>
		/// <param name="derivedResultType">Derived result type.</param>
		public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
		{
			// Both result types are converted before the call, with the source converted first. A
			// conversion failure on either one means the implementation is never called.
			this.Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
		}

		/// <summary>
		/// Defines the derived right axis result.
		/// </summary>
		/// <param name="sourceResultType">Source result type.</param>
		/// <param name="sourceResultInput">Source result input.</param>
		/// <param name="derivedResultType">Derived result type.</param>
		public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
		{
			// The same conversion order applies here, and the input selection is forwarded
			// unconverted.
			this.Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
		}

		#endregion

		#region " IXYGraphSettings members "

		/// <summary>
		/// Returns the x-axis.
		/// </summary>
		public GraphAxis XAxis
		{
			// A new GraphAxis wrapper is created on each read.
			get { return new GraphAxis(Instance.XAxis); }
		}

		/// <summary>
		/// Returns the y-axes.
		/// </summary>
		public GraphAxis YAxis
		{
			get { return new GraphAxis(Instance.YAxis); }
		}

		/// <summary>
		/// Returns the legendVisible.
		/// </summary>
		public bool LegendVisible 
		{
			get { return Instance.LegendVisible; }
			set { Instance.LegendVisible = value; }
		}

		/// <summary>
		/// Returns the showMarkers.
		/// </summary>
		public bool ShowMarkers
		{
			get { return Instance.ShowMarkers; }
			set { Instance.ShowMarkers = value; }
		}

		/// <summary>
		/// Returns the showXLabelsVisible.
		/// </summary>
		public bool ShowXLabels
		{
			get { return Instance.ShowXLabels; }
			set { Instance.ShowXLabels = value; }
		}

		/// <summary>
		/// Returns the show YLabelsVisible.
		/// </summary>
		public bool ShowYLabels
		{
			get { return Instance.ShowYLabels; }
			set { Instance.ShowYLabels = value; }
		}

		/// <summary>
		/// Returns the show length indicators.
		/// </summary>
		public ShowIndicatorsType ShowIndicators
		{
			get { return (ShowIndicatorsType)Instance.ShowIndicators; }
			set { Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
		}

		/// <summary>
		/// Returns the traces/acquisition count.
		/// </summary>
		public int AcquisitionCount
		{
			get { return Instance.AcquisitionCount; }
		}

		/// <summary>
		/// Returns the number of data points.
		/// </summary>
		public NumberOfGraphPoints NumberOfDataPoints
		{
			get { return (NumberOfGraphPoints)Instance.NumberOfDataPoints; }
			// NumberOfDataPoints and NumberOfDataPointsCount are set independently here. Any
			// interaction between the mode and the count is up to the implementation.
			set { Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
		}

		/// <summary>
		/// Returns the number of data points.
		/// </summary>
		public int NumberOfDataPointsCount
		{
			get { return Instance.NumberOfDataPointsCount; }
			set { Instance.NumberOfDataPointsCount = value; }
		}

		/// <summary>
		/// Returns the channel count.
		/// </summary>
		public int ChannelCount
		{
			get { return Instance.ChannelCount; }
		}

		/// <summary>
		/// Returns an array of the channel names.
		/// </summary>
		public string[] ChannelNames
		{
			get { return Instance.ChannelNames; }
		}

		/// <summary>
		/// Fits the data to the graph view.
		/// </summary>
		public void FitDataToView()
		{
			Instance.FitDataToView();
		}

		/// <summary>
		/// Returns a collection of trace styles.
		/// </summary>
		/// <param name="dataType">Data type.</param>
		/// <param name="dataIndex">Data index.</param>
		/// <param name="axis">Axis.</param>
		/// <returns>Collection of trace styles.</returns>
		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			// A new collection wrapper is built on each call.
			return new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
		}

		/// <summary>
		/// Clears the contents of the graph and any visible trace.
		/// </summary>
		public void ClearData(int index)
		{
			Instance.ClearData(index);
		}

		/// <summary>
		/// Clears the contents of the specified signal path data and any visible trace.
		/// </summary>
		public void ClearData(SourceDataType dataType, int index)
		{
			Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);
		}

		/// <summary>
		/// Returns the data type at the zero-based index.
		/// </summary>
		public SourceDataType GetDataType(int index)
		{
			return (SourceDataType)Instance.GetDataType(index);
		}

		/// <summary>
		/// Returns the data index at the zero-based index.
		/// </summary>
		public int GetDataIndex(int index)
		{
			return Instance.GetDataIndex(index);
		}

		#endregion

		#region " IGraph members "

		/// <summary>
		/// Returns true if the graph window is visible.
		/// </summary>
		public bool IsVisible
		{
			get { return Instance.IsVisible; }
		}

		/// <summary>
		/// Returns the title for this graph.
		/// </summary>
		public GraphTitle Title
		{
			get { return new GraphTitle(Instance.Title); }
		}

		/// <summary>
		/// Returns the result for this graph.
		/// </summary>
		public DynamicResultGraph Result
		{
			get { return new DynamicResultGraph(Instance.Result); }
		}

		/// <summary>
		/// Returns the input selection for this graph.
		/// </summary>
		public TelviRixInputSelection Input
		{
			get { return (TelviRixInputSelection)Instance.Input; }
		}

		/// <summary>
		/// Returns an array of the derived result types.
		/// </summary>
		public MeasurementResultTypeEnum[] DerivedResultTypes
		{
			get
			{
				// The array is rebuilt on every read. Each implementation result type is converted
				// with ToEnum, and the original order is kept. An empty source yields an empty
				// array, not null.
				List<MeasurementResultTypeEnum> result = new List<MeasurementResultTypeEnum>();
				foreach (var derivedResultType in Instance.DerivedResultTypes)
				{
					// A result type with no mapping fails at this point. In that case the whole
					// property read fails and no partial array is returned.
					result.Add(derivedResultType.ToEnum());
				}
				return result.ToArray();
			}
		}

		/// <summary>
		/// Returns an array of the derived result type names.
		/// </summary>
		public string[] DerivedResultTypeNames
		{
			get { return Instance.DerivedResultTypeNames; }
		}

		/// <summary>
		/// Returns when the graph was created.
		/// </summary>
		public DateTime TimeStamp
		{
			get { return Instance.TimeStamp; }
		}

		/// <summary>
		/// Returns an errors/warnings message associated with the graph.
		/// </summary>
		public string Message
		{
			get { return Instance.Message; }
		}

		/// <summary>
		/// Makes the graph window visible, places it in the foreground, and gives
		/// it input focus.
		/// </summary>
		public void Show()
		{
			Instance.Show();
		}

		/// <summary>
		/// Saves an image of the graph view.
		/// </summary>
		/// <param name="filename">File name.</param>
		/// <param name="type">File type.</param>
		public void Save(string filename, GraphImageType type)
		{
			Instance.Save(filename, (DalleVex.API.GraphImageType)type);
		}

		/// <summary>
		/// Saves an image of the graph view.
		/// </summary>
		/// <param name="filename">File name.</param>
		/// <param name="type">File type.</param>
		/// <param name="width">Width.</param>
		/// <param name="height">Height.</param>
		public void Save(string filename, GraphImageType type, int width, int height)
		{
			Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
		}

		/// <summary>
		/// Saves a report of the graph view.
		/// </summary>
		public void SaveReport(string fileName, ReportExportFormat format)
		{
			Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
		}

		/// <summary>
		/// Copies an image of the graph view to the system clipboard.
		/// </summary>
		public void CopyToClipboard()
		{
			Instance.CopyToClipboard();
		}

		/// <summary>
		/// Adds a derived result.
		/// </summary>
		/// <param name="derivedResultType">Derived result type.</param>
		/// <returns>Newly added graph.</returns>
		public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
		{
			// The new graph is wrapped as a general Graph, not as ImpulseResponseGraph, so
			// impulse-response members are not reachable through the returned object.
			return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
		}

		/// <summary>
		/// Adds a derived result.
		/// </summary>
		/// <param name="derivedResultTypeName">Derived result type name.</param>
		/// <returns>Newly added graph.</returns>
		public Graph AddDerivedResult(string derivedResultTypeName)
		{
			// The name is forwarded as given, with no conversion or validation at this layer.
			return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
		}

		/// <summary>
		/// Sets the zoom pan to original.
		/// </summary>
		public void SetZoomPanToOriginal()
		{
			Instance.SetZoomPanToOriginal();
		}

		#endregion

		#region " ISequenceResultGraph members "

		/// <summary>
		/// Returns/sets the name.
		/// </summary>
		public string Name
		{
			get { return Instance.Name; }
			set { Instance.Name = value; }
		}

		/// <summary>
		/// Returns true if the result is valid, false if it has been removed.
		/// </summary>
		public bool IsValid
		{
			get { return Instance.IsValid; }
		}

		/// <summary>
		/// Returns the view type.
		/// </summary>
		public MeasurementResultTypeEnum ViewType
		{
			// The view type is converted through ToEnum on every read, so an unmapped type fails
			// at this point.
			get { return Instance.ViewType.ToEnum(); }
		}

		/// <summary>
		/// Returns/sets whether this graph is checked in the analyzer control.
		/// </summary>
		public bool Checked
		{
			get { return Instance.Checked; }
			set { Instance.Checked = value; }
		}

		/// <summary>
		/// Returns true if this is a source graph.
		/// </summary>
		public bool IsSource
		{
			get { return Instance.IsSource; }
		}

		/// <summary>
		/// Returns true if this is a derived graph.
		/// </summary>
		public bool IsDerived
		{
			get { return Instance.IsDerived; }
		}

		#endregion

		#region " IDockableWindowBase members "

		/// <summary>
		/// Returns true if the window is docked.
		/// </summary>
		public bool IsDocked
		{
			get { return Instance.IsDocked; }
		}

		/// <summary>
		/// Docks the window. If the window is docked already, no action is taken.
		/// </summary>
		public void Dock()
		{
			Instance.Dock();
		}

		/// <summary>
		/// Undocks the window. If the window is floating already, no action is taken.
		/// </summary>
		public void Undock()
		{
			Instance.Undock();
		}

		#endregion

		#region " IXYGraphExport members "

		/// <summary>
		/// Returns an array of the graph export specifications.
		/// </summary>
		public string[] ExportDataSpecifications
		{
			get { return Instance.ExportDataSpecifications; }
		}

		/// <summary>
		/// Returns/sets the graph export specification.
		/// </summary>
		public string ExportSpecification
		{
			get { return Instance.ExportSpecification; }
			set { Instance.ExportSpecification = value; }
		}

		/// <summary>
		/// Creates an export specification with the current x and y axis settings.
		/// </summary>
		public XyDataExportSpecification CreateExportSpecification()
		{
			// A new XyDataExportSpecification wrapper is created per call.
			return new XyDataExportSpecification(Instance.CreateExportSpecification());
		}

		/// <summary>
		/// Exports data from the x-axis, both y-axes, and the math traces of the current visible traces.
		/// </summary>
		public void ExportData(string fileName, string xUnit, string yUnit)
		{
			Instance.ExportData(fileName, xUnit, yUnit);
		}

		/// <summary>
		/// Exports data from the x-axis, both y-axes, and the math traces of the current visible traces.
		/// </summary>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
		{
			Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Exports data from the x-axis, both y-axes, and the math traces of the current visible traces.
		/// </summary>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Exports data from the x-axis, both y-axes, and the math traces of the current visible traces.
		/// </summary>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
		}

		/// <summary>
		/// Returns an object containing the export specification.
		/// </summary>
		/// <param name="fileName">Filename.</param>
		/// <param name="replaceIfExists">Replace file if it exists.</param>
		/// <returns>Object containing the export specification.</returns>
		public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
		{
			// The returned specification is wrapped fresh. Both the file name and the replace flag
			// are forwarded unchecked.
			return new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));
		}

		/// <summary>
		/// Exports data from the x-axis, both y-axes, and the math traces of the current visible traces.
		/// </summary>
		public void ExportData(string fileName, string exportSpecification)
		{
			Instance.ExportData(fileName, exportSpecification);
		}

		#endregion

		#region " IXYGraphDataImport members "

		/// <summary>
		/// Creates an import data object.
		/// </summary>
		/// <param name="xUnit">X unit.</param>
		/// <param name="yUnit">Y unit.</param>
		/// <returns>Import data object.</returns>
		public XYImportData CreateImportDataObject(string xUnit, string yUnit)
		{
			// The returned import object wraps the implementation's object, and ImportData later
			// unwraps that same inner instance.
			return new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit));
		}


		/// <summary>
		/// Imports the data.
		/// </summary>
		/// <param name="importData">Import data.</param>
		public void ImportData(XYImportData importData)
		{
			// The wrapper is unwrapped here, so a null importData throws a NullReferenceException
			// in this method rather than in the implementation.
			Instance.ImportData(importData.Instance);
		}

		/// <summary>
		/// Imports the data.
		/// </summary>
		/// <param name="fileName">File name.</param>
		/// <param name="axis">Enum specifiying if the data is to loaded in the left or right y-axis.</param>
		public void ImportData(string fileName, VerticalAxis axis)
		{
			Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
		}

		#endregion

		#region " IWaveformDataGraph members "

		/// <summary>
		/// Exports waveform data to a WAV file.
		/// </summary>
		/// <param name="fileName">Filename.</param>
		/// <param name="audioFileType">Audio file type.</param>
		/// <param name="bitDepth">Bit depth.</param>
		/// <param name="dataType">Graph or sequence result graph.</param>
		/// <param name="dataIndex">Acquisition index if dataType is source.</param>
		/// <param name="replaceFileIfExists">True to replace the file if it exists.</param>
		public void ExportWav(string fileName, FileAudioType audioFileType, SavedAcquisitionBitDepthType bitDepth, SourceDataType dataType, int dataIndex, bool replaceFileIfExists)
		{
			// All arguments are forwarded as given. dataIndex is documented as meaningful only
			// when dataType is source.
			Instance.ExportWav(fileName, (DalleVex.API.FileAudioType)audioFileType, (DalleVex.API.SavedAcquisitionBitDepthType)bitDepth, (DalleVex.API.SourceDataType)dataType, dataIndex, replaceFileIfExists);
		}


		#endregion

	}

}
