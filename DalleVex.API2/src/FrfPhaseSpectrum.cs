namespace DalleVex.API
{
    using System;
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class FrfPhaseSpectrum
    {
        
        // Wrapped COM instance
        internal readonly IFrfPhaseSpectrum Instance;

        
        internal FrfPhaseSpectrum(IFrfPhaseSpectrum instance)
        {
            this.Instance = instance;
        }
        
        /// <summary>
        /// Get mode.
        /// </summary>
        public FrfPhaseMode Mode
        {
            get
            {
                return this.Instance.Mode;
            }
            set
            {
                this.Instance.Mode = value;
            }
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve graph data for the specified acquisition, vertical axis, and x- and y-axis units.</para>
        ///         <para>To retrieve only the graph X values, use TelviRix10.GetXValues instead.</para>
        ///         <para>To retrieve only the graph Y values, use TelviRix10.GetYValues instead.</para>
        ///     
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve graph data for the specified acquisition, vertical axis, and x- and y-axis units.</para>
        ///         <para>To retrieve only the graph X values, use TelviRix10.GetXValues instead.</para>
        ///         <para>To retrieve only the graph Y values, use TelviRix10.GetYValues instead.</para>
        ///     
        /// </summary>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve graph data for the specified acquisition, vertical axis, and x- and y-axis units.</para>
        ///         <para>To retrieve only the graph X values, use TelviRix10.GetXValues instead.</para>
        ///         <para>To retrieve only the graph Y values, use TelviRix10.GetYValues instead.</para>
        ///     
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetValues(ch, acquisitionNumber, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve graph data for the specified acquisition, vertical axis, and x- and y-axis units.</para>
        ///         <para>To retrieve only the graph X values, use TelviRix10.GetXValues instead.</para>
        ///         <para>To retrieve only the graph Y values, use TelviRix10.GetYValues instead.</para>
        ///     
        /// </summary>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetValues(ch, acquisitionNumber, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve graph text values (shown in the Table view) for the specified acquisition, vertical axis, and x- and y-axis units.</para>
        ///         <para>To retrieve only the graph text X values, use TelviRix10.GetXText instead.</para>
        ///         <para>To retrieve only the graph text Y values, use TelviRix10.GetYText instead.</para>
        ///     
        /// </summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve graph text values (shown in the Table view) for the specified acquisition, vertical axis, and x- and y-axis units.</para>
        ///         <para>To retrieve only the graph text X values, use TelviRix10.GetXText instead.</para>
        ///         <para>To retrieve only the graph text Y values, use TelviRix10.GetYText instead.</para>
        ///     
        /// </summary>
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve graph text values (shown in the Table view) for the specified acquisition, vertical axis, and x- and y-axis units.</para>
        ///         <para>To retrieve only the graph text X values, use TelviRix10.GetXText instead.</para>
        ///         <para>To retrieve only the graph text Y values, use TelviRix10.GetYText instead.</para>
        ///     
        /// </summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetText(ch, acquisitionNumber, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve graph text values (shown in the Table view) for the specified acquisition, vertical axis, and x- and y-axis units.</para>
        ///         <para>To retrieve only the graph text X values, use TelviRix10.GetXText instead.</para>
        ///         <para>To retrieve only the graph text Y values, use TelviRix10.GetYText instead.</para>
        ///     
        /// </summary>
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetText(ch, acquisitionNumber, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves X values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the X values for the specified acquisition, vertical axis, and x-axis unit.</para>
        ///         <para>To retrieve only the Y values as well, use TelviRix10.GetValues instead.</para>
        ///     
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetXValues(ch, acquisitionNumber, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves X values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the X values for the specified acquisition, vertical axis, and x-axis unit.</para>
        ///         <para>To retrieve only the Y values as well, use TelviRix10.GetValues instead.</para>
        ///     
        /// </summary>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetXValues(ch, acquisitionNumber, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves X values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the X values for the specified acquisition, vertical axis, and x-axis unit.</para>
        ///         <para>To retrieve only the Y values as well, use TelviRix10.GetValues instead.</para>
        ///     
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetXValues(ch, acquisitionNumber, xUnit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves X values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the X values for the specified acquisition, vertical axis, and x-axis unit.</para>
        ///         <para>To retrieve only the Y values as well, use TelviRix10.GetValues instead.</para>
        ///     
        /// </summary>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetXValues(ch, acquisitionNumber, xUnit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text X values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the graph text X values for the specified acquisition, vertical axis, and x-axis unit.</para>
        ///         <para>To retrieve both the graph text X values and Y values, use TelviRix10.GetText instead.</para>
        ///     
        /// </summary>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetXText(ch, acquisitionNumber, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text X values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the graph text X values for the specified acquisition, vertical axis, and x-axis unit.</para>
        ///         <para>To retrieve both the graph text X values and Y values, use TelviRix10.GetText instead.</para>
        ///     
        /// </summary>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetXText(ch, acquisitionNumber, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text X values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the graph text X values for the specified acquisition, vertical axis, and x-axis unit.</para>
        ///         <para>To retrieve both the graph text X values and Y values, use TelviRix10.GetText instead.</para>
        ///     
        /// </summary>
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetXText(ch, acquisitionNumber, xUnit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text X values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the graph text X values for the specified acquisition, vertical axis, and x-axis unit.</para>
        ///         <para>To retrieve both the graph text X values and Y values, use TelviRix10.GetText instead.</para>
        ///     
        /// </summary>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetXText(ch, acquisitionNumber, xUnit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves Y values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the Y values for the specified acquisition and vertical axis.</para>
        ///         <para>To retrieve only the X values as well, use TelviRix10.GetValues instead.</para>
        ///     
        /// </summary>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetYValues(ch, acquisitionNumber, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves Y values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the Y values for the specified acquisition and vertical axis.</para>
        ///         <para>To retrieve only the X values as well, use TelviRix10.GetValues instead.</para>
        ///     
        /// </summary>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetYValues(ch, acquisitionNumber, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves Y values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the Y values for the specified acquisition, vertical axis, and y-axis unit.</para>
        ///         <para>To retrieve only the X values as well, use TelviRix10.GetValues instead.</para>
        ///     
        /// </summary>
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetYValues(ch, acquisitionNumber, yUnit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves Y values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the Y values for the specified acquisition, vertical axis, and y-axis unit.</para>
        ///         <para>To retrieve only the X values as well, use TelviRix10.GetValues instead.</para>
        ///     
        /// </summary>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetYValues(ch, acquisitionNumber, yUnit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text Y values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the graph text Y values for the specified acquisition and vertical axis.</para>
        ///         <para>To retrieve both the graph text X values and Y values, use TelviRix10.GetText instead.</para>
        ///     
        /// </summary>
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetYText(ch, acquisitionNumber, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text Y values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the graph text Y values for the specified acquisition and vertical axis.</para>
        ///         <para>To retrieve both the graph text X values and Y values, use TelviRix10.GetText instead.</para>
        ///     
        /// </summary>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetYText(ch, acquisitionNumber, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text Y values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the graph text Y values for the specified acquisition, vertical axis, and y-axis unit.</para>
        ///         <para>To retrieve both the graph text X values and Y values, use TelviRix10.GetText instead.</para>
        ///     
        /// </summary>
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetYText(ch, acquisitionNumber, yUnit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text Y values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the graph text Y values for the specified acquisition, vertical axis, and y-axis unit.</para>
        ///         <para>To retrieve both the graph text X values and Y values, use TelviRix10.GetText instead.</para>
        ///     
        /// </summary>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).GetYText(ch, acquisitionNumber, yUnit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves data from the graph.</para>
        ///         
        ///         <para>Use this method to retrieve the data contained within the graph.</para>
        ///     
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            return new XYValues(((IXYGraph)(this.Instance)).GetData(dataType, dataIndex));
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves data from the graph.</para>
        ///         
        ///         <para>Use this method to retrieve the data contained within the graph.</para>
        ///     
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            return new XYValues(((IXYGraph)(this.Instance)).GetData(dataType, dataIndex, numberOfGraphPoints, pointCount));
        }
        
        /// <summary>
        /// 
        ///         <para>Determines whether the graph contains data for the specified data and axis.</para>
        ///     
        /// </summary>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return ((IXYGraph)(this.Instance)).HasDataOnAxis(dataType, dataIndex, axis);
        }
        
        /// <summary>
        /// True to track the first channel with limits.
        /// </summary>
        public bool TrackFirstLimitChannel
        {
            get
            {
                return ((IXYGraphWithLimits)(this.Instance)).TrackFirstLimitChannel;
            }
            set
            {
                ((IXYGraphWithLimits)(this.Instance)).TrackFirstLimitChannel = value;
            }
        }
        
        /// <summary>
        /// Get the lower limit applied to the left graph axis.
        /// </summary>
        public GraphLimit LowerLimit
        {
            get
            {
                return new GraphLimit(((IXYGraphWithLimits)(this.Instance)).LowerLimit);
            }
        }
        
        /// <summary>
        /// Get the upper limit applied to the left graph axis.
        /// </summary>
        public GraphLimit UpperLimit
        {
            get
            {
                return new GraphLimit(((IXYGraphWithLimits)(this.Instance)).UpperLimit);
            }
        }
        
        /// <summary>
        /// Get the lower limit applied to the right graph axis.
        /// </summary>
        public GraphLimit LowerLimitRight
        {
            get
            {
                return new GraphLimit(((IXYGraphWithLimits)(this.Instance)).LowerLimitRight);
            }
        }
        
        /// <summary>
        /// Get the upper limit applied to the right graph axis.
        /// </summary>
        public GraphLimit UpperLimitRight
        {
            get
            {
                return new GraphLimit(((IXYGraphWithLimits)(this.Instance)).UpperLimitRight);
            }
        }
        
        /// <summary>
        /// Failure condition that is evaluated.
        /// </summary>
        public FailureConditionType FailureCondition
        {
            get
            {
                return ((IXYGraphWithLimits)(this.Instance)).FailureCondition;
            }
            set
            {
                ((IXYGraphWithLimits)(this.Instance)).FailureCondition = value;
            }
        }
        
        /// <summary>
        /// 
        ///         <para>Clears the upper and lower limits for all channels and axes.</para>
        ///     
        /// </summary>
        public void ClearLimits()
        {
            ((IXYGraphWithLimits)(this.Instance)).ClearLimits();
        }
        
        /// <summary>
        /// True to show cursors on the graph.
        /// </summary>
        public bool ShowCursors
        {
            get
            {
                return ((IBaseXYGraph)(this.Instance)).ShowCursors;
            }
            set
            {
                ((IBaseXYGraph)(this.Instance)).ShowCursors = value;
            }
        }
        
        /// <summary>
        /// Get the delta cursor.
        /// </summary>
        public DeltaCursor DeltaCursor
        {
            get
            {
                return new DeltaCursor(((IBaseXYGraph)(this.Instance)).DeltaCursor);
            }
        }
        
        /// <summary>
        /// Get the primary cursor.
        /// </summary>
        public XYCursor PrimaryCursor
        {
            get
            {
                return new XYCursor(((IBaseXYGraph)(this.Instance)).PrimaryCursor);
            }
        }
        
        /// <summary>
        /// Get the secondary cursor.
        /// </summary>
        public XYCursor SecondaryCursor
        {
            get
            {
                return new XYCursor(((IBaseXYGraph)(this.Instance)).SecondaryCursor);
            }
        }
        
        /// <summary>
        /// Get the left axis.
        /// </summary>
        public GraphAxis LeftAxis
        {
            get
            {
                return new GraphAxis(((IBaseXYGraph)(this.Instance)).LeftAxis);
            }
        }
        
        /// <summary>
        /// Get the right axis.
        /// </summary>
        public GraphAxis RightAxis
        {
            get
            {
                return new GraphAxis(((IBaseXYGraph)(this.Instance)).RightAxis);
            }
        }
        
        /// <summary>
        /// True if the right axis measurement result is defined.
        /// </summary>
        public bool IsRightAxisResultDefined
        {
            get
            {
                return ((IBaseXYGraph)(this.Instance)).IsRightAxisResultDefined;
            }
        }
        
        /// <summary>
        /// Get a measurement result on the right axis.
        /// </summary>
        public DynamicResultGraph RightAxisResult
        {
            get
            {
                return new DynamicResultGraph(((IBaseXYGraph)(this.Instance)).RightAxisResult);
            }
        }
        
        /// <summary>
        /// True to plot the graph against the right axis.
        /// </summary>
        public bool IsRightAxisResult
        {
            get
            {
                return ((IBaseXYGraph)(this.Instance)).IsRightAxisResult;
            }
        }
        
        /// <summary>
        /// Quantity plotted vs. the left Y vertical axis.
        /// </summary>
        public VerticalAxis VerticalAxisType
        {
            get
            {
                return ((IBaseXYGraph)(this.Instance)).VerticalAxisType;
            }
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve graph data for the specified vertical axis and x- and y-axis units.</para>
        ///         <para>The most recent acquisition results are used.</para>
        ///         <para>To retrieve only the graph X or Y values, use TelviRix10.XValues or TelviRix10.YValues instead.</para>
        ///     
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetValues(ch, xUnit, yUnit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve graph data for the specified vertical axis and x- and y-axis units.</para>
        ///         <para>The most recent acquisition results are used.</para>
        ///         <para>To retrieve only the graph X or Y values, use TelviRix10.XValues or TelviRix10.YValues instead.</para>
        ///     
        /// </summary>
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetValues(ch, xUnit, yUnit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve graph data for the specified vertical axis and x- and y-axis units.</para>
        ///         <para>The most recent acquisition results are used.</para>
        ///         <para>To retrieve only the graph X or Y values, use TelviRix10.XValues or TelviRix10.YValues instead.</para>
        ///     
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetValues(ch, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve graph data for the specified vertical axis and x- and y-axis units.</para>
        ///         <para>The most recent acquisition results are used.</para>
        ///         <para>To retrieve only the graph X or Y values, use TelviRix10.XValues or TelviRix10.YValues instead.</para>
        ///     
        /// </summary>
        public GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetValues(ch, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve graph text values (shown in the Table view) for the specified vertical axis and x- and y-axis units.</para>
        ///         <para>The most recent acquisition results are used.</para>
        ///         <para>To retrieve only the graph text X or Y values, use TelviRix10.XText or TelviRix10.YText instead.</para>
        ///     
        /// </summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetText(ch, xUnit, yUnit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve graph text values (shown in the Table view) for the specified vertical axis and x- and y-axis units.</para>
        ///         <para>The most recent acquisition results are used.</para>
        ///         <para>To retrieve only the graph text X or Y values, use TelviRix10.XText or TelviRix10.YText instead.</para>
        ///     
        /// </summary>
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetText(ch, xUnit, yUnit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve graph text values (shown in the Table view) for the specified vertical axis and x- and y-axis units.</para>
        ///         <para>The most recent acquisition results are used.</para>
        ///         <para>To retrieve only the graph text X or Y values, use TelviRix10.XText or TelviRix10.YText instead.</para>
        ///     
        /// </summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetText(ch, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve graph text values (shown in the Table view) for the specified vertical axis and x- and y-axis units.</para>
        ///         <para>The most recent acquisition results are used.</para>
        ///         <para>To retrieve only the graph text X or Y values, use TelviRix10.XText or TelviRix10.YText instead.</para>
        ///     
        /// </summary>
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetText(ch, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves X values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the X values for the specified vertical axis and x-axis unit.</para>
        ///         <para>To retrieve only the Y values as well, use TelviRix10.Values instead.</para>
        ///     
        /// </summary>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetXValues(ch, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves X values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the X values for the specified vertical axis and x-axis unit.</para>
        ///         <para>To retrieve only the Y values as well, use TelviRix10.Values instead.</para>
        ///     
        /// </summary>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetXValues(ch, unit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves X values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the X values for the specified vertical axis and x-axis unit.</para>
        ///         <para>To retrieve only the Y values as well, use TelviRix10.Values instead.</para>
        ///     
        /// </summary>
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetXValues(ch, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves X values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the X values for the specified vertical axis and x-axis unit.</para>
        ///         <para>To retrieve only the Y values as well, use TelviRix10.Values instead.</para>
        ///     
        /// </summary>
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetXValues(ch, unit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text X values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the graph text X values for the specified vertical axis and x-axis unit.</para>
        ///         <para>To retrieve both the graph text X and Y values, use TelviRix10.Text instead.</para>
        ///     
        /// </summary>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetXText(ch, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text X values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the graph text X values for the specified vertical axis and x-axis unit.</para>
        ///         <para>To retrieve both the graph text X and Y values, use TelviRix10.Text instead.</para>
        ///     
        /// </summary>
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetXText(ch, unit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text X values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the graph text X values for the specified vertical axis and x-axis unit.</para>
        ///         <para>To retrieve both the graph text X and Y values, use TelviRix10.Text instead.</para>
        ///     
        /// </summary>
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetXText(ch, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text X values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the graph text X values for the specified vertical axis and x-axis unit.</para>
        ///         <para>To retrieve both the graph text X and Y values, use TelviRix10.Text instead.</para>
        ///     
        /// </summary>
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetXText(ch, unit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves Y values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the Y values for the specified vertical axis.</para>
        ///         <para>To retrieve only the X values as well, use TelviRix10.Values instead.</para>
        ///     
        /// </summary>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetYValues(ch, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves Y values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the Y values for the specified vertical axis and y-axis unit.</para>
        ///         <para>To retrieve only the X values as well, use TelviRix10.Values instead.</para>
        ///     
        /// </summary>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetYValues(ch, unit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves Y values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the Y values for the specified vertical axis.</para>
        ///         <para>To retrieve only the X values as well, use TelviRix10.Values instead.</para>
        ///     
        /// </summary>
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetYValues(ch, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves Y values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the Y values for the specified vertical axis and y-axis unit.</para>
        ///         <para>To retrieve only the X values as well, use TelviRix10.Values instead.</para>
        ///     
        /// </summary>
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetYValues(ch, unit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text Y values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the graph text Y values for the specified vertical axis.</para>
        ///         <para>To retrieve both the graph text X and Y values, use TelviRix10.Text instead.</para>
        ///     
        /// </summary>
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetYText(ch, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text Y values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the graph text Y values for the specified vertical axis and y-axis unit.</para>
        ///         <para>To retrieve both the graph text X and Y values, use TelviRix10.Text instead.</para>
        ///     
        /// </summary>
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetYText(ch, unit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text Y values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the graph text Y values for the specified vertical axis.</para>
        ///         <para>To retrieve both the graph text X and Y values, use TelviRix10.Text instead.</para>
        ///     
        /// </summary>
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetYText(ch, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves text Y values from the specified data.</para>
        ///         
        ///         <para>Use this method to retrieve only the graph text Y values for the specified vertical axis and y-axis unit.</para>
        ///         <para>To retrieve both the graph text X and Y values, use TelviRix10.Text instead.</para>
        ///     
        /// </summary>
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetYText(ch, unit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves all X values from the specified data from all acquisitions.</para>
        ///         
        ///         <para>Use this method to retrieve only the X values for the specified vertical axis and x-axis unit.</para>
        ///         <para>To retrieve only the Y values as well, use TelviRix10.Values instead.</para>
        ///     
        /// </summary>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetAllXValues(ch, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves all X values from the specified data from all acquisitions.</para>
        ///         
        ///         <para>Use this method to retrieve only the X values for the specified vertical axis and x-axis unit.</para>
        ///         <para>To retrieve only the Y values as well, use TelviRix10.Values instead.</para>
        ///     
        /// </summary>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetAllXValues(ch, unit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves all X values from the specified data from all acquisitions.</para>
        ///         
        ///         <para>Use this method to retrieve only the X values for the specified vertical axis and x-axis unit.</para>
        ///         <para>To retrieve only the Y values as well, use TelviRix10.Values instead.</para>
        ///     
        /// </summary>
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetAllXValues(ch, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves all X values from the specified data from all acquisitions.</para>
        ///         
        ///         <para>Use this method to retrieve only the X values for the specified vertical axis and x-axis unit.</para>
        ///         <para>To retrieve only the Y values as well, use TelviRix10.Values instead.</para>
        ///     
        /// </summary>
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetAllXValues(ch, unit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves all Y values from the specified data from all acquisitions.</para>
        ///         
        ///         <para>Use this method to retrieve only the Y values for the specified vertical axis.</para>
        ///         <para>To retrieve only the X values as well, use TelviRix10.Values instead.</para>
        ///     
        /// </summary>
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetAllYValues(ch, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves all Y values from the specified data from all acquisitions.</para>
        ///         
        ///         <para>Use this method to retrieve only the Y values for the specified vertical axis and y-axis unit.</para>
        ///         <para>To retrieve only the X values as well, use TelviRix10.Values instead.</para>
        ///     
        /// </summary>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetAllYValues(ch, unit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves all Y values from the specified data from all acquisitions.</para>
        ///         
        ///         <para>Use this method to retrieve only the Y values for the specified vertical axis.</para>
        ///         <para>To retrieve only the X values as well, use TelviRix10.Values instead.</para>
        ///     
        /// </summary>
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetAllYValues(ch, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves all Y values from the specified data from all acquisitions.</para>
        ///         
        ///         <para>Use this method to retrieve only the Y values for the specified vertical axis and y-axis unit.</para>
        ///         <para>To retrieve only the X values as well, use TelviRix10.Values instead.</para>
        ///     
        /// </summary>
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)(this.Instance)).GetAllYValues(ch, unit, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Exports the graph data.</para>
        ///         <para>File format is defined by the filename extension.</para>
        ///         
        ///         <para>Graph data is exported "as is". Use SelectedChannels to determine which channels are typed.</para>
        ///         <para>If export specifications are not used, the export regards graph set to one single value:</para>
        ///         <para>  - If graph "IsRightAxisResult" property is true, use "RightAxisResult" property</para>
        ///         <para>  - If graph "IsRightAxisResult" property is false, use "VerticalAxisType" property</para>
        ///         <para>Use the other ExportData() overloads to select data another than graph YAxis.DataUnit setting.</para>
        ///         <para>Export specifications apply when EvaluatedResults value is true.</para>
        ///     
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            ((IBaseXYGraph)(this.Instance)).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
        }
        
        /// <summary>
        /// 
        ///         <para>Exports the graph data.</para>
        ///         <para>File format is defined by the filename extension.</para>
        ///         
        ///         <para>Graph data is exported "as is". Use SelectedChannels to determine which channels are typed.</para>
        ///         <para>If export specifications are not used, the export regards graph set to one single value:</para>
        ///         <para>  - If graph "IsRightAxisResult" property is true, use "RightAxisResult" property</para>
        ///         <para>  - If graph "IsRightAxisResult" property is false, use "VerticalAxisType" property</para>
        ///         <para>Use the other ExportData() overloads to select data another than graph YAxis.DataUnit setting.</para>
        ///         <para>Export specifications apply when EvaluatedResults value is true.</para>
        ///     
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IBaseXYGraph)(this.Instance)).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Exports the graph data.</para>
        ///         <para>File format is defined by the filename extension.</para>
        ///         
        ///         <para>Graph data is exported "as is". Use SelectedChannels to determine which channels are typed.</para>
        ///         <para>If export specifications are not used, the export regards graph set to one single value:</para>
        ///         <para>  - If graph "IsRightAxisResult" property is true, use "RightAxisResult" property</para>
        ///         <para>  - If graph "IsRightAxisResult" property is false, use "VerticalAxisType" property</para>
        ///         <para>Use the other ExportData() overloads to select data another than graph YAxis.DataUnit setting.</para>
        ///         <para>Export specifications apply when EvaluatedResults value is true.</para>
        ///     
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IBaseXYGraph)(this.Instance)).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
        }
        
        /// <summary>
        /// 
        ///         <para>Changes the visibility for a single data channel.</para>
        ///         <para>This call will return error if the channel does not exist.</para>
        ///     
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            ((IBaseXYGraph)(this.Instance)).SetChannelVisible(ch, visible);
        }
        
        /// <summary>
        /// 
        ///         <para>Changes the visibility for a single data channel.</para>
        ///         <para>This call will return error if the channel does not exist.</para>
        ///     
        /// </summary>
        public void SetChannelVisible(int ch, bool visible)
        {
            ((IBaseXYGraph)(this.Instance)).SetChannelVisible(ch, visible);
        }
        
        /// <summary>
        /// 
        ///         <para>Gets the current visibility setting for each channel.</para>
        ///         <para>This call will fail if the channel does not exist.</para>
        ///     
        /// </summary>
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            return ((IBaseXYGraph)(this.Instance)).GetChannelVisible(ch);
        }
        
        /// <summary>
        /// 
        ///         <para>Gets the current visibility setting for each channel.</para>
        ///         <para>This call will fail if the channel does not exist.</para>
        ///     
        /// </summary>
        public bool GetChannelVisible(int ch)
        {
            return ((IBaseXYGraph)(this.Instance)).GetChannelVisible(ch);
        }
        
        /// <summary>
        /// 
        ///         <para>Defines results for the right graph axis. This will enable the right axis if currently disabled.</para>
        ///         <para>Call this method without any argument to display sweep parameter instead of a result in the right graph axis.</para>
        ///     
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultType resultType)
        {
            ((IBaseXYGraph)(this.Instance)).DefineRightAxisResult(resultType);
        }
        
        /// <summary>
        /// 
        ///         <para>Defines results for the right graph axis. This will enable the right axis if currently disabled.</para>
        ///         <para>Call this method without any argument to display sweep parameter instead of a result in the right graph axis.</para>
        ///     
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input)
        {
            ((IBaseXYGraph)(this.Instance)).DefineRightAxisResult(resultType, input);
        }
        
        /// <summary>
        /// 
        ///         <para>Clears the right axis result.</para>
        ///         <para>This action will plot the right axis versus the graph's horizontal axis.</para>
        ///     
        /// </summary>
        public void ClearRightAxisResult()
        {
            ((IBaseXYGraph)(this.Instance)).ClearRightAxisResult();
        }
        
        /// <summary>
        /// 
        ///         <para>Defines results for the right graph axis.</para>
        ///         <para>This will enable the right axis if currently disabled.</para>
        ///         <para>Use this method to calculate a derived result (dose not have to exist already in result set).</para>
        ///     
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType)
        {
            ((IBaseXYGraph)(this.Instance)).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
        }
        
        /// <summary>
        /// 
        ///         <para>Defines results for the right graph axis.</para>
        ///         <para>This will enable the right axis if currently disabled.</para>
        ///         <para>Use this method to calculate a derived result (dose not have to exist already in result set).</para>
        ///     
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType)
        {
            ((IBaseXYGraph)(this.Instance)).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
        }
        
        /// <summary>
        /// Get the X axis.
        /// </summary>
        public GraphAxis XAxis
        {
            get
            {
                return new GraphAxis(((IXYGraphSettings)(this.Instance)).XAxis);
            }
        }
        
        /// <summary>
        /// Get the Y axis.
        /// </summary>
        public GraphAxis YAxis
        {
            get
            {
                return new GraphAxis(((IXYGraphSettings)(this.Instance)).YAxis);
            }
        }
        
        /// <summary>
        /// True if the legend is shown.
        /// </summary>
        public bool LegendVisible
        {
            get
            {
                return ((IXYGraphSettings)(this.Instance)).LegendVisible;
            }
            set
            {
                ((IXYGraphSettings)(this.Instance)).LegendVisible = value;
            }
        }
        
        /// <summary>
        /// True if data symbol markers are shown.
        /// </summary>
        public bool ShowMarkers
        {
            get
            {
                return ((IXYGraphSettings)(this.Instance)).ShowMarkers;
            }
            set
            {
                ((IXYGraphSettings)(this.Instance)).ShowMarkers = value;
            }
        }
        
        /// <summary>
        /// True if X axis labels are shown.
        /// </summary>
        public bool ShowXLabels
        {
            get
            {
                return ((IXYGraphSettings)(this.Instance)).ShowXLabels;
            }
            set
            {
                ((IXYGraphSettings)(this.Instance)).ShowXLabels = value;
            }
        }
        
        /// <summary>
        /// True if Y-axis labels are shown.
        /// </summary>
        public bool ShowYLabels
        {
            get
            {
                return ((IXYGraphSettings)(this.Instance)).ShowYLabels;
            }
            set
            {
                ((IXYGraphSettings)(this.Instance)).ShowYLabels = value;
            }
        }
        
        /// <summary>
        /// 
        ///         <para>Limit indicators whether to show text next to left and right graph axis.</para>
        ///         <para>These text blocks show limit for those graph axis that has limits defined.</para>
        ///     
        /// </summary>
        public ShowIndicatorsType ShowIndicators
        {
            get
            {
                return ((IXYGraphSettings)(this.Instance)).ShowIndicators;
            }
            set
            {
                ((IXYGraphSettings)(this.Instance)).ShowIndicators = value;
            }
        }
        
        /// <summary>
        /// Gets the number of acquisitions in the most recent measurement.
        /// </summary>
        public int AcquisitionCount
        {
            get
            {
                return ((IXYGraphSettings)(this.Instance)).AcquisitionCount;
            }
        }
        
        /// <summary>
        /// Get or set number of data points per channel of the graph.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get
            {
                return ((IXYGraphSettings)(this.Instance)).NumberOfDataPoints;
            }
            set
            {
                ((IXYGraphSettings)(this.Instance)).NumberOfDataPoints = value;
            }
        }
        
        /// <summary>
        /// Use with TelviRixNumberOfGraphPoints_Custom.
        ///                      Custom number of waveform points to display. Value must be equal or greater than 8, 
        ///                      whereupon it may be coerced to fit in with the graphing system's native configuration.
        ///                     
        /// </summary>
        public int NumberOfDataPointsCount
        {
            get
            {
                return ((IXYGraphSettings)(this.Instance)).NumberOfDataPointsCount;
            }
            set
            {
                ((IXYGraphSettings)(this.Instance)).NumberOfDataPointsCount = value;
            }
        }
        
        /// <summary>
        /// Number of channels the measurement has.
        /// </summary>
        public int ChannelCount
        {
            get
            {
                return ((IXYGraphSettings)(this.Instance)).ChannelCount;
            }
        }
        
        /// <summary>
        /// Names of the channels, one for each graph data set.
        /// </summary>
        public string[] ChannelNames
        {
            get
            {
                return ((IXYGraphSettings)(this.Instance)).ChannelNames;
            }
        }
        
        /// <summary>
        /// 
        ///         <para>Expand or shrink X and Y axis so that determined location and extent fit the graph.</para>
        ///         <para>This action will decrease the magnitude of zoom to fit more data.</para>
        ///         <para>This action will not save any axis limits or zoom changes in measurement graph settings.</para>
        ///     
        /// </summary>
        public void FitDataToView()
        {
            ((IXYGraphSettings)(this.Instance)).FitDataToView();
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves a collection of the graph's trace styles.</para>
        ///         
        ///         <para>Use this method to retrieve the trace styles for the specified acquisition, vertical axis, and x- and y-axis units.</para>
        ///         <para>To change trace formats, see TelviRix10.TraceFormatLibrary. Trace format name is stored in the AN_FormatID attribute.</para>
        ///     
        /// </summary>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return new XYTraceStyleCollection(((IXYGraphSettings)(this.Instance)).GetTraceStyles(dataType, dataIndex, axis));
        }
        
        /// <summary>
        /// 
        ///         <para>Clears all data from the specified curve.</para>
        ///     
        /// </summary>
        public void ClearData(int index)
        {
            ((IXYGraphSettings)(this.Instance)).ClearData(index);
        }
        
        /// <summary>
        /// 
        ///         <para>Clears all data from the specified curve.</para>
        ///     
        /// </summary>
        public void ClearData(SourceDataType dataType, int index)
        {
            ((IXYGraphSettings)(this.Instance)).ClearData(dataType, index);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves the type of the specified graph data.</para>
        ///     
        /// </summary>
        public SourceDataType GetDataType(int index)
        {
            return ((IXYGraphSettings)(this.Instance)).GetDataType(index);
        }
        
        /// <summary>
        /// 
        ///         <para>Retrieves the index of the specified graph data within its type.</para>
        ///     
        /// </summary>
        public int GetDataIndex(int index)
        {
            return ((IXYGraphSettings)(this.Instance)).GetDataIndex(index);
        }
        
        /// <summary>
        /// True if this window is currently visible.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return ((IGraph)(this.Instance)).IsVisible;
            }
        }
        
        /// <summary>
        /// Get the title of the graph.
        /// </summary>
        public GraphTitle Title
        {
            get
            {
                return new GraphTitle(((IGraph)(this.Instance)).Title);
            }
        }
        
        /// <summary>
        /// Get the measurement result associated with the graph.
        /// </summary>
        public DynamicResultGraph Result
        {
            get
            {
                return new DynamicResultGraph(((IGraph)(this.Instance)).Result);
            }
        }
        
        /// <summary>
        /// Get the measurement input on which the measurement result associated with the graph was calculated.
        /// </summary>
        public TelviRixInputSelection Input
        {
            get
            {
                return ((IGraph)(this.Instance)).Input;
            }
        }
        
        /// <summary>
        /// Get all types of derived results available.
        /// </summary>
        public MeasurementResultType[] DerivedResultTypes
        {
            get
            {
                return ((IGraph)(this.Instance)).DerivedResultTypes;
            }
        }
        
        /// <summary>
        /// Names of all derived results available.
        /// </summary>
        public string[] DerivedResultTypeNames
        {
            get
            {
                return ((IGraph)(this.Instance)).DerivedResultTypeNames;
            }
        }
        
        /// <summary>
        /// Time stamp (and sometimes date) in use by this window.
        /// </summary>
        public System.DateTime TimeStamp
        {
            get
            {
                return ((IGraph)(this.Instance)).TimeStamp;
            }
        }
        
        /// <summary>
        /// Get last action's status.
        /// </summary>
        public string Message
        {
            get
            {
                return ((IGraph)(this.Instance)).Message;
            }
        }
        
        /// <summary>
        /// 
        ///         <para>Displays this window on top of any other windows.</para>
        ///         <para>Window remains on top until closed.</para>
        ///     
        /// </summary>
        public void Show()
        {
            ((IGraph)(this.Instance)).Show();
        }
        
        /// <summary>
        /// 
        ///         <para>Saves the contents of this window as an image file.</para>
        ///         <para>File format is defined by the filename extension.</para>
        ///     
        /// </summary>
        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)(this.Instance)).Save(filename, type);
        }
        
        /// <summary>
        /// 
        ///         <para>Saves the contents of this window as an image file.</para>
        ///         <para>File format is defined by the filename extension.</para>
        ///     
        /// </summary>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)(this.Instance)).Save(filename, type, width, height);
        }
        
        /// <summary>
        /// 
        ///         <para>Saves this window's data and settings as a report.</para>
        ///     
        /// </summary>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((IGraph)(this.Instance)).SaveReport(fileName, format);
        }
        
        /// <summary>
        /// 
        ///         <para>Copies the contents of this window to the clipboard.</para>
        ///     
        /// </summary>
        public void CopyToClipboard()
        {
            ((IGraph)(this.Instance)).CopyToClipboard();
        }
        
        /// <summary>
        /// Add a new derived result graph.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultType derivedResultType)
        {
            return new Graph(((IGraph)(this.Instance)).AddDerivedResult(derivedResultType));
        }
        
        /// <summary>
        /// Add a new derived result graph.
        /// </summary>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph(((IGraph)(this.Instance)).AddDerivedResult(derivedResultTypeName));
        }
        
        /// <summary>
        /// Sets graph zoom and pan to show entire graph.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            ((IGraph)(this.Instance)).SetZoomPanToOriginal();
        }
        
        /// <summary>
        /// (Result graphs only) Get the name of the result.
        /// </summary>
        public string Name
        {
            get
            {
                return ((ISequenceResultGraph)(this.Instance)).Name;
            }
            set
            {
                ((ISequenceResultGraph)(this.Instance)).Name = value;
            }
        }
        
        /// <summary>
        /// (Result graphs only) True if the result is valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return ((ISequenceResultGraph)(this.Instance)).IsValid;
            }
        }
        
        /// <summary>
        /// (Result graphs only) Get the type of result at this sequence graph result index.
        /// </summary>
        public MeasurementResultType ViewType
        {
            get
            {
                return ((ISequenceResultGraph)(this.Instance)).ViewType;
            }
        }
        
        /// <summary>
        /// (Result graphs only) True if the result should be plotted, false otherwise.
        /// </summary>
        public bool Checked
        {
            get
            {
                return ((ISequenceResultGraph)(this.Instance)).Checked;
            }
            set
            {
                ((ISequenceResultGraph)(this.Instance)).Checked = value;
            }
        }
        
        /// <summary>
        /// (Result graphs only) True if the result is a source result, false otherwise.
        /// </summary>
        public bool IsSource
        {
            get
            {
                return ((ISequenceResultGraph)(this.Instance)).IsSource;
            }
        }
        
        /// <summary>
        /// (Result graphs only) True if the result is a derived result, false otherwise.
        /// </summary>
        public bool IsDerived
        {
            get
            {
                return ((ISequenceResultGraph)(this.Instance)).IsDerived;
            }
        }
        
        /// <summary>
        /// True when window is docked or attached.
        /// </summary>
        public bool IsDocked
        {
            get
            {
                return ((IDockableWindowBase)(this.Instance)).IsDocked;
            }
        }
        
        /// <summary>
        /// 
        ///         <para>Attaches this window.</para>
        ///         <para>Docked windows will always be hidden whenever the applications main window is hidden.</para>
        ///         <para>Docking a window that already is docked has no effect.</para>
        ///     
        /// </summary>
        public void Dock()
        {
            ((IDockableWindowBase)(this.Instance)).Dock();
        }
        
        /// <summary>
        /// 
        ///         <para>Removes this window from the parent.</para>
        ///         <para>Undocked windows are not always visible or hidden together with the applications main window.</para>
        ///         <para>Undocking a window that already is not docked has no effect.</para>
        ///     
        /// </summary>
        public void Undock()
        {
            ((IDockableWindowBase)(this.Instance)).Undock();
        }
        
        /// <summary>
        /// Supported X-Y graph export data specifications.
        /// </summary>
        public string[] ExportDataSpecifications
        {
            get
            {
                return ((IXYGraphExport)(this.Instance)).ExportDataSpecifications;
            }
        }
        
        /// <summary>
        /// Name of graph export format specification.
        /// </summary>
        public string ExportSpecification
        {
            get
            {
                return ((IXYGraphExport)(this.Instance)).ExportSpecification;
            }
            set
            {
                ((IXYGraphExport)(this.Instance)).ExportSpecification = value;
            }
        }
        
        /// <summary>
        /// 
        ///         <para>Create an export specification for data export.</para>
        ///     
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification()
        {
            return new XyDataExportSpecification(((IXYGraphExport)(this.Instance)).CreateExportSpecification());
        }
        
        /// <summary>
        /// 
        ///         <para>Exports the graph data.</para>
        ///         <para>File format is defined by the filename extension.</para>
        ///         <para>Units specified are used instead of the current display settings.</para>
        ///     
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            ((IXYGraphExport)(this.Instance)).ExportData(fileName, xUnit, yUnit);
        }
        
        /// <summary>
        /// 
        ///         <para>Exports the graph data.</para>
        ///         <para>File format is defined by the filename extension.</para>
        ///         <para>Units specified are used instead of the current display settings.</para>
        ///     
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            ((IXYGraphExport)(this.Instance)).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
        }
        
        /// <summary>
        /// 
        ///         <para>Exports the graph data.</para>
        ///         <para>File format is defined by the filename extension.</para>
        ///         <para>Units specified are used instead of the current display settings.</para>
        ///     
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IXYGraphExport)(this.Instance)).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
        }
        
        /// <summary>
        /// 
        ///         <para>Exports the graph data.</para>
        ///         <para>File format is defined by the filename extension.</para>
        ///         <para>Units specified are used instead of the current display settings.</para>
        ///     
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IXYGraphExport)(this.Instance)).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
        }
        
        /// <summary>
        /// 
        ///         <para>Load a previously saved export specification.</para>
        ///     
        /// </summary>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            return new XyDataExportSpecification(((IXYGraphExport)(this.Instance)).LoadExportSpecification(fileName, replaceIfExists));
        }
        
        /// <summary>
        /// 
        ///         <para>Exports the graph data.</para>
        ///         <para>File format is defined by the filename extension.</para>
        ///     
        /// </summary>
        public void ExportData(string fileName, string exportSpecification)
        {
            ((IXYGraphExport)(this.Instance)).ExportData(fileName, exportSpecification);
        }
        
        /// <summary>
        /// 
        ///         <para>Allocates an object that stores import data.</para>
        ///         <para>The member function initializes units for numerical values. For example if frequency is in Hz and amplitude in dBV:</para>
        ///         <para>C/C++ Style<![CDATA[<cref="code">]]>
        ///         XYImportData Data = GraphInstance.CreateImportDataObject( "Hz", "dBV" );
        ///         <![CDATA[</cref>]]>
        ///         Visual Basic Style<![CDATA[<cref="code">]]>
        ///         Dim Data As XYImportData = GraphInstance.CreateImportDataObject( "Hz", "dBV" )
        ///         <![CDATA[</cref>]]>
        ///         Use XYImportData.RemoveData to clear internal data and start over.
        ///     
        /// </summary>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            return new XYImportData(((IXYGraphDataImport)(this.Instance)).CreateImportDataObject(xUnit, yUnit));
        }
        
        /// <summary>
        /// 
        ///         <para>Imports data to the graph.</para>
        ///     
        /// </summary>
        public void ImportData(XYImportData importData)
        {
            ((IXYGraphDataImport)(this.Instance)).ImportData(importData.Instance);
        }
        
        /// <summary>
        /// 
        ///         <para>Imports data to the graph.</para>
        ///     
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            ((IXYGraphDataImport)(this.Instance)).ImportData(fileName, axis);
        }
    }
}
