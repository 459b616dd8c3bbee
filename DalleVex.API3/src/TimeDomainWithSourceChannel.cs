using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Being COM-visible with an AutoDual class interface, this type's public members form the dual
    /// interface that COM clients bind to. Adding, removing or reordering public members changes
    /// that interface for early-bound callers.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TimeDomainWithSourceChannel
    {
        internal API.ITimeDomainWithSourceChannel Instance { get; private set; }
        /// <summary>
        /// The constructor is internal, so only this library creates the wrapper. The instance is
        /// stored without a null check, so a null instance only fails on the first member call,
        /// with a NullReferenceException.
        /// </summary>
        internal TimeDomainWithSourceChannel(API.ITimeDomainWithSourceChannel instance)
        {
            // Only the constructor assigns this, so one wrapper always forwards to the same graph
            // object for its whole life.
            Instance = instance;
        }

        /// <summary>
        /// Source channel.
        /// </summary>
        public OutputChannelIndex SourceChannel { get { return (OutputChannelIndex)Instance.SourceChannel; } set { Instance.SourceChannel = (DalleVex.API.OutputChannelIndex)value; } }

        /// <summary>
        /// Use interpolation on log X-Axis to create smoother trace.
        /// </summary>
        public bool InterpolationOn { get { return Instance.InterpolationOn; } set { Instance.InterpolationOn = value; } }

        /// <summary>
        /// Gets measurement data on selected graph trace for display unit.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. GraphPoint values[] = new GraphPoint[TelviRix.FrequencyResponseGraph.Met<channel>.GetXValues(ch, -1).Length];
        /// </summary>
        /// <param name="ch">Input channel index</param>
        /// <param name="acquisitionNumber">Acquisition number for both sweep sequence and sequence runs. Last -1, Between 0-n (acquisition)</param>
        /// <param name="xUnit">Unit in X-Axis</param>
        /// <param name="yUnit">Unit in Y-Axis</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>X,Y values</returns>
        public API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The acquisition number is passed on unchanged. The -1 meaning "last acquisition" and
            // any range check come from the underlying graph, not from this wrapper.
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetValues(InputChannelIndex, int, string, string, VerticalAxis)"/>
        public API.GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The int and InputChannelIndex overloads each forward to the matching overload on the
            // graph object. This wrapper never converts one channel form into the other.
            return Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetValues(InputChannelIndex, int, string, string, VerticalAxis)" />
        public API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetValues(InputChannelIndex, int, string, string, VerticalAxis)" />
        public API.GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets measurement data on selected graph trace in typical X,Y pairs as an array.
        /// This is same as displayed in graph view copy to clipboard.
        /// Array starts at 0, so it must be initialized before calling the method.
        /// </summary>
        /// <param name="ch">Input channel index</param>
        /// <param name="acquisitionNumber">Acquisition number for both sweep sequence and sequence runs. Last -1, Between 0-n (acquisition)</param>
        /// <param name="xUnit">Unit in X-Axis</param>
        /// <param name="yUnit">Unit in Y-Axis</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>X,Y text</returns>
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetText(InputChannelIndex, int, string, string, VerticalAxis)" />
        public API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetText(InputChannelIndex, int, string, string, VerticalAxis)" />
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetText(InputChannelIndex, int, string, string, VerticalAxis)" />
        public API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets selected graph trace X-Axis data.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. double x[] = new double[TelviRix.FrequencyResponseGraph.Met<channel>.GetXValues(ch, -1).Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="acquisitionNumber">Acquisition number for both sweep sequence and sequence runs. Last -1, Between 0-n (acquisition)</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>X-values</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetXValues(int, int, VerticalAxis)" />
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets selected graph trace X-Axis data in custom unit.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. double x[] = new double[TelviRix.FrequencyResponseGraph.Met<channel>.GetXValues(ch, "Hz", -1).Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="acquisitionNumber">Acquisition number for both sweep sequence and sequence runs. Last -1, Between 0-n (acquisition)</param>
        /// <param name="xUnit">Unit in X-axis</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>X-values</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetXValues(int, int, string, VerticalAxis)" />
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets selected graph trace X-Axis data in text format.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. string x[] = new string[TelviRix.FrequencyResponseGraph.Met<channel>.GetXText(ch, -1).Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="acquisitionNumber">Acquisition number for both sweep sequence and sequence runs. Last -1, Between 0-n (acquisition)</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>X-text</returns>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetXText(int, int, VerticalAxis)" />
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets selected graph trace X-Axis data in text format.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. string x[] = new string[TelviRix.FrequencyResponseGraph.Met<channel>.GetXText(ch, "Hz", -1).Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="acquisitionNumber">Acquisition number for both sweep sequence and sequence runs. Last -1, Between 0-n (acquisition)</param>
        /// <param name="xUnit">Unit in X-axis</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>X-text</returns>
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetXText(int, int, string, VerticalAxis)" />
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets selected graph trace Y-Axis data.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. double y[] = new double[TelviRix.FrequencyResponseGraph.Met<channel>.GetYValues(ch, -1).Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="acquisitionNumber">Acquisition number for both sweep sequence and sequence runs. Last -1, Between 0-n (acquisition)</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>Y-values</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetYValues(int, int, VerticalAxis)" />
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets selected graph trace Y-Axis data in custom unit.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. double y[] = new double[TelviRix.FrequencyResponseGraph.Met<channel>.GetYValues(ch, "dB", -1).Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="acquisitionNumber">Acquisition number for both sweep sequence and sequence runs. Last -1, Between 0-n (acquisition)</param>
        /// <param name="yUnit">Unit in Y-axis</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>Y-values</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetYValues(int, int, string, VerticalAxis)" />
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets selected graph trace Y-Axis data in text format.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. string y[] = new string[TelviRix.FrequencyResponseGraph.Met<channel>.GetYText(ch, -1).Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="acquisitionNumber">Acquisition number for both sweep sequence and sequence runs. Last -1, Between 0-n (acquisition)</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>Y-text</returns>
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetYText(int, int, VerticalAxis)" />
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets selected graph trace Y-Axis data in text format.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. string y[] = new string[TelviRix.FrequencyResponseGraph.Met<channel>.GetYText(ch, "dB", -1).Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="acquisitionNumber">Acquisition number for both sweep sequence and sequence runs. Last -1, Between 0-n (acquisition)</param>
        /// <param name="yUnit">Unit in Y-axis</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>Y-text</returns>
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetYText(int, int, string, VerticalAxis)" />
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets a specific data object from the result graph
        /// </summary>
        /// <param name="dataType">Result graph data type: magnitude, minimum or maximum</param>
        /// <param name="dataIndex">specific data index: -1 for average/all or specific index for minimum, maximum or magnitude.</param>
        /// <returns>All the data points in the result graph</returns>
        public XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            // A new XYValues wrapper is built on every call. Callers get a fresh object each time,
            // even when the underlying data has not changed.
            return new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        }
        /// <summary>
        /// Gets a specific data object from the result graph
        /// </summary>
        /// <param name="dataType">Result graph data type: magnitude, minimum or maximum</param>
        /// <param name="dataIndex">specific data index: -1 for average/all or specific index for minimum, maximum or magnitude.</param>
        /// <param name="numberOfGraphPoints">Define an explicit number of graph points to be returned</param>
        /// <param name="pointCount">Number of points when numberOfGraphPoints is equal to User_Defined</param>
        /// <returns>All the data points in the result graph</returns>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            // pointCount is passed on together with numberOfGraphPoints. Per the parameter doc, it
            // only matters when the point setting is the user-defined one.
            return new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        }
        /// <summary>
        /// Indicates whether data from one sweep-tracking sequence acquisition is present on the graph on the specified Y-axis.
        /// </summary>
        /// <param name="dataType">Result graph data type: magnitude, minimum or maximum</param>
        /// <param name="dataIndex">specific data index: -1 for average/all or specific index for minimum, maximum or magnitude.</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>true if data is present otherwise false</returns>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return Instance.HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Dynamically track limits with highest magnitude channel and fit with cursor data.
        /// </summary>
        public bool TrackFirstLimitChannel { get { return Instance.TrackFirstLimitChannel; } set { Instance.TrackFirstLimitChannel = value; } }
        /// <summary>
        /// Current lower limits for graph - read only
        /// </summary>
        public GraphLimit LowerLimit { get { return new GraphLimit(Instance.LowerLimit); } }
        /// <summary>
        /// Current upper limits for graph - read only
        /// </summary>
        public GraphLimit UpperLimit { get { return new GraphLimit(Instance.UpperLimit); } }
        /// <summary>
        /// Current lower limits for right Y-axis graph - read only
        /// </summary>
        public GraphLimit LowerLimitRight { get { return new GraphLimit(Instance.LowerLimitRight); } }
        /// <summary>
        /// Current upper limits for right Y-axis graph - read only
        /// </summary>
        public GraphLimit UpperLimitRight { get { return new GraphLimit(Instance.UpperLimitRight); } }
        /// <summary>
        /// Failure condition of the limit.
        /// </summary>
        public FailureConditionType FailureCondition { get { return (FailureConditionType)Instance.FailureCondition; } set { Instance.FailureCondition = (DalleVex.API.FailureConditionType)value; } }
        /// <summary>
        /// Clear upper and lower limits.
        /// </summary>
        public void ClearLimits()
        {
            // Clears limits on the underlying graph. Any GraphLimit wrappers read earlier still
            // point at the graph's limit objects, not at a snapshot.
            Instance.ClearLimits();
        }

        /// <summary>
        /// Show cursors on the selected graph.
        /// </summary>
        public bool ShowCursors { get { return Instance.ShowCursors; } set { Instance.ShowCursors = value; } }
        /// <summary>
        /// Object to get and set graph delta cursor values
        /// </summary>
        public DeltaCursor DeltaCursor { get { return new DeltaCursor(Instance.DeltaCursor); } }
        /// <summary>
        /// Object to get and set graph primary cursor values
        /// </summary>
        public XYCursor PrimaryCursor { get { return new XYCursor(Instance.PrimaryCursor); } }
        /// <summary>
        /// Object to get and set graph secondary cursor values
        /// </summary>
        public XYCursor SecondaryCursor { get { return new XYCursor(Instance.SecondaryCursor); } }
        /// <summary>
        /// Object to get and set the left Y-axis limits, increment and title.
        /// </summary>
        public GraphAxis LeftAxis { get { return new GraphAxis(Instance.LeftAxis); } }
        /// <summary>
        /// Object to get and set the right Y-axis limits, increment and title.
        /// </summary>
        public GraphAxis RightAxis { get { return new GraphAxis(Instance.RightAxis); } }
        /// <summary>
        /// Indicates whether a result has been defined for the right Y-axis.
        /// </summary>
        public bool IsRightAxisResultDefined { get { return Instance.IsRightAxisResultDefined; } }
        /// <summary>
        /// Gets the result data on the right Y-Axis
        /// </summary>
        public DynamicResultGraph RightAxisResult { get { return new DynamicResultGraph(Instance.RightAxisResult); } }
        /// <summary>
        /// Determine whether or not the given result is defined for the right axis.
        /// </summary>
        public bool IsRightAxisResult { get { return Instance.IsRightAxisResult; } }
        /// <summary>
        /// Specifies whether the graph axis is logarithmic, linear, or dB.
        /// </summary>
        public VerticalAxis VerticalAxisType { get { return (VerticalAxis)Instance.VerticalAxisType; } }
        /// <summary>
        /// Gets measurement data on selected graph trace for display unit.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. GraphPoint values[] = new GraphPoint[TelviRix.FrequencyResponseGraph.Met<channel>.GetXValues(ch, -1).Length];
        /// </summary>
        /// <param name="ch">Input channel index</param>
        /// <param name="xUnit">Unit in X-Axis</param>
        /// <param name="yUnit">Unit in Y-Axis</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>X,Y values</returns>
        public API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This overload has no acquisition number and goes to a separate graph overload. It is
            // not routed through the -1 overload above, so the two should not be assumed to give
            // the same result.
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetValues(InputChannelIndex, string, string, VerticalAxis)"/>
        public API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetValues(InputChannelIndex, string, string, VerticalAxis)"/>
        public API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetValues(InputChannelIndex, string, string, VerticalAxis)"/>
        public API.GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets measurement data on selected graph trace in typical X,Y pairs as an array.
        /// This is same as displayed in graph view copy to clipboard.
        /// Array starts at 0, so it must be initialized before calling the method.
        /// </summary>
        /// <param name="ch">Input channel index</param>
        /// <param name="xUnit">Unit in X-Axis</param>
        /// <param name="yUnit">Unit in Y-Axis</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>X,Y text</returns>
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetText(InputChannelIndex, string, string, VerticalAxis)"/>
        public API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetText(InputChannelIndex, string, string, VerticalAxis)"/>
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetText(InputChannelIndex, string, string, VerticalAxis)"/>
        public API.GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets the displayed X-Axis data.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. double x[] = new double[TelviRix.FrequencyResponseGraph.Met<channel>.GetXValues(ch).Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>X-values</returns>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets the displayed X-Axis data in custom unit.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. double x[] = new double[TelviRix.FrequencyResponseGraph.Met<channel>.GetXValues(ch, "Hz").Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="unit">Unit in X-axis</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>X-values</returns>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetXValues(int, VerticalAxis)" />
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetXValues(int, string, VerticalAxis)" />
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets the displayed X-Axis data in text format.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. string x[] = new string[TelviRix.FrequencyResponseGraph.Met<channel>.GetXText(ch).Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>X-text</returns>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets the displayed X-Axis data in text format.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. string x[] = new string[TelviRix.FrequencyResponseGraph.Met<channel>.GetXText(ch, "Hz").Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="unit">Unit in X-axis</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>X-text</returns>
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetXText(int, VerticalAxis)" />
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetXText(int, string, VerticalAxis)" />
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets the displayed Y-Axis data.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. double y[] = new double[TelviRix.FrequencyResponseGraph.Met<channel>.GetYValues(ch).Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>Y-values</returns>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets the displayed Y-Axis data in custom unit.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. double y[] = new double[TelviRix.FrequencyResponseGraph.Met<channel>.GetYValues(ch, "dB").Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="unit">Unit in Y-axis</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>Y-values</returns>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetYValues(int, VerticalAxis)" />
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetYValues(int, string, VerticalAxis)" />
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets the displayed Y-Axis data in text format.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. string y[] = new string[TelviRix.FrequencyResponseGraph.Met<channel>.GetYText(ch).Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>Y-text</returns>
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets the displayed Y-Axis data in text format.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. string y[] = new string[TelviRix.FrequencyResponseGraph.Met<channel>.GetYText(ch, "dB").Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="unit">Unit in Y-axis</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>Y-text</returns>
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetYText(int, VerticalAxis)" />
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetYText(int, string, VerticalAxis)" />
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets all of the x-axis displayed trace data values in the current unit for the specified channel.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. double x[] = new double[TelviRix.FrequencyResponseGraph.Met<channel>.GetAllXValues(ch).Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>All X-values</returns>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            return Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets all of the x-axis displayed trace data values in the specified unit for the specified channel.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. double x[] = new double[TelviRix.FrequencyResponseGraph.Met<channel>.GetAllXValues(ch, "Hz").Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="unit">Unit in X-axis</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>All X-values</returns>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetAllXValues(int, VerticalAxis)" />
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetAllXValues(int, string, VerticalAxis)" />
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        ///  Gets all of the y-axis displayed trace data values in the current unit for the specified channel.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. double y[] = new double[TelviRix.FrequencyResponseGraph.Met<channel>.GetAllYValues(ch).Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>All Y-values</returns>
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets all of the y-axis displayed trace data values in the specified unit for the specified channel.
        /// Array starts at 0, so it must be initialized before calling the method:
        /// i.e. double y[] = new double[TelviRix.FrequencyResponseGraph.Met<channel>.GetAllYValues(ch, "dB").Length];
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="unit">Unit in Y-axis</param>
        /// <param name="axis">Vertical axis type</param>
        /// <returns>All Y-values</returns>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetAllYValues(int, VerticalAxis)" />
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="GetAllYValues(int, string, VerticalAxis)" />
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Exports the data associated with the selected result source and run index to the specified channels.
        /// This overload uses the current left Y-axis as the axis to export.
        /// </summary>
        /// <param name="fileName">Export file. Will be overwritten!</param>
        /// <param name="exportSpecification">Specification of what will be exported in file.</param>
        /// <param name="selectedChannels">Selected channels to export. Null means all channels. If a vector is provided so that each channel has a true/false flag, it should have the same number of entries as ChannelCount for this result</param>
        /// <param name="dataType">Result graph data type: magnitude, minimum or maximum.</param>
        /// <param name="dataIndex">Specific data index: all (-1) or specific index for minimum, maximum or magnitude.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            // selectedChannels is declared [In] ref for the COM signature, but it is handed on as
            // a plain value, so this wrapper never writes back into the caller's variable. Per the
            // parameter doc, null selects all channels.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <inheritdoc cref="ExportData(string, string, ref bool[], SourceDataType, int)" />
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // Same forwarding as above, with the vertical axis stated explicitly instead of the
            // current left axis.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="ExportData(string, string, ref bool[], SourceDataType, int, VerticalAxis)" />
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            // The append flag is only forwarded. Whether the file is appended to or overwritten is
            // decided by the graph object.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
        /// <summary>
        /// Sets whether the specified trace is visible.
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <param name="visible">true if the trace is visible, false otherwise</param>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }
        /// <inheritdoc cref="SetChannelVisible(InputChannelIndex, bool)" />
        public void SetChannelVisible(int ch, bool visible)
        {
            Instance.SetChannelVisible(ch, visible);
        }
        /// <summary>
        /// Gets whether the specified trace is visible.
        /// </summary>
        /// <param name="ch">Channel index</param>
        /// <returns>true if the trace is visible, false otherwise</returns>
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            return Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }
        /// <inheritdoc cref="GetChannelVisible(InputChannelIndex)" />
        public bool GetChannelVisible(int ch)
        {
            return Instance.GetChannelVisible(ch);
        }
        /// <summary>
        /// Sets a result to be displayed on the right Y-axis.
        /// The specified result type must be defined for the right graph.
        /// </summary>
        /// <param name="resultType">Result type</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            // The wrapper enum is converted with ToMeasurementResultType before forwarding,
            // because the graph object takes its own result-type form.
            Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());
        }
        /// <inheritdoc cref="DefineRightAxisResult(MeasurementResultTypeEnum)" />
        /// <param name="input">Input panel to use on dual panel analyzers.</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }
        /// <summary>
        /// Clears the right axis result.
        /// </summary>
        public void ClearRightAxisResult()
        {
            Instance.ClearRightAxisResult();
        }
        /// <summary>
        /// Sets a derived result to be displayed on the right Y-axis of the graph.
        /// </summary>
        /// <param name="sourceResultType">Source result type for derived type.</param>
        /// <param name="derivedResultType">Result type</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            // Both the source and derived types are converted, and their order is kept: source
            // first, derived second, the same order as the graph call.
            Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }
        /// <inheritdoc cref="DefineDerivedRightAxisResult(MeasurementResultTypeEnum, MeasurementResultTypeEnum)" />
        /// <param name="sourceResultInput">Input panel to use for source result defined on dual panel analyzers.</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }

        /// <summary>
        /// Gets settings for the X-axis.
        /// </summary>
        public GraphAxis XAxis { get { return new GraphAxis(Instance.XAxis); } }
        /// <summary>
        /// Gets settings for the Y-axis.
        /// </summary>
        public GraphAxis YAxis { get { return new GraphAxis(Instance.YAxis); } }
        /// <summary>
        /// Gets or sets whether the legend is visible.
        /// </summary>
        public bool LegendVisible { get { return Instance.LegendVisible; } set { Instance.LegendVisible = value; } }
        /// <summary>
        /// Gets or sets whether markers are shown for data points.
        /// </summary>
        public bool ShowMarkers { get { return Instance.ShowMarkers; } set { Instance.ShowMarkers = value; } }
        /// <summary>
        /// Gets or sets whether X-labels are displayed.
        /// </summary>
        public bool ShowXLabels { get { return Instance.ShowXLabels; } set { Instance.ShowXLabels = value; } }
        /// <summary>
        /// Gets or sets whether Y-labels are displayed.
        /// </summary>
        public bool ShowYLabels { get { return Instance.ShowYLabels; } set { Instance.ShowYLabels = value; } }
        /// <summary>
        /// Determines how the graph interprets input clips, overload, and rough signal indicators
        /// </summary>
        public ShowIndicatorsType ShowIndicators { get { return (ShowIndicatorsType)Instance.ShowIndicators; } set { Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; } }
        /// <summary>
        /// Gets the number of acquisitions on the graph.
        /// </summary>
        public int AcquisitionCount { get { return Instance.AcquisitionCount; } }
        /// <summary>
        /// Gets or sets the number of graph points per trace.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints { get { return (NumberOfGraphPoints)Instance.NumberOfDataPoints; } set { Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; } }
        /// <summary>
        /// Gets or sets the number of graph points when <see cref="NumberOfDataPoints"/> is UserDefined.
        /// </summary>
        public int NumberOfDataPointsCount { get { return Instance.NumberOfDataPointsCount; } set { Instance.NumberOfDataPointsCount = value; } }
        /// <summary>
        /// Gets the number of channels in the graph.
        /// </summary>
        public int ChannelCount { get { return Instance.ChannelCount; } }
        /// <summary>
        /// Gets the channel names for sweep tones from the tone frequency generator.
        /// </summary>
        public string[] ChannelNames { get { return Instance.ChannelNames; } }
        /// <summary>
        /// Sets the X and Y limits of the graph appropriately to display all samples as large as possible.
        /// </summary>
        public void FitDataToView()
        {
            Instance.FitDataToView();
        }
        /// <summary>
        /// Gets the styles of the traces for the specified data object.
        /// </summary>
        /// <param name="dataType">Result graph data type: magnitude, minimum or maximum</param>
        /// <param name="dataIndex">specific data index: -1 for average/all or specific index for minimum, maximum or magnitude.</param>
        /// <param name="axis">Axis to check for traces</param>
        /// <returns>XY trace styles</returns>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }
        /// <summary>
        /// Clear result, processed result, or undefined data-source.
        /// </summary>
        /// <param name="index">Index is [<see cref="SourceDataType"/>Index, <see cref="SourceDataType.Magnitude"/>Index]</param>
        public void ClearData(int index)
        {
            Instance.ClearData(index);
        }
        /// <summary>
        /// Clear result, processed result, or undefined data-source.
        /// </summary>
        /// <param name="dataType">Result graph data type: magnitude, minimum or maximum</param>
        /// <param name="index">For magnitude this should be -1 (not used, but data type must be defined).</param>
        public void ClearData(SourceDataType dataType, int index)
        {
            Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);
        }
        /// <summary>
        /// Gets data type from array index or complete magnitude if present.
        /// </summary>
        /// <param name="index">Index is [<see cref="SourceDataType"/>Index, <see cref="SourceDataType.Magnitude"/>Index]</param>
        /// <returns>Returns magnitude if present otherwise last data defined</returns>
        public SourceDataType GetDataType(int index)
        {
            return (SourceDataType)Instance.GetDataType(index);
        }
        /// <summary>
        /// Gets size of data type array from data type index. If only magnitude is present -1 will be returned.
        /// </summary>
        /// <param name="index">Index is [<see cref="SourceDataType"/>Index, <see cref="SourceDataType.Magnitude"/>Index]</param>
        /// <returns>Returns -1 for magnitude</returns>
        public int GetDataIndex(int index)
        {
            return Instance.GetDataIndex(index);
        }

        /// <summary>
        /// Indicates whether the sequence result graph is visible.
        /// </summary>
        public bool IsVisible { get { return Instance.IsVisible; } }
        /// <summary>
        /// Gets the title of the sequence result graph and its fonts and colors.
        /// </summary>
        public GraphTitle Title { get { return new GraphTitle(Instance.Title); } }
        /// <summary>
        /// Gets the standard/original <see cref="IDynamicResult"/>.
        /// </summary>
        public DynamicResultGraph Result { get { return new DynamicResultGraph(Instance.Result); } }
        /// <summary>
        /// Gets the input that's used for the result (only applicable for duals).
        /// </summary>
        public TelviRixInputSelection Input { get { return (TelviRixInputSelection)Instance.Input; } }
        /// <summary>
        /// Gets the result types that the user can select from for derived graphs.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            // Each read builds a new array from the graph's current list. Order is kept, and an
            // empty list gives an empty array, not null.
            get
            {
                var list = new List<MeasurementResultTypeEnum>();
                foreach (var g in Instance.DerivedResultTypes)
                {
                    // Each element is mapped back to the wrapper enum with ToEnum, the reverse of
                    // the ToMeasurementResultType conversion used by the Define methods.
                    list.Add(g.ToEnum());
                }
                return list.ToArray();
            }
        }
        /// <summary>
        /// These are the names of the result types <see cref="DerivedResultTypes"/>
        /// </summary>
        public string[] DerivedResultTypeNames { get { return Instance.DerivedResultTypeNames; } }
        /// <summary>
        /// Time stamp for when the data was last updated
        /// </summary>
        public DateTime TimeStamp { get { return Instance.TimeStamp; } }
        /// <summary>
        /// Message associated with the data
        /// </summary>
        public string Message { get { return Instance.Message; } }
        /// <summary>
        /// Show the window and update the data.
        /// </summary>
        public void Show()
        {
            Instance.Show();
        }
        /// <inheritdoc cref="Save(string, GraphImageType, int, int)" />
        public void Save(string filename, GraphImageType type)
        {
            // This two-argument overload calls the graph's own two-argument Save. It does not fill
            // in a width and height and call the four-argument overload.
            Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        }
        /// <summary>
        /// Save the result graph in the specified format.
        /// </summary>
        /// <param name = "filename" >the file path to save.</param>
        /// <param name = "type" >the format of the graph image to save.</param>
        /// <param name = "width" >Image width in pixels.</param>
        /// <param name = "height" >Image height in pixels.</param>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }
        /// <summary>
        /// Saves the result in the specified report format
        /// </summary>
        /// <param name="fileName">Export file name</param>
        /// <param name="format">Export format</param>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }
        /// <summary>
        /// Copies the image to the clipboard.
        /// </summary>
        public void CopyToClipboard()
        {
            Instance.CopyToClipboard();
        }
        /// <summary>
        /// Add a derived result.
        /// </summary>
        /// <param name="derivedResultType">Derived result type</param>
        /// <returns>Returns newly created graph with derived result</returns>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The graph object's derived result is wrapped in a new Graph each call. Calling this
            // twice adds two derived results.
            return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }
        /// <summary>
        /// Add a derived result.
        /// </summary>
        /// <param name="derivedResultTypeName">Derived result type name, see <see cref="DerivedResultTypes"/></param>
        /// <returns>Returns newly created graph with derived result</returns>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // Takes the type by name rather than by enum and passes the string on unchanged. Valid
            // names are those the graph reports.
            return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
        }
        /// <summary>
        /// Sets the zoom to 100% and pan to hide nothing.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            Instance.SetZoomPanToOriginal();
        }
        /// <summary>
        /// The name of the graph window
        /// </summary>
        public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
        /// <summary>
        /// False if length is 0 or measuerment on source channel is not performed, true otherwise.
        /// </summary>
        public bool IsValid { get { return Instance.IsValid; } }
        /// <summary>
        /// The result being displayed on the graph.
        /// </summary>
        public MeasurementResultTypeEnum ViewType { get { return Instance.ViewType.ToEnum(); } }
        /// <summary>
        /// Indicates whether the results window of the sequence is visible or hidden.
        /// </summary>
        public bool Checked { get { return Instance.Checked; } set { Instance.Checked = value; } }
        /// <summary>
        /// True if this a source result, false otherwise.
        /// </summary>
        public bool IsSource { get { return Instance.IsSource; } }
        /// <summary>
        /// True for derived measurement results, false otherwise.
        /// </summary>
        public bool IsDerived { get { return Instance.IsDerived; } }
        /// <summary>
        /// If true, the window is in its dockable (default) state. If false, it is floating.
        /// </summary>
        public bool IsDocked { get { return Instance.IsDocked; } }
        /// <summary>
        /// Dock the window (default).
        /// </summary>
        public void Dock()
        {
            Instance.Dock();
        }
        /// <summary>
        /// Undock the window so that it can be moved to a different location or on top of the main TelviRix window.
        /// </summary>
        public void Undock()
        {
            Instance.Undock();
        }
        /// <summary>
        /// Array of all the specifications supported with exports in the form of Name;Tag.
        /// </summary>
        public string[] ExportDataSpecifications { get { return Instance.ExportDataSpecifications; } }
        /// <summary>
        /// Specifies the export format.  This is either an array of measurement result types separated with a semi-colon (;) or a format string.
        /// </summary>
        public string ExportSpecification { get { return Instance.ExportSpecification; } set { Instance.ExportSpecification = value; } }
        /// <summary>
        /// Create an export specification that will indicate only the columns you want exported.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification()
        {
            return new XyDataExportSpecification(Instance.CreateExportSpecification());
        }
        /// <summary>
        /// Exports data associated with the selected result source and run index to the specified file name.
        /// </summary>
        /// <param name="fileName">Export file name, it replaces the file name if exists</param>
        /// <param name="xUnit">Unit in X-Axis</param>
        /// <param name="yUnit">Unit in Y-Axis</param>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            // This overload and the two-string ExportData below differ only in argument count.
            // With three strings, the second and third are units; with two, the second is an
            // export specification.
            Instance.ExportData(fileName, xUnit, yUnit);
        }
        /// <summary>
        /// Exports the data associated with the selected result source and run index to the specified channels.
        /// </summary>
        /// <param name="fileName">Export file. Will be overwritten!</param>
        /// <param name="xUnit">Unit in X-Axis</param>
        /// <param name="yUnit">Unit in Y-Axis</param>
        /// <param name="dataType">Result graph data type: magnitude, minimum or maximum.</param>
        /// <param name="dataIndex">Specific data index: -1 for average/all or specific index for minimum, maximum or magnitude.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <inheritdoc cref="ExportData(string, string, string, SourceDataType, int)" />
        /// <param name="axis">Axis to export</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        /// <inheritdoc cref="ExportData(string, string, string, SourceDataType, int, VerticalAxis)" />
        /// <param name="append">Appends a sequence to an existing file. If the export sequence changes an error is generated.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
        /// <summary>
        /// Create an export specification that was saved to a fileName in a prior version of the software.
        /// </summary>
        /// <param name="fileName">Fully qualified path to a previously exported specification file.</param>
        /// <param name="replaceIfExists">true if the specification replaces the current export specification, otherwise a merge occur replacing only the keys found in the specified export specification.</param>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // replaceIfExists is forwarded. Per the parameter doc, false merges only the keys
            // found in the file into the current specification.
            return new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));
        }
        /// <summary>
        /// Export <see cref="ExportSpecification"/>
        /// </summary>
        /// <param name="fileName">Export file name, it replaces the file name if exists</param>
        /// <param name="exportSpecification">Specification of what will be exported in file.</param>
        public void ExportData(string fileName, string exportSpecification)
        {
            // Here the second string is an export specification, not a unit. Adding another
            // two-string overload would make calls ambiguous.
            Instance.ExportData(fileName, exportSpecification);
        }
        /// <summary>
        /// Create an import data object to specify imported XY trace data.
        /// </summary>
        /// <param name="xUnit">Unit in X-axis</param>
        /// <param name="yUnit">Unit in Y-axis</param>
        /// <returns>The resulting XYImportData object.</returns>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            // Units are fixed when the import object is created, so later data added to it is read
            // in these units.
            return new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit));
        }

        /// <summary>
        /// Redisplay the XY graph result with imported X,Y trace data specified with <see cref="CreateImportDataObject(string, string)"/>.
        /// </summary>
        /// <param name="importData">The imported data to be displayed in the XY graph result.</param>
        public void ImportData(XYImportData importData)
        {
            // The graph receives the wrapped import object, not this wrapper. A null importData
            // throws NullReferenceException here, before the graph is called.
            Instance.ImportData(importData.Instance);
        }

        /// <summary>
        /// Loads and displays a measurement result file in the XY graph.
        /// </summary>
        /// <param name="fileName">Fully qualified path to .axgf file</param>
        /// <param name="axis">Specify vertical left/right axis to change</param>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            // The file is forwarded by path, and the axis selects which vertical axis is replaced.
            Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }
    }
}
