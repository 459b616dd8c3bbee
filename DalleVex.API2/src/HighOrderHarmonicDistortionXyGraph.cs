namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class HighOrderHarmonicDistortionXyGraph
    {
        internal readonly IHighOrderHarmonicDistortionXyGraph Instance;

        internal HighOrderHarmonicDistortionXyGraph(IHighOrderHarmonicDistortionXyGraph instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Lowest harmonic number in graph data
        /// </summary>
        public int MinHarmonicNumber
        {
            get
            {
                return Instance.MinHarmonicNumber;
            }
            set
            {
                Instance.MinHarmonicNumber = value;
            }
        }
        /// <summary>
        /// Highest harmonic number in graph data
        /// </summary>
        public int MaxHarmonicNumber
        {
            get
            {
                return Instance.MaxHarmonicNumber;
            }
            set
            {
                Instance.MaxHarmonicNumber = value;
            }
        }
        /// <summary>
        /// Is graph data normalized to be relative to fundamental level?
        /// </summary>
        public bool Normalized
        {
            get
            {
                return ((INormalizedDistortionRatioXYGraph)Instance).Normalized;
            }
            set
            {
                ((INormalizedDistortionRatioXYGraph)Instance).Normalized = value;
            }
        }
        /// <summary>
        /// Distortion ratio calculation type
        /// </summary>
        public DistortionRatioCalculation Calculation
        {
            get
            {
                return ((INormalizedDistortionRatioXYGraph)Instance).Calculation;
            }
            set
            {
                ((INormalizedDistortionRatioXYGraph)Instance).Calculation = value;
            }
        }
        /// <summary>
        /// Returns array with graph data.
        /// Each element in the array has x and y values for the specified channel and acquisition
        /// </summary>
        /// <param name="ch">InputChannelIndex for which to get values. Can be InputChannelIndex.None for graphs without
        /// channels and for total graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="xUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="yUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="axis">Left or right axis</param>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        /// <summary>
        /// Returns array with graph data.
        /// Each element in the array has x and y values for the specified channel and acquisition
        /// </summary>
        /// <param name="ch">Input channel index for multiple channel XY graph or null for single channel XY graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="xUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="yUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="axis">Left or right axis</param>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        /// <summary>
        /// Returns array with graph data.
        /// Each element in the array has x and y values for the specified channel and acquisition
        /// </summary>
        /// <param name="ch">InputChannelIndex for which to get values. Can be InputChannelIndex.None for graphs without
        /// channels and for total graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Returns array with graph data.
        /// Each element in the array has x and y values for the specified channel and acquisition
        /// </summary>
        /// <param name="ch">Input channel index for multiple channel XY graph or null for single channel XY graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Returns array with graph string data.
        /// Each element in the array has x and y values for the specified channel and acquisition
        /// </summary>
        /// <param name="ch">InputChannelIndex for which to get values. Can be InputChannelIndex.None for graphs without
        /// channels and for total graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="xUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="yUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="axis">Left or right axis</param>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        /// <summary>
        /// Returns array with graph string data.
        /// Each element in the array has x and y values for the specified channel and acquisition
        /// </summary>
        /// <param name="ch">Input channel index for multiple channel XY graph or null for single channel XY graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="xUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="yUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="axis">Left or right axis</param>
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        /// <summary>
        /// Returns array with graph string data.
        /// Each element in the array has x and y values for the specified channel and acquisition
        /// </summary>
        /// <param name="ch">InputChannelIndex for which to get values. Can be InputChannelIndex.None for graphs without
        /// channels and for total graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Returns array with graph string data.
        /// Each element in the array has x and y values for the specified channel and acquisition
        /// </summary>
        /// <param name="ch">Input channel index for multiple channel XY graph or null for single channel XY graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Returns array with X values of graph data.
        /// </summary>
        /// <param name="ch">Input channel index for multiple channel XY graph or null for single channel XY graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Returns array with X values of graph data.
        /// </summary>
        /// <param name="ch">InputChannelIndex for which to get values. Can be InputChannelIndex.None for graphs without
        /// channels and for total graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Returns array with X values converted to the specified unit. The result will always be returned in the
        /// same dimension as the units settings.  
        /// </summary>
        /// <param name="ch">Input channel index for multiple channel XY graph or null for single channel XY graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="xUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="axis">Left or right axis</param>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
        }
        /// <summary>
        /// Returns array with X values converted to the specified unit. The result will always be returned in the
        /// same dimension as the units settings.  
        /// </summary>
        /// <param name="ch">InputChannelIndex for which to get values. Can be InputChannelIndex.None for graphs without
        /// channels and for total graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        /// <param name="xUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
        }
        /// <summary>
        /// Returns array with X text values of graph data.
        /// </summary>
        /// <param name="ch">Input channel index for multiple channel XY graph or null for single channel XY graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Returns array with X text values of graph data.
        /// </summary>
        /// <param name="ch">InputChannelIndex for which to get values. Can be InputChannelIndex.None for graphs without
        /// channels and for total graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Returns array with X text values converted to the specified unit. The result will always be returned in the
        /// same dimension as the units settings. 
        /// </summary>
        /// <param name="ch">Input channel index for multiple channel XY graph or null for single channel XY graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        /// <param name="xUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
        }
        /// <summary>
        /// Returns array with X text values converted to the specified unit. The result will always be returned in the
        /// same dimension as the units settings.    
        /// </summary>
        /// <param name="ch">InputChannelIndex for which to get values. Can be InputChannelIndex.None for graphs without
        /// channels and for total graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        /// <param name="xUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
        }
        /// <summary>
        /// Returns array with Y values of graph data.
        /// </summary>
        /// <param name="ch">Input channel index for multiple channel XY graph or null for single channel XY graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Returns array with Y values of graph data.
        /// </summary>
        /// <param name="ch">InputChannelIndex for which to get values. Can be InputChannelIndex.None for graphs without
        /// channels and for total graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Returns array with Y values converted to the specified unit. The result will always be returned in the
        /// same dimension as the units settings. 
        /// </summary>
        /// <param name="ch">Input channel index for multiple channel XY graph or null for single channel XY graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        /// <param name="yUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
        }
        /// <summary>
        /// Returns array with Y values converted to the specified unit. The result will always be returned in the
        /// same dimension as the units settings. 
        /// </summary>
        /// <param name="ch">InputChannelIndex for which to get values. Can be InputChannelIndex.None for graphs without
        /// channels and for total graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        /// <param name="yUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
        }
        /// <summary>
        /// Returns array with Y text values of graph data.
        /// </summary>
        /// <param name="ch">Input channel index for multiple channel XY graph or null for single channel XY graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Returns array with Y text values of graph data.
        /// </summary>
        /// <param name="ch">InputChannelIndex for which to get values. Can be InputChannelIndex.None for graphs without
        /// channels and for total graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Returns array with Y text values converted to the specified unit. The result will always be returned in the
        /// same dimension as the units settings. 
        /// </summary>
        /// <param name="ch">Input channel index for multiple channel XY graph or null for single channel XY graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        /// <param name="yUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
        }
        /// <summary>
        /// Returns array with Y text values converted to the specified unit. The result will always be returned in the
        /// same dimension as the units settings.   
        /// </summary>
        /// <param name="ch">InputChannelIndex for which to get values. Can be InputChannelIndex.None for graphs without
        /// channels and for total graph</param>
        /// <param name="acquisitionNumber">Acquisition for which to get data. Note: First acquisition for
        /// a sequence with resampled data is zero.</param>
        /// <param name="axis">Left or right axis</param>
        /// <param name="yUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
        }
        /// <summary>
        /// Returns an XYValues object containing all the x and y values for the specified channel and acquisition
        /// </summary>
        /// <param name="dataType">Source of the data</param>
        /// <param name="dataIndex">Index corresponding to the the specified dataType</param>
        public XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex));
        }
        /// <summary>
        /// Returns an XYValues object containing all the x and y values for the specified channel 
        /// and acquisition. If Number of data points is defined, the specified settings will be used.
        /// </summary>
        /// <param name="dataType">Source of the data</param>
        /// <param name="dataIndex">Index corresponding to the the specified dataType</param>
        /// <param name="numberOfGraphPoints">Setting that defines how many data points to return</param>
        /// <param name="pointCount">Number of data points in case NumberOfGraphPoints.Specify is used. 
        /// Set to 0 to ignore this value.</param>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex, numberOfGraphPoints, pointCount));
        }
        /// <summary>
        /// Checks if the graph has data on the specified axis
        /// </summary>
        /// <param name="dataType">Source of the data</param>
        /// <param name="dataIndex">Index corresponding to the the specified dataType</param>
        /// <param name="axis">Left or right axis</param>
        /// <returns>True if data is plotted on the specified axis. False otherwise.</returns>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).HasDataOnAxis(dataType, dataIndex, axis);
        }
        /// <summary>
        /// Setting that instructs graph to track the first limit channel that is defined
        /// </summary>
        public bool TrackFirstLimitChannel
        {
            get
            {
                return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel;
            }
            set
            {
                ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value;
            }
        }
        /// <summary>
        /// Defines a lower limit for the specified channel
        /// </summary>
        public GraphLimit LowerLimit
        {
            get
            {
                return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit);
            }
        }
        /// <summary>
        /// Defines an upper limit for the specified channel
        /// </summary>
        public GraphLimit UpperLimit
        {
            get
            {
                return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit);
            }
        }
        /// <summary>
        /// Defines a lower limit for the specified channel on the right axis
        /// </summary>
        public GraphLimit LowerLimitRight
        {
            get
            {
                return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight);
            }
        }
        /// <summary>
        /// Defines an upper limit for the specified channel on the right axis
        /// </summary>
        public GraphLimit UpperLimitRight
        {
            get
            {
                return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight);
            }
        }
        /// <summary>
        /// Defines result that indicates if a failure or marginal failure occurred
        /// </summary>
        public FailureConditionType FailureCondition
        {
            get
            {
                return ((IXYGraphWithLimits)Instance).FailureCondition;
            }
            set
            {
                ((IXYGraphWithLimits)Instance).FailureCondition = value;
            }
        }
        /// <summary>
        /// Disables all defined limits
        /// </summary>

        public void ClearLimits()
        {
            ((IXYGraphWithLimits)Instance).ClearLimits();
        }
        /// <summary>
        /// Gets or sets value that determines if cursors should be shown on graph.
        /// </summary>
        public bool ShowCursors
        {
            get
            {
                return ((IBaseXYGraph)Instance).ShowCursors;
            }
            set
            {
                ((IBaseXYGraph)Instance).ShowCursors = value;
            }
        }
        /// <summary>
        /// Gets delta cursor object.
        /// </summary>
        public DeltaCursor DeltaCursor
        {
            get
            {
                return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor);
            }
        }
        /// <summary>
        /// Gets primary cursor object.
        /// </summary>
        public XYCursor PrimaryCursor
        {
            get
            {
                return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor);
            }
        }
        /// <summary>
        /// Gets secondary cursor object. New cursor object will be created if object has been released.
        /// </summary>
        public XYCursor SecondaryCursor
        {
            get
            {
                return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor);
            }
        }
        /// <summary>
        /// Gets left graph axis object.
        /// </summary>
        public GraphAxis LeftAxis
        {
            get
            {
                return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis);
            }
        }
        /// <summary>
        /// Gets right graph axis object.
        /// </summary>
        public GraphAxis RightAxis
        {
            get
            {
                return new GraphAxis(((IBaseXYGraph)Instance).RightAxis);
            }
        }
        /// <summary>
        /// Determines if the Right axis result is defined or not 
        /// </summary>
        public bool IsRightAxisResultDefined
        {
            get
            {
                return ((IBaseXYGraph)Instance).IsRightAxisResultDefined;
            }
        }
        /// <summary>
        /// Contains the result that is plotted on the right axis.  
        /// </summary>
        public DynamicResultGraph RightAxisResult
        {
            get
            {
                return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult);
            }
        }
        /// <summary>
        /// True = the currently selected sweep vertical axis
        /// is plotting the right axis result
        /// </summary>
        public bool IsRightAxisResult
        {
            get
            {
                return ((IBaseXYGraph)Instance).IsRightAxisResult;
            }
        }
        /// <summary>
        /// Might be Left, or Right
        /// </summary>
        public VerticalAxis VerticalAxisType
        {
            get
            {
                return ((IBaseXYGraph)Instance).VerticalAxisType;
            }
        }
        /// <summary>
        /// Gets list of x,y data points in the specified units available on this graph.
        /// </summary>
        /// <param name="ch">Input channel which graph data to retrieve</param>
        /// <param name="xUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="yUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="axis">Left or right axis</param>
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
        }
        /// <summary>
        /// Gets list of x,y data points in the specified units available on this graph.
        /// </summary>
        /// <param name="ch">Input channel which graph data to retrieve</param>
        /// <param name="xUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="yUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="axis">Left or right axis</param>
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
        }
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, axis);
        }
        public GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, axis);
        }
        /// <summary>
        /// Gets list of x,y string data points in the specified units available on this graph.
        /// </summary>
        /// <param name="ch">Input channel which graph data to retrieve</param>
        /// <param name="xUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="yUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="axis">Left or right axis</param>
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
        }
        /// <summary>
        /// Gets list of x,y string data points in the specified units available on this graph.
        /// </summary>
        /// <param name="ch">Input channel which graph data to retrieve</param>
        /// <param name="xUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="yUnit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="axis">Left or right axis</param>
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
        }
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, axis);
        }
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, axis);
        }
        /// <summary>
        /// Gets list of x values available on this graph.
        /// </summary>
        /// <param name="ch">Input channel which graph data to retrieve</param> 
        /// <param name="axis">Both None for total graph, or LeftAxis or RightAxis</param>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
        }
        /// <summary>
        /// Gets list of X values in the specified unit
        /// </summary>
        /// <param name="ch">Input channel which graph data to retrieve</param>
        /// <param name="unit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="axis">Left or right axis</param>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
        }
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
        }
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
        }
        /// <summary>
        /// Gets list of X string values available on this graph.
        /// </summary>
        /// <param name="ch">Input channel which graph data to retrieve</param>
        /// <param name="axis">Both None for total graph, or LeftAxis or RightAxis</param>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, axis);
        }
        /// <summary>
        /// Gets list of X string values in the specified unit
        /// </summary>
        /// <param name="ch">Input channel which graph data to retrieve</param>
        /// <param name="unit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="axis">Left or right axis</param>
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
        }
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, axis);
        }
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
        }
        /// <summary>
        /// Gets list of y values available on this graph.
        /// </summary>
        /// <param name="ch">Input channel which graph data to retrieve</param>
        /// <param name="axis">Both None for total graph, or LeftAxis or RightAxis</param>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
        }
        /// <summary>
        /// Gets list of Y values in the specified unit
        /// </summary>
        /// <param name="ch">Input channel which graph data to retrieve</param>
        /// <param name="unit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="axis">Left or right axis</param>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
        }
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
        }
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
        }
        /// <summary>
        /// Gets list of Y string values available on this graph.
        /// </summary>
        /// <param name="ch">Input channel which graph data to retrieve</param>
        /// <param name="axis">Both None for total graph, or LeftAxis or RightAxis</param>
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, axis);
        }
        /// <summary>
        /// Gets list of Y string values in the specified unit
        /// </summary>
        /// <param name="ch">Input channel which graph data to retrieve</param>
        /// <param name="unit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="axis">Left or right axis</param>
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
        }
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, axis);
        }
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
        }
        /// <summary>
        /// Gets raw list of x values.
        /// </summary>
        /// <param name="ch">Input channel which graph data to retrieve</param>
        /// <param name="axis">None for total graph, Left or Right</param>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
        }
        /// <summary>
        /// Gets list of all X values in the specified unit
        /// </summary>
        /// <param name="ch">Input channel which graph data to retrieve</param>
        /// <param name="unit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="axis">Left or right axis</param>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
        }
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
        }
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
        }
        /// <summary>
        /// Gets raw list of y values.
        /// </summary>
        /// <param name="ch">Input channel which graph data to retrieve</param>
        /// <param name="axis">None for total graph, Left or Right</param>
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
        }
        /// <summary>
        /// Gets list of all Y values in the specified unit
        /// </summary>
        /// <param name="ch">Input channel which graph data to retrieve</param>
        /// <param name="unit">If defined, data point values will be converted to the specified unit. The result will always be returned in the same dimension as the units settings.</param>
        /// <param name="axis">Left or right axis</param>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
        }
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
        }
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
        }
        /// <summary>
        /// Exports current graph data to a comma-separated value format
        /// file. The exported data will be in the most recently defined units.
        /// </summary>
        /// <param name="fileName">File to be created</param>
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
        }
        /// <summary>
        /// Exports current graph data to a comma-separated value format
        /// file. The exported data will be in the most recently defined units.
        /// </summary>
        /// <param name="fileName">File to be created</param>
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
        }
        /// <summary>
        /// Exports current graph data to a comma-separated value format
        /// file. The exported data will be in the most recently defined units.
        /// </summary>
        /// <param name="fileName">File to be created</param>
        /// <param name="append">Data will be added to the end of the file if this parameter is true. Otherwise it will overwrite the file.</param>
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
        }
        /// <summary>
        /// Sets visibility of the specified channel pair
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="visible">Whether channel should be visible</param>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        }
        /// <summary>
        /// Sets visibility of the specified channel pair
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="visible">Whether channel should be visible</param>
        public void SetChannelVisible(int ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        }
        /// <summary>
        /// Determines if the specified channel pair is visible
        /// </summary>
        /// <param name="ch">Input channel</param>
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
        }
        /// <summary>
        /// Determines if the specified channel pair is visible
        /// </summary>
        /// <param name="ch">Input channel</param>
        public bool GetChannelVisible(int ch)
        {
            return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
        }
        public void DefineRightAxisResult(MeasurementResultType resultType)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType);
        }
        public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType, input);
        }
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
        /// Gets the X axis of the graph
        /// </summary>
        public GraphAxis XAxis
        {
            get
            {
                return new GraphAxis(((IXYGraphSettings)Instance).XAxis);
            }
        }
        /// <summary>
        /// Gets the Y axis of the graph
        /// </summary>
        public GraphAxis YAxis
        {
            get
            {
                return new GraphAxis(((IXYGraphSettings)Instance).YAxis);
            }
        }
        /// <summary>
        /// Enables/disables legend to be displayed below graph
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
        /// Enables or disables if data points are represented with a marker or just interpolated lines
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
        /// Enables or disables X labels displayed below graph.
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
        /// Enables or disables Y labels displayed to the left of the graph.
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
        /// Enables or disables indicators plotted on graph.
        /// </summary>
        public ShowIndicatorsType ShowIndicators
        {
            get
            {
                return ((IXYGraphSettings)Instance).ShowIndicators;
            }
            set
            {
                ((IXYGraphSettings)Instance).ShowIndicators = value;
            }
        }
        /// <summary>
        /// Number of acquisitions available on this graph
        /// </summary>
        public int AcquisitionCount
        {
            get
            {
                return ((IXYGraphSettings)Instance).AcquisitionCount;
            }
        }
        /// <summary>
        /// Determines the Number of Data Points used for plotting X and Y data on the graph. Selecting <i>Specify</i> requires that
        /// the<i>Number of Data Points Count</i> parameter also be set with a corresponding data point value.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get
            {
                return ((IXYGraphSettings)Instance).NumberOfDataPoints;
            }
            set
            {
                ((IXYGraphSettings)Instance).NumberOfDataPoints = value;
            }
        }
        /// <summary>
        /// Specifies the number of Data Points for plotting UserDefinedData Data Values. This value is currently only used for
        /// UserDefinedData data values. However, it will overide similar graph specifications in the future if these are
        /// changed to only specify a minimum number of data points.
        /// </summary>
        public int NumberOfDataPointsCount
        {
            get
            {
                return ((IXYGraphSettings)Instance).NumberOfDataPointsCount;
            }
            set
            {
                ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value;
            }
        }
        /// <summary>
        /// Number of channels available on this graph
        /// </summary>
        public int ChannelCount
        {
            get
            {
                return ((IXYGraphSettings)Instance).ChannelCount;
            }
        }
        public string[] ChannelNames
        {
            get
            {
                return ((IXYGraphSettings)Instance).ChannelNames;
            }
        }
        /// <summary>
        /// Sets the X/Y axes to automatically fit all data on the graph
        /// </summary>
        public void FitDataToView()
        {
            ((IXYGraphSettings)Instance).FitDataToView();
        }
        /// <summary>
        /// Gets the collection of trace styles defined on a trace
        /// </summary>
        /// <param name="dataType">Type of data contained within a trace</param>
        /// <param name="dataIndex">Data index within a graph data collection.</param>
        /// <param name="axis">Axis for which to retrieve styles</param>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles(dataType, dataIndex, axis));
        }
        /// <summary>
        /// Clears XY data within a graph
        /// </summary>
        /// <param name="index">Data index within a graph data collection. Use -1 for ClearDataAcquired</param>
        public void ClearData(int index)
        {
            ((IXYGraphSettings)Instance).ClearData(index);
        }
        /// <summary>
        /// Clears XY data within a graph
        /// </summary>
        /// <param name="dataType">Type of data within a graph data collection</param>
        /// <param name="index">Data index within a graph data collection. Use -1 for SourceDataType.DataAcquired</param>
        public void ClearData(SourceDataType dataType, int index)
        {
            ((IXYGraphSettings)Instance).ClearData(dataType, index);
        }
        /// <summary>
        /// Gets data type for specified data index
        /// </summary>
        /// <param name="index">Data index on a graph</param>
        public SourceDataType GetDataType(int index)
        {
            return ((IXYGraphSettings)Instance).GetDataType(index);
        }
        /// <summary>
        /// Gets data index for specifies data index
        /// </summary>
        /// <param name="index">Data index on a graph</param>
        public int GetDataIndex(int index)
        {
            return ((IXYGraphSettings)Instance).GetDataIndex(index);
        }
        /// <summary>
        /// Determines if the associated user interface window is currently displayed.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return ((IGraph)Instance).IsVisible;
            }
        }
        /// <summary>
        /// Returns the title of this graph. Graph titles describe the graph results involved.
        /// </summary>
        public GraphTitle Title
        {
            get
            {
                return new GraphTitle(((IGraph)Instance).Title);
            }
        }
        /// <summary>
        /// Returns result collection associated with this graph.
        /// </summary>
        public DynamicResultGraph Result
        {
            get
            {
                return new DynamicResultGraph(((IGraph)Instance).Result);
            }
        }
        /// <summary>
        /// Returns input object containing setting used for the corresponding result.
        /// </summary>
        public TelviRixInputSelection Input
        {
            get
            {
                return ((IGraph)Instance).Input;
            }
        }
        public MeasurementResultType[] DerivedResultTypes
        {
            get
            {
                return ((IGraph)Instance).DerivedResultTypes;
            }
        }
        /// <summary>
        /// Returns list of names of all the existing derived results within the active sequence.
        /// </summary>
        public string[] DerivedResultTypeNames
        {
            get
            {
                return ((IGraph)Instance).DerivedResultTypeNames;
            }
        }
        /// <summary>
        /// Returns time stamp of when the measurement for this graph was run.
        /// </summary>
        public System.DateTime TimeStamp
        {
            get
            {
                return ((IGraph)Instance).TimeStamp;
            }
        }
        /// <summary>
        /// Returns message stored within this graph.
        /// </summary>
        public string Message
        {
            get
            {
                return ((IGraph)Instance).Message;
            }
        }
        /// <summary>
        /// Restores a minimized graph window. If the window is already open 
        /// but is partially hidden then the window performs a Windows restore function
        /// bringing it to focus on the user interface.
        /// </summary>
        public void Show()
        {
            ((IGraph)Instance).Show();
        }
        /// <summary>
        /// Saves graph to file
        /// </summary>
        /// <param name="filename">File to save graph in</param>
        /// <param name="type">Type of graph image</param>
        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, type);
        }
        /// <summary>
        /// Saves graph to file
        /// </summary>
        /// <param name="filename">File to save graph in</param>
        /// <param name="type">Type of graph image</param>
        /// <param name="width">Specifies width (in pixels) of the graph to be saved.</param>
        /// <param name="height">Specifies height (in pixels) of the graph to be saved.</param>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)Instance).Save(filename, type, width, height);
        }
        /// <summary>
        /// Saves measurement report to file
        /// </summary>
        /// <param name="fileName">File to save measurement report in</param>
        /// <param name="format">Designates the format used to save the report file.</param>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((IGraph)Instance).SaveReport(fileName, format);
        }
        /// <summary>
        /// Copies graph image to the clipboard
        /// </summary>
        public void CopyToClipboard()
        {
            ((IGraph)Instance).CopyToClipboard();
        }
        /// <summary>
        /// Adds a new derived result with specified result type for the current graph and input.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultType derivedResultType)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
        }
        /// <summary>
        /// Adds a new derived result with specified result type name for the current graph and input.
        /// </summary>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }
        /// <summary>
        /// Sets zoom pan to original zoom and pan settings 
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }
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
        /// Determines if this graph is valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return ((ISequenceResultGraph)Instance).IsValid;
            }
        }
        /// <summary>
        /// Type of the result that view is showing
        /// </summary>
        public MeasurementResultType ViewType
        {
            get
            {
                return ((ISequenceResultGraph)Instance).ViewType;
            }
        }
        /// <summary>
        /// Setting that designates that a particular sequence view is being used.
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
        public bool IsSource
        {
            get
            {
                return ((ISequenceResultGraph)Instance).IsSource;
            }
        }
        public bool IsDerived
        {
            get
            {
                return ((ISequenceResultGraph)Instance).IsDerived;
            }
        }
        /// <summary>
        /// Whether graph is docked.
        /// </summary>
        public bool IsDocked
        {
            get
            {
                return ((IDockableWindowBase)Instance).IsDocked;
            }
        }
        /// <summary>
        /// Dock graph.
        /// </summary>
        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }
        /// <summary>
        /// Undock graph.
        /// </summary>
        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }
        /// <summary>
        /// Gets export specifications
        /// </summary>
        public string[] ExportDataSpecifications
        {
            get
            {
                return ((IXYGraphExport)Instance).ExportDataSpecifications;
            }
        }
        /// <summary>
        /// Gets or sets export specification. Export specification can also be set by loading export specification from file.
        /// </summary>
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
        /// Returns new XyDataExportSpecification object with settings restored to default.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification()
        {
            return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
        }
        /// <summary>
        /// Exports graph data to a file.
        /// </summary>
        /// <param name="fileName">File to be created</param>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
        }
        /// <summary>
        /// Exports graph data to a file.
        /// </summary>
        /// <param name="fileName">File to be created</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
        }
        /// <summary>
        /// Exports graph data to a file.
        /// </summary>
        /// <param name="fileName">File to be created</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
        }
        /// <summary>
        /// Exports graph data to a file.
        /// </summary>
        /// <param name="fileName">File to be created</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
        }
        /// <summary>
        /// Restores export specification from file on disk.
        /// </summary>
        /// <param name="fileName">Name of the file containing the export specification.</param>
        /// <param name="replaceIfExists">Whether to replace export specification with specification in file. If set to false
        /// file will only be replaced if export specification object does not exist</param>
        /// <returns>An object containing an export specification</returns>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
        }
        /// <summary>
        /// Exports graph data to a file.
        /// </summary>
        /// <param name="fileName">File to be created</param>
        public void ExportData(string fileName, string exportSpecification)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
        }
        /// <summary>
        /// Creates an object for import of data to XY graph.
        /// </summary>
        /// <param name="xUnit">The xUnit of the imported data. Must be same dimension as defined for X axis.</param>
        /// <param name="yUnit">The yUnit of the imported data. Must be same dimension as defined for Y axis.</param>
        /// <returns>An object containing data to import.</returns>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
        }
        /// <summary>
        /// Overrides the XY graph with imported XY data.
        /// </summary>
        /// <param name="importData">The XY import data.</param>
        public void ImportData(XYImportData importData)
        {
            ((IXYGraphDataImport)Instance).ImportData(importData.Instance);
        }
        /// <summary>
        /// Overrides the XY graph with imported XY data from the specified file
        /// </summary>
        /// <param name="fileName">The name of the file to import from.</param>
        /// <param name="axis">Import to the left or right axis</param>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            ((IXYGraphDataImport)Instance).ImportData(fileName, axis);
        }
    }
}
