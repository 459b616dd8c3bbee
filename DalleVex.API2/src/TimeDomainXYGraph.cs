using Telvirix = DalleVex.API;

namespace DalleVex.API {
    using System;
    using System.Drawing;
    using CodeDom = System.CodeDom.Compiler;

    [CodeDom.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class TimeDomainXYGraph {

        internal readonly Telvirix.ITimeDomainXYGraph Instance;

        internal TimeDomainXYGraph(Telvirix.ITimeDomainXYGraph instance) { this.Instance = instance; }


        /// <summary>
        /// Enables or disables interpolation for the graph
        /// </summary>
        public Boolean InterpolationOn
        {
            get
            {
                return this.Instance.InterpolationOn;
            }
            set
            {
                this.Instance.InterpolationOn = value;
            }
        }

        

        /// <summary>
        /// Get the current values of all points in the graph on given axis
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="xUnit">The unit of the x values</param>
        /// <param name="yUnit">The unit of the y values</param>
        /// <param name="axis">The axis to get the data from</param>
        public GraphPoint[] GetValues(InputChannelIndex ch, Int32 acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
        }


        /// <summary>
        /// Get the current values of all points in the graph on given axis
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="xUnit">The unit of the x values</param>
        /// <param name="yUnit">The unit of the y values</param>
        /// <param name="axis">The axis to get the data from</param>
        public GraphPoint[] GetValues(Int32 ch, Int32 acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
        }


        /// <summary>
        /// Get the current values of all points in the graph in original units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="axis">The axis to get the data from</param>
        public GraphPoint[] GetValues(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, axis);
        }


        /// <summary>
        /// Get the current values of all points in the graph in original units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="axis">The axis to get the data from</param>
        public GraphPoint[] GetValues(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, axis);
        }


        /// <summary>
        /// Get the current string-mapped values of all points in the graph
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="xUnit">The unit of the x values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="yUnit">The unit of the y values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis to get the data from</param>
        public GraphStringPoint[] GetText(InputChannelIndex ch, Int32 acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
        }


        /// <summary>
        /// Get the current string-mapped values of all points in the graph
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="xUnit">The unit of the x values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="yUnit">The unit of the y values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis to get the data from</param>
        public GraphStringPoint[] GetText(Int32 ch, Int32 acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
        }


        /// <summary>
        /// Get the current string-mapped values of all points in the graph in original units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="axis">The axis to get the data from</param>
        public GraphStringPoint[] GetText(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetText(ch, acquisitionNumber, axis);
        }


        /// <summary>
        /// Get the current string-mapped values of all points in the graph in original units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="axis">The axis to get the data from</param>
        public GraphStringPoint[] GetText(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetText(ch, acquisitionNumber, axis);
        }


        /// <summary>
        /// Get the current x-values of all points in the graph in default units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="axis">The axis to get the data from</param>
        public Double[] GetXValues(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, axis);
        }


        /// <summary>
        /// Get the current x-values of all points in the graph in default units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="axis">The axis to get the data from</param>
        public Double[] GetXValues(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, axis);
        }


        /// <summary>
        /// Get the current x-values of all points in the graph in given units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="xUnit">The unit of the x values</param>
        /// <param name="axis">The axis to get the data from</param>
        public Double[] GetXValues(Int32 ch, Int32 acquisitionNumber, String xUnit, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
        }


        /// <summary>
        /// Get the current x-values of all points in the graph in given units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="xUnit">The unit of the x values</param>
        /// <param name="axis">The axis to get the data from</param>
        public Double[] GetXValues(InputChannelIndex ch, Int32 acquisitionNumber, String xUnit, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
        }


        /// <summary>
        /// Get the current x-values of all points in the graph in default units formatted as string
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="axis">The axis to get the data from</param>
        public String[] GetXText(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, axis);
        }


        /// <summary>
        /// Get the current x-values of all points in the graph in default units formatted as string
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="axis">The axis to get the data from</param>
        public String[] GetXText(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, axis);
        }


        /// <summary>
        /// Get the current x-values of all points in the graph in given units formatted as string
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="xUnit">The unit of the x values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis to get the data from</param>
        public String[] GetXText(Int32 ch, Int32 acquisitionNumber, String xUnit, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
        }


        /// <summary>
        /// Get the current x-values of all points in the graph in given units formatted as string
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="xUnit">The unit of the x values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis to get the data from</param>
        public String[] GetXText(InputChannelIndex ch, Int32 acquisitionNumber, String xUnit, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
        }


        /// <summary>
        /// Get the current y-values of all points in the graph in default units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="axis">The axis to get the data from</param>
        public Double[] GetYValues(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, axis);
        }


        /// <summary>
        /// Get the current y-values of all points in the graph in default units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="axis">The axis to get the data from</param>
        public Double[] GetYValues(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, axis);
        }


        /// <summary>
        /// Get the current y-values of all points in the graph in given units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="yUnit">The unit of the y values</param>
        /// <param name="axis">The axis to get the data from</param>
        public Double[] GetYValues(Int32 ch, Int32 acquisitionNumber, String yUnit, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
        }


        /// <summary>
        /// Get the current y-values of all points in the graph in given units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="yUnit">The unit of the y values</param>
        /// <param name="axis">The axis to get the data from</param>
        public Double[] GetYValues(InputChannelIndex ch, Int32 acquisitionNumber, String yUnit, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
        }


        /// <summary>
        /// Get the current y-values of all points in the graph in default units formatted as string
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="axis">The axis to get the data from</param>
        public String[] GetYText(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, axis);
        }


        /// <summary>
        /// Get the current y-values of all points in the graph in default units formatted as string
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="axis">The axis to get the data from</param>
        public String[] GetYText(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, axis);
        }


        /// <summary>
        /// Get the current y-values of all points in the graph in given units formatted as string
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="yUnit">The unit of the y values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis to get the data from</param>
        public String[] GetYText(Int32 ch, Int32 acquisitionNumber, String yUnit, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
        }


        /// <summary>
        /// Get the current y-values of all points in the graph in given units formatted as string
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="acquisitionNumber">The measurement acquisition to get data from (starts with 1), will return oldest data even if out of range</param>
        /// <param name="yUnit">The unit of the y values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis to get the data from</param>
        public String[] GetYText(InputChannelIndex ch, Int32 acquisitionNumber, String yUnit, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
        }


        /// <summary>
        /// Get all data for a graph that supports it in default units with acquisition number = -1
        /// </summary>
        /// <param name="dataIndex">Data index (use SourceDataIndex for source data, 0..X for user variables, 1 for first result in sequence etc)</param>
        public XYValues GetData(SourceDataType dataType, Int32 dataIndex)
        {
            return new XYValues(((Telvirix.IXYGraph)this.Instance).GetData(dataType, dataIndex));
        }


        /// <summary>
        /// Get all data for a graph that supports it
        /// </summary>
        /// <param name="dataIndex">Data index (use SourceDataIndex for source data, 0..X for user variables, 1 for first result in sequence etc)</param>
        /// <param name="numberOfGraphPoints">Downsample to points if generating source data on the fly</param>
        /// <param name="pointCount">If downsampling numberOfGraphPoints is set to Custom specify the point count here</param>
        public XYValues GetData(SourceDataType dataType, Int32 dataIndex, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount)
        {
            return new XYValues(((Telvirix.IXYGraph)this.Instance).GetData(dataType, dataIndex, numberOfGraphPoints, pointCount));
        }


        /// <summary>
        /// Queries if specific type of data exists in the graph visible traces
        /// </summary>
        /// <param name="dataIndex">Data index (use SourceDataIndex for source data, 0..X for user variables, 1 for first result in sequence etc)</param>
        /// <param name="axis">The axis to query</param>
        /// <returns>True if the given axis has a data of the given type visible in the selected channels</returns>
        public Boolean HasDataOnAxis(SourceDataType dataType, Int32 dataIndex, VerticalAxis axis)
        {
            return ((Telvirix.IXYGraph)this.Instance).HasDataOnAxis(dataType, dataIndex, axis);
        }

        /// <summary>
        /// Will track the visible channels to the limit channels 0 and 1
        /// </summary>
        public Boolean TrackFirstLimitChannel
        {
            get
            {
                return ((Telvirix.IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel;
            }
            set
            {
                ((Telvirix.IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel = value;
            }
        }

        

        /// <summary>
        /// The left axis lower limit
        /// </summary>
        public GraphLimit LowerLimit
        {
            get
            {
                return new GraphLimit(((Telvirix.IXYGraphWithLimits)this.Instance).LowerLimit);
            }
        }


        /// <summary>
        /// The left axis upper limit
        /// </summary>
        public GraphLimit UpperLimit
        {
            get
            {
                return new GraphLimit(((Telvirix.IXYGraphWithLimits)this.Instance).UpperLimit);
            }
        }


        /// <summary>
        /// The right axis lower limit
        /// </summary>
        public GraphLimit LowerLimitRight
        {
            get
            {
                return new GraphLimit(((Telvirix.IXYGraphWithLimits)this.Instance).LowerLimitRight);
            }
        }


        /// <summary>
        /// The right axis upper limit
        /// </summary>
        public GraphLimit UpperLimitRight
        {
            get
            {
                return new GraphLimit(((Telvirix.IXYGraphWithLimits)this.Instance).UpperLimitRight);
            }
        }


        /// <summary>
        /// Determines when the graph limits check fails
        /// </summary>
        public FailureConditionType FailureCondition
        {
            get
            {
                return ((Telvirix.IXYGraphWithLimits)this.Instance).FailureCondition;
            }
            set
            {
                ((Telvirix.IXYGraphWithLimits)this.Instance).FailureCondition = value;
            }
        }

        

        /// <summary>
        /// Remove all limits from the graph limits check
        /// </summary>
        public void ClearLimits()
        {
            ((Telvirix.IXYGraphWithLimits)this.Instance).ClearLimits();
        }

        

        /// <summary>
        /// Controls whether delta and primary/secondary cursors are shown or hidden in the graph legend/indicators
        /// </summary>
        public Boolean ShowCursors
        {
            get
            {
                return ((Telvirix.IBaseXYGraph)this.Instance).ShowCursors;
            }
            set
            {
                ((Telvirix.IBaseXYGraph)this.Instance).ShowCursors = value;
            }
        }


        /// <summary>
        /// Returns the Delta X/Y cursor settings in the graph
        /// </summary>
        public DeltaCursor DeltaCursor
        {
            get
            {
                return new DeltaCursor(((Telvirix.IBaseXYGraph)this.Instance).DeltaCursor);
            }
        }


        /// <summary>
        /// Returns the X/Y primary cursor settings in the graph
        /// </summary>
        public XYCursor PrimaryCursor
        {
            get
            {
                return new XYCursor(((Telvirix.IBaseXYGraph)this.Instance).PrimaryCursor);
            }
        }


        /// <summary>
        /// Returns the X/Y secondary cursor settings in the graph
        /// </summary>
        public XYCursor SecondaryCursor
        {
            get
            {
                return new XYCursor(((Telvirix.IBaseXYGraph)this.Instance).SecondaryCursor);
            }
        }


        /// <summary>
        /// Sets the on-screen div lines for the given left axis as if they were set from the View/Fields/X-Y Graph Options dialog
        /// </summary>
        public GraphAxis LeftAxis
        {
            get
            {
                return new GraphAxis(((Telvirix.IBaseXYGraph)this.Instance).LeftAxis);
            }
        }


        /// <summary>
        /// Sets the on-screen div lines for the given right axis
        /// </summary>
        public GraphAxis RightAxis
        {
            get
            {
                return new GraphAxis(((Telvirix.IBaseXYGraph)this.Instance).RightAxis);
            }
        }


        /// <summary>
        /// Queries if a right axis result is defined
        /// </summary>
        public Boolean IsRightAxisResultDefined
        {
            get
            {
                return ((Telvirix.IBaseXYGraph)this.Instance).IsRightAxisResultDefined;
            }
        }


        /// <summary>
        /// Gets the graph result object for the right axis
        /// </summary>
        public DynamicResultGraph RightAxisResult
        {
            get
            {
                return new DynamicResultGraph(((Telvirix.IBaseXYGraph)this.Instance).RightAxisResult);
            }
        }


        /// <summary>
        /// Queries if the right axis is showing a result
        /// </summary>
        public Boolean IsRightAxisResult
        {
            get
            {
                return ((Telvirix.IBaseXYGraph)this.Instance).IsRightAxisResult;
            }
        }


        /// <summary>
        /// Queries the vertical axis type
        /// </summary>
        public VerticalAxis VerticalAxisType
        {
            get
            {
                return ((Telvirix.IBaseXYGraph)this.Instance).VerticalAxisType;
            }
        }

        
        /// <summary>
        /// Get the current values of all points in the graph channel on axis
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="xUnit">The unit of the x values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="yUnit">The unit of the y values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis to get the data from</param>
        /// <returns>An array of points</returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, String xUnit, String yUnit, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetValues(ch, xUnit, yUnit, axis);
        }


        /// <summary>
        /// Get the current values of all points in the graph channel on axis
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="xUnit">The unit of the x values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="yUnit">The unit of the y values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis to get the data from</param>
        /// <returns>An array of points</returns>
        public GraphPoint[] GetValues(Int32 ch, String xUnit, String yUnit, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetValues(ch, xUnit, yUnit, axis);
        }


        /// <summary>
        /// Get the current values of all points in the graph channel on axis in original units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="axis">The axis to get the data from</param>
        /// <returns>An array of points</returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetValues(ch, axis);
        }


        /// <summary>
        /// Get the current values of all points in the graph channel on axis original units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="axis">The axis to get the data from</param>
        /// <returns>An array of points</returns>
        public GraphPoint[] GetValues(Int32 ch, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetValues(ch, axis);
        }


        /// <summary>
        /// Get the current values of all string-mapped points in the graph channel on axis
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="xUnit">The unit of the x values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="yUnit">The unit of the y values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis to get the data from</param>
        /// <returns>An array of points</returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, String xUnit, String yUnit, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetText(ch, xUnit, yUnit, axis);
        }


        /// <summary>
        /// Get the current values of all string-mapped points in the graph channel on axis
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="xUnit">The unit of the x values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="yUnit">The unit of the y values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis to get the data from</param>
        /// <returns>An array of points</returns>
        public GraphStringPoint[] GetText(Int32 ch, String xUnit, String yUnit, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetText(ch, xUnit, yUnit, axis);
        }


        /// <summary>
        /// Get the current values of all string-mapped points in the graph channel on axis in original units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="axis">The axis to get the data from</param>
        /// <returns>An array of points</returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetText(ch, axis);
        }


        /// <summary>
        /// Get the current values of all string-mapped points in the graph channel on axis in original units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="axis">The axis to get the data from</param>
        /// <returns>An array of points</returns>
        public GraphStringPoint[] GetText(Int32 ch, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetText(ch, axis);
        }


        /// <summary>
        /// Get the current x-values of all points in the graph channel on axis in default units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="axis">The axis to get the data from</param>
        /// <returns>An array of doubles</returns>
        public Double[] GetXValues(Int32 ch, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetXValues(ch, axis);
        }


        /// <summary>
        /// Get the current x-values of all points in the graph channel on axis
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="unit">The unit of the x values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis from to get data from</param>
        /// <returns>An array of doubles</returns>
        public Double[] GetXValues(Int32 ch, String unit, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetXValues(ch, unit, axis);
        }


        /// <summary>
        /// Get the current x-values of all points in the graph channel on axis in default units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="axis">The axis to get the data from</param>
        /// <returns>An array of doubles</returns>
        public Double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetXValues(ch, axis);
        }


        /// <summary>
        /// Get the current x-values of all points in the graph channel on axis
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="unit">The unit of the x values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis from to get data from</param>
        /// <returns>An array of doubles</returns>
        public Double[] GetXValues(InputChannelIndex ch, String unit, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetXValues(ch, unit, axis);
        }


        /// <summary>
        /// Get the current string-mapped x-values of all points in the graph channel on axis in default units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="axis">The axis from to get data from</param>
        /// <returns>An array of strings</returns>
        public String[] GetXText(Int32 ch, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetXText(ch, axis);
        }


        /// <summary>
        /// Get the current string-mapped x-values of all points in the graph channel on axis
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="unit">The unit of the x values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis from to get data from</param>
        /// <returns>An array of strings</returns>
        public String[] GetXText(Int32 ch, String unit, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetXText(ch, unit, axis);
        }


        /// <summary>
        /// Get the current string-mapped x-values of all points in the graph channel on axis in default units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="axis">The axis from to get data from</param>
        /// <returns>An array of strings</returns>
        public String[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetXText(ch, axis);
        }


        /// <summary>
        /// Get the current string-mapped x-values of all points in the graph channel on axis
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="unit">The unit of the x values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis from to get data from</param>
        /// <returns>An array of strings</returns>
        public String[] GetXText(InputChannelIndex ch, String unit, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetXText(ch, unit, axis);
        }


        /// <summary>
        /// Get the current y-values of all points in the graph channel on axis in default units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="axis">The axis from to get data from</param>
        /// <returns>An array of doubles</returns>
        public Double[] GetYValues(Int32 ch, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetYValues(ch, axis);
        }


        /// <summary>
        /// Get the current y-values of all points in the graph channel on axis
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="unit">The unit of the y values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis from to get data from</param>
        /// <returns>An array of doubles</returns>
        public Double[] GetYValues(Int32 ch, String unit, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetYValues(ch, unit, axis);
        }


        /// <summary>
        /// Get the current y-values of all points in the graph channel on axis in default units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="axis">The axis from to get data from</param>
        /// <returns>An array of doubles</returns>
        public Double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetYValues(ch, axis);
        }


        /// <summary>
        /// Get the current y-values of all points in the graph channel on axis
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="unit">The unit of the y values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis from to get data from</param>
        /// <returns>An array of doubles</returns>
        public Double[] GetYValues(InputChannelIndex ch, String unit, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetYValues(ch, unit, axis);
        }


        /// <summary>
        /// Get the current string-mapped y-values of all points in the graph channel on axis in default units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="axis">The axis from to get data from</param>
        /// <returns>An array of strings</returns>
        public String[] GetYText(Int32 ch, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetYText(ch, axis);
        }


        /// <summary>
        /// Get the current string-mapped y-values of all points in the graph channel on axis
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="unit">The unit of the y values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis from to get data from</param>
        /// <returns>An array of strings</returns>
        public String[] GetYText(Int32 ch, String unit, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetYText(ch, unit, axis);
        }


        /// <summary>
        /// Get the current string-mapped y-values of all points in the graph channel on axis in default units
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="axis">The axis from to get data from</param>
        /// <returns>An array of strings</returns>
        public String[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetYText(ch, axis);
        }


        /// <summary>
        /// Get the current string-mapped y-values of all points in the graph channel on axis
        /// </summary>
        /// <param name="ch">The graph channel to get data from</param>
        /// <param name="unit">The unit of the y values, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">The axis from to get data from</param>
        /// <returns>An array of strings</returns>
        public String[] GetYText(InputChannelIndex ch, String unit, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetYText(ch, unit, axis);
        }


        /// <summary>
        /// Get all x values in a trace in default units
        /// </summary>
        /// <param name="ch">Graph channel</param>
        /// <param name="axis">Which axis</param>
        /// <returns>An array of doubles</returns>
        /// <remarks>
        /// If the graph Number of Data Points setting is set to a lower value than Measurement Results,
        /// or the graph is zoomed in, you may not get all the values from this method. If the graph
        /// Number of Data Points setting is set to a higher value than Measurement Results, you may get
        /// duplicates values in the arrays. Use GetValues() if you wish to first get the graph to the
        /// original resultset and to omit duplicate values.
        /// </remarks>
        public Double[] GetAllXValues(Int32 ch, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetAllXValues(ch, axis);
        }


        /// <summary>
        /// Get all x values in a trace
        /// </summary>
        /// <param name="ch">Graph channel</param>
        /// <param name="unit">The x unit of returned data, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">Which axis</param>
        /// <returns>An array of doubles</returns>
        /// <remarks>
        /// If the graph Number of Data Points setting is set to a lower value than Measurement Results,
        /// or the graph is zoomed in, you may not get all the values from this method. If the graph
        /// Number of Data Points setting is set to a higher value than Measurement Results, you may get
        /// duplicates values in the arrays. Use GetValues() if you wish to first get the graph to the
        /// original resultset and to omit duplicate values.
        /// </remarks>
        public Double[] GetAllXValues(Int32 ch, String unit, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetAllXValues(ch, unit, axis);
        }


        /// <summary>
        /// Get all x values in a trace in default units
        /// </summary>
        /// <param name="ch">Graph channel</param>
        /// <param name="axis">Which axis</param>
        /// <returns>An array of doubles</returns>
        /// <remarks>
        /// If the graph Number of Data Points setting is set to a lower value than Measurement Results,
        /// or the graph is zoomed in, you may not get all the values from this method. If the graph
        /// Number of Data Points setting is set to a higher value than Measurement Results, you may get
        /// duplicates values in the arrays. Use GetValues() if you wish to first get the graph to the
        /// original resultset and to omit duplicate values.
        /// </remarks>
        public Double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetAllXValues(ch, axis);
        }


        /// <summary>
        /// Get all x values in a trace
        /// </summary>
        /// <param name="ch">Graph channel</param>
        /// <param name="unit">The x unit of returned data, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">Which axis</param>
        /// <returns>An array of doubles</returns>
        /// <remarks>
        /// If the graph Number of Data Points setting is set to a lower value than Measurement Results,
        /// or the graph is zoomed in, you may not get all the values from this method. If the graph
        /// Number of Data Points setting is set to a higher value than Measurement Results, you may get
        /// duplicates values in the arrays. Use GetValues() if you wish to first get the graph to the
        /// original resultset and to omit duplicate values.
        /// </remarks>
        public Double[] GetAllXValues(InputChannelIndex ch, String unit, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetAllXValues(ch, unit, axis);
        }


        /// <summary>
        /// Get all y values in a trace in default units
        /// </summary>
        /// <param name="ch">Graph channel</param>
        /// <param name="axis">Which axis</param>
        /// <returns>An array of doubles</returns>
        /// <remarks>
        /// If the graph Number of Data Points setting is set to a lower value than Measurement Results,
        /// or the graph is zoomed in, you may not get all the values from this method. If the graph
        /// Number of Data Points setting is set to a higher value than Measurement Results, you may get
        /// duplicates values in the arrays. Use GetValues() if you wish to first get the graph to the
        /// original resultset and to omit duplicate values.
        /// </remarks>
        public Double[] GetAllYValues(Int32 ch, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetAllYValues(ch, axis);
        }


        /// <summary>
        /// Get all y values in a trace
        /// </summary>
        /// <param name="ch">Graph channel</param>
        /// <param name="unit">The y unit of returned data, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">Which axis</param>
        /// <returns>An array of doubles</returns>
        /// <remarks>
        /// If the graph Number of Data Points setting is set to a lower value than Measurement Results,
        /// or the graph is zoomed in, you may not get all the values from this method. If the graph
        /// Number of Data Points setting is set to a higher value than Measurement Results, you may get
        /// duplicates values in the arrays. Use GetValues() if you wish to first get the graph to the
        /// original resultset and to omit duplicate values.
        /// </remarks>
        public Double[] GetAllYValues(Int32 ch, String unit, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetAllYValues(ch, unit, axis);
        }


        /// <summary>
        /// Get all y values in a trace in default units
        /// </summary>
        /// <param name="ch">Graph channel</param>
        /// <param name="axis">Which axis</param>
        /// <returns>An array of doubles</returns>
        /// <remarks>
        /// If the graph Number of Data Points setting is set to a lower value than Measurement Results,
        /// or the graph is zoomed in, you may not get all the values from this method. If the graph
        /// Number of Data Points setting is set to a higher value than Measurement Results, you may get
        /// duplicates values in the arrays. Use GetValues() if you wish to first get the graph to the
        /// original resultset and to omit duplicate values.
        /// </remarks>
        public Double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetAllYValues(ch, axis);
        }


        /// <summary>
        /// Get all y values in a trace
        /// </summary>
        /// <param name="ch">Graph channel</param>
        /// <param name="unit">The y unit of returned data, use \"auto\" or \"preferred\" to get data in currently prefered unit</param>
        /// <param name="axis">Which axis</param>
        /// <returns>An array of doubles</returns>
        /// <remarks>
        /// If the graph Number of Data Points setting is set to a lower value than Measurement Results,
        /// or the graph is zoomed in, you may not get all the values from this method. If the graph
        /// Number of Data Points setting is set to a higher value than Measurement Results, you may get
        /// duplicates values in the arrays. Use GetValues() if you wish to first get the graph to the
        /// original resultset and to omit duplicate values.
        /// </remarks>
        public Double[] GetAllYValues(InputChannelIndex ch, String unit, VerticalAxis axis)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetAllYValues(ch, unit, axis);
        }

        
        /// <summary>
        /// Export data from graph to a file - data highlighted on screen
        /// </summary>
        /// <param name="fileName">The file to export data to</param>
        /// <param name="exportSpecification">Specification describing what to export</param>
        /// <param name="selectedChannels">Selection length of the values select channels to export
        /// </param>
        /// <param name="dataType">Type of data</param>
        /// <param name="dataIndex">Data index (use SourceDataIndex for source data, 0..X for user variables, 1 for first result in sequence etc)</param>
        public void ExportData(String fileName, String exportSpecification, Boolean[] selectedChannels, SourceDataType dataType, Int32 dataIndex)
        {
            ((Telvirix.IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
        }


        /// <summary>
        /// Export data from graph to a file specifying an axis - data highlighted on screen
        /// </summary>
        /// <param name="fileName">The file to export data to</param>
        /// <param name="exportSpecification">Specification describing what to export</param>
        /// <param name="selectedChannels">Selection length of the values select channels to export
        /// </param>
        /// <param name="dataType">Type of data</param>
        /// <param name="dataIndex">Data index (use SourceDataIndex for source data, 0..X for user variables, 1 for first result in sequence etc)</param>
        /// <param name="axis">The axis to export</param>
        public void ExportData(String fileName, String exportSpecification, Boolean[] selectedChannels, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis)
        {
            ((Telvirix.IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
        }


        /// <summary>
        /// Export data from graph to a file or append more data to existing file with specifying an axis - data highlighted on screen
        /// </summary>
        /// <param name="fileName">The file to export data to</param>
        /// <param name="exportSpecification">Specification describing what to export</param>
        /// <param name="selectedChannels">Selection length of the values select channels to export
        /// </param>
        /// <param name="dataType">Type of data</param>
        /// <param name="dataIndex">Data index (use SourceDataIndex for source data, 0..X for user variables, 1 for first result in sequence etc)</param>
        /// <param name="axis">The axis to export</param>
        /// <param name="append">True to append to file</param>
        public void ExportData(String fileName, String exportSpecification, Boolean[] selectedChannels, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis, Boolean append)
        {
            ((Telvirix.IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
        }


        /// <summary>
        /// Toggles the visibility for a given channel which is equivalent to the visibility checkbox in the graph legend
        /// </summary>
        /// <param name="ch">Graph channel</param>
        /// <param name="visible">True if the channel should be visible in the graph otherwise false.</param>
        public void SetChannelVisible(InputChannelIndex ch, Boolean visible)
        {
            ((Telvirix.IBaseXYGraph)this.Instance).SetChannelVisible(ch, visible);
        }


        /// <summary>
        /// Toggles the visibility for a given channel which is equivalent to the visibility checkbox in the graph legend
        /// </summary>
        /// <param name="ch">Graph channel</param>
        /// <param name="visible">True if the channel should be visible in the graph otherwise false.</param>
        public void SetChannelVisible(Int32 ch, Boolean visible)
        {
            ((Telvirix.IBaseXYGraph)this.Instance).SetChannelVisible(ch, visible);
        }


        /// <summary>
        /// Gets the visibility for a given channel which is equivalent to the visibility checkbox in the graph legend
        /// </summary>
        /// <param name="ch">Graph channel</param>
        public Boolean GetChannelVisible(InputChannelIndex ch)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetChannelVisible(ch);
        }


        /// <summary>
        /// Gets the visibility for a given channel which is equivalent to the visibility checkbox in the graph legend
        /// </summary>
        /// <param name="ch">Graph channel</param>
        public Boolean GetChannelVisible(Int32 ch)
        {
            return ((Telvirix.IBaseXYGraph)this.Instance).GetChannelVisible(ch);
        }


        /// <summary>
        /// Defines a new right axis result
        /// </summary>
        /// <param name="resultType">The result type</param>
        public void DefineRightAxisResult(MeasurementResultType resultType)
        {
            ((Telvirix.IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType);
        }


        /// <summary>
        /// Defines a new right axis result
        /// </summary>
        /// <param name="resultType">The result type</param>
        /// <param name="input">The result source input</param>
        public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input)
        {
            ((Telvirix.IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType, input);
        }


        /// <summary>
        /// Clears the right axis result
        /// </summary>
        public void ClearRightAxisResult()
        {
            ((Telvirix.IBaseXYGraph)this.Instance).ClearRightAxisResult();
        }


        /// <summary>
        /// Defines a derived result on the right hand axis based on a source result also on the right axis.
        /// </summary>
        /// <param name="sourceResultType">Type of left axis source result</param>
        /// <param name="derivedResultType">Type of requested derived result</param>
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType)
        {
            ((Telvirix.IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
        }


        /// <summary>
        /// Defines a derived result on the right hand axis based on a source result also on the right axis.
        /// </summary>
        /// <param name="sourceResultType">Type of left axis source result</param>
        /// <param name="sourceResultInput">Input channel of source result</param>
        /// <param name="derivedResultType">Type of requested derived result</param>
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType)
        {
            ((Telvirix.IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
        }

    
        /// <summary>
        /// Horizontal axis settings object
        /// </summary>
        public GraphAxis XAxis
        {
            get
            {
                return new GraphAxis(((Telvirix.IXYGraphSettings)this.Instance).XAxis);
            }
        }


        /// <summary>
        /// Vertical axis settings object
        /// </summary>
        public GraphAxis YAxis
        {
            get
            {
                return new GraphAxis(((Telvirix.IXYGraphSettings)this.Instance).YAxis);
            }
        }


        /// <summary>
        /// Controls the visibility of the graph legend
        /// </summary>
        public Boolean LegendVisible
        {
            get
            {
                return ((Telvirix.IXYGraphSettings)this.Instance).LegendVisible;
            }
            set
            {
                ((Telvirix.IXYGraphSettings)this.Instance).LegendVisible = value;
            }
        }


        /// <summary>
        /// Turns channel-specific trace markers on or off
        /// </summary>
        public Boolean ShowMarkers
        {
            get
            {
                return ((Telvirix.IXYGraphSettings)this.Instance).ShowMarkers;
            }
            set
            {
                ((Telvirix.IXYGraphSettings)this.Instance).ShowMarkers = value;
            }
        }


        /// <summary>
        /// Sets the visibility of the bottom x axis labels
        /// </summary>
        public Boolean ShowXLabels
        {
            get
            {
                return ((Telvirix.IXYGraphSettings)this.Instance).ShowXLabels;
            }
            set
            {
                ((Telvirix.IXYGraphSettings)this.Instance).ShowXLabels = value;
            }
        }


        /// <summary>
        /// Sets the visibility of the left axis y labels
        /// </summary>
        public Boolean ShowYLabels
        {
            get
            {
                return ((Telvirix.IXYGraphSettings)this.Instance).ShowYLabels;
            }
            set
            {
                ((Telvirix.IXYGraphSettings)this.Instance).ShowYLabels = value;
            }
        }


        /// <summary>
        /// Controls which indicators are shown in the graph
        /// </summary>
        public ShowIndicatorsType ShowIndicators
        {
            get
            {
                return ((Telvirix.IXYGraphSettings)this.Instance).ShowIndicators;
            }
            set
            {
                ((Telvirix.IXYGraphSettings)this.Instance).ShowIndicators = value;
            }
        }


        /// <summary>
        /// The number of acquisitions contained in the source object
        /// <seealso cref="Result"/>
        /// </summary>
        public Int32 AcquisitionCount
        {
            get
            {
            return ((Telvirix.IXYGraphSettings)this.Instance).AcquisitionCount;
            }
        }


        /// <summary>
        /// Controls in which mode the graph should plot data points (Auto is based on results, or FixedCount will plot what you provide in NumberOfDataPointsCount)
        /// <seealso cref="NumberOfDataPointsCount"/>
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get
            {
                return ((Telvirix.IXYGraphSettings)this.Instance).NumberOfDataPoints;
            }
            set
            {
                ((Telvirix.IXYGraphSettings)this.Instance).NumberOfDataPoints = value;
            }
        }


        /// <summary>
        /// The number of data points to show (in custom mode)
        /// </summary>
        public Int32 NumberOfDataPointsCount
        {
            get
            {
                return ((Telvirix.IXYGraphSettings)this.Instance).NumberOfDataPointsCount;
            }
            set
            {
                ((Telvirix.IXYGraphSettings)this.Instance).NumberOfDataPointsCount = value;
            }
        }


        /// <summary>
        /// The number of channels in the source object
        /// <seealso cref="SelectResult"/>
        /// <seealso cref="Result"/>
        /// </summary>
        public Int32 ChannelCount
        {
            get
            {
                return ((Telvirix.IXYGraphSettings)this.Instance).ChannelCount;
            }
        }


        /// <summary>
        /// The channel names in the graph
        /// </summary>
        public String[] ChannelNames
        {
            get
            {
                return ((Telvirix.IXYGraphSettings)this.Instance).ChannelNames;
            }
        }


        /// <summary>
        /// Perform the equvivalent of View/Fit Data to View
        /// </summary>
        public void FitDataToView()
        {
            ((Telvirix.IXYGraphSettings)this.Instance).FitDataToView();
        }


        /// <summary>
        /// Gets the trace line styles by data and axis. List will contain the same number of styles are there are visible channels in the graph legend
        /// </summary>
        /// <param name="dataType">Data type</param>
        /// <param name="dataIndex">Data index (use SourceDataIndex for source data, 0..X for user variables, 1 for first result in sequence etc)</param>
        /// <param name="axis">Axis</param>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, Int32 dataIndex, VerticalAxis axis)
        {
            return new XYTraceStyleCollection(((Telvirix.IXYGraphSettings)this.Instance).GetTraceStyles(dataType, dataIndex, axis));
        }


        /// <summary>
        /// Simulates clicking on the Clear Data button and removes and releases all data from the given type (units not released)
        /// </summary>
        /// <param name="index">SourceDataIndex for Source Data, 0 for User Capture, 1..X for Sequence</param>
        public void ClearData(Int32 index)
        {
            ((Telvirix.IXYGraphSettings)this.Instance).ClearData(index);
        }


        /// <summary>
        /// Simulates clicking on the Clear Data button and removes and releases all data from the given type (units not released)
        /// </summary>
        /// <param name="index">SourceDataIndex for Source Data, 0 for User Capture, 1..X for Sequence</param>
        public void ClearData(SourceDataType dataType, Int32 index)
        {
            ((Telvirix.IXYGraphSettings)this.Instance).ClearData(dataType, index);
        }


        /// <summary>
        /// Gets the data type by source object index
        /// </summary>
        /// <param name="index">Index 0..X</param>
        public SourceDataType GetDataType(Int32 index)
        {
            return ((Telvirix.IXYGraphSettings)this.Instance).GetDataType(index);
        }


        /// <summary>
        /// Gets the data index by source object index
        /// </summary>
        /// <param name="index">Index 0..X</param>
        public Int32 GetDataIndex(Int32 index)
        {
            return ((Telvirix.IXYGraphSettings)this.Instance).GetDataIndex(index);
        }

        
        /// <summary>
        /// True if this graph window is visible
        /// </summary>
        /// <remarks>
        /// If you modify the system to run tests without the UI, this property will always return false.
        /// </remarks>
        public Boolean IsVisible
        {
            get
            {
                return ((Telvirix.IGraph)this.Instance).IsVisible;
            }
        }


        /// <summary>
        /// Graph title object
        /// </summary>
        public GraphTitle Title
        {
            get
            {
                return new GraphTitle(((Telvirix.IGraph)this.Instance).Title);
            }
        }


        /// <summary>
        /// Gets the result object from the graph
        /// </summary>
        public DynamicResultGraph Result
        {
            get
            {
                return new DynamicResultGraph(((Telvirix.IGraph)this.Instance).Result);
            }
        }


        /// <summary>
        /// The filter/source associated with the result
        /// </summary>
        public TelviRixInputSelection Input
        {
            get
            {
                return ((Telvirix.IGraph)this.Instance).Input;
            }
        }


        /// <summary>
        /// A list of derived results supported by this view
        /// </summary>
        public MeasurementResultType[] DerivedResultTypes
        {
            get
            {
                return ((Telvirix.IGraph)this.Instance).DerivedResultTypes;
            }
        }


        /// <summary>
        /// A string containing a list of derived results this view supports, separated by semicolon
        /// </summary>
        public String[] DerivedResultTypeNames
        {
            get
            {
                return ((Telvirix.IGraph)this.Instance).DerivedResultTypeNames;
            }
        }


        /// <summary>
        /// Returns the time stamp of last change
        /// </summary>
        public DateTime TimeStamp
        {
            get
            {
                return ((Telvirix.IGraph)this.Instance).TimeStamp;
            }
        }


        /// <summary>
        /// Returns the error message (if any) on an invalid object
        /// </summary>
        public String Message
        {
            get
            {
                return ((Telvirix.IGraph)this.Instance).Message;
            }
        }

        
        /// <summary>
        /// Shows the graph window if it is hidden
        /// </summary>
        /// <remarks>
        /// rhis method has no effect when the UI is not displayed, e.g. when you modify the system to run tests without the UI.
        /// </remarks>
        public void Show()
        {
            ((Telvirix.IGraph)this.Instance).Show();
        }


        /// <summary>
        /// Save graph as an image on disk
        /// </summary>
        /// <param name="filename">The name of the file you want to save the graph as</param>
        /// <param name="type">The format to save the graph in</param>
        /// <example>
        /// Example (C#):
        /// <code>
        /// telvirix.GraphWindows[TelviRixGraphWindowIndex.MainWindow].Save("myFile.bmp", GraphImageType.Bitmap);
        /// </code>
        /// </example>
        /// <remarks>
        /// The graph uses default width and height when saving
        /// </remarks>
        public void Save(String filename, GraphImageType type)
        {
            ((Telvirix.IGraph)this.Instance).Save(filename, type);
        }


        /// <summary>
        /// Save graph as an image on disk
        /// </summary>
        /// <param name="filename">The name of the image file</param>
        /// <param name="type">The format to save the image in</param>
        /// <param name="width">width in pixels of the image</param>
        /// <param name="height">height in pixels of the image</param>
        /// <example>
        /// Example (C#):
        /// <code>
        /// telvirix.GraphWindows[TelviRixGraphWindowIndex.MainWindow].Save("myFile.bmp", GraphImageType.Bitmap);
        /// </code>
        /// </example>
        public void Save(String filename, GraphImageType type, Int32 width, Int32 height)
        {
            ((Telvirix.IGraph)this.Instance).Save(filename, type, width, height);
        }


        /// <summary>
        /// Save graph, or both the graph and the data of which the graph represents to a PDF report
        /// </summary>
        /// <param name="fileName">The name of the file you want to save the report as</param>
        /// <param name="format">How much information to save into the output file</param>
        public void SaveReport(String fileName, ReportExportFormat format)
        {
            ((Telvirix.IGraph)this.Instance).SaveReport(fileName, format);
        }


        /// <summary>
        /// Copy graph image to the clipboard
        /// </summary>
        /// <remarks>
        /// The graph uses default width and height when saving to the clipboard
        /// </remarks>
        public void CopyToClipboard()
        {
            ((Telvirix.IGraph)this.Instance).CopyToClipboard();
        }


        /// <summary>
        /// This method will add a derived result to any existing source data object of the same international type as the graph. 
        /// </summary>
        /// <param name="derivedResultType">The derived result type</param>
        public Graph AddDerivedResult(MeasurementResultType derivedResultType)
        {
            return new Graph(((Telvirix.IGraph)this.Instance).AddDerivedResult(derivedResultType));
        }


        /// <summary>
        /// This method will add a derived result to any existing source data object of the same international type as the graph. 
        /// </summary>
        /// <param name="derivedResultTypeName">Name of the derived result type</param>
        public Graph AddDerivedResult(String derivedResultTypeName)
        {
            return new Graph(((Telvirix.IGraph)this.Instance).AddDerivedResult(derivedResultTypeName));
        }


        /// <summary>
        /// This method will change the visible area of the graph to the entire source object (undoing any zooming or panning) 
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            ((Telvirix.IGraph)this.Instance).SetZoomPanToOriginal();
        }

        
        public String Name
        {
            get
            {
                return ((Telvirix.ISequenceResultGraph)this.Instance).Name;
            }
            set
            {
                ((Telvirix.ISequenceResultGraph)this.Instance).Name = value;
            }
        }


        /// <summary>
        /// True if there is data in this window's internal data
        /// </summary>
        public Boolean IsValid
        {
            get
            {
                return ((Telvirix.ISequenceResultGraph)this.Instance).IsValid;
            }
        }


        public MeasurementResultType ViewType
        {
            get
            {
                return ((Telvirix.ISequenceResultGraph)this.Instance).ViewType;
            }
        }


        /// <summary>
        /// True if this window is checked in the display list
        /// </summary>
        public Boolean Checked
        {
            get
            {
                return ((Telvirix.ISequenceResultGraph)this.Instance).Checked;
            }
            set
            {
                ((Telvirix.ISequenceResultGraph)this.Instance).Checked = value;
            }
        }


        /// <summary>
        /// True if this window view results in its native data component
        /// </summary>
        public Boolean IsSource
        {
            get
            {
                return ((Telvirix.ISequenceResultGraph)this.Instance).IsSource;
            }
        }


        /// <summary>
        /// True if this window results in a derived component on the native view component
        /// </summary>
        public Boolean IsDerived
        {
            get
            {
                return ((Telvirix.ISequenceResultGraph)this.Instance).IsDerived;
            }
        }

        
        /// <summary>
        /// Returns true if window is docked in the main user interface
        /// </summary>
        /// <remarks>
        /// If you modify the system to run tests without the UI, this property will always return false.
        /// </remarks>
        public Boolean IsDocked
        {
            get
            {
                return ((Telvirix.IDockableWindowBase)this.Instance).IsDocked;
            }
        }


        /// <summary>
        /// Docks a floating window in the main user interface
        /// </summary>
        /// <remarks>
        /// This method has no effect when the UI is not visible, e.g. when you modify the system to run tests without the UI.
        /// </remarks>
        public void Dock()
        {
            ((Telvirix.IDockableWindowBase)this.Instance).Dock();
        }


        /// <summary>
        /// Undocks a docked window from the main user interface
        /// </summary>
        /// <remarks>
        /// This method has no effect when the UI is not visible, e.g. when you modify the system to run tests without the UI.
        /// </remarks>
        public void Undock()
        {
            ((Telvirix.IDockableWindowBase)this.Instance).Undock();
        }

        
        /// <summary>
        /// A list of all available export specifications
        /// </summary>
        public String[] ExportDataSpecifications
        {
            get
            {
                return ((Telvirix.IXYGraphExport)this.Instance).ExportDataSpecifications;
            }
        }


        /// <summary>
        /// Get or set the current export specification
        /// </summary>
        public String ExportSpecification
        {
            get
            {
                return ((Telvirix.IXYGraphExport)this.Instance).ExportSpecification;
            }
            set
            {
                ((Telvirix.IXYGraphExport)this.Instance).ExportSpecification = value;
            }
        }


        /// <summary>
        /// Create a new export specification object based on default settings
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification()
        {
            return new XyDataExportSpecification(((Telvirix.IXYGraphExport)this.Instance).CreateExportSpecification());
        }


        /// <summary>
        /// Export the graph to a text file on disk on default axis
        /// </summary>
        /// <param name="fileName">The CSV output file</param>
        /// <param name="xUnit">The string specifying the x value units for export</param>
        /// <param name="yUnit">The string specifying the y value units for export</param>
        public void ExportData(String fileName, String xUnit, String yUnit)
        {
            ((Telvirix.IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit);
        }


        /// <summary>
        /// Export the graph to a text file on disk
        /// </summary>
        /// <param name="fileName">The CSV output file</param>
        /// <param name="xUnit">The string specifying the x value units for export</param>
        /// <param name="yUnit">The string specifying the y value units for export</param>
        /// <param name="dataType">Type of data</param>
        /// <param name="dataIndex">Data index (use SourceDataIndex for source data, 0..X for user variables, 1 for first result in sequence etc)</param>
        public void ExportData(String fileName, String xUnit, String yUnit, SourceDataType dataType, Int32 dataIndex)
        {
            ((Telvirix.IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
        }


        /// <summary>
        /// Export the graph to a text file on disk
        /// </summary>
        /// <param name="fileName">The CSV output file</param>
        /// <param name="xUnit">The string specifying the x value units for export</param>
        /// <param name="yUnit">The string specifying the y value units for export</param>
        /// <param name="dataType">Type of data</param>
        /// <param name="dataIndex">Data index (use SourceDataIndex for source data, 0..X for user variables, 1 for first result in sequence etc)</param>
        /// <param name="axis">The axis to export</param>
        public void ExportData(String fileName, String xUnit, String yUnit, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis)
        {
            ((Telvirix.IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
        }


        /// <summary>
        /// Export the graph to an existing text file on disk or append more data to existing file
        /// </summary>
        /// <param name="fileName">The CSV output file</param>
        /// <param name="xUnit">The string specifying the x value units for export</param>
        /// <param name="yUnit">The string specifying the y value units for export</param>
        /// <param name="dataType">Type of data</param>
        /// <param name="dataIndex">Data index (use SourceDataIndex for source data, 0..X for user variables, 1 for first result in sequence etc)</param>
        /// <param name="axis">The axis to export</param>
        /// <param name="append">True to append to file</param>
        public void ExportData(String fileName, String xUnit, String yUnit, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis, Boolean append)
        {
            ((Telvirix.IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
        }


        /// <summary>
        /// Load an existing export specification from disk and specify whether to replace overwrite existing specification with same name or throw an exception (default)
        /// </summary>
        /// <param name="fileName">The specification file</param>
        /// <param name="replaceIfExists">True to overwite, false to throw exception</param>
        public XyDataExportSpecification LoadExportSpecification(String fileName, Boolean replaceIfExists)
        {
            return new XyDataExportSpecification(((Telvirix.IXYGraphExport)this.Instance).LoadExportSpecification(fileName, replaceIfExists));
        }


        /// <summary>
        /// Export the graph to a text file on disk with predefined parameters
        /// </summary>
        /// <param name="fileName">The CSV output file</param>
        /// <param name="exportSpecification">Name of the export specification</param>
        public void ExportData(String fileName, String exportSpecification)
        {
            ((Telvirix.IXYGraphExport)this.Instance).ExportData(fileName, exportSpecification);
        }


        /// <summary>
        /// Create a new import object from default settings
        /// </summary>
        /// <param name="xUnit">X-Axis unit format</param>
        /// <param name="yUnit">Y-Axis unit format</param>
        /// <remarks>
        /// If "auto" or "preferred" is used as the unit parameters, the unit format available in the graph will be used according to the settings in the preference tab.
        /// If specific format is used, then that selection will be used.
        /// </remarks>
        public XYImportData CreateImportDataObject(String xUnit, String yUnit)
        {
            return new XYImportData(((Telvirix.IXYGraphDataImport)this.Instance).CreateImportDataObject(xUnit, yUnit));
        }


        /// <summary>
        /// Import data object to the graph.
        /// </summary>
        /// <param name="importData">Import data object</param>
        /// <remarks>
        /// Importing data will disable the update on the associated graph and the user needs to manually toggle the update flag off and on.
        /// </remarks>
        public void ImportData(XYImportData importData)
        {
            ((Telvirix.IXYGraphDataImport)this.Instance).ImportData(importData.Instance);
        }


        /// <summary>
        /// Import file to the graph. Import file will contain only one data type specifying the left axis, right axis bottom axis type.
        /// If the graph has more than one channel and the x value does not match, then the smallest number of x values from the import file will be imported.
        /// </summary>
        /// <param name="fileName">The name of the import file</param>
        /// <param name="axis">The axis type, if Auto will be attached depending on number of data points in the graph, else will be attached to the
        /// axis as requested</param>
        /// <remarks>
        /// Importing data will disable the update on the associated graph and the user needs to manually toggle the update flag off and on.
        /// Please note that import file will contain unit. If the graph also has a unit then the import data unit will be converted to the graph unit.
        /// If the import data has a data unit that is not compatible with the graph data unit then the import data will not be updated and the graph will be empty
        /// and the update flag will be enabled.
        /// </remarks>
        public void ImportData(String fileName, VerticalAxis axis)
        {
            ((Telvirix.IXYGraphDataImport)this.Instance).ImportData(fileName, axis);
        }
    }
}
