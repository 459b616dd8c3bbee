using DalleVex.API;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Compare X Y Data Element
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class CompareXYDataElement
    {
        /// <summary>
        /// The underlying object every member of this wrapper forwards to. It is the only state the
        /// wrapper holds, so nothing is cached here and each read goes to the underlying object. It
        /// is internal so other wrappers in this assembly can reach the object inside. For COM
        /// clients it never appears on the AutoDual class interface, because only public members
        /// are exposed there.
        /// </summary>
        internal ICompareXYDataElement Instance { get; }

        /// <summary>
        /// Internal, so COM and outside callers get an element only through
        /// CompareXYDataTrace.Reference or CompareXYDataTrace.CompareTo, never by constructing one.
        /// There is no null check. A null argument builds a wrapper without error, and the
        /// NullReferenceException comes later, at the first property read or write. Setters write
        /// straight through, so changing Channel or DataSetType on an element changes the trace it
        /// came from.
        /// </summary>
        internal CompareXYDataElement(ICompareXYDataElement instance) => Instance = instance;

        /// <summary>
        /// Channel
        /// </summary>
        public InputChannelIndex Channel { get => (InputChannelIndex)Instance.Channel; set => Instance.Channel = (DalleVex.API.InputChannelIndex)value; }
        /// <summary>
        /// Data Set Type
        /// </summary>
        public MeterDataSetType DataSetType { get => (MeterDataSetType)Instance.DataSetType; set => Instance.DataSetType = (DalleVex.API.MeterDataSetType)value; }
        /// <summary>
        /// Source Data Set
        /// </summary>
        public int SourceDataSet { get => Instance.SourceDataSet; set => Instance.SourceDataSet = value; }
        /// <summary>
        /// Source Data Set Type
        /// </summary>
        public SourceDataType SourceDataSetType { get => (SourceDataType)Instance.SourceDataSetType; set => Instance.SourceDataSetType = (DalleVex.API.SourceDataType)value; }
    }

    /// <summary>
    /// Compare XY Data Trace, a Data Trace derived from comparing two sets of
    /// data.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class CompareXYDataTrace
    {
        /// <summary>
        /// The underlying trace. Name and Delete cast it to IDerivedDataTrace at each call. If the
        /// object does not implement that interface, the cast throws InvalidCastException at that
        /// call, not at construction.
        /// </summary>
        internal ICompareXYDataTrace Instance { get; }

        /// <summary>
        /// Internal, so instances come only from CompareXYDataTraceCollection (its indexer or Add).
        /// There is no null check, so a null argument fails at first use. Reference and CompareTo
        /// build a new CompareXYDataElement on every read. Two reads therefore give different
        /// wrapper objects over the same data, and comparing them by reference is always false.
        /// After Delete the wrapper still exists, and any later call is answered by the underlying
        /// object.
        /// </summary>
        internal CompareXYDataTrace(ICompareXYDataTrace instance) => Instance = instance;

        /// <summary>
        /// Reference
        /// </summary>
        public CompareXYDataElement Reference => new CompareXYDataElement(Instance.Reference);
        /// <summary>
        /// Compare To
        /// </summary>
        public CompareXYDataElement CompareTo => new CompareXYDataElement(Instance.CompareTo);

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get => ((IDerivedDataTrace)Instance).Name; set => ((IDerivedDataTrace)Instance).Name = value; }

        /// <summary>
        /// Delete
        /// </summary>
        public void Delete() => ((IDerivedDataTrace)Instance).Delete();
    }

    /// <summary>
    /// Compare XY Data Trace Collection
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class CompareXYDataTraceCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// The underlying collection. Count and Remove reach it through
        /// IDerivedDataTraceCollection, and GetEnumerator reaches it through
        /// System.Collections.IEnumerable. Each of these is a runtime cast, so it throws
        /// InvalidCastException if the object does not implement that interface.
        /// </summary>
        internal ICompareXYDataTraceCollection Instance { get; }

        /// <summary>
        /// Internal, so instances come only from CompareXYResult.Traces, which builds a new
        /// collection wrapper on every read. The indexer and Add also wrap a fresh
        /// CompareXYDataTrace on each call. Index checking and the index base are left to the
        /// underlying collection. Enumeration wraps each item of the underlying enumerator in a
        /// fresh CompareXYDataTrace, as the indexer does.
        /// </summary>
        internal CompareXYDataTraceCollection(ICompareXYDataTraceCollection instance) => Instance = instance;

        /// <summary>
        /// compareXYDataTrace
        /// </summary>
        public CompareXYDataTrace this[int index] => new CompareXYDataTrace(Instance[index]);

        /// <summary>
        /// Add
        /// </summary>
        public CompareXYDataTrace Add() => new CompareXYDataTrace(Instance.Add());

        /// <summary>
        /// Count
        /// </summary>
        public int Count => ((IDerivedDataTraceCollection)Instance).Count;

        /// <summary>
        /// Remove
        /// </summary>
        public void Remove(int index) => ((IDerivedDataTraceCollection)Instance).Remove(index);

        /// <summary>
        /// GetEnumerator
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() => ((System.Collections.IEnumerable)Instance).Cast<ICompareXYDataTrace>().Select(t => new CompareXYDataTrace(t)).GetEnumerator();

    }

    /// <summary>
    /// Compare XY Result, used to compare two sets of Results.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class CompareXYResult
    {
        /// <summary>
        /// The underlying result. It is cast at each call to whichever interface the member needs:
        /// IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph,
        /// IDockableWindowBase, IXYGraphExport, IXYGraphDataImport or IDerivedResult. Each cast is
        /// checked at run time, so an object missing one of them fails only on the members that use
        /// it. ImportData(XYImportData) reads the Instance of its argument, so a null argument
        /// throws NullReferenceException before the call is forwarded.
        /// </summary>
        internal ICompareXYResult Instance { get; }

        /// <summary>
        /// Internal and without a null check. Every member that returns an object (limits, cursors,
        /// axes, Title, Result, Source, Traces) builds a new wrapper on each access, so cache the
        /// returned wrapper when you use it several times. Methods that take or return
        /// MeasurementResultTypeEnum convert through ToMeasurementResultType and ToEnum at each
        /// call. ExportData takes selectedChannels by ref only to fit the COM signature; the array
        /// is passed on as given.
        /// </summary>
        internal CompareXYResult(ICompareXYResult instance) => Instance = instance;

        /// <summary>
        /// Traces
        /// </summary>
        public CompareXYDataTraceCollection Traces => new CompareXYDataTraceCollection(Instance.Traces);


        /// <summary>
        /// Determines how limits are applied to multiple instances (or channels) of a testing result. Set to true to show limits on the same channel as the limit defining
        /// channel for all instances of the result regardless of their assigned channel. If false, limits will appear on all instances of the result.
        /// </summary>
        public bool TrackFirstLimitChannel { get => ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel; set { ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value; } }

        /// <summary>
        /// Lower Limit.  The lower limit applied to the left axis.
        /// </summary>
        public GraphLimit LowerLimit => new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit);

        /// <summary>
        /// Upper Limit.  The upper limit applied to the left axis.
        /// </summary>
        public GraphLimit UpperLimit => new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit);

        /// <summary>
        /// LowerLimitRight
        /// </summary>
        public GraphLimit LowerLimitRight => new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight);

        /// <summary>
        /// UpperLimitRight
        /// </summary>
        public GraphLimit UpperLimitRight => new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight);

        /// <summary>
        /// Determines whether the test sequence fails if all points evaluated by limits are out of the limits boundary, any point evaluated by limits is
        /// out of the limits boundary, or if the evaluation of each point by limits is ignored.
        /// </summary>
        public FailureConditionType FailureCondition { get => (FailureConditionType)((IXYGraphWithLimits)Instance).FailureCondition; set { ((IXYGraphWithLimits)Instance).FailureCondition = (DalleVex.API.FailureConditionType)value; } }

        /// <summary>
        /// Removes all limits.
        /// </summary>
        public void ClearLimits() => ((IXYGraphWithLimits)Instance).ClearLimits();

        /// <summary>
        /// Determines whether cursor control are visible and can be used to take measurements of the data in the XY graph.
        /// </summary>
        public bool ShowCursors { get => ((IBaseXYGraph)Instance).ShowCursors; set { ((IBaseXYGraph)Instance).ShowCursors = value; } }

        /// <summary>
        /// Access to the delta cursor.  This cursor is only visible when showCursors is set to true and it is enabled via the UI.
        /// </summary>
        public DeltaCursor DeltaCursor => new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor);

        /// <summary>
        /// Access to the primary cursor.  The primary cursor is the left cursor that is green by default.  It is always visible when the showCursors property is set to true.
        /// </summary>
        public XYCursor PrimaryCursor => new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor);

        /// <summary>
        /// Access to the secondary cursor.  The secondary cursor is the right cursor that is magenta by default.  It is always visible when the showCursors property is set to true.
        /// </summary>
        public XYCursor SecondaryCursor => new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor);

        /// <summary>
        /// Handle to the axis on the left side of the XY Trace.  This is always defined.  It is not possible to set the trace's VerticalAxis property to verticalAxis.Left.
        /// </summary>
        public GraphAxis LeftAxis => new GraphAxis(((IBaseXYGraph)Instance).LeftAxis);

        /// <summary>
        /// Handle to the axis on the right side of the XY trace.  This is displayed only when the XY Trace's VerticalAxis propertiy is set to verticalAxis.Right, Traces.Captured, Generators.Source,  or Result.
        /// </summary>
        public GraphAxis RightAxis => new GraphAxis(((IBaseXYGraph)Instance).RightAxis);

        /// <summary>
        /// Determines the existence of a dynamic result for the the right axis.  If false, the result is not defined and the right axis defaults to either
        /// Source, Input, or Captured.
        /// </summary>
        public bool IsRightAxisResultDefined => ((IBaseXYGraph)Instance).IsRightAxisResultDefined;

        /// <summary>
        /// Defines a result for the right axis of multi-axis XY Trace. This is optional and the axis will default to Source, Input, or Captured, if not defined. For single axis XY Traces, this property is unused.
        /// </summary>
        public DynamicResultGraph RightAxisResult => new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult);

        /// <summary>
        /// Determines the like-named property of the trace.
        /// </summary>
        public bool IsRightAxisResult => ((IBaseXYGraph)Instance).IsRightAxisResult;

        /// <summary>
        /// Defines the left-most axis containing this trace.
        /// </summary>
        public VerticalAxis VerticalAxisType => (VerticalAxis)((IBaseXYGraph)Instance).VerticalAxisType;

        /// <summary>
        /// Overloaded function to return the trace data for a specific channel and axis.  This function can be used to return any type of calculated value for every X in the trace.
        /// </summary>
        /// <param name="ch">The index of the data to evaluate, useful for BarGraph.</param>
        /// <param name="xUnit">Specifies the units for all returned X values.  An empty string returns values in native units.</param>
        /// <param name="yUnit">Specifies the units for all returned Y values.  An empty string returns values in native units.</param>
        /// <param name="axis">Specifies the axis from which to return data.</param>
        /// <returns>List of X, Y value pairs of data from trace</returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific channel and axis. This function can be used to return any type of calculated value for every X in the trace.
        /// </summary>
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific channel and axis. This function can be used to return any type of calculated value for every X in the trace.
        /// </summary>
        /// <param name="ch">The index of the data to evaluate, this is used primarily with the BarGraph</param>
        /// <param name="axis">Specifies the axis from which to return data.  </param>
        /// <returns>List of X, Y value pairs of data from trace</returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Gets the values.
        /// </summary>
        public GraphPoint[] GetValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace string data for a specific channel and axis.  This function can be used to return any type of text data for every X in the trace.
        /// </summary>
        /// <param name="ch">The index of the data to evaluate, useful for BarGraph.</param>
        /// <param name="xUnit">Specifies the units for all returned X values.  An empty string will an empty string in place of X values.</param>
        /// <param name="yUnit">Specifies the units for all returned Y values.  An empty string will return an empty string in place of Y values.</param>
        /// <param name="axis">Specifies the axis from which to return data.</param>
        /// <returns>List of X, Y string pairs of data from specified trace</returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace text data for a specific channel and axis.  This function can be used to return any type of calculated string for every X in the trace.
        /// </summary>
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace text data for a specific channel and axis.  This function can be used to return any type of text data for every X in the trace.
        /// </summary>
        /// <param name="ch">The index of the data to evaluate, this is used primarily with the BarGraph.</param>
        /// <param name="axis">Specifies the axis from which to return data.  </param>
        /// <returns>List of X, Y string pairs of data from trace.</returns>      
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Gets the text.
        /// </summary>
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific axis and channel in native units.  This function is useful for retrieving data on only the X axis of a graph. 
        /// </summary>
        /// <param name="ch">Specifies the channel bandpass filter against which to grab the specified data.</param>
        /// <param name="axis">Specifies the axis from which to return data.</param>
        /// <returns>List X axis of data for the specified trace</returns>
        public double[] GetXValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific axis and channel.  This function can be used to return a calculated value on the X axis of a trace.
        /// </summary>
        /// <param name="ch">Specifies the channel bandpass filter against which to grab the specified data.</param>
        /// <param name="unit">Specifies the units for all returned X values.  An empty string returns values in native units.</param>
        /// <param name="axis">Specifies the axis from which to return data.</param>
        /// <returns>List X axis of data for the specified trace</returns>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific axis and channel in native units.  This function is useful for retrieving data on only the X axis of a graph.
        /// </summary>
        /// <param name="ch">Specifies the channel bandpass filter against which to grab the specified data.  </param>
        /// <param name="axis">Specifies the axis from which to return data.  </param>
        /// <returns>List X axis of data for the specified trace</returns>
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Gets the X values.
        /// </summary>
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific axis and channel.  This function is useful for retrieving data on only the X axis of a graph.
        /// </summary>
        /// <param name="ch">Specifies the channel bandpass filter against which to grab the specified data.  </param>
        /// <param name="axis">Specifies the axis from which to return data.  </param>
        /// <returns>List X axis of string data for the specified trace. </returns>
        public string[] GetXText(int ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific axis and channel.  This function is useful for retrieving data on only the X axis of a graph.
        /// </summary>
        public string[] GetXText(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Gets the X text.
        /// </summary>
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Gets the X text.
        /// </summary>
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific channel and axis in native units.  This function is useful for retrieving data on only the Y axis of a graph.
        /// </summary>
        /// <param name="ch">Specifies the channel bandpass filter against which to grab the specified data.  </param>
        /// <param name="axis">Specifies  the axis from which to return data.  </param>
        /// <returns>List Y axis of data for the specified trace</returns>
        public double[] GetYValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific channel and axis.  This function can be used to return a calculated value on the Y axis of a trace.
        /// </summary>
        /// <param name="ch">Specifies the channel bandpass filter against which to grab the specified data.  </param>
        /// <param name="unit">Specifies the units for all returned Y values.  An empty string returns values in native units.</param>
        /// <param name="axis">Specifies the axis from which to return data.  </param>
        /// <returns>List Y axis of data for the specified trace</returns>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific channel and axis in native units.  This function is useful for retrieving data from the Y axis of a graph.
        /// </summary>
        /// <param name="ch">Specifies the channel bandpass filter against which to grab the specified data.  </param>
        /// <param name="axis">Specifies the axis from which to return data.  </param>
        /// <returns>List Y axis of data for the specified trace</returns>
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Gets the Y values.
        /// </summary>
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific channel and axis.  This function is useful for retrieving data from the Y axis of a graph.
        /// </summary>
        /// <param name="ch">Specifies the channel bandpass filter against which to grab the specified data.  </param>
        /// <param name="axis">Specifies the axis from which to return data.  </param>
        /// <returns>List Y axis of string data for the specified trace</returns>
        public string[] GetYText(int ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific channel and axis.  This function can be used to return a string for every Y in the trace.
        /// </summary>
        public string[] GetYText(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific channel and axis.  This function is useful for retrieving data from the Y axis of a graph.
        /// </summary>
        /// <param name="ch">Specifies the channel bandpass filter against which to grab the specified data.</param>
        /// <param name="axis">Specifies the axis from which to return data.</param>
        /// <returns>List Y axis of string data for the specified trace</returns>
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Gets the Y text.
        /// </summary>
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return all the trace data for a specific axis and channel.  This function returns data that is used to draw the trace and could include data that is outside the view area of the graph window.
        /// </summary>
        /// <param name="ch">Specifies the channel bandpass filter against which to grab the specified data.</param>
        /// <param name="axis">Specifies the axis from which to return data.  </param>
        /// <returns>List X axis of data for the specified trace</returns>
        public double[] GetAllXValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific axis and channel.  This function returns data that is drawn to the trace including data that might be outside the window of the current graph view.
        /// </summary>
        /// <param name="ch">Specifies the channel bandpass filter against which to grab the specified data.  </param>
        /// <param name="unit">Specifies the units for all returned X values.  An empty string returns values in native units.</param>
        /// <param name="axis">Specifies the axis from which to return data.  </param>
        /// <returns>List X axis of data for the specified trace</returns>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific axis and channel in native units.  This function returns data that is used to draw the trace and could include data that is outside the view area of the graph window.
        /// </summary>
        /// <param name="ch">Specifies the channel bandpass filter against which to grab the specified data.  </param>
        /// <param name="axis">Specifies the axis from which to return data.  </param>
        /// <returns>List X axis of data for the specified trace</returns>
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Gets all X values.
        /// </summary>
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific axis and channel.  This function returns data that is drawn to the trace including data that might be outside the window of the current graph view.
        /// </summary>
        /// <param name="ch">Specifies the channel bandpass filter against which to grab the specified data.</param>
        /// <param name="axis">Specifies the axis from which to return data.  </param>
        /// <returns>List Y axis of data for the specified trace</returns>
        public double[] GetAllYValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific axis and channel.  This function returns data that is drawn to the trace including data that might be outside the window of the current graph view.
        /// </summary>
        /// <param name="ch">Specifies the channel bandpass filter against which to grab the specified data.  </param>
        /// <param name="unit">Specifies the units for all returned Y values.  An empty string returns values in native units.</param>
        /// <param name="axis">Specifies the axis from which to return data.  </param>
        /// <returns>List Y axis of data for the specified trace</returns>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Overloaded function to return the trace data for a specific axis and channel in native units.  This function returns data that is drawn to the trace including data that might be outside the window of the current graph view.
        /// </summary>
        /// <param name="ch">Specifies the channel bandpass filter against which to grab the specified data.</param>
        /// <param name="axis">Specifies the axis from which to return data.</param>
        /// <returns>List Y axis of data for the specified trace</returns>
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Gets all Y values.
        /// </summary>
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Write the trace data for multiple channels to file. 
        /// </summary>
        /// <param name="fileName">Name of the file in which to store data.</param>
        /// <param name="exportSpecification">Specifies how to format the type of data being dumped and to what file type will the data be stored.</param>
        /// <param name="selectedChannels"> If true, channel at that index position should be included in export. </param>
        /// <param name="dataType">Specifies whether to export Input, Captured, Reference, Linear, Source, or Result data.</param>
        /// <param name="dataIndex">Specifies the index of the data to export from the data type array specified from the dataType parameter.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex) => ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);

        /// <summary>
        /// Write the trace data for multiple channels to file.
        /// </summary>
        /// <param name="fileName">Name of the file in which to store data.  </param>
        /// <param name="exportSpecification">Specifies how to format the type of data being dumped and to what file type will the data be stored.</param>
        /// <param name="selectedChannels">Columns containing channel to include in data. </param>
        /// <param name="dataType">Specifies whether to export Input, Captured, Reference, Linear, Source, or Result data.</param>
        /// <param name="dataIndex">Specifies the index of the data to export from the data type array specified from the dataType parameter.</param>
        /// <param name="axis">Specifies the vertical axis to export.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) => ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// ExportData
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);

        /// <summary>
        /// Show or hide a channel in this view.
        /// 
        /// If a TestDevice has 5 input channels and this XYGraph only displays 3 of those channels, it will have 3 traces.  Use this function to toggle visibility of
        /// those traces, by index.  The trace at index 0 will be the test devices Left Input data.  
        /// </summary>
        /// <param name="ch"> Channel</param>
        /// <param name="visible">True = make channel visible; False = make channel hidden.
        /// <para/>If a graph displays 3 channels, they can be set all true, all false, or a mixture so that the graph shows the selected traces.
        /// <para/>Set a channel invisible prior to TelviRix launch to ensure that its data is not acquired.
        /// <para/>Since data cannot be guaranteed, channels invisible when TelviRix launches should not be set to true dynamically, but should be recreated in the GraphView.
        /// <para/>Invisible channels persist across tests in a session, such that if channel 2 is set to false on the first test, it will be false for all subsequent tests.
        /// </param>
        public void SetChannelVisible(InputChannelIndex ch, bool visible) => ((IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);

        /// <summary>
        /// Set channel visibility by index
        /// </summary>
        public void SetChannelVisible(int ch, bool visible) => ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);

        /// <summary>
        /// Determine whether a channel is visible in this view.
        /// 
        /// If a TestDevice has 5 input channels and this XYGraph only displays 3 of those channels, it will have 3 traces.  Use this function to determine if those traces have been made invisible by the user,
        /// by index.  The trace at index 0 will be the test devices Left Input data.  
        /// <para/>This should be used with <see cref="XYGraph.SetChannelVisible"/> to control which channels of a graph will be visible.
        /// </summary>
        public bool GetChannelVisible(InputChannelIndex ch) => ((IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);

        /// <summary>
        /// Determine whether a channel is visible in this view by channel index.
        /// </summary>
        public bool GetChannelVisible(int ch) => ((IBaseXYGraph)Instance).GetChannelVisible(ch);

        /// <summary>
        /// Defines a result to use as the RightAxisResult.
        /// </summary>
        /// <param name="resultType">Result type to be used as a secondary axis</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType) => ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());

        /// <summary>
        /// Defines a result to use as the RightAxisResult.
        /// </summary>
        /// <param name="resultType">Result type to be used as a secondary axis</param>
        /// <param name="input">The input associated with the result</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input) => ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);

        /// <summary>
        /// Removes the defined result from the right hand axis
        /// </summary>
        public void ClearRightAxisResult() => ((IBaseXYGraph)Instance).ClearRightAxisResult();

        /// <summary>
        /// Defines a result to use as the RightAxisResult, utilizing a 'derived' result.  Use the derived result type when the desired data is not a normal result
        /// type:
        /// 
        /// 
        /// 
        /// The complete list of result types that can be derived is as follows:
        /// <para/>Audio Bandwidth Left
        /// <para/>Audio Bandwidth Right
        /// <para/>Audio Highpass Filter Left
        /// <para/>Audio Highpass Filter Right
        /// <para/>Audio Lowpass Filter Left
        /// <para/>Audio Lowpass Filter Right
        /// <para/>Audio Notch Filter Left
        /// <para/>Audio Notch Filter Right
        /// <para/>Average Spectrum Left
        /// <para/>Average Spectrum Right
        /// <para/>Burst Spectrum Left
        /// <para/>Burst Spectrum Right
        /// <para/>Crosstalk Left to Right
        /// <para/>Crosstalk Right to Left
        /// <para/>Frequency Response Magnitude
        /// <para/>Frequency Response Phase
        /// <para/>IEC651 +20 dB Clipping Left
        /// <para/>IEC651 +20 dB Clipping Right
        /// <para/>Low Frequency Summation IEC61672 20dB Clipping Left
        /// <para/>Low Frequency Summation IEC61672 20dB Clipping Right
        /// <para/>Low Frequency Summation ITU-R 468 20dB Clipping Left
        /// <para/>Low Frequency Summation ITU-R 468 20dB Clipping Right
        /// <para/>THDN Left
        /// <para/>THDN Right
        /// </summary>
        /// <param name="sourceResultType">Result type used to generate the derived type.</param>
        /// <param name="derivedResultType">Derived type to use in place of the normal result types available.</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType) => ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());

        /// <summary>
        /// Defines a derived result to use as the RightAxisResult, using the given input to the derived result type.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType) => ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());

        /// <summary>
        /// XAxis
        /// </summary>
        public GraphAxis XAxis => new GraphAxis(((IXYGraphSettings)Instance).XAxis);

        /// <summary>
        /// YAxis
        /// </summary>
        public GraphAxis YAxis => new GraphAxis(((IXYGraphSettings)Instance).YAxis);

        /// <summary>
        /// LegendVisible
        /// </summary>
        public bool LegendVisible { get => ((IXYGraphSettings)Instance).LegendVisible; set { ((IXYGraphSettings)Instance).LegendVisible = value; } }

        /// <summary>
        /// ShowMarkers
        /// </summary>
        public bool ShowMarkers { get => ((IXYGraphSettings)Instance).ShowMarkers; set { ((IXYGraphSettings)Instance).ShowMarkers = value; } }

        /// <summary>
        /// ShowXLabels
        /// </summary>
        public bool ShowXLabels { get => ((IXYGraphSettings)Instance).ShowXLabels; set { ((IXYGraphSettings)Instance).ShowXLabels = value; } }

        /// <summary>
        /// ShowYLabels
        /// </summary>
        public bool ShowYLabels { get => ((IXYGraphSettings)Instance).ShowYLabels; set { ((IXYGraphSettings)Instance).ShowYLabels = value; } }

        /// <summary>
        /// ShowIndicators
        /// </summary>
        public ShowIndicatorsType ShowIndicators { get => (ShowIndicatorsType)((IXYGraphSettings)Instance).ShowIndicators; set { ((IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; } }

        /// <summary>
        /// AcquisitionCount
        /// </summary>
        public int AcquisitionCount => ((IXYGraphSettings)Instance).AcquisitionCount;

        /// <summary>
        /// NumberOfDataPoints
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints { get => (NumberOfGraphPoints)((IXYGraphSettings)Instance).NumberOfDataPoints; set { ((IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; } }

        /// <summary>
        /// NumberOfDataPointsCount
        /// </summary>
        public int NumberOfDataPointsCount { get => ((IXYGraphSettings)Instance).NumberOfDataPointsCount; set { ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value; } }

        /// <summary>
        /// ChannelCount
        /// </summary>
        public int ChannelCount => ((IXYGraphSettings)Instance).ChannelCount;

        /// <summary>
        /// Channel Names
        /// </summary>
        public string[] ChannelNames => ((IXYGraphSettings)Instance).ChannelNames;

        /// <summary>
        /// FitDataToView
        /// </summary>
        public void FitDataToView() => ((IXYGraphSettings)Instance).FitDataToView();

        /// <summary>
        /// Gets the style of the [XYTrace] for the specified indexed data.
        /// </summary>
        /// <param name="dataType">The type of data to retrieve, which can be <see cref="SourceDataType.Input"/>, <see cref="SourceDataType.Captured"/>, <see cref="SourceDataType.Reference"/>, <see cref="SourceDataType.Linear"/>, <see cref="SourceDataType.Source"/> or <see cref="SourceDataType.Result"/>.</param>
        /// <param name="dataIndex">The index of the data.</param>
        /// <param name="axis">The axis.</param>
        /// <returns><see cref="XYTraceStyleCollection"/>.</returns>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) => new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));


        /// <summary>
        /// ClearData
        /// </summary>
        public void ClearData(int index) => ((IXYGraphSettings)Instance).ClearData(index);

        /// <summary>
        /// ClearData
        /// </summary>
        public void ClearData(SourceDataType dataType, int index) => ((IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);

        /// <summary>
        /// GetDataType
        /// </summary>
        public SourceDataType GetDataType(int index) => (SourceDataType)((IXYGraphSettings)Instance).GetDataType(index);

        /// <summary>
        /// GetDataIndex
        /// </summary>
        public int GetDataIndex(int index) => ((IXYGraphSettings)Instance).GetDataIndex(index);

        /// <summary>
        /// Determines if the window of this result or graph is currently visible in the application.
        /// </summary>
        public bool IsVisible => ((IGraph)Instance).IsVisible;

        /// <summary>
        /// The Graph Title which is accessible via its array properties like Text.
        /// </summary>
        public GraphTitle Title => new GraphTitle(((IGraph)Instance).Title);

        /// <summary>
        /// If defined, contains the result associated with this graph.
        /// </summary>
        public DynamicResultGraph Result => new DynamicResultGraph(((IGraph)Instance).Result);

        /// <summary>
        /// Determines the input channel associated with this result (if it exists.)
        /// </summary>
        public TelviRixInputSelection Input => (TelviRixInputSelection)((IGraph)Instance).Input;

        /// <summary>
        /// Returns a list of available result types that can be derived from this result.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes => ((IGraph)Instance).DerivedResultTypes.Select(MeasurementResultTypeExtensions.ToEnum).ToArray();

        /// <summary>
        /// DerivedResultTypeNames
        /// </summary>
        public string[] DerivedResultTypeNames => ((IGraph)Instance).DerivedResultTypeNames;

        /// <summary>
        /// Provides the time stamp this result/graph was last generated (either during test or when loaded from disk).
        /// </summary>
        public DateTime TimeStamp => ((IGraph)Instance).TimeStamp;

        /// <summary>
        /// Test status message.
        /// </summary>
        public string Message => ((IGraph)Instance).Message;


        /// <summary>
        /// Shows the window associated with this graph/result.
        /// </summary>
        public void Show() => ((IGraph)Instance).Show();

        /// <summary>
        /// Saves the result to an image file. The extension and content type are determined by the type parameter.
        /// </summary>
        public void Save(string filename, GraphImageType type) => ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);

        /// <summary>
        /// Saves the result to an image file. The extension and content type are determined by the type parameter.
        /// </summary>
        public void Save(string filename, GraphImageType type, int width, int height) => ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);

        /// <summary>
        /// Saves a report for this result only.
        /// </summary>
        public void SaveReport(string fileName, ReportExportFormat format) => ((IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);

        /// <summary>
        /// Copies this result/graph to the windows clipboard as an image.
        /// </summary>
        public void CopyToClipboard() => ((IGraph)Instance).CopyToClipboard();

        /// <summary>
        /// Adds a new derived result to the sequence over top of the current result.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) => new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));

        /// <summary>
        /// Adds a new derived result to the sequence over top of the current result.
        /// </summary>
        public Graph AddDerivedResult(string derivedResultTypeName) => new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));

        /// <summary>
        /// Sets the zoom and pan back to the original setting for X and Y axes.
        /// </summary>
        public void SetZoomPanToOriginal() => ((IGraph)Instance).SetZoomPanToOriginal();

        /// <summary>
        /// The value of the name property defines the name that appears on the Analyzer – Result Selection list.
        /// </summary>
        public string Name { get => ((ISequenceResultGraph)Instance).Name; set { ((ISequenceResultGraph)Instance).Name = value; } }

        /// <summary>
        /// Determines whether the result is valid/available in the application.
        /// </summary>
        public bool IsValid => ((ISequenceResultGraph)Instance).IsValid;

        /// <summary>
        /// Result plugin interface used to produce result.
        /// </summary>
        public MeasurementResultTypeEnum ViewType => ((ISequenceResultGraph)Instance).ViewType.ToEnum();

        /// <summary>
        /// Property that determines if the result should be checked when the graph is shown or not.
        /// </summary>
        public bool Checked { get => ((ISequenceResultGraph)Instance).Checked; set { ((ISequenceResultGraph)Instance).Checked = value; } }

        /// <summary>
        /// Determines if the result is a 'Source' result, meaning it returns its data from the Data collection of an XYTrace
        /// </summary>
        public bool IsSource => ((ISequenceResultGraph)Instance).IsSource;

        /// <summary>
        /// Determines if the result is a 'Derived' result, meaing it get its data from another result.  Only XY Traces can be derived (rather than Source) and 
        /// only derived results have a Source member.
        /// </summary>
        public bool IsDerived => ((ISequenceResultGraph)Instance).IsDerived;


        /// <summary>
        /// If property OwnsWindowWhenUndocked is false, this property returns whether the document is "docked" in the UI, or whether it is attached to a separate window.
        /// 
        /// Setting this property toggles the document to be docked or undocked.  
        /// 
        /// If OwnsWindowWhenUndocked is true, this property is false and setting it has no effect.
        /// </summary>
        public bool IsDocked => ((IDockableWindowBase)Instance).IsDocked;

        /// <summary>
        /// Dock
        /// </summary>
        public void Dock() => ((IDockableWindowBase)Instance).Dock();

        /// <summary>
        /// Undock
        /// </summary>
        public void Undock() => ((IDockableWindowBase)Instance).Undock();

        /// <summary>
        /// Export data specifications
        /// </summary>
        public string[] ExportDataSpecifications => ((IXYGraphExport)Instance).ExportDataSpecifications;

        /// <summary>
        /// Export specification
        /// </summary>
        public string ExportSpecification { get => ((IXYGraphExport)Instance).ExportSpecification; set { ((IXYGraphExport)Instance).ExportSpecification = value; } }

        /// <summary>
        /// Create export specification
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification() => new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());

        /// <summary>
        /// Export data
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit) => ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);

        /// <summary>
        /// Export data
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) => ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);

        /// <summary>
        /// Export data
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) => ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Export data
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);

        /// <summary>
        /// Loads the export specification.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="replaceIfExists">If true, load the specification even if it replaces an existing spec with the same name.</param>
        /// <returns>XyDataExportSpecification.</returns>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) => new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));

        /// <summary>
        /// Exports the data using the specified specification.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="exportSpecification">The export specification.</param>
        public void ExportData(string fileName, string exportSpecification) => ((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);

        /// <summary>
        /// CreateImportDataObject
        /// </summary>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit) => new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));

        /// <summary>
        /// ImportData
        /// </summary>
        public void ImportData(XYImportData importData) => ((IXYGraphDataImport)Instance).ImportData(importData.Instance);

        /// <summary>
        /// ImportData
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis) => ((IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Returns parent result.
        /// </summary>
        public Graph Source => new Graph(((IDerivedResult)Instance).Source);
    }
}
