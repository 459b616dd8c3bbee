namespace DalleVex.API
{
    using System;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Contains a dynamic result graph that plots a single trace of fit limit grading against XY data.
    /// </summary>
    /// <remarks>
    /// AnsiS322FitLimitsToDataXyResult represents a graph displaying the resample of data from a reference file onto an X axis defined by a result's Sweep values. Graded is on a user defined interval of the reference file.
    /// </remarks>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AnsiS322FitLimitsToDataXyResult
    {
        internal readonly IAnsiS322FitLimitsToDataXyResult Instance;
        internal AnsiS322FitLimitsToDataXyResult(IAnsiS322FitLimitsToDataXyResult instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Gets the graph trace setting.
        /// </summary>
        /// <returns>A FitLimitToDataXyDataTrace object</returns>
        /// <remarks>This setting determines which trace is being displayed in the graph.</remarks>
        public FitLimitToDataXyDataTrace Trace
        {
            get
            {
                return new FitLimitToDataXyDataTrace(this.Instance.Trace);
            }
        }

        /// <summary>
        /// Gets or Sets the reference file path setting.
        /// </summary>
        /// <returns>A String value</returns>
        /// <remarks>The reference file must exist in order to load the graphed data.</remarks>
        public String ReferenceFilePath
        {
            get
            {
                return this.Instance.ReferenceFilePath;
            }

            set
            {
                this.Instance.ReferenceFilePath = value;
            }
        }

        /// <summary>
        /// Gets whether or not the reference file exists.
        /// </summary>
        /// <returns>A Boolean value</returns>
        /// <remarks>This flag will not be accurate unless RefreshReferenceFileData is called.</remarks>
        public Boolean IsReferenceFileValid
        {
            get
            {
                return this.Instance.IsReferenceFileValid;
            }
        }

        /// <summary>
        /// Gets the upper graph limit.
        /// </summary>
        /// <returns>A GraphLimitData object</returns>
        public GraphLimitData UpperLimit
        {
            get
            {
                return new GraphLimitData(this.Instance.UpperLimit);
            }
        }

        /// <summary>
        /// Gets the lower graph limit.
        /// </summary>
        /// <returns>A GraphLimitData object</returns>
        public GraphLimitData LowerLimit
        {
            get
            {
                return new GraphLimitData(this.Instance.LowerLimit);
            }
        }

        /// <summary>
        /// Executes the RefreshReferenceFileData methods.
        /// </summary>
        /// <remarks>This method must be called to execute the limit calculations.</remarks>
        public void RefreshReferenceFileData()
        {
            this.Instance.RefreshReferenceFileData();
        }

        /// <summary>
        /// Gets or Sets the flag to display the X and Y cursors.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean ShowCursors
        {
            get
            {
                return ((IBaseXYGraph)this.Instance).ShowCursors;

            }

            set
            {
                ((IBaseXYGraph)this.Instance).ShowCursors = value;
            }
        }

        /// <summary>
        /// Gets the delta cursor.
        /// </summary>
        /// <returns>A DeltaCursor object</returns>
        public DeltaCursor DeltaCursor
        {
            get
            {
                return new DeltaCursor(((IBaseXYGraph)this.Instance).DeltaCursor);

            }
        }

        /// <summary>
        /// Gets the primary graph cursor.
        /// </summary>
        /// <returns>A XYCursor object</returns>
        public XYCursor PrimaryCursor
        {
            get
            {
                return new XYCursor(((IBaseXYGraph)this.Instance).PrimaryCursor);

            }
        }

        /// <summary>
        /// Gets the secondary graph cursor.
        /// </summary>
        /// <returns>A XYCursor object</returns>
        public XYCursor SecondaryCursor
        {
            get
            {
                return new XYCursor(((IBaseXYGraph)this.Instance).SecondaryCursor);

            }
        }

        /// <summary>
        /// Gets the left axis
        /// </summary>
        /// <returns>A GraphAxis object</returns>
        public GraphAxis LeftAxis
        {
            get
            {
                return new GraphAxis(((IBaseXYGraph)this.Instance).LeftAxis);

            }
        }

        /// <summary>
        /// Gets the right axis
        /// </summary>
        /// <returns>A GraphAxis object</returns>
        public GraphAxis RightAxis
        {
            get
            {
                return new GraphAxis(((IBaseXYGraph)this.Instance).RightAxis);

            }
        }

        /// <summary>
        /// Gets if the graph has a result on the right axis
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean IsRightAxisResultDefined
        {
            get
            {
                return ((IBaseXYGraph)this.Instance).IsRightAxisResultDefined;

            }
        }

        /// <summary>
        /// Gets the result for the right axis
        /// </summary>
        /// <returns>A DynamicResultGraph object</returns>
        public DynamicResultGraph RightAxisResult
        {
            get
            {
                return new DynamicResultGraph(((IBaseXYGraph)this.Instance).RightAxisResult);

            }
        }

        /// <summary>
        /// Gets a flag if a result is currently displayed on the right axis
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean IsRightAxisResult
        {
            get
            {
                return ((IBaseXYGraph)this.Instance).IsRightAxisResult;

            }
        }

        /// <summary>
        /// Gets the type of vertical axis this instance represents.
        /// </summary>
        /// <returns>One of the VerticalAxis enumerations</returns>
        /// <remarks>Retrieves the type of vertical axis (one of Left or Right).</remarks>
        public VerticalAxis VerticalAxisType
        {
            get
            {
                return ((IBaseXYGraph)this.Instance).VerticalAxisType;

            }
        }

        /// <summary>
        /// Gets data from the graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="xUnit">The native unit for the X axis in which the data is returned.</param>
        /// <param name="yUnit">The native unit for the Y axis in which the data is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of GraphPoint structures containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public GraphPoint[] GetValues(InputChannelIndex ch, String xUnit, String yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetValues(ch, xUnit, yUnit, axis);

        }

        /// <summary>
        /// Gets data from the graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="xUnit">The native unit for the X axis in which the data is returned.</param>
        /// <param name="yUnit">The native unit for the Y axis in which the data is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of GraphPoint structures containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public GraphPoint[] GetValues(Int32 ch, String xUnit, String yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetValues(ch, xUnit, yUnit, axis);

        }

        /// <summary>
        /// Gets data from the graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of GraphPoint structures containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetValues(ch, axis);

        }

        /// <summary>
        /// Gets data from the graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of GraphPoint structures containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public GraphPoint[] GetValues(Int32 ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetValues(ch, axis);

        }

        /// <summary>
        /// Gets text from the graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="xUnit">The native unit for the X axis in which the data is returned.</param>
        /// <param name="yUnit">The native unit for the Y axis in which the data is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of GraphStringPoint structures containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public GraphStringPoint[] GetText(InputChannelIndex ch, String xUnit, String yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetText(ch, xUnit, yUnit, axis);

        }

        /// <summary>
        /// Gets text from the graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="xUnit">The native unit for the X axis in which the data is returned.</param>
        /// <param name="yUnit">The native unit for the Y axis in which the data is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of GraphStringPoint structures containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public GraphStringPoint[] GetText(Int32 ch, String xUnit, String yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetText(ch, xUnit, yUnit, axis);

        }

        /// <summary>
        /// Gets text from the graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of GraphStringPoint structures containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetText(ch, axis);

        }

        /// <summary>
        /// Gets text from the graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of GraphStringPoint structures containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public GraphStringPoint[] GetText(Int32 ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetText(ch, axis);

        }

        /// <summary>
        /// Gets just the X value of the data points from a graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of Double values containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public Double[] GetXValues(Int32 ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXValues(ch, axis);

        }

        /// <summary>
        /// Gets just the X value of the data points from a graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="unit">The native unit for the X axis in which the data is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of Double values containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public Double[] GetXValues(Int32 ch, String unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXValues(ch, unit, axis);

        }

        /// <summary>
        /// Gets just the X value of the data points from a graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of Double values containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public Double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXValues(ch, axis);

        }

        /// <summary>
        /// Gets just the X value of the data points from a graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="unit">The native unit for the X axis in which the data is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of Double values containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public Double[] GetXValues(InputChannelIndex ch, String unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXValues(ch, unit, axis);

        }

        /// <summary>
        /// Gets just the X text of the data points from a graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of string values containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public String[] GetXText(Int32 ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXText(ch, axis);

        }

        /// <summary>
        /// Gets just the X text of the data points from a graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="unit">The native unit for the X axis in which the data is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of string values containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public String[] GetXText(Int32 ch, String unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXText(ch, unit, axis);

        }

        /// <summary>
        /// Gets just the X text of the data points from a graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of string values containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public String[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXText(ch, axis);

        }

        /// <summary>
        /// Gets just the X text of the data points from a graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="unit">The native unit for the X axis in which the data is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of string values containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public String[] GetXText(InputChannelIndex ch, String unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXText(ch, unit, axis);

        }

        /// <summary>
        /// Gets just the Y value of the data points from a graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of Double values containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public Double[] GetYValues(Int32 ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYValues(ch, axis);

        }

        /// <summary>
        /// Gets just the Y value of the data points from a graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="unit">The native unit for the Y axis in which the data is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of Double values containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public Double[] GetYValues(Int32 ch, String unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYValues(ch, unit, axis);

        }

        /// <summary>
        /// Gets just the Y value of the data points from a graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of Double values containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public Double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYValues(ch, axis);

        }

        /// <summary>
        /// Gets just the Y value of the data points from a graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="unit">The native unit for the Y axis in which the data is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of Double values containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public Double[] GetYValues(InputChannelIndex ch, String unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYValues(ch, unit, axis);

        }

        /// <summary>
        /// Gets just the Y text of the data points from a graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of string values containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public String[] GetYText(Int32 ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYText(ch, axis);

        }

        /// <summary>
        /// Gets just the Y text of the data points from a graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="unit">The native unit for the Y axis in which the data is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of string values containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public String[] GetYText(Int32 ch, String unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYText(ch, unit, axis);

        }

        /// <summary>
        /// Gets just the Y text of the data points from a graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of string values containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public String[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYText(ch, axis);

        }

        /// <summary>
        /// Gets just the Y text of the data points from a graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="unit">The native unit for the Y axis in which the data is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of string values containing the data.</returns>
        /// <remarks>
        /// When using a multi-acquisition graph this method will automatically get the most recent acquisition's data.
        /// </remarks>
        public String[] GetYText(InputChannelIndex ch, String unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYText(ch, unit, axis);

        }

        /// <summary>
        /// Gets X data from the graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of double data containing the data from all acquisions if available.</returns>
        public Double[] GetAllXValues(Int32 ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllXValues(ch, axis);

        }

        /// <summary>
        /// Gets X data from the graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="unit">The native unit for the X axis in which the data is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of double data containing the data from all acquisions if available.</returns>
        public Double[] GetAllXValues(Int32 ch, String unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllXValues(ch, unit, axis);

        }

        /// <summary>
        /// Gets X data from the graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of double data containing the data from all acquisions if available.</returns>
        public Double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllXValues(ch, axis);

        }

        /// <summary>
        /// Gets X data from the graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="unit">The native unit for the X axis in which the data is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of double data containing the data from all acquisions if available.</returns>
        public Double[] GetAllXValues(InputChannelIndex ch, String unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllXValues(ch, unit, axis);

        }

        /// <summary>
        /// Gets Y data from the graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of double data containing the data from all acquisions if available.</returns>
        public Double[] GetAllYValues(Int32 ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllYValues(ch, axis);

        }

        /// <summary>
        /// Gets Y data from the graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="unit">The native unit for the Y axis in which the data is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of double data containing the data from all acquisions if available.</returns>
        public Double[] GetAllYValues(Int32 ch, String unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllYValues(ch, unit, axis);

        }

        /// <summary>
        /// Gets Y data from the graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of double data containing the data from all acquisions if available.</returns>
        public Double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllYValues(ch, axis);

        }

        /// <summary>
        /// Gets Y data from the graph.
        /// </summary>
        /// <param name="ch">The channel of data that is returned.</param>
        /// <param name="unit">The native unit for the Y axis in which the data is returned.</param>
        /// <param name="axis">Specifies whether to return data from the left or right vertical axis or the horizontal axis.</param>
        /// <returns>An array of double data containing the data from all acquisions if available.</returns>
        public Double[] GetAllYValues(InputChannelIndex ch, String unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllYValues(ch, unit, axis);

        }

        /// <summary>
        /// Exports the graph data.
        /// </summary>
        /// <param name="fileName">The file to export to.</param>
        /// <param name="exportSpecification">A value that specifies how the graph data is to be exported.</param>
        /// <param name="selectedChannels">Specifies whether to select all or just the selected channel.</param>
        /// <param name="dataType">The data type to export.</param>
        /// <param name="dataIndex">The data index to export.</param>
        /// <remarks>
        /// If you need to export with a non-default StoreMode, use the method with a StoreMode parameter.
        /// </remarks>
        public void ExportData(String fileName, String exportSpecification, Boolean[] selectedChannels, SourceDataType dataType, Int32 dataIndex)
        {
            ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
        }

        /// <summary>
        /// Exports the graph data.
        /// </summary>
        /// <param name="fileName">The file to export to.</param>
        /// <param name="exportSpecification">A value that specifies how the graph data is to be exported.</param>
        /// <param name="selectedChannels">Specifies whether to select all or just the selected channel.</param>
        /// <param name="dataType">The data type to export.</param>
        /// <param name="dataIndex">The data index to export.</param>
        /// <param name="axis">Specified the axis from which to export data.</param>
        public void ExportData(String fileName, String exportSpecification, Boolean[] selectedChannels, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis)
        {
            ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
        }

        /// <summary>
        /// Exports the graph data.
        /// </summary>
        /// <param name="fileName">The file to export to.</param>
        /// <param name="exportSpecification">A value that specifies how the graph data is to be exported.</param>
        /// <param name="selectedChannels">Specifies whether to select all or just the selected channel.</param>
        /// <param name="dataType">The data type to export.</param>
        /// <param name="dataIndex">The data index to export.</param>
        /// <param name="axis">Specified the axis from which to export data.</param>
        /// <param name="append">
        /// Determines if data is to be appended to an existing file.
        /// The file is created if it does not exist.
        /// </param>
        /// <remarks>
        /// <para>No header information is saved, when append = true.</para>
        /// <para>If the file exists and append = false, the file is overwritten.</para>
        /// </remarks>
        public void ExportData(String fileName, String exportSpecification, Boolean[] selectedChannels, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis, Boolean append)
        {
            ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
        }

        /// <summary>
        /// Sets the visible flag for a graph channel.
        /// </summary>
        /// <param name="ch">A value that specifies the channel.</param>
        /// <param name="visible">Specifies the visible state of the channel.</param>
        /// <remarks>
        /// Use this method to set which channels display on a XYGraph.
        /// Use the GetChannelVisible method to read the channel visible state.
        /// Use the Graph.SetChannelConfiguration property to set which channels are acquired.
        /// </remarks>
        public void SetChannelVisible(InputChannelIndex ch, Boolean visible)
        {
            ((IBaseXYGraph)this.Instance).SetChannelVisible(ch, visible);
        }

        /// <summary>
        /// Sets the visible flag for a graph channel.
        /// </summary>
        /// <param name="ch">A value that specifies the channel.</param>
        /// <param name="visible">Specifies the visible state of the channel.</param>
        /// <remarks>
        /// Use this method to set which channels display on a XYGraph.
        /// Use the GetChannelVisible method to read the channel visible state.
        /// Use the Graph.SetChannelConfiguration property to set which channels are acquired.
        /// </remarks>
        public void SetChannelVisible(Int32 ch, Boolean visible)
        {
            ((IBaseXYGraph)this.Instance).SetChannelVisible(ch, visible);
        }

        /// <summary>
        /// Gets the visible flag for a graph channel.
        /// </summary>
        /// <param name="ch">A value that specifies the channel.</param>
        /// <returns>The visible state of the channel.</returns>
        /// <remarks>
        /// Set which channels display on a XYGraph using the SetChannelVisible method.
        /// Use the Graph.SetChannelConfiguration property to set which channels are acquired.
        /// </remarks>
        public Boolean GetChannelVisible(InputChannelIndex ch)
        {
            return ((IBaseXYGraph)this.Instance).GetChannelVisible(ch);

        }

        /// <summary>
        /// Gets the visible flag for a graph channel.
        /// </summary>
        /// <param name="ch">A value that specifies the channel.</param>
        /// <returns>The visible state of the channel.</returns>
        /// <remarks>
        /// Set which channels display on a XYGraph using the SetChannelVisible method.
        /// Use the Graph.SetChannelConfiguration property to set which channels are acquired.
        /// </remarks>
        public Boolean GetChannelVisible(Int32 ch)
        {
            return ((IBaseXYGraph)this.Instance).GetChannelVisible(ch);

        }

        /// <summary>
        /// Defines a result for the right axis.
        /// </summary>
        /// <param name="resultType">The result type to show on the right axis</param>
        public void DefineRightAxisResult(MeasurementResultType resultType)
        {
            ((IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType);

        }

        /// <summary>
        /// Defines a result for the right axis.
        /// </summary>
        /// <param name="resultType">The result type to show on the right axis</param>
        /// <param name="input">The analyzer input</param>
        public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input)
        {
            ((IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType, input);

        }

        /// <summary>
        /// Clears any result on the right axis
        /// </summary>
        public void ClearRightAxisResult()
        {
            ((IBaseXYGraph)this.Instance).ClearRightAxisResult();

        }

        /// <summary>
        /// Defines a derived result for the right axis.
        /// </summary>
        /// <param name="sourceResultType">The result type to show on the right axis</param>
        /// <param name="derivedResultType">The derived result type.</param>
        /// <remarks>
        /// <para>A derived result can be a single value (such as some THD results THD, etc.) or a Series (such FFT results (for one ch), THD Series, etc.)</para>
        /// </remarks>
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType)
        {
            ((IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);

        }

        /// <summary>
        /// Defines a derived result for the right axis.
        /// </summary>
        /// <param name="sourceResultType">The result type to show on the right axis</param>
        /// <param name="sourceResultInput">The analyzer input</param>
        /// <param name="derivedResultType">The derived result type.</param>
        /// <remarks>
        /// <para>A derived result can be a single value (such as some THD results THD, etc.) or a Series (such FFT results (for one ch), THD Series, etc.)</para>
        /// </remarks>
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType)
        {
            ((IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);

        }

        /// <summary>
        /// Gets the X axis info.
        /// </summary>
        /// <returns>A GraphAxis object</returns>
        public GraphAxis XAxis
        {
            get
            {
                return new GraphAxis(((IXYGraphSettings)this.Instance).XAxis);

            }
        }

        /// <summary>
        /// Gets the Y axis info.
        /// </summary>
        /// <returns>A GraphAxis object</returns>
        public GraphAxis YAxis
        {
            get
            {
                return new GraphAxis(((IXYGraphSettings)this.Instance).YAxis);

            }
        }

        /// <summary>
        /// Gets or Sets whether to show the graph legend.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean LegendVisible
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).LegendVisible;

            }

            set
            {
                ((IXYGraphSettings)this.Instance).LegendVisible = value;
            }
        }

        /// <summary>
        /// Gets or Sets whether to show data point markers.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean ShowMarkers
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).ShowMarkers;

            }

            set
            {
                ((IXYGraphSettings)this.Instance).ShowMarkers = value;
            }
        }

        /// <summary>
        /// Gets or Sets wether to show the x axis labels.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean ShowXLabels
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).ShowXLabels;

            }

            set
            {
                ((IXYGraphSettings)this.Instance).ShowXLabels = value;
            }
        }

        /// <summary>
        /// Gets or Sets whether to show the y axis labels.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean ShowYLabels
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).ShowYLabels;

            }

            set
            {
                ((IXYGraphSettings)this.Instance).ShowYLabels = value;
            }
        }

        /// <summary>
        /// Gets or Sets the data point indicator visibility.
        /// </summary>
        /// <returns>A ShowIndicatorsType object</returns>
        public ShowIndicatorsType ShowIndicators
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).ShowIndicators;

            }

            set
            {
                ((IXYGraphSettings)this.Instance).ShowIndicators = value;
            }
        }

        /// <summary>
        /// Gets the number of acquisitions used to populate the graph.
        /// </summary>
        /// <returns>A Int32 value</returns>
        /// <remarks>
        /// The TopN reports the number of acquisitions collected, but the graph indexed access is limited
        /// to the AcquisitionCount
        /// </remarks>
        public Int32 AcquisitionCount
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).AcquisitionCount;

            }
        }

        /// <summary>
        /// Gets or Sets the number of data points to display.
        /// </summary>
        /// <returns>A NumberOfGraphPoints object</returns>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).NumberOfDataPoints;

            }

            set
            {
                ((IXYGraphSettings)this.Instance).NumberOfDataPoints = value;
            }
        }

        /// <summary>
        /// Gets and sets the number of data points to prepare for data import.
        /// </summary>
        /// <remarks>
        /// The property only has an effect if SetNumberOfDataPoints is set to
        /// NumberOfGraphPoints.User.
        /// The actual number of points to be displayed depends on different
        /// optimization performed by the software.
        /// After the graph is prepared, the actual number of data points
        /// to be displayed will be stored in this property itself.
        /// </remarks>
        public Int32 NumberOfDataPointsCount
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).NumberOfDataPointsCount;

            }
            set
            {
                ((IXYGraphSettings)this.Instance).NumberOfDataPointsCount = value;
            }
        }

        /// <summary>
        /// Gets the number of channels displayed in the this graph.
        /// </summary>
        /// <returns>The number of channels.</returns>
        public Int32 ChannelCount
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).ChannelCount;

            }
        }

        /// <summary>
        /// Gets the names of the channels displayed in the graph.
        /// </summary>
        /// <returns>An array containing the channel names.</returns>
        public String[] ChannelNames
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).ChannelNames;

            }
        }

        /// <summary>
        /// Centers the graph around the measurement data points.
        /// </summary>
        /// <remarks>
        /// Note that this operation only works with a completed drawn graph with measurement data.
        /// </remarks>
        public void FitDataToView()
        {
            ((IXYGraphSettings)this.Instance).FitDataToView();
        }

        /// <summary>
        /// Gets the graph trace style.
        /// </summary>
        /// <param name="dataType">The source data type.</param>
        /// <param name="dataIndex">The source data index.</param>
        /// <param name="axis">Specifies whether to return style objects from the horizontal axis or the left or right vertical axis.</param>
        /// <returns>A XYTraceStyleCollection object</returns>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, Int32 dataIndex, VerticalAxis axis)
        {
            return new XYTraceStyleCollection(((IXYGraphSettings)this.Instance).GetTraceStyles(dataType, dataIndex, axis));

        }

        /// <summary>
        /// Clears the given data from this graph.
        /// </summary>
        /// <param name="index">Index of the data to clear.</param>
        public void ClearData(Int32 index)
        {
            ((IXYGraphSettings)this.Instance).ClearData(index);

        }

        /// <summary>
        /// Clears the given data from this graph.
        /// </summary>
        /// <param name="dataType">The type of the data to clear.</param>
        /// <param name="index">Index of the data to clear.</param>
        public void ClearData(SourceDataType dataType, Int32 index)
        {
            ((IXYGraphSettings)this.Instance).ClearData(dataType, index);

        }

        /// <summary>
        /// Gets the data type stored at an index.
        /// </summary>
        /// <param name="index">Index containing the data of interest.</param>
        /// <returns>Data type indicating what kind of operation filled the Graph at the given index.</returns>
        public SourceDataType GetDataType(Int32 index)
        {
            return ((IXYGraphSettings)this.Instance).GetDataType(index);

        }

        /// <summary>
        /// Gets the data index of the data stored at an index.
        /// </summary>
        /// <param name="index">Index containing the data of interest.</param>
        /// <returns>The index in the buffer of the operation type that filled the buffer.</returns>
        public Int32 GetDataIndex(Int32 index)
        {
            return ((IXYGraphSettings)this.Instance).GetDataIndex(index);

        }

        /// <summary>
        /// Gets if the window is visible.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean IsVisible
        {
            get
            {
                return ((IGraph)this.Instance).IsVisible;

            }
        }

        /// <summary>
        /// Gets the title of the graph.
        /// </summary>
        /// <returns>A GraphTitle object</returns>
        public GraphTitle Title
        {
            get
            {
                return new GraphTitle(((IGraph)this.Instance).Title);

            }
        }

        /// <summary>
        /// Gets the result associated with this window.
        /// </summary>
        /// <returns>A DynamicResultGraph object</returns>
        public DynamicResultGraph Result
        {
            get
            {
                return new DynamicResultGraph(((IGraph)this.Instance).Result);

            }
        }

        /// <summary>
        /// Gets the input associated with this window.
        /// </summary>
        /// <returns>A TelviRixInputSelection object</returns>
        public TelviRixInputSelection Input
        {
            get
            {
                return ((IGraph)this.Instance).Input;

            }
        }

        /// <summary>
        /// Gets the derived result types associated with this window's result.
        /// </summary>
        /// <returns>An array of MeasurementResultType objects</returns>
        public MeasurementResultType[] DerivedResultTypes
        {
            get
            {
                return ((IGraph)this.Instance).DerivedResultTypes;

            }
        }

        /// <summary>
        /// Gets the derived result type names associated with this window's result.
        /// </summary>
        /// <returns>An array of String values</returns>
        public String[] DerivedResultTypeNames
        {
            get
            {
                return ((IGraph)this.Instance).DerivedResultTypeNames;

            }
        }

        /// <summary>
        /// Gets the timestamp of the graph.
        /// </summary>
        /// <returns>A Date object</returns>
        /// <remarks>
        /// <para>Returns the timestamp when this graph was last updated. If a graph or result has not been updated since it was created, this returns the timestamp when it was first created.</para>
        /// </remarks>
        public DateTime TimeStamp
        {
            get
            {
                return ((IGraph)this.Instance).TimeStamp;

            }
        }

        /// <summary>
        /// Gets the message string associated with this window.
        /// </summary>
        /// <returns>A String value</returns>
        public String Message
        {
            get
            {
                return ((IGraph)this.Instance).Message;

            }
        }

        /// <summary>
        /// Forces the window to display.
        /// </summary>
        /// <remarks>
        /// <para>This method will force the window to become visible. The window will become visible even if the corresponding measurement or measurement page is no currently active.</para>
        /// </remarks>
        public void Show()
        {
            ((IGraph)this.Instance).Show();
        }

        /// <summary>
        /// Save this this graph image file.
        /// </summary>
        /// <param name="filename">The file to save the graph to.</param>
        /// <param name="type">The save image type (bmp, jpg or png).</param>
        /// <remarks>
        /// Graph height and width are saved as the displayed values. If the image size is zero the images may not be saved correctly.
        /// </remarks>
        public void Save(String filename, GraphImageType type)
        {
            ((IGraph)this.Instance).Save(filename, type);
        }

        /// <summary>
        /// Save this this graph image file.
        /// </summary>
        /// <param name="filename">The file to save the graph to.</param>
        /// <param name="type">The save image type (bmp, jpg or png).</param>
        /// <param name="width">The image width.</param>
        /// <param name="height">The image height.</param>
        /// <remarks>
        /// Height and width should be greater than zero.
        /// </remarks>
        public void Save(String filename, GraphImageType type, Int32 width, Int32 height)
        {
            ((IGraph)this.Instance).Save(filename, type, width, height);
        }

        /// <summary>
        /// Saves the report to a file.
        /// </summary>
        /// <param name="fileName">The file to save the report to.</param>
        /// <param name="format">The format to save the report as.</param>
        public void SaveReport(String fileName, ReportExportFormat format)
        {
            ((IGraph)this.Instance).SaveReport(fileName, format);
        }

        /// <summary>
        /// Copies the current graph image to the Clipboard object.
        /// </summary>
        public void CopyToClipboard()
        {
            ((IGraph)this.Instance).CopyToClipboard();
        }

        /// <summary>
        /// Defines a derived result for the graph.
        /// </summary>
        /// <param name="derivedResultType">The type of the derived result to define.</param>
        /// <returns>The new graph created, or null if one is not allowed.</returns>
        /// <remarks>
        /// DerivedResultTypes and DerivedResultTypeNames properties return a list of
        /// valid derived result types for this result.
        /// </remarks>
        public Graph AddDerivedResult(MeasurementResultType derivedResultType)
        {
            return new Graph(((IGraph)this.Instance).AddDerivedResult(derivedResultType));

        }

        /// <summary>
        /// Defines a derived result for the graph.
        /// </summary>
        /// <param name="derivedResultTypeName">The name of the type of the derived result to define.</param>
        /// <returns>The new graph created, or null if one is not allowed.</returns>
        /// <remarks>
        /// The derived result type must be included in the set of DerivedResultTypeNames
        /// for this result in order to successfully be defined.
        /// </remarks>
        public Graph AddDerivedResult(String derivedResultTypeName)
        {
            return new Graph(((IGraph)this.Instance).AddDerivedResult(derivedResultTypeName));

        }

        /// <summary>
        /// Resets the the graph to its original zoom and pan.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            ((IGraph)this.Instance).SetZoomPanToOriginal();
        }

        /// <summary>
        /// Gets or Sets the name of the sequence result graph.
        /// </summary>
        /// <returns>A String value</returns>
        /// <remarks>
        /// <para>Returning the name is the same as as calling the WindowTextString property GetSessionInfo.</para>
        /// </remarks>
        public String Name
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).Name;

            }

            set
            {
                ((ISequenceResultGraph)this.Instance).Name = value;
            }
        }

        /// <summary>
        /// Gets if the sequence result graph is valid or not
        /// </summary>
        /// <returns>A Boolean value</returns>
        /// <remarks>
        /// A result is not valid if it doesn't have data yet, for example if it's downstream of a derived result (a source result of a derived result, or a derived result of a derived result) or the 'Single Result' checkbox is unchecked.
        /// </remarks>
        public Boolean IsValid
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).IsValid;

            }
        }

        /// <summary>
        /// Gets result graph's view type.
        /// </summary>
        /// <returns>A ResultViewType object</returns>
        /// <remarks>
        /// <para>Returns the view type associated with this result</para>
        /// </remarks>
        public MeasurementResultType ViewType
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).ViewType;

            }
        }

        /// <summary>
        /// Gets or Sets the checked flag for the result.
        /// </summary>
        /// <returns>A Boolean value</returns>
        /// <remarks>
        /// <para>Sets the state of the checkbox associated with this result. Only results with this checkbox checked are updated by Measurements.</para>
        /// <para>Note that when using DoAppendMeasurement measurements must also be set to append (see Measurement.Append) to have data appended to the result.</para>
        /// </remarks>
        public Boolean Checked
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).Checked;

            }

            set
            {
                ((ISequenceResultGraph)this.Instance).Checked = value;
            }
        }

        /// <summary>
        /// Gets if the result graph is a source result or not (not a derived result).
        /// </summary>
        /// <returns>A Boolean value</returns>
        /// <remarks>
        /// IsSource and IsDerived are exclusive properties, meaning that the result will either be a soure or a derived result.
        /// </remarks>
        public Boolean IsSource
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).IsSource;

            }
        }

        /// <summary>
        /// Gets if the result graph is a derived result or not (not a source result).
        /// </summary>
        /// <returns>A Boolean value</returns>
        /// <remarks>
        /// IsDerived and IsSource are exclusive properties, meaning that the result will either be a derived or source result.
        /// </remarks>
        public Boolean IsDerived
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).IsDerived;

            }
        }

        /// <summary>
        /// Gets whether the window is currently docked in the main window, or if it's floating in it's own window.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean IsDocked
        {
            get
            {
                return ((IDockableWindowBase)this.Instance).IsDocked;

            }
        }

        /// <summary>
        /// Docks the window in the main window.
        /// </summary>
        public void Dock()
        {
            ((IDockableWindowBase)this.Instance).Dock();
        }

        /// <summary>
        /// Undocks the window from the main windowwindow, so it floats in it's own window.
        /// </summary>
        public void Undock()
        {
            ((IDockableWindowBase)this.Instance).Undock();
        }

        /// <summary>
        /// Gets a string array of available export data spec files
        /// </summary>
        /// <returns>An array of string values</returns>
        public String[] ExportDataSpecifications
        {
            get
            {
                return ((IXYGraphExport)this.Instance).ExportDataSpecifications;

            }
        }

        /// <summary>
        /// Gets or Sets the exported data export specification
        /// </summary>
        /// <returns>A String value</returns>
        /// <remarks>
        /// <para>Set the specification using a file name, use the data properties to set the format only, with defaults.</para>
        /// </remarks>
        public String ExportSpecification
        {
            get
            {
                return ((IXYGraphExport)this.Instance).ExportSpecification;

            }

            set
            {
                ((IXYGraphExport)this.Instance).ExportSpecification = value;
            }
        }

        /// <summary>
        /// Creates an export spec object with default values
        /// </summary>
        /// <returns>A XyDataExportSpecification object</returns>
        /// <remarks>
        /// <para>The specification object is created with all of the native graph units</para>
        /// </remarks>
        public XyDataExportSpecification CreateExportSpecification()
        {
            return new XyDataExportSpecification(((IXYGraphExport)this.Instance).CreateExportSpecification());

        }

        /// <summary>
        /// Exports the graph data
        /// </summary>
        /// <param name="fileName">The file to export to</param>
        /// <param name="xUnit">The x units of the graph to be exported</param>
        /// <param name="yUnit">The y units of the graph to be exported</param>
        public void ExportData(String fileName, String xUnit, String yUnit)
        {
            ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit);
        }

        /// <summary>
        /// Exports the graph data
        /// </summary>
        /// <param name="fileName">The file to export to</param>
        /// <param name="xUnit">The x units of the graph to be exported</param>
        /// <param name="yUnit">The y units of the graph to be exported</param>
        /// <param name="dataType">The data type to export</param>
        /// <param name="dataIndex">The data index to export</param>
        public void ExportData(String fileName, String xUnit, String yUnit, SourceDataType dataType, Int32 dataIndex)
        {
            ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
        }

        /// <summary>
        /// Exports the graph data
        /// </summary>
        /// <param name="fileName">The file to export to</param>
        /// <param name="xUnit">The x units of the graph to be exported</param>
        /// <param name="yUnit">The y units of the graph to be exported</param>
        /// <param name="dataType">The data type to export</param>
        /// <param name="dataIndex">The data index to export</param>
        /// <param name="axis">Specified the axis from which to export data.</param>
        public void ExportData(String fileName, String xUnit, String yUnit, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis)
        {
            ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
        }

        /// <summary>
        /// Exports the graph data
        /// </summary>
        /// <param name="fileName">The file to export to</param>
        /// <param name="xUnit">The x units of the graph to be exported</param>
        /// <param name="yUnit">The y units of the graph to be exported</param>
        /// <param name="dataType">The data type to export</param>
        /// <param name="dataIndex">The data index to export</param>
        /// <param name="axis">Specified the axis from which to export data.</param>
        /// <param name="append">A value indicating if data should be appended to existing file</param>
        public void ExportData(String fileName, String xUnit, String yUnit, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis, Boolean append)
        {
            ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
        }

        /// <summary>
        /// Loads an export specification
        /// </summary>
        /// <returns>A XyDataExportSpecification object</returns>
        /// <remarks>
        /// <para>The specifications file can be found in the same folder as the exported data specifications.</para>
        /// </remarks>
        public XyDataExportSpecification LoadExportSpecification(String fileName, Boolean replaceIfExists)
        {
            return new XyDataExportSpecification(((IXYGraphExport)this.Instance).LoadExportSpecification(fileName, replaceIfExists));

        }

        /// <summary>
        /// Exports the graph data
        /// </summary>
        /// <param name="fileName">The file to export to</param>
        /// <param name="exportSpecification">The export specification</param>
        public void ExportData(String fileName, String exportSpecification)
        {
            ((IXYGraphExport)this.Instance).ExportData(fileName, exportSpecification);
        }

        /// <summary>
        /// Creates an XY graph import object.
        /// </summary>
        /// <param name="xUnit">The unit to use.</param>
        /// <param name="yUnit">The unit to use.</param>
        /// <returns>A XYImportData object</returns>
        /// <remarks>
        /// <para>To capture the desired data, the current graph's units should match the data length (i.e. if you are bringing in time domain information, the graph should be displaying time domain information).</para>
        /// </remarks>
        public XYImportData CreateImportDataObject(String xUnit, String yUnit)
        {
            return new XYImportData(((IXYGraphDataImport)this.Instance).CreateImportDataObject(xUnit, yUnit));

        }

        /// <summary>
        /// Imports the graph data
        /// </summary>
        public void ImportData(XYImportData importData)
        {
            ((IXYGraphDataImport)this.Instance).ImportData(importData.Instance);
        }

        /// <summary>
        /// Imports the graph data from a file
        /// </summary>
        /// <param name="fileName">The file containing the data</param>
        /// <param name="axis">Specifies whether the data will be imported onto the left or right vertical axis be imported onto the horizontal axis.</param>
        public void ImportData(String fileName, VerticalAxis axis)
        {
            ((IXYGraphDataImport)this.Instance).ImportData(fileName, axis);
        }

        /// <summary>
        /// Gets the source result for a derived result.
        /// </summary>
        /// <returns>A Graph object</returns>
        public Graph Source
        {
            get
            {
                return new Graph(((IDerivedResult)this.Instance).Source);

            }
        }
    }
}
