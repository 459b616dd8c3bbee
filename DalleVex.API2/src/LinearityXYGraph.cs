using System;
using System.Drawing;
using DalleVex.API;
namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class LinearityXYGraph
    {
        internal readonly ILinearityXYGraph Instance;

        internal LinearityXYGraph(ILinearityXYGraph instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets the relative level setting.
        /// </summary>
        public DoubleSetting RelativeLevel => new DoubleSetting(Instance.RelativeLevel);

        /// <summary>
        /// Gets or sets the type of data used in the relative level calculation.
        /// </summary>
        public RelativeDataMode DataMode { get { return Instance.DataMode; } set { Instance.DataMode = value; } }

        /// <summary>
        /// Gets the minimum limit from which the absolute error is calculated.
        /// </summary>
        public DoubleSetting MinLimit => new DoubleSetting(Instance.MinLimit);

        /// <summary>
        /// Gets the maximum limit from which the absolute error is calculated.
        /// </summary>
        public DoubleSetting MaxLimit => new DoubleSetting(Instance.MaxLimit);

        /// <summary>
        /// Returns the X-Y values as type GraphPoint for the traces on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="yUnit">Y-Axis unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
        }

        /// <summary>
        /// Returns the X-Y values as type GraphPoint for the traces on the graph.
        /// </summary>
        /// <param name="ch">Channel index (the first troughput channel has index 1).</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="yUnit">Y-Axis unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
        }

        /// <summary>
        /// Returns the X-Y values as type GraphPoint for the traces on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis);
        }

        /// <summary>
        /// Returns the X-Y values as type GraphPoint for the traces on the graph.
        /// </summary>
        /// <param name="ch">Channel index (the first troughput channel has index 1).</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis);
        }

        /// <summary>
        /// Returns the X-Y text values as type GraphStringPoint for the traces on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="yUnit">Y-Axis unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
        }

        /// <summary>
        /// Returns the X-Y text values as type GraphStringPoint for the traces on the graph.
        /// </summary>
        /// <param name="ch">Channel index (the first troughput channel has index 1).</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="yUnit">Y-Axis unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
        }

        /// <summary>
        /// Returns the X-Y text values as type GraphStringPoint for the traces on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis);
        }

        /// <summary>
        /// Returns the X-Y text values as type GraphStringPoint for the traces on the graph.
        /// </summary>
        /// <param name="ch">Channel index (the first troughput channel has index 1).</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis);
        }

        /// <summary>
        /// Returns the X values as type double for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis);
        }

        /// <summary>
        /// Returns the X values as type double for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis);
        }

        /// <summary>
        /// Returns the X values as type double for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
        }

        /// <summary>
        /// Returns the X values as type double for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
        }

        /// <summary>
        /// Returns the X text values as type string for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis);
        }

        /// <summary>
        /// Returns the X text values as type string for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis);
        }

        /// <summary>
        /// Returns the X text values as type string for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
        }

        /// <summary>
        /// Returns the X text values as type string for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
        }

        /// <summary>
        /// Returns the Y values as type double for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis);
        }

        /// <summary>
        /// Returns the Y values as type double for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis);
        }

        /// <summary>
        /// Returns the Y values as type double for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="yUnit">The unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
        }

        /// <summary>
        /// Returns the Y values as type double for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="yUnit">The unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
        }

        /// <summary>
        /// Returns the Y text values as type string for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis);
        }

        /// <summary>
        /// Returns the Y text values as type string for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis);
        }

        /// <summary>
        /// Returns the Y text values as type string for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="yUnit">The unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
        }

        /// <summary>
        /// Returns the Y text values as type string for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">-1, all acquisitions; 0...n, acquisition number.</param>
        /// <param name="yUnit">The unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
        }

        /// <summary>
        /// Gets the data as displayed on the graph
        /// </summary>
        /// <param name="dataType">The type of the data to get.</param>
        /// <param name="dataIndex">The index of the data.</param>
        public XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex));
        }

        /// <summary>
        /// Gets the data as displayed on the graph
        /// </summary>
        /// <param name="dataType">The type of the data to get.</param>
        /// <param name="dataIndex">The index of the data.</param>
        /// <param name="numberOfGraphPoints">The type of defining the number of data points.</param>
        /// <param name="pointCount">The number of data points for the returned data.</param>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex, numberOfGraphPoints, pointCount));
        }

        /// <summary>
        /// Determines whether the specified data is plotted on the given vertical axis in the graph.
        /// </summary>
        /// <param name="dataType">The type of the data to query the axis for.</param>
        /// <param name="dataIndex">The index of the data to query the axis for.</param>
        /// <param name="axis">The vertical axis to check.</param>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).HasDataOnAxis(dataType, dataIndex, axis);
        }

        /// <summary>
        /// Gets or sets whether to track the first channel that has limits defined.
        /// </summary>
        public bool TrackFirstLimitChannel { get { return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel; } set { ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value; } }

        /// <summary>
        /// Gets the lower limits on the left axis.
        /// </summary>
        public GraphLimit LowerLimit => new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit);

        /// <summary>
        /// Gets the upper limits on the left axis.
        /// </summary>
        public GraphLimit UpperLimit => new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit);

        /// <summary>
        /// Gets the lower limits on the right axis.
        /// </summary>
        public GraphLimit LowerLimitRight => new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight);

        /// <summary>
        /// Gets the upper limits on the right axis.
        /// </summary>
        public GraphLimit UpperLimitRight => new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight);

        /// <summary>
        /// Gets or sets the condition used to determine if a test has passed or failed based on its limits.
        /// </summary>
        public FailureConditionType FailureCondition { get { return ((IXYGraphWithLimits)Instance).FailureCondition; } set { ((IXYGraphWithLimits)Instance).FailureCondition = value; } }

        /// <summary>
        /// Clears the upper and lower limits (both left and right axis).
        /// </summary>
        public void ClearLimits()
        {
            ((IXYGraphWithLimits)Instance).ClearLimits();
        }

        /// <summary>
        /// Gets or sets the visibility of the cursors.
        /// </summary>
        public bool ShowCursors { get { return ((IBaseXYGraph)Instance).ShowCursors; } set { ((IBaseXYGraph)Instance).ShowCursors = value; } }

        /// <summary>
        /// Gets the first cursor.
        /// </summary>
        public DeltaCursor DeltaCursor => new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor);

        /// <summary>
        /// Gets the primary cursor.
        /// </summary>
        public XYCursor PrimaryCursor => new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor);

        /// <summary>
        /// Gets the secondary cursor.
        /// </summary>
        public XYCursor SecondaryCursor => new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor);

        /// <summary>
        /// Gets the left axis.
        /// </summary>
        public GraphAxis LeftAxis => new GraphAxis(((IBaseXYGraph)Instance).LeftAxis);

        /// <summary>
        /// Gets the right axis.
        /// </summary>
        public GraphAxis RightAxis => new GraphAxis(((IBaseXYGraph)Instance).RightAxis);

        /// <summary>
        /// Returns whether a left or right axis result is defined in the XYGraph.
        /// </summary>
        public bool IsRightAxisResultDefined => ((IBaseXYGraph)Instance).IsRightAxisResultDefined;

        /// <summary>
        /// Gets the result derived from a left or right axis result on an XYGraph.
        /// </summary>
        public DynamicResultGraph RightAxisResult => new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult);

        /// <summary>
        /// Gets whether the graph is RightAxisResultDefined or not.
        /// </summary>
        public bool IsRightAxisResult => ((IBaseXYGraph)Instance).IsRightAxisResult;

        /// <summary>
        /// Gets the vertical axis type of the current channel in the XYGraph.
        /// </summary>
        public VerticalAxis VerticalAxisType => ((IBaseXYGraph)Instance).VerticalAxisType;

        /// <summary>
        /// Returns the X-Y values as type GraphPoint for the traces on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="yUnit">Y-Axis unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
        }

        /// <summary>
        /// Returns the X-Y values as type GraphPoint for the traces on the graph.
        /// </summary>
        /// <param name="ch">Channel index (the first troughput channel has index 1).</param>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="yUnit">Y-Axis unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
        }

        /// <summary>
        /// Returns the X-Y values as type GraphPoint for the traces on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, axis);
        }

        /// <summary>
        /// Returns the X-Y values as type GraphPoint for the traces on the graph.
        /// </summary>
        /// <param name="ch">Channel index (the first troughput channel has index 1).</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, axis);
        }

        /// <summary>
        /// Returns the X-Y text values as type GraphStringPoint for the traces on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="yUnit">Y-Axis unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
        }

        /// <summary>
        /// Returns the X-Y text values as type GraphStringPoint for the traces on the graph.
        /// </summary>
        /// <param name="ch">Channel index (the first troughput channel has index 1).</param>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="yUnit">Y-Axis unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
        }

        /// <summary>
        /// Returns the X-Y text values as type GraphStringPoint for the traces on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, axis);
        }

        /// <summary>
        /// Returns the X-Y text values as type GraphStringPoint for the traces on the graph.
        /// </summary>
        /// <param name="ch">Channel index (the first troughput channel has index 1).</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, axis);
        }

        /// <summary>
        /// Returns the X values as type double for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
        }

        /// <summary>
        /// Returns the X values as type double for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="unit">The unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
        }

        /// <summary>
        /// Returns the X values as type double for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
        }

        /// <summary>
        /// Returns the X values as type double for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="unit">The unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
        }

        /// <summary>
        /// Returns the X text values as type string for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, axis);
        }

        /// <summary>
        /// Returns the X text values as type string for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="unit">The unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
        }

        /// <summary>
        /// Returns the X text values as type string for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, axis);
        }

        /// <summary>
        /// Returns the X text values as type string for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="unit">The unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
        }

        /// <summary>
        /// Returns the Y values as type double for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
        }

        /// <summary>
        /// Returns the Y values as type double for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="unit">The unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
        }

        /// <summary>
        /// Returns the Y values as type double for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
        }

        /// <summary>
        /// Returns the Y values as type double for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="unit">The unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
        }

        /// <summary>
        /// Returns the Y text values as type string for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, axis);
        }

        /// <summary>
        /// Returns the Y text values as type string for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="unit">The unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
        }

        /// <summary>
        /// Returns the Y text values as type string for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, axis);
        }

        /// <summary>
        /// Returns the Y text values as type string for the current Channel on the graph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="unit">The unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
        }

        /// <summary>
        /// Returns all X values as type double for the selected channel in the XYGraph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
        }

        /// <summary>
        /// Returns all X values as type double for the selected channel in the XYGraph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="unit">The unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
        }

        /// <summary>
        /// Returns all X values as type double for the selected channel in the XYGraph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
        }

        /// <summary>
        /// Returns all X values as type double for the selected channel in the XYGraph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="unit">The unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
        }

        /// <summary>
        /// Returns all Y values as type double for the selected channel in the XYGraph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
        }

        /// <summary>
        /// Returns all Y values as type double for the selected channel in the XYGraph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="unit">The unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
        }

        /// <summary>
        /// Returns all Y values as type double for the selected channel in the XYGraph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
        }

        /// <summary>
        /// Returns all Y values as type double for the selected channel in the XYGraph.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="unit">The unit string.</param>
        /// <param name="axis">The vertical axis of the current channel to retrieve.</param>
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
        }

        /// <summary>
        /// Exports the source data to a tab delimited ASCII file.
        /// </summary>
        /// <param name="fileName">The export filename.</param>
        /// <param name="exportSpecification">The export specification (tab delimited string) which defines the format of the exported items (see the documentation for valid values).</param>
        /// <param name="selectedChannels">The channels to export (true -> channel export and false means not). The selectedChannels array must be set to cover all channels.</param>
        /// <param name="dataType">The type of the data to export.</param>
        /// <param name="dataIndex">The index of the data to export.</param>
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
        }

        /// <summary>
        /// Exports the source data to a tab delimited ASCII file.
        /// </summary>
        /// <param name="fileName">The export file name.</param>
        /// <param name="exportSpecification">The export specification (tab delimited string) which defines the format of the exported items (see the documentation for valid values).</param>
        /// <param name="selectedChannels">The channels to export (true -> channel export and false means not). The selectedChannels array must be set to cover all channels.</param>
        /// <param name="dataType">The type of the data to export.</param>
        /// <param name="dataIndex">The index of the data to export.</param>
        /// <param name="axis">The vertical axis to export.</param>
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
        }

        /// <summary>
        /// Exports the source data to a tab delimited ASCII file.
        /// </summary>
        /// <param name="fileName">The export file name.</param>
        /// <param name="exportSpecification">The export specification (tab delimited string) which defines the format of the exported items (see the documentation for valid values).</param>
        /// <param name="selectedChannels">The channels to export (true -> channel export and false means not). The selectedChannels array must be set to cover all channels.</param>
        /// <param name="dataType">The type of the data to export.</param>
        /// <param name="dataIndex">The index of the data to export.</param>
        /// <param name="axis">The vertical axis to export.</param>
        /// <param name="append">A value of true causes the API to append the data to a file if it already exists, false will overwrite the file if it already exists.</param>
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
        }

        /// <summary>
        /// Sets the channel visibility.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="visible">Visibility status.</param>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        }

        /// <summary>
        /// Sets the channel visibility.
        /// </summary>
        /// <param name="ch">Channel index (the first troughput channel has index 1).</param>
        /// <param name="visible">Visibility status.</param>
        public void SetChannelVisible(int ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        }

        /// <summary>
        /// Gets the channel visibility.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
        }

        /// <summary>
        /// Gets the channel visibility.
        /// </summary>
        /// <param name="ch">Channel index (the first troughput channel has index 1).</param>
        public bool GetChannelVisible(int ch)
        {
            return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
        }

        /// <summary>
        /// Defines a right axis result in the XYGraph.
        /// </summary>
        /// <param name="resultType">Result type of measurement (e.g. Steady_State).</param>
        public void DefineRightAxisResult(MeasurementResultType resultType)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType);
        }

        /// <summary>
        /// Defines a right axis result in the XYGraph.
        /// </summary>
        /// <param name="resultType">Result type of measurement (e.g. Steady_State).</param>
        /// <param name="input">Input selction (e.g. Left Channel).</param>
        public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType, input);
        }

        /// <summary>
        /// Clears the XYGraph right axis result.
        /// </summary>
        public void ClearRightAxisResult()
        {
            ((IBaseXYGraph)Instance).ClearRightAxisResult();
        }

        /// <summary>
        /// Defines a right axis result derived from a previously defined result in the XYGraph.
        /// </summary>
        /// <param name="sourceResultType">Previously defined result type (e.g. Steady_State).</param>
        /// <param name="derivedResultType">Derived result type (e.g. Level).</param>
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
        }

        /// <summary>
        /// Defines a right axis result derived from a previously defined result in the XYGraph.
        /// </summary>
        /// <param name="sourceResultType">Previously defined result type (e.g. Steady_State).</param>
        /// <param name="sourceResultInput">Previously defined result input selction (e.g. Left Channel).</param>
        /// <param name="derivedResultType">Derived result type (e.g. Level).</param>
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
        }

        /// <summary>
        /// Gets the horizontal axis of the graph.
        /// </summary>
        public GraphAxis XAxis => new GraphAxis(((IXYGraphSettings)Instance).XAxis);

        /// <summary>
        /// Gets the vertical axis of the graph.
        /// </summary>
        public GraphAxis YAxis => new GraphAxis(((IXYGraphSettings)Instance).YAxis);

        /// <summary>
        /// Gets or sets the Y-Axis legend visibility.
        /// </summary>
        public bool LegendVisible { get { return ((IXYGraphSettings)Instance).LegendVisible; } set { ((IXYGraphSettings)Instance).LegendVisible = value; } }

        /// <summary>
        /// Gets or sets the Y-Axis marker visibility.
        /// </summary>
        public bool ShowMarkers { get { return ((IXYGraphSettings)Instance).ShowMarkers; } set { ((IXYGraphSettings)Instance).ShowMarkers = value; } }

        /// <summary>
        /// Gets or sets the X-Axis labels visibility.
        /// </summary>
        public bool ShowXLabels { get { return ((IXYGraphSettings)Instance).ShowXLabels; } set { ((IXYGraphSettings)Instance).ShowXLabels = value; } }

        /// <summary>
        /// Gets or sets the Y-Axis labels visibility.
        /// </summary>
        public bool ShowYLabels { get { return ((IXYGraphSettings)Instance).ShowYLabels; } set { ((IXYGraphSettings)Instance).ShowYLabels = value; } }

        /// <summary>
        /// Gets or sets the graph indicator visibility.
        /// </summary>
        public ShowIndicatorsType ShowIndicators { get { return ((IXYGraphSettings)Instance).ShowIndicators; } set { ((IXYGraphSettings)Instance).ShowIndicators = value; } }

        /// <summary>
        /// Gets the number of available acquisitions.
        /// </summary>
        public int AcquisitionCount => ((IXYGraphSettings)Instance).AcquisitionCount;

        /// <summary>
        /// Gets or sets the way of defining the number of data points used in calculations for the graph.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints { get { return ((IXYGraphSettings)Instance).NumberOfDataPoints; } set { ((IXYGraphSettings)Instance).NumberOfDataPoints = value; } }

        /// <summary>
        /// Gets or sets the data points count used in calculations for the graph.
        /// </summary>
        public int NumberOfDataPointsCount { get { return ((IXYGraphSettings)Instance).NumberOfDataPointsCount; } set { ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value; } }

        /// <summary>
        /// Gets the number of channels defined for the graph.
        /// </summary>
        public int ChannelCount => ((IXYGraphSettings)Instance).ChannelCount;

        /// <summary>
        /// Gets the names of the channels defined for the graph.
        /// </summary>
        public string[] ChannelNames => ((IXYGraphSettings)Instance).ChannelNames;

        /// <summary>
        /// Automatically sets the graph data view to best fit all the available data.
        /// </summary>
        public void FitDataToView()
        {
            ((IXYGraphSettings)Instance).FitDataToView();
        }

        /// <summary>
        /// Gets the trace style collection for the given vertical axis.
        /// </summary>
        /// <param name="dataType">The type of the data to retrieve the styles for.</param>
        /// <param name="dataIndex">The index of the data to retrieve the styles for.</param>
        /// <param name="axis">The vertical axis to retrieve the style from.</param>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles(dataType, dataIndex, axis));
        }

        /// <summary>
        /// Clears the source data for the given index.
        /// </summary>
        /// <param name="index">Information index of the source data.</param>
        public void ClearData(int index)
        {
            ((IXYGraphSettings)Instance).ClearData(index);
        }

        /// <summary>
        /// Clears the source data for the given index.
        /// </summary>
        /// <param name="dataType">Type of source data.</param>
        /// <param name="index">Index of source data.</param>
        public void ClearData(SourceDataType dataType, int index)
        {
            ((IXYGraphSettings)Instance).ClearData(dataType, index);
        }

        /// <summary>
        /// Gets the data type of the displayed XY data for the given index.
        /// </summary>
        /// <param name="index">Index of data.</param>
        public SourceDataType GetDataType(int index)
        {
            return ((IXYGraphSettings)Instance).GetDataType(index);
        }

        /// <summary>
        /// Gets the data index of the displayed XY data for the given index.
        /// </summary>
        /// <param name="index">Index of data.</param>
        public int GetDataIndex(int index)
        {
            return ((IXYGraphSettings)Instance).GetDataIndex(index);
        }

        /// <summary>
        /// Gets a value indicating whether the window is visible.
        /// </summary>
        public bool IsVisible => ((IGraph)Instance).IsVisible;

        /// <summary>
        /// Gets the graph title.
        /// </summary>
        public GraphTitle Title => new GraphTitle(((IGraph)Instance).Title);

        /// <summary>
        /// Gets the view result for the dynamic result graph.
        /// </summary>
        public DynamicResultGraph Result => new DynamicResultGraph(((IGraph)Instance).Result);

        /// <summary>
        /// Gets the input used for the graph, default is Analyzer_InputBoth.
        /// </summary>
        public TelviRixInputSelection Input => ((IGraph)Instance).Input;

        /// <summary>
        /// Gets the currently defined derived result types of the graph.
        /// </summary>
        public MeasurementResultType[] DerivedResultTypes => ((IGraph)Instance).DerivedResultTypes;

        /// <summary>
        /// Gets the currently defined derived result type names of the graph.
        /// </summary>
        public string[] DerivedResultTypeNames => ((IGraph)Instance).DerivedResultTypeNames;

        /// <summary>
        /// Gets the time stamp of the graph.
        /// </summary>
        public DateTime TimeStamp => ((IGraph)Instance).TimeStamp;

        /// <summary>
        /// Gets the graph message.
        /// </summary>
        public string Message => ((IGraph)Instance).Message;

        /// <summary>
        /// Brings the window into view and displays it.
        /// </summary>
        public void Show()
        {
            ((IGraph)Instance).Show();
        }

        /// <summary>
        /// Saves the window contents to an image file.
        /// </summary>
        /// <param name="filename">Name of the file to be saved, including extension.</param>
        /// <param name="type">Image type.</param>
        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, type);
        }

        /// <summary>
        /// Saves the window contents to an image file.
        /// </summary>
        /// <param name="filename">Name of the file to be saved, including extension.</param>
        /// <param name="type">Image type.</param>
        /// <param name="width">The image width in pixels.</param>
        /// <param name="height">The image height in pixels.</param>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)Instance).Save(filename, type, width, height);
        }

        /// <summary>
        /// Saves the window contents to a report file.
        /// </summary>
        /// <param name="fileName">Name of the file to be saved, including extension.</param>
        /// <param name="format">Image type.</param>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((IGraph)Instance).SaveReport(fileName, format);
        }

        /// <summary>
        /// Copies the window contents to the clipboard.
        /// </summary>
        public void CopyToClipboard()
        {
            ((IGraph)Instance).CopyToClipboard();
        }

        /// <summary>
        /// Adds the specified derived result to the graph.
        /// </summary>
        /// <param name="derivedResultType">The derived result type.</param>
        public Graph AddDerivedResult(MeasurementResultType derivedResultType)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
        }

        /// <summary>
        /// Adds the specified derived result to the graph.
        /// </summary>
        /// <param name="derivedResultTypeName">The derived result type name (for example <c>Frequency</c>).</param>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }

        /// <summary>
        /// Sets the zoom pan X and Y axis data bounds back to original.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }

        /// <summary>
        /// Gets the user graph name.
        /// </summary>
        public string Name { get { return ((ISequenceResultGraph)Instance).Name; } set { ((ISequenceResultGraph)Instance).Name = value; } }

        /// <summary>
        /// Returns whether the graph has data that can be displayed and true or false all other times.
        /// </summary>
        public bool IsValid => ((ISequenceResultGraph)Instance).IsValid;

        /// <summary>
        /// Gets the result view type of the graph.
        /// </summary>
        public MeasurementResultType ViewType => ((ISequenceResultGraph)Instance).ViewType;

        /// <summary>
        /// Gets/sets whether the Sequence Result Graph is checked to be displayed.
        /// </summary>
        public bool Checked { get { return ((ISequenceResultGraph)Instance).Checked; } set { ((ISequenceResultGraph)Instance).Checked = value; } }

        /// <summary>
        /// Returns whether a result is determined to be a base (source) result and true or false all other times.
        /// </summary>
        public bool IsSource => ((ISequenceResultGraph)Instance).IsSource;

        /// <summary>
        /// Returns whether a result is determined to be a result derived from another result and true or false all other times.
        /// </summary>
        public bool IsDerived => ((ISequenceResultGraph)Instance).IsDerived;

        /// <summary>
        /// Gets the Docked property.
        /// </summary>
        public bool IsDocked => ((IDockableWindowBase)Instance).IsDocked;

        /// <summary>
        /// Docks the window and sets <c>IsDocked</c> to true.
        /// </summary>
        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }

        /// <summary>
        /// Undocks the window and sets <c>IsDocked</c> to false.
        /// </summary>
        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }

        /// <summary>
        /// Gets export data specifications list.
        /// </summary>
        public string[] ExportDataSpecifications => ((IXYGraphExport)Instance).ExportDataSpecifications;

        /// <summary>
        /// Gets/sets export specification.
        /// </summary>
        public string ExportSpecification { get { return ((IXYGraphExport)Instance).ExportSpecification; } set { ((IXYGraphExport)Instance).ExportSpecification = value; } }

        /// <summary>
        /// Creates a data export specification from the current user's default settings.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification()
        {
            return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
        }

        /// <summary>
        /// Exports the source data to a tab delimited ASCII file.
        /// </summary>
        /// <param name="fileName">The export file Name.</param>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="yUnit">Y-Axis unit string.</param>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
        }

        /// <summary>
        /// Exports the source data to a tab delimited ASCII file.
        /// </summary>
        /// <param name="fileName">The export file Name.</param>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="yUnit">Y-Axis unit string.</param>
        /// <param name="dataType">The type of the data to export.</param>
        /// <param name="dataIndex">The index of the data to export.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
        }

        /// <summary>
        /// Exports the source data (X and Y values with units of x and y respectively) to a tab delimited ASCII file.
        /// </summary>
        /// <param name="fileName">The export file Name.</param>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="yUnit">Y-Axis unit string.</param>
        /// <param name="dataType">The type of the data to export.</param>
        /// <param name="dataIndex">The index of the data to export.</param>
        /// <param name="axis">The vertical axis to export.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
        }

        /// <summary>
        /// Exports the source data (X and Y values with units of x and y respectively) to a tab delimited ASCII file.
        /// </summary>
        /// <param name="fileName">The export file Name.></param>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="yUnit">Y-Axis unit string.</param>
        /// <param name="dataType">The type of the data to export.</param>
        /// <param name="dataIndex">The index of the data to export.</param>
        /// <param name="axis">The vertical axis to export.</param>
        /// <param name="append">A value of true causes the API to append the data to a file if it already exists, false will overwrite the file if it already exists.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
        }

        /// <summary>
        /// Gets and/or sets export specification for the given file name.
        /// </summary>
        /// <param name="fileName">Name of the predefined export specification file to load.</param>
        /// <param name="replaceIfExists">Replaces the last default used export specification</param>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
        }

        /// <summary>
        /// Exports the data from the graph according to the data format string.
        /// </summary>
        /// <param name="fileName">Name of the file to export data to.</param>
        /// <param name="exportSpecification">The export specification (tab delimited string).</param>
        public void ExportData(string fileName, string exportSpecification)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
        }

        /// <summary>
        /// Creates an XY import data object.
        /// </summary>
        /// <param name="xUnit">X-Axis unit string.</param>
        /// <param name="yUnit">Y-Axis unit string.</param>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
        }

        /// <summary>
        /// Imports a data file to the XYGraph.
        /// </summary>
        /// <param name="importData">Import data object.</param>
        public void ImportData(XYImportData importData)
        {
            ((IXYGraphDataImport)Instance).ImportData(importData.Instance);
        }

        /// <summary>
        /// Imports a data file to the XYGraph.
        /// </summary>
        /// <param name="fileName">Name of the file to be imported.</param>
        /// <param name="axis">The vertical axis to import.</param>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            ((IXYGraphDataImport)Instance).ImportData(fileName, axis);
        }
    }
}
