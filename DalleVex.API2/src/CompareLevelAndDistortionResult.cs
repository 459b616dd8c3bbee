#pragma warning disable 1591

namespace DalleVex.API
{
    using System;
    using System.CodeDom.Compiler;
    using global::DalleVex.API;
    
    /// <summary>
    /// Overview:<br/>
    /// Represents the compare level and distortion result instance
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class CompareLevelAndDistortionResult
    {
        internal readonly ICompareLevelAndDistortionResult Instance;
        
        internal CompareLevelAndDistortionResult(ICompareLevelAndDistortionResult instance)
        {
            Instance = instance;
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the compare level and distortion data trace collection
        /// <br/>Remarks:<br/>
        /// Use this property to obtain the correct instance of the compare level and distortion data trace
        /// collection. See the CompareLevelAndDistortionData property on instances of the result levels and 
        /// distortions trace.
        /// </summary>
        public CompareLevelAndDistortionDataTraceCollection Traces
        {
            get { return new CompareLevelAndDistortionDataTraceCollection(Instance.Traces); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets a value indicating if the behavior defined by LowerLimit, UpperLimit, and FailCondition 
        /// properties is to be applied to the first channel on the left axis independently if you are
        /// viewing multiple data traces on up to two axes. If this value is true, the test will evaluate the
        /// limits only when the first channel on the left axis is analyzed and there is no limit checking on
        /// any other channel. If false, the test will test all channels with the respective limits. In both
        /// cases, LowerLimitRight and UpperLimitRight will define the limits for the right axis channels,
        /// when used.
        /// <br/>Returns:<br/>
        /// Returns true or false.
        /// <br/>Default Value:<br/>
        /// By default, this value is true.
        /// </summary>
        public bool TrackFirstLimitChannel
        {
            get { return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel; }
            set { ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Returns the object that represents the lower limit associated with this graph.
        /// </summary>
        public GraphLimit LowerLimit
        {
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Returns the object that represents the upper limit associated with this graph.
        /// </summary>
        public GraphLimit UpperLimit
        {
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Returns the object that represents the lower limit for the right axis, associated with this graph.
        /// </summary>
        public GraphLimit LowerLimitRight
        {
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Returns the object that represents the upper limit for the right axis, associated with this graph.
        /// </summary>
        public GraphLimit UpperLimitRight
        {
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets a condition that must be observed on the current result channel for the measurement
        /// to pass.
        /// <br/>Parameters:<br/>
        /// value (FailureConditionType) - New failure condition.
        /// </summary>
        public FailureConditionType FailureCondition
        {
            get { return ((IXYGraphWithLimits)Instance).FailureCondition; }
            set { ((IXYGraphWithLimits)Instance).FailureCondition = value; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Clears all the lower and upper limits currently set.
        /// </summary>
        public void ClearLimits()
        {
            ((IXYGraphWithLimits)Instance).ClearLimits();
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets a value indicating whether currently visible cursors are shown on the graph.
        /// <br/>Returns:<br/>
        /// Returns a boolean indicating whether the cursors are shown.
        /// </summary>
        public bool ShowCursors
        {
            get { return ((IBaseXYGraph)Instance).ShowCursors; }
            set { ((IBaseXYGraph)Instance).ShowCursors = value; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the delta cursor on the XY Graph
        /// </summary>
        public DeltaCursor DeltaCursor
        {
            get { return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the primary cursor on the XY Graph
        /// </summary>
        public XYCursor PrimaryCursor
        {
            get { return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the secondary cursor on the XY Graph
        /// </summary>
        public XYCursor SecondaryCursor
        {
            get { return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Instance of the left horizontal scaling axis
        /// </summary>
        public GraphAxis LeftAxis
        {
            get { return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Instance of the right horizontal scaling axis
        /// </summary>
        public GraphAxis RightAxis
        {
            get { return new GraphAxis(((IBaseXYGraph)Instance).RightAxis); }
        }
        
        public bool IsRightAxisResultDefined
        {
            get { return ((IBaseXYGraph)Instance).IsRightAxisResultDefined; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// The measurement result to display on Axis 2 when two axes are shown.
        ///  Will raise an error if result is not defined.
        /// </summary>
        public DynamicResultGraph RightAxisResult
        {
            get { return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// True if axis 2 is to be shown.
        /// </summary>
        public bool IsRightAxisResult
        {
            get { return ((IBaseXYGraph)Instance).IsRightAxisResult; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// The chosen vertical output axis. 
        /// </summary>
        /// <remarks>
        /// Only applicable when two axes are displayed. Immediately valid after the first Y axis result is added. Before
        /// any results is added, the Yaxis is a General axis.
        /// </remarks>
        public VerticalAxis VerticalAxisType
        {
            get { return ((IBaseXYGraph)Instance).VerticalAxisType; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets an array of values obtained in the analysis.
        /// <br/>Remarks:<br/>
        /// This is the seldom used alternative of XValues and YValues in those cases where the trace data
        /// is a vector of complex numbers such as when viewing complex FFT.
        /// </summary>
        /// <param name="ch">Input</param>
        /// <param name="xUnit">Input</param>
        /// <param name="yUnit">Input</param>
        /// <param name="axis">Input</param>
        /// <returns>
        ///  Returns an array of values obtained in the analysis.
        ///  see <see cref="XValues">XValues</see>
        ///  see <see cref="YValues">YValues</see>
        /// </returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets an array of values obtained in the analysis.
        /// <br/>Remarks:<br/>
        /// This is the seldom used alternative of XValues and YValues in those cases where the trace data
        /// is a vector of complex numbers such as when viewing complex FFT.
        /// </summary>
        /// <param name="ch">Input</param>
        /// <param name="xUnit">Input</param>
        /// <param name="yUnit">Input</param>
        /// <param name="axis">Input</param>
        /// <returns>
        ///  Returns an array of values obtained in the analysis.
        ///  see <see cref="XValues">XValues</see>
        ///  see <see cref="YValues">YValues</see>
        /// </returns>
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets an array of values obtained in the analysis.
        /// <br/>Remarks:<br/>
        /// This is the seldom used alternative of XValues and YValues in those cases where the trace data
        /// is a vector of complex numbers such as when viewing complex FFT.
        /// </summary>
        /// <param name="ch">Input</param>
        /// <param name="axis">Input</param>
        /// <returns>
        ///  Returns an array of values obtained in the analysis.
        ///  see <see cref="XValues">XValues</see>
        ///  see <see cref="YValues">YValues</see>
        /// </returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets an array of values obtained in the analysis.
        /// <br/>Remarks:<br/>
        /// This is the seldom used alternative of XValues and YValues in those cases where the trace data
        /// is a vector of complex numbers such as when viewing complex FFT.
        /// </summary>
        /// <param name="ch">Input</param>
        /// <param name="axis">Input</param>
        /// <returns>
        ///  Returns an array of values obtained in the analysis.
        ///  see <see cref="XValues">XValues</see>
        ///  see <see cref="YValues">YValues</see>
        /// </returns>
        public GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets text or string points from the graph. This is the seldom used alternative of XText and YText
        /// in those cases where the trace data is a vector of complex numbers such as when viewing complex
        /// FFT phase and group delay which have text labels rather than floating point values.
        /// <br/>Returns:<br/>
        /// Returns an array of string points.
        /// </summary>
        /// <param name="ch">Input</param>
        /// <param name="xUnit">Input</param>
        /// <param name="yUnit">Input</param>
        /// <param name="axis">Input</param>
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets text or string points from the graph. This is the seldom used alternative of XText and YText
        /// in those cases where the trace data is a vector of complex numbers such as when viewing complex
        /// FFT phase and group delay which have text labels rather than floating point values.
        /// <br/>Returns:<br/>
        /// Returns an array of string points.
        /// </summary>
        /// <param name="ch">Input</param>
        /// <param name="xUnit">Input</param>
        /// <param name="yUnit">Input</param>
        /// <param name="axis">Input</param>
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets text or string points from the graph. This is the seldom used alternative of XText and YText
        /// in those cases where the trace data is a vector of complex numbers such as when viewing complex
        /// FFT phase and group delay which have text labels rather than floating point values.
        /// <br/>Returns:<br/>
        /// Returns an array of string points.
        /// </summary>
        /// <param name="ch">Input</param>
        /// <param name="axis">Input</param>
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets text or string points from the graph. This is the seldom used alternative of XText and YText
        /// in those cases where the trace data is a vector of complex numbers such as when viewing complex
        /// FFT phase and group delay which have text labels rather than floating point values.
        /// <br/>Returns:<br/>
        /// Returns an array of string points.
        /// </summary>
        /// <param name="ch">Input</param>
        /// <param name="axis">Input</param>
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the XAxis values of the specified channel.
        /// </summary>
        /// <param name="ch">Zero-indexed channel number value.</param>
        /// <param name="axis">Input</param>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the XValue values of the specified channel with the specified units.
        /// </summary>
        /// <param name="ch">Zero-indexed channel number value.</param>
        /// <param name="unit">Unit to express axis values in. Examples: "Hz", "dBfs", "V".</param>
        /// <param name="axis">Input</param>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the XAxis values of the specified channel.
        /// </summary>
        /// <param name="ch">Zero-indexed channel number value.</param>
        /// <param name="axis">Input</param>
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the XValue values of the specified channel with the specified units.
        /// </summary>
        /// <param name="ch">Zero-indexed channel number value.</param>
        /// <param name="unit">Unit to express axis values in. Examples: "Hz", "dBfs", "V".</param>
        /// <param name="axis">Input</param>
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Returns the current X values text (in the current units)
        /// <b>Warning:</b>This method is slow, a custom built 'get all x values' method that get all values
        /// and retreive the units as need may be of interest
        /// <br/>Returns:<br/>
        /// Returns a vector of x values
        /// </summary>
        /// <param name="ch">The zero-indexed channel number. For example, channel 0 = input channel 1.</param>
        /// <param name="axis">Input</param>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Returns the current X values text in the specified units.
        /// <b>Warning:</b>This method is slow, a custom built 'get all x values' method that get all values
        /// and retreive the units as need may be of interest
        /// <br/>Returns:<br/>
        /// Returns a vector of x values
        /// </summary>
        /// <param name="ch">The zero-indexed channel number. For example, channel 0 = input channel 1.</param>
        /// <param name="unit">Unit to express axis values in. Examples: "Hz", "dBfs", "V".</param>
        /// <param name="axis">Input</param>
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Returns the current X values text (in the current units)
        /// <b>Warning:</b>This method is slow, a custom built 'get all x values' method that get all values
        /// and retreive the units as need may be of interest
        /// <br/>Returns:<br/>
        /// Returns a vector of x values
        /// </summary>
        /// <param name="ch">The zero-indexed channel number. For example, channel 0 = input channel 1.</param>
        /// <param name="axis">Input</param>
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Returns the current X values text in the specified units.
        /// <b>Warning:</b>This method is slow, a custom built 'get all x values' method that get all values
        /// and retreive the units as need may be of interest
        /// <br/>Returns:<br/>
        /// Returns a vector of x values
        /// </summary>
        /// <param name="ch">The zero-indexed channel number. For example, channel 0 = input channel 1.</param>
        /// <param name="unit">Unit to express axis values in. Examples: "Hz", "dBfs", "V".</param>
        /// <param name="axis">Input</param>
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the YAxis values of the specified channel.
        /// </summary>
        /// <param name="ch">Zero-indexed channel number value.</param>
        /// <param name="axis">Input</param>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the YValue values of the specified channel with the specified units.
        /// </summary>
        /// <param name="ch">Zero-indexed channel number value.</param>
        /// <param name="unit">Unit to express axis values in. Examples: "Hz", "dBfs", "V".</param>
        /// <param name="axis">Input</param>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the YAxis values of the specified channel.
        /// </summary>
        /// <param name="ch">Zero-indexed channel number value.</param>
        /// <param name="axis">Input</param>
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the Yvalues values of the specified channel with the specified units.
        /// </summary>
        /// <param name="ch">Zero-indexed channel number value.</param>
        /// <param name="unit">Unit to express axis values in. Examples: "Hz", "dBfs", "V".</param>
        /// <param name="axis">Input</param>
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Returns the current Y values text (in the current units)
        /// <b>Warning:</b>This method is slow, a custom built 'get all x values' method that get all values
        /// and retreive the units as need may be of interest
        /// <br/>Returns:<br/>
        /// Returns a vector of x values
        /// </summary>
        /// <param name="ch">The zero-indexed channel number. For example, channel 0 = input channel 1.</param>
        /// <param name="axis">Input</param>
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Returns the current Y values text in the specified units.
        /// <b>Warning:</b>This method is slow, a custom built 'get all x values' method that get all values
        /// and retreive the units as need may be of interest
        /// <br/>Returns:<br/>
        /// Returns a vector of x values
        /// </summary>
        /// <param name="ch">The zero-indexed channel number. For example, channel 0 = input channel 1.</param>
        /// <param name="unit">Unit to express axis values in. Examples: "Hz", "dBfs", "V".</param>
        /// <param name="axis">Input</param>
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Returns the current X values text (in the current units)
        /// <b>Warning:</b>This method is slow, a custom built 'get all x values' method that get all values
        /// and retreive the units as need may be of interest
        /// <br/>Returns:<br/>
        /// Returns a vector of x values
        /// </summary>
        /// <param name="ch">The zero-indexed channel number. For example, channel 0 = input channel 1.</param>
        /// <param name="axis">Input</param>
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Returns the current Y values text in the specified units.
        /// <b>Warning:</b>This method is slow, a custom built 'get all y values' method that get all values
        /// and retreive the units as need may be of interest
        /// <br/>Returns:<br/>
        /// Returns a vector of x values
        /// </summary>
        /// <param name="ch">The zero-indexed channel number. For example, channel 0 = input channel 1.</param>
        /// <param name="unit">Unit to express axis values in. Examples: "Hz", "dBfs", "V".</param>
        /// <param name="axis">Input</param>
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the XAxis values of the specified channel.
        /// </summary>
        /// <param name="ch">Zero-indexed channel number value.</param>
        /// <param name="axis">Input</param>
        /// <returns>
        ///  Returns the Xaxis values of the specified channel
        ///  <br/>Warning:<br/>
        ///  This method is very slow, <see cref="IBaseXYGraph.GetXValues"></see> is recommended instead.
        ///  see <see cref="IBaseXYGraph.GetXValues">GetXValues</see>
        /// </returns>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the XValue values of the specified channel with the specified units.
        /// </summary>
        /// <param name="ch">Zero-indexed channel number value.</param>
        /// <param name="unit">Unit to express axis values in. Examples: "Hz", "dBfs", "V".</param>
        /// <param name="axis">Input</param>
        /// <returns>
        ///  Returns the XValues of the specified channel in the specified units
        ///  <br/>Warning:<br/>
        ///  This method is very slow, <see cref="IBaseXYGraph.GetXValues"></see> is recommended instead.
        ///  see <see cref="IBaseXYGraph.GetXValues">GetXValues</see>
        /// </returns>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the XAxis values of the specified channel.
        /// </summary>
        /// <param name="ch">Zero-indexed channel number value.</param>
        /// <param name="axis">Input</param>
        /// <returns>
        ///  Returns the Xaxis values of the specified channel
        ///  <br/>Warning:<br/>
        ///  This method is very slow, <see cref="IBaseXYGraph.GetXValues"></see> is recommended instead.
        ///  see <see cref="IBaseXYGraph.GetXValues">GetXValues</see>
        /// </returns>
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the XValue values of the specified channel with the specified units.
        /// </summary>
        /// <param name="ch">Zero-indexed channel number value.</param>
        /// <param name="unit">Unit to express axis values in. Examples: "Hz", "dBfs", "V".</param>
        /// <param name="axis">Input</param>
        /// <returns>
        ///  Returns the XValues of the specified channel in the specified units
        ///  <br/>Warning:<br/>
        ///  This method is very slow, <see cref="IBaseXYGraph.GetXValues"></see> is recommended instead.
        ///  see <see cref="IBaseXYGraph.GetXValues">GetXValues</see>
        /// </returns>
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the YAxis values of the specified channel.
        /// </summary>
        /// <param name="ch">Zero-indexed channel number value.</param>
        /// <param name="axis">Input</param>
        /// <returns>
        ///  Returns the YValues of the specified channel
        ///  <br/>Warning:<br/>
        ///  This method is very slow, <see cref="IBaseXYGraph.GetYaxis"></see> is recommended instead.
        ///  see <see cref="IBaseXYGraph.GetYValues">GetXValues</see>
        /// </returns>
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the YValue values of the specified channel with the specified units.
        /// </summary>
        /// <param name="ch">Zero-indexed channel number value.</param>
        /// <param name="unit">Unit to express axis values in. Examples: "Hz", "dBfs", "V".</param>
        /// <param name="axis">Input</param>
        /// <returns>
        ///  Returns the YValues of the specified channel in the specified units
        ///  <br/>Warning:<br/>
        ///  This method is very slow, <see cref="IBaseXYGraph.GetYValues(Int32,Int32,Int32,DalleVex.API2.VerticalAxis)"></see> is recommended instead.
        ///  see <see cref="IBaseXYGraph.GetYValues(Int32,Int32,Int32,DalleVex.API2.VerticalAxis)">GetXValues</see>
        /// </returns>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the YValue values of the specified channel.
        /// </summary>
        /// <param name="ch">Zero-indexed channel number value.</param>
        /// <param name="axis">Input</param>
        /// <returns>
        ///  Returns the YValues of the specified channel
        ///  <br/>Warning:<br/>
        ///  This method is very slow, <see cref="IBaseXYGraph.GetYValues(Int32,Int32,Int32)"></see> is recommended instead.
        ///  see <see cref="IBaseXYGraph.GetYValues(Int32,Int32,Int32)">GetXValues</see>
        /// </returns>
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the YValue values of the specified channel with the specified units.
        /// </summary>
        /// <param name="ch">Zero-indexed channel number value.</param>
        /// <param name="unit">Unit to express axis values in. Examples: "Hz", "dBfs", "V".</param>
        /// <param name="axis">Input</param>
        /// <returns>
        ///  Returns the YValues of the specified channel in the specified units
        ///  <br/>Warning:<br/>
        ///  This method is very slow, <see cref="IBaseXYGraph.GetYValues(Int32,Int32,Int32,DalleVex.API2.VerticalAxis)"></see> is recommended instead.
        ///  see <see cref="IBaseXYGraph.GetYValues(Int32,Int32,Int32,DalleVex.API2.VerticalAxis)">GetXValues</see>
        /// </returns>
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Export all data for the current trace to file.
        /// <br/>Remarks:<br/>
        /// Please see the API online help manual for detailed information about the header information of
        /// exported files.
        /// </summary>
        /// <param name="fileName">The target file name and path.</param>
        /// <param name="exportSpecification">Full export data specification.</param>
        /// <param name="selectedChannels">Input</param>
        /// <param name="dataType">Input</param>
        /// <param name="dataIndex">Input</param>
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Export all data for the current trace to file.
        /// <br/>Remarks:<br/>
        /// Please see the API online help manual for detailed information about the header information of
        /// exported files.
        /// </summary>
        /// <param name="fileName">The target file name and path.</param>
        /// <param name="exportSpecification">Full export data specification.</param>
        /// <param name="selectedChannels">Zero-indexed array of which channels should be exported, e.g. BoolArray[0] = true will export input channel 1 while BoolArray[1] = false will not export input channel 2</param>
        /// <param name="dataType">Input</param>
        /// <param name="dataIndex">Input</param>
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Export all data for the current trace to file.
        /// <br/>Remarks:<br/>
        /// Please see the API online help manual for detailed information about the header information of
        /// exported files.
        /// </summary>
        /// <param name="fileName">The target file name and path.</param>
        /// <param name="exportSpecification">Full export data specification.</param>
        /// <param name="selectedChannels">Zero-indexed array of which channels should be exported, e.g. BoolArray[0] = true will export input channel 1 while BoolArray[1] = false will not export input channel 2</param>
        /// <param name="dataType">Input</param>
        /// <param name="dataIndex">Input</param>
        /// <param name="append">Append data to file specified.</param>
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
        }
        
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        }
        
        public void SetChannelVisible(int ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        }
        
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
        }
        
        public bool GetChannelVisible(int ch)
        {
            return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Defines the grading result and input to display on second axis on graph.
        /// <br/>Parameters:<br/>
        ///  resultType(MeasurementResultType) - The result type.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultType resultType)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Defines the grading result and input to display on second axis on graph.
        /// <br/>Parameters:<br/>
        ///  resultType(MeasurementResultType) - The result type.
        ///  input(TelviRixInputSelection) - The input.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType, input);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Clears the previously set result and input on Y axis 2.
        /// </summary>
        public void ClearRightAxisResult()
        {
            ((IBaseXYGraph)Instance).ClearRightAxisResult();
        }
        
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
        }
        
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the X Axis.
        /// </summary>
        public GraphAxis XAxis
        {
            get { return new GraphAxis(((IXYGraphSettings)Instance).XAxis); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the Y Axis.
        /// </summary>
        public GraphAxis YAxis
        {
            get { return new GraphAxis(((IXYGraphSettings)Instance).YAxis); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets whether or not the legend is visible.
        /// <br/>Returns:<br/>
        /// Returns a boolean indicating whether the legend is visible or not.
        /// </summary>
        public bool LegendVisible
        {
            get { return ((IXYGraphSettings)Instance).LegendVisible; }
            set { ((IXYGraphSettings)Instance).LegendVisible = value; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets a value indication whether markers should be shown on data points of the display.
        /// <br/>Returns:<br/>
        /// Returns a boolean indicating whether markers are shown.
        /// </summary>
        public bool ShowMarkers
        {
            get { return ((IXYGraphSettings)Instance).ShowMarkers; }
            set { ((IXYGraphSettings)Instance).ShowMarkers = value; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets whether the X labels are shown.
        /// <br/>Returns:<br/>
        /// Returns a boolean indicating whether to show X labels.
        /// </summary>
        public bool ShowXLabels
        {
            get { return ((IXYGraphSettings)Instance).ShowXLabels; }
            set { ((IXYGraphSettings)Instance).ShowXLabels = value; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets whether the Y labels are shown.
        /// <br/>Returns:<br/>
        /// Returns a boolean indicating whether to show Y labels.
        /// </summary>
        public bool ShowYLabels
        {
            get { return ((IXYGraphSettings)Instance).ShowYLabels; }
            set { ((IXYGraphSettings)Instance).ShowYLabels = value; }
        }
        
        /// <summary>
        /// Overview: <br/>
        /// Sets which type of indicator markers to display, if any 
        /// </summary>
        public ShowIndicatorsType ShowIndicators
        {
            get { return ((IXYGraphSettings)Instance).ShowIndicators; }
            set { ((IXYGraphSettings)Instance).ShowIndicators = value; }
        }
        
        public int AcquisitionCount
        {
            get { return ((IXYGraphSettings)Instance).AcquisitionCount; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets and sets the number of data points shown on the y-axis. Any values set using this method are not guaranteed.
        /// Instead, it is guaranteed that the API will choose the value closest to the set value that can also be displayed. 
        /// This closest value can be retrieved using the GetNumberOfDataPoints method.
        /// <br/>Remarks:<br/>
        ///  This total data point value also takes into account the current decimation factor.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get { return ((IXYGraphSettings)Instance).NumberOfDataPoints; }
            set { ((IXYGraphSettings)Instance).NumberOfDataPoints = value; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets and sets the number of data points shown on the y-axis. Any values set using this method are not guaranteed.
        /// Instead, it is guaranteed that the API will choose the value closest to the set value that can also be displayed. 
        /// This closest value can be retrieved using the NumberOfDataPoints property.
        /// <br/>Remarks:<br/>
        ///  This total data point value also takes into account the current decimation factor.
        /// <br/>Parameters:<br/>
        ///  value (Int32) - The number of data points to show.
        /// <br/>Returns:<br/>
        /// Returns the number of data points.
        /// </summary>
        public int NumberOfDataPointsCount
        {
            get { return ((IXYGraphSettings)Instance).NumberOfDataPointsCount; }
            set { ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value; }
        }
        
        public int ChannelCount
        {
            get { return ((IXYGraphSettings)Instance).ChannelCount; }
        }
        
        public string[] ChannelNames
        {
            get { return ((IXYGraphSettings)Instance).ChannelNames; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Fits all data on the XY Graph into the current view
        /// </summary>
        public void FitDataToView()
        {
            ((IXYGraphSettings)Instance).FitDataToView();
        }
        
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles(dataType, dataIndex, axis));
        }
        
        public void ClearData(int index)
        {
            ((IXYGraphSettings)Instance).ClearData(index);
        }
        
        public void ClearData(SourceDataType dataType, int index)
        {
            ((IXYGraphSettings)Instance).ClearData(dataType, index);
        }
        
        public SourceDataType GetDataType(int index)
        {
            return ((IXYGraphSettings)Instance).GetDataType(index);
        }
        
        public int GetDataIndex(int index)
        {
            return ((IXYGraphSettings)Instance).GetDataIndex(index);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets a boolean indicating if the result is visible on the current TelviRix800 display.
        /// </summary>
        public bool IsVisible
        {
            get { return ((IGraph)Instance).IsVisible; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the title of the graph.
        /// </summary>
        public GraphTitle Title
        {
            get { return new GraphTitle(((IGraph)Instance).Title); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the result type instance for the graph.
        /// </summary>
        public DynamicResultGraph Result
        {
            get { return new DynamicResultGraph(((IGraph)Instance).Result); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the TelviRixInputSelection.
        /// </summary>
        public TelviRixInputSelection Input
        {
            get { return ((IGraph)Instance).Input; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets a list containing the types of derived results.
        /// </summary>
        public MeasurementResultType[] DerivedResultTypes
        {
            get { return ((IGraph)Instance).DerivedResultTypes; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets a list containing the names of the types of derived results.
        /// </summary>
        public string[] DerivedResultTypeNames
        {
            get { return ((IGraph)Instance).DerivedResultTypeNames; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the timestamp for the graph.
        /// </summary>
        public DateTime TimeStamp
        {
            get { return ((IGraph)Instance).TimeStamp; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the message for the graph.
        /// </summary>
        public string Message
        {
            get { return ((IGraph)Instance).Message; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Shows the instance of the graph in the TelviRix application's user interface.
        /// </summary>
        public void Show()
        {
            ((IGraph)Instance).Show();
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Saves a copy of the graph as an image file on disk.
        /// </summary>
        /// <param name="filename">Defines the (full qualified) filename and path.</param>
        /// <param name="type">Defines the type of the image.</param>
        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, type);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Saves a copy of the graph as an image file on disk at a certain size.
        /// <br/>Remarks:<br/>
        /// Use this method to save images files with specified size.
        /// </summary>
        /// <param name="filename">Defines the (full qualified) filename and path.</param>
        /// <param name="type">Defines the type of the image.</param>
        /// <param name="width">Specifies the width of the image in pixels.</param>
        /// <param name="height">Defines the height of the image in pixels.</param>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)Instance).Save(filename, type, width, height);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Save a copy of the report as a HTML file on disk.
        /// <br/>Parameters:<br/>
        ///  fileName (String) - The filename and optionally full path of the report file to be saved.
        ///  format (FenmeVio_REPORT_EXPORT_FORMAT) - The report export format.
        /// </summary>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((IGraph)Instance).SaveReport(fileName, format);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Copies the graph to the clipboard.
        /// <br/>Remarks:<br/>
        /// When CopyToClipboard() is called, the current graph is copied to the TelviRix application's Windows clipboard. This works with any
        /// message-based or graph-based result table. If you wish to add additional comments or text to the created image, do so in a
        /// separate action.
        /// <br/>Example:<br/>
        /// The following example adds a derived result to the specified measurement result table. The range limits depend on the measurement result being shown.
        /// Once the data is collected, the images are saved to disk using the Save() method. The user must specify their own fileName for
        /// the save process following the other code.
        /// <br/>VB.NET / C#<br/>Copy Code<br/>obj.CopyToClipboard()
        /// </summary>
        public void CopyToClipboard()
        {
            ((IGraph)Instance).CopyToClipboard();
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Add derived result type to a measurement result type.
        /// <br/>Parameters:<br/>
        ///  derivedResultType (MeasurementResultType) - The type of derived result to add.
        /// <br/>Returns:<br/>
        /// Returns the Result of the AddDerivedResult.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultType derivedResultType)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Add derived result type to a measurement result type.
        /// <br/>Parameters:<br/>
        ///  derivedResultTypeName (String) - The type of derived result as string, eg "Gain".
        /// <br/>Returns:<br/>
        /// Returns the Result of the AddDerivedResult.
        /// </summary>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Sets the zoom and pan back to the orginal view prior to any zooming panning.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets a string containing the name of the sequence result graph.
        /// </summary>
        /// <remarks>
        ///  This corresponds to the name of the tab in the FenmeVio user interface. If the sequence graph result is valid,
        ///  this is also the name of the measurement result in the project.
        ///  <br/>This name will be unique from all other graph, table, and meter results displayed in the TelviRix application.
        /// </remarks>
        public string Name
        {
            get { return ((ISequenceResultGraph)Instance).Name; }
            set { ((ISequenceResultGraph)Instance).Name = value; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets a boolean indicating if the sequence result graph is valid.
        /// </summary>
        /// <remarks>
        ///  If this property is false, this indicates that the sequence result graph does not exist, either because it
        ///  was deleted manually from the tabs or deleted; or, the graph was never added originally in the sequence.
        ///  The user can also use this property to check before using methods like Show() or Hide() on the sequence result graph.
        /// </remarks>
        public bool IsValid
        {
            get { return ((ISequenceResultGraph)Instance).IsValid; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the type of the measurement result. The following derived results will return the
        /// actual type of the measurement result and not the type of the original measurement result. For example, GetValues
        /// for THD vs Frequency will return THD values and not Amplitude values.
        /// <br/>Parameters:<br/>
        ///  value (MEASUREMENT_RESULT) - The current measurement result in the graph.
        /// </summary>
        public MeasurementResultType ViewType
        {
            get { return ((ISequenceResultGraph)Instance).ViewType; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets a value indicating if the sequence view tab is checked to show
        /// sequence result data in a graph or table.
        /// <br/>true to show the sequence graph result; false to make the graph result hidden.
        /// </summary>
        public bool Checked
        {
            get { return ((ISequenceResultGraph)Instance).Checked; }
            set { ((ISequenceResultGraph)Instance).Checked = value; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets a value indicating if the results are based on a selected measurement result.
        /// <br/>true if the data is based on a selected measurement result.
        /// </summary>
        public bool IsSource
        {
            get { return ((ISequenceResultGraph)Instance).IsSource; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets a value indicating if the results are based on the parent selected measurement result.
        /// <br/>true if the data is based on the parent selected measurement result.
        /// </summary>
        public bool IsDerived
        {
            get { return ((ISequenceResultGraph)Instance).IsDerived; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets a value indicating if the window of this instance is docked.
        /// </summary>
        public bool IsDocked
        {
            get { return ((IDockableWindowBase)Instance).IsDocked; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Docks the window of this instance.
        /// </summary>
        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Undocks the window of this instance.
        /// </summary>
        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the current available x,y data specifications from the graph.
        /// </summary>
        /// <remarks>
        /// This is limited to data available from the analyzer. For example, a level vs frequency graph might have 3 elements, frequency, level and weight. The
        /// frequency and weight are controlled from the generator and the level is derived from the analyzer.
        /// </remarks>
        public string[] ExportDataSpecifications
        {
            get { return ((IXYGraphExport)Instance).ExportDataSpecifications; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets string containing the export specification stipulating the format to export, i.e. XML(inline)
        /// <br/>Returns:<br/>
        ///  Export specification as xml, representing the export structure used during export of data.
        /// <br/>Remarks:<br/>
        ///  see <see cref="IXYGraphExport.CreateExportSpecification">CreateExportSpecification</see>
        ///  <br/>Please see the API2 help manual for details about the xml format or use the 
        ///  method <see cref="IXYGraphExport.CreateExportSpecification">CreateExportSpecification</see> and
        ///  serialize the object as XML to see the structure. The format is based on ARML v1.2.
        /// </summary>
        public string ExportSpecification
        {
            get { return ((IXYGraphExport)Instance).ExportSpecification; }
            set { ((IXYGraphExport)Instance).ExportSpecification = value; }
        }
        
        public XyDataExportSpecification CreateExportSpecification()
        {
            return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Export data for the drawn trace(s) to file.
        /// </summary>
        /// <remarks>
        /// see <see cref="IXYGraphExport.ExportData(String,String)">ExportData(String,String)</see>
        /// <br/>This method exports only the data displayed on the screen. That is, it obeys display limits and markers that are enabled on the screen.
        /// <br/>This API method can be used to:
        /// <br/>- Export a full trace
        /// <br/>- Export only markers or multiple markers
        /// <br/>- Export only corner frequencies
        /// <br/>- Export nearest to frequency
        /// 
        /// <br/>When an x and y unit is specified, the data will not be exported in a specification format. The format will be the one
        /// specified by the default export specification as specified by <see cref="IXYGraphExport.CreateExportSpecification">CreateExportSpecification</see>.
        /// When units are specified, the specified units are not compared with the unit for the export. For example, it is possible
        /// to specify Ohms for an X axis that contains Hz. This will not raise any errors and instead export the data with the Ohms unit
        /// in the header.
        /// </remarks>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Export data for the drawn trace(s) to file.
        /// </summary>
        /// <remarks>
        /// see <see cref="IXYGraphExport.ExportData(String,String,String,FenmeVio_INCLUDED_DATA,Int32)">ExportData(String,String,String,FenmeVio_INCLUDED_DATA,Int32)</see>
        /// <br/>This method exports only the data displayed on the screen. That is, it obeys display limits and markers that are enabled on the screen.
        /// <br/>This API method can be used to:
        /// <br/>- Export a full trace
        /// <br/>- Export only markers or multiple markers
        /// <br/>- Export only corner frequencies
        /// <br/>- Export nearest to frequency
        /// 
        /// <br/>When an x and y unit is specified, the data will not be exported in a specification format. The format will be the one
        /// specified by the default export specification as specified by <see cref="IXYGraphExport.CreateExportSpecification">CreateExportSpecification</see>.
        /// When units are specified, the specified units are not compared with the unit for the export. For example, it is possible
        /// to specify Ohms for an X axis that contains Hz. This will not raise any errors and instead export the data with the Ohms unit
        /// in the header.
        /// </remarks>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Export data for the drawn trace(s) to file.
        /// </summary>
        /// <remarks>
        /// see <see cref="IXYGraphExport.ExportData(String,String,String,FenmeVio_INCLUDED_DATA,Int32,FenmeVio_VERTICALAXIS)">ExportData(String,String,String,FenmeVio_INCLUDED_DATA,Int32,FenmeVio_VERTICALAXIS)</see>
        /// <br/>This method exports only the data displayed on the screen. That is, it obeys display limits and markers that are enabled on the screen.
        /// <br/>This API method can be used to:
        /// <br/>- Export a full trace
        /// <br/>- Export only markers or multiple markers
        /// <br/>- Export only corner frequencies
        /// <br/>- Export nearest to frequency
        /// 
        /// <br/>When an x and y unit is specified, the data will not be exported in a specification format. The format will be the one
        /// specified by the default export specification as specified by <see cref="IXYGraphExport.CreateExportSpecification">CreateExportSpecification</see>.
        /// When units are specified, the specified units are not compared with the unit for the export. For example, it is possible
        /// to specify Ohms for an X axis that contains Hz. This will not raise any errors and instead export the data with the Ohms unit
        /// in the header.
        /// </remarks>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Export data for the drawn trace(s) to file.
        /// </summary>
        /// <remarks>
        /// see <see cref="IXYGraphExport.ExportData(String,String,String,FenmeVio_INCLUDED_DATA,Int32,FenmeVio_VERTICALAXIS,Boolean)">ExportData(String,String,String,FenmeVio_INCLUDED_DATA,Int32,FenmeVio_VERTICALAXIS,Boolean)</see>
        /// <br/>This method exports only the data displayed on the screen. That is, it obeys display limits and markers that are enabled on the screen.
        /// <br/>This API method can be used to:
        /// <br/>- Export a full trace
        /// <br/>- Export only markers or multiple markers
        /// <br/>- Export only corner frequencies
        /// <br/>- Export nearest to frequency
        /// 
        /// <br/>When an x and y unit is specified, the data will not be exported in a specification format. The format will be the one
        /// specified by the default export specification as specified by <see cref="IXYGraphExport.CreateExportSpecification">CreateExportSpecification</see>.
        /// When units are specified, the specified units are not compared with the unit for the export. For example, it is possible
        /// to specify Ohms for an X axis that contains Hz. This will not raise any errors and instead export the data with the Ohms unit
        /// in the header.
        /// </remarks>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Import an export specification from file and gets the export specification.
        /// </summary>
        /// <param name="fileName">The file name and full path of the file to import.</param>
        /// <param name="replaceIfExists">Specifies whether or not to replace an existing specification with the same name.</param>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Export data for the drawn trace(s) to file.
        /// </summary>
        /// <remarks>
        /// see <see cref="IXYGraphExport.ExportData(String,String)">ExportData(String,String)</see>
        /// <br/>This method exports only the data displayed on the screen. That is, it obeys display limits and markers that are enabled on the screen.
        /// <br/>This API method can be used to:
        /// <br/>- Export a full trace
        /// <br/>- Export only markers or multiple markers
        /// <br/>- Export only corner frequencies
        /// <br/>- Export nearest to frequency
        /// 
        /// <br/>When an x and y unit is specified, the data will not be exported in a specification format. The format will be the one
        /// specified by the default export specification as specified by <see cref="IXYGraphExport.CreateExportSpecification">CreateExportSpecification</see>.
        /// When units are specified, the specified units are not compared with the unit for the export. For example, it is possible
        /// to specify Ohms for an X axis that contains Hz. This will not raise any errors and instead export the data with the Ohms unit
        /// in the header.
        /// </remarks>
        public void ExportData(string fileName, string exportSpecification)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
        }
        
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
        }
        
        public void ImportData(XYImportData importData)
        {
            ((IXYGraphDataImport)Instance).ImportData(importData.Instance);
        }
        
        public void ImportData(string fileName, VerticalAxis axis)
        {
            ((IXYGraphDataImport)Instance).ImportData(fileName, axis);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the source result that this derived result came from.
        /// </summary>
        public Graph Source
        {
            get { return new Graph(((IDerivedResult)Instance).Source); }
        }
    }
}
#pragma warning restore 1591
