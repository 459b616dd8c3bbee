using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Statistics result of an XY level and distortion graph.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class StatisticsXYLevelAndDistortionResult
    {
        /// <summary>
        /// Callers must pass a non-null instance, because every member dereferences it without a
        /// check and a null would only show up at the first call. The property is get-only and set
        /// once in the constructor, so a wrapper stays bound to the same analyzer object for its
        /// whole life. Being internal, it stays out of the AutoDual class interface that COM
        /// clients see. That interface is built from the public members in declaration order, so
        /// reordering, inserting or removing public members changes its layout for early-bound
        /// clients.
        /// </summary>
        internal DalleVex.API.IStatisticsXYLevelAndDistortionResult Instance { get; }

        /// <summary>
        /// Internal, so only code in this assembly can wrap an analyzer result; COM clients get
        /// instances from other objects rather than creating them.
        /// </summary>
        internal StatisticsXYLevelAndDistortionResult(DalleVex.API.IStatisticsXYLevelAndDistortionResult instance)
        {
            // Stored as given, with no copy. Every property and method below reads and writes
            // straight through this reference, so changes made elsewhere on the same analyzer
            // object show up here.
            this.Instance = instance;
        }
        /// <summary>
        /// Gets/Sets the statistics function type.
        /// </summary>
        /// <value>An enumeration representing the function type of a XYLevelAndDistortion measurement, which is the Standard StatisticsGraphFunctionType or any Single Source Result statistics function.</value>
        public XYStatisticsFunctionType Function
        {
            // Passed straight through; valid values are whatever the analyzer's
            // XYStatisticsFunctionType accepts.
            get { return (XYStatisticsFunctionType)Instance.Function;  }
            // Writes go straight to the analyzer with no local validation or caching, so a later
            // read returns the analyzer's state, not a value kept here.
            set { Instance.Function = (DalleVex.API.XYStatisticsFunctionType)value; }
        }
        /// <summary>
        /// Gets the collection of data traces contained in the result.
        /// </summary>
        /// <value>An XYLevelAndDistortionDataTraceCollection object.</value>
        public XYLevelAndDistortionDataTraceCollection Traces { get { return new XYLevelAndDistortionDataTraceCollection(Instance.Traces); } }
        // IXYGraphWithLimits
        /// <summary>
        /// Gets/Sets whether the first limit channel tracks the first trace channel.
        /// </summary>
        /// <value>Type bool, true if the channel of the first enabled limit tracks the first defined trace.</value>
        /// <returns>Type bool, indicator of the limit tracking the first channel.</returns>
        public bool TrackFirstLimitChannel { get { return Instance.TrackFirstLimitChannel; } set { Instance.TrackFirstLimitChannel = value; } }
        /// <summary>
        /// Gets the graph's lower limit.
        /// </summary>
        /// <value>A GraphLimit object, representing the lower limit on the axis referred to by <see cref="VerticalAxis"/>.</value>        
        public GraphLimit LowerLimit { get { return new GraphLimit(Instance.LowerLimit); } }
	    /// <summary>
	    /// Gets the graph's upper Limit.
	    /// </summary>
	    ///<value>A graphLimit object, representing the upper Limit on the axis refered to by <see cref="VerticalAxis"/></value>
        public GraphLimit UpperLimit { get { return new GraphLimit(Instance.UpperLimit); } }
        /// <summary>
        /// Gets the graph's lower Limit for the right axis.
        /// </summary>
        ///<value>A graphLimit object, representing the lower Limit on the right axis.</value>
        public GraphLimit LowerLimitRight { get { return new GraphLimit(Instance.LowerLimitRight); } }
	    /// <summary>
	    /// Gets the graph's upper Limit for the right axis.
	    /// </summary>
	    /// <value>A graphLimit object, representing the upper Limit on the right axis.</value>
        public GraphLimit UpperLimitRight { get { return new GraphLimit(Instance.UpperLimitRight); } }
	    /// <summary>
	    /// Gets/Sets whether TelviRix uses limits in a measurement graph to determine if the measurement passed or failed.
	    /// </summary>
	    /// <value>An enumeration representing how TelviRix detects a failure, based on the limits. If <see cref="FailureConditionType.NoFailure"/> is set, the result will always be considered successful.</value>
        /// <returns>An enumeration representing how TelviRix detects a failure, based on the limits. If <see cref="FailureConditionType.NoFailure"/> is set, the result will always be considered successful.</returns>
        /// <remarks>
        /// Setting the stop on failure behavior to <see cref="FailureConditionType.NoFailure"/> will prevent the measurement from failing no matter how
        /// much the Analyzer measurement data exceeded the lower or upper limit.
        /// </remarks>
        public FailureConditionType FailureCondition { get { return (FailureConditionType)Instance.FailureCondition; } set { Instance.FailureCondition = (DalleVex.API.FailureConditionType)value; } }
	    /// <summary>
	    /// Clears the limits
	    /// </summary>
        public void ClearLimits()
        {
            // Delegates entirely to the analyzer; the LowerLimit and UpperLimit wrappers obtained
            // earlier still point at the same underlying limit objects.
            Instance.ClearLimits();
        }
	    /// <summary>
	    /// Gets/Sets indicates whether the cursors are shown or not.
	    /// </summary>
        /// <value>Type bool,True if the cursors(or result marker) is shown in the graph, otherwide false.</value>
        /// <returns>Type bool, True if the cursors(or result marker) is shown in the graph, otherwide false.</returns>
        public bool ShowCursors { get { return Instance.ShowCursors; } set { Instance.ShowCursors = value; } }
        /// <summary>
        /// Gets the graph's delta cursor.
        /// </summary>
        /// <value>A DeltaCursor object.</value>
        public DeltaCursor DeltaCursor { get { return new DeltaCursor(Instance.DeltaCursor); } }
        /// <summary>
        /// Gets the graph's primary cursor.
        /// </summary>
        /// <value>A XYCursor object.</value>
        public XYCursor PrimaryCursor { get { return new XYCursor(Instance.PrimaryCursor); } }
        /// <summary>
        /// Gets the graph's secondary cursor.
        /// </summary>
        /// <value>A XYCursor object.</value>
        public XYCursor SecondaryCursor { get { return new XYCursor(Instance.SecondaryCursor); } }
        /// <summary>
        /// Gets the graph's left axis.
        /// </summary>
        /// <value>A GraphAxis object.</value>
        public GraphAxis LeftAxis { get { return new GraphAxis(Instance.LeftAxis); } }
        /// <summary>
        /// Gets the graph's right axis.
        /// </summary>
        /// <value>A GraphAxis object.</value>
        public GraphAxis RightAxis { get { return new GraphAxis(Instance.RightAxis); } }
	    /// <summary>
	    /// Gets whether the right axis is resulted on
	    /// </summary>
	    /// <value>Type bool, True if there is a result defined for the right axis</value>
	    /// <returns>Reads whether the right axis is resulted on</returns>
        public bool IsRightAxisResultDefined { get { return Instance.IsRightAxisResultDefined; } }
	    /// <summary>
	    /// Gets the measurement data right axis resulted on, as selected on the view menu
	    /// </summary>
	    /// <value>A DynamicResultGraph object</value>
	    /// <returns>The measurement data resulted on the right axis</returns>
        public DynamicResultGraph RightAxisResult { get { return new DynamicResultGraph(Instance.RightAxisResult); } }
	    /// <summary>
	    /// Gets whether the graph is right axis resulted
	    /// </summary>
	    /// <value>True if the graph is the resulted graph</value>
	    /// <returns>Reads whether the graph is right axis resulted</returns>
        public bool IsRightAxisResult { get { return Instance.IsRightAxisResult; } }
        /// <summary>
        /// Gets the vertical axis type of the graph.
        /// </summary>
        public VerticalAxis VerticalAxisType { get { return (VerticalAxis)Instance.VerticalAxisType; } }	    
	    // IBaseXYGraph methods
        /// <summary>
        /// Gets the specified left axis data for the series based on the X and Y axis units.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="xUnit">Type string, X-axis unit to convert to</param>
        /// <param name="yUnit">Type string, Y-axis unit to conver to</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param>
        /// <returns>Array of GraphPoint objects.</returns>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) { return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified left axis data for the series based on the X and Y axis units.
        /// </summary> 
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="xUnit">Type string, X-axis unit to convert to</param>
        /// <param name="yUnit">Type string, Y-axis unit to conver to</param>
        /// <param name="axis">The vertical axis to extract data from.</param>
        /// <returns>An array of GraphPoint objects.</returns>
        public DalleVex.API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) { return Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified data for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param> 
        /// <returns>Array of GraphPoint objects.</returns>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) { return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified data for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="axis">The vertical axis to extract data from.</param>
        /// <returns>Array of GraphPoint objects.</returns>
        public DalleVex.API.GraphPoint[] GetValues(int ch, VerticalAxis axis) { return Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified text strings for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="xUnit">Type string, X-axis unit to convert to</param>
        /// <param name="yUnit">Type string, Y-axis unit to conver to</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param>
        /// <returns>Array of GraphStringPoint objects.</returns>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) { return Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified text strings for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="xUnit">Type string, X-axis unit to convert to</param>
        /// <param name="yUnit">Type string, Y-axis unit to conver to</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param>  
        /// <returns>Array of GraphStringPoint objects.</returns>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) { return Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified text strings for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param> 
        /// <returns>Array of GraphStringPoint objects.</returns>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) { return Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified text strings for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param>
        /// <returns>Array of GraphStringPoint objects.</returns>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, VerticalAxis axis) { return Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified X axis data for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param> 
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param> 
        /// <returns>An array of double.</returns>
        public double[] GetXValues(int ch, VerticalAxis axis) { return Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified X axis data for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="unit">Type string, X-axis unit to convert to</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param>
        /// <returns>An array of double.</returns>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis) { return Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified X axis data for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param> 
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param> 
        /// <returns>An array of double.</returns>
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) { return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified X axis data for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="unit">Type string, X-axis unit to convert to</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param>
        /// <returns>An array of double.</returns>
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) { return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified X axis text strings for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param> 
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param> 
        /// <returns>An array of strings.</returns>
        public string[] GetXText(int ch, VerticalAxis axis) { return Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified X axis text strings for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="unit">Type string, X-axis unit to convert to</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param>
        /// <returns>An array of strings.</returns>
        public string[] GetXText(int ch, string unit, VerticalAxis axis) { return Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified X axis text strings for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param> 
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param> 
        /// <returns>An array of strings.</returns>
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis) { return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified X axis text strings for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="unit">Type string, X-axis unit to convert to</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param>
        /// <returns>An array of strings.</returns>
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) { return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified Y values for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param> 
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param> 
        /// <returns>An array of double.</returns>
        public double[] GetYValues(int ch, VerticalAxis axis) { return Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified Y values for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="unit">Type string, Y-axis unit to convert to</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param>  
        /// <returns>An array of double.</returns>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis) { return Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified Y values for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param> 
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param> 
        /// <returns>An array of double.</returns>
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) { return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified Y values for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="unit">Type string, Y-axis unit to convert to</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param>  
        /// <returns>An array of double.</returns>
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) { return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified Y text strings for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param> 
        /// <returns>An array of strings.</returns>
        public string[] GetYText(int ch, VerticalAxis axis) { return Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified Y text strings for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="unit">Type string, Y-axis unit to convert to</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param>  
        /// <returns>An array of strings.</returns>
        public string[] GetYText(int ch, string unit, VerticalAxis axis) { return Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified Y text strings for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param> 
        /// <returns>An array of strings.</returns>
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) { return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Gets the specified Y text strings for the series.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="unit">Type string, Y-axis unit to convert to</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param>  
        /// <returns>An array of strings.</returns>
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) { return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Retrieves all X values (rather than just the defined points) for a single channel from the graph.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param> 
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param> 
        /// <returns>An array of double</returns>
        public double[] GetAllXValues(int ch, VerticalAxis axis) { return Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Retrieves all X values (rather than just the defined points) for a single channel from the graph.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="unit">Type string, X-axis unit to convert to</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param>
        /// <returns>An array of double</returns>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis) { return Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Retrieves all X values (rather than just the defined points) for a single channel from the graph.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param> 
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param> 
        /// <returns>An array of double</returns>
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) { return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Retrieves all X values (rather than just the defined points) for a single channel from the graph.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="unit">Type string, X-axis unit to convert to</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param>
        /// <returns>An array of double</returns>
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) { return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Retrieves all Y values (rather than just the defined points) for a single channel from the graph.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param> 
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param> 
        /// <returns>An array of double</returns>
        public double[] GetAllYValues(int ch, VerticalAxis axis) { return Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Retrieves all Y values (rather than just the defined points) for a single channel from the graph.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="unit">Type string, Y-axis unit to convert to</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param>
        /// <returns>An array of double</returns>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis) { return Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis); } 

        /// <summary>
        /// Retrieves all Y values (rather than just the defined points) for a single channel from the graph.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param> 
        /// <returns>An array of double</returns>
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) { return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Retrieves all Y values (rather than just the defined points) for a single channel from the graph.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="unit">Type string, Y-axis unit to convert to</param>
        /// <param name="axis">An enumeration representing the Left or Right vertical axis to request data from.</param>
        /// <returns>An array of double</returns>
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) { return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis); }

        /// <summary>
        /// Export the contents of the graph to a file
        /// </summary>
        /// <param name="fileName">Complete filename to store graph contents in (*.txt)</param>
        /// <param name="exportSpecification">Name of a previously created specification</param>
        /// <param name="selectedChannels">By reference, bitwise mask to determine which channels are printed, if larger than available
        /// channels TelviRix uses only those that it needs.</param>
        /// <param name="dataType">DataType being exported</param>
        /// <param name="dataIndex">Index of specific data trace to export</param>
        /// <exception cref="System.ArgumentException">If the bitwise mask larger than the number of measurement traces in display.</exception>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex) { Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex); }    
        /// <summary>
        /// Export the contents of the graph to a file
        /// </summary>  
        /// <param name="fileName">Complete filename to store graph contents in (*.txt)</param>
        /// <param name="exportSpecification">Name of a previously created specification</param>
        /// <param name="selectedChannels">By reference, bitwise mask to determine which channels are printed, if larger than available
        /// channels TelviRix uses only those that it needs.</param>
        /// <param name="dataType">DataType being exported</param>
        /// <param name="dataIndex">Index of specific data trace to export</param>
        /// <param name="axis">Vertical axis to operate on</param>
        /// <exception cref="System.ArgumentException">If the bitwise mask larger than the number of measurement traces in display.</exception>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) { Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis); }    
        /// <summary>
        /// Export the contents of the graph to a file
        /// </summary>  
        /// <param name="fileName">Complete filename to store graph contents in (*.txt)</param>
        /// <param name="exportSpecification">Name of a previously created specification</param>
        /// <param name="selectedChannels">By reference, bitwise mask to determine which channels are printed, if larger than available
        /// channels TelviRix uses only those that it needs.</param>
        /// <param name="dataType">DataType being exported</param>
        /// <param name="dataIndex">Index of specific data trace to export</param>
        /// <param name="axis">Vertical axis to operate on</param>
        /// <param name="append">True to append, false to overwrite the existing file.</param>
        /// <exception cref="System.ArgumentException">If the bitwise mask larger than the number of measurement traces in display.</exception>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) { Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append); }

        /// <summary>
        /// Sets the visibility of the data for the specified channel.
        /// </summary>  
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="visible">Type bool, True to make channel visible</param>
        public void SetChannelVisible(InputChannelIndex ch, bool visible) { Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible); }

        /// <summary>
        /// Sets the visibility of the data for the specified channel.
        /// </summary>  
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <param name="visible">Type bool, True to make channel visible</param>
        public void SetChannelVisible(int ch, bool visible) { Instance.SetChannelVisible(ch, visible); }

        /// <summary>
        /// Gets whether the data for a particular series is visible or not.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <returns>Type bool, Visible flag of the specified channel</returns>
        public bool GetChannelVisible(InputChannelIndex ch) { return Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch); }

        /// <summary>
        /// Gets whether the data for a particular series is visible or not.
        /// </summary>
        /// <param name="ch">Type int, Channel name of the data to obtain.</param>
        /// <returns>Type bool, Visible flag of the specified channel</returns>
        public bool GetChannelVisible(int ch) { return Instance.GetChannelVisible(ch); }

        /// <summary>
        /// Defines the right axis as resulted on.
        /// </summary>
        /// <param name="resultType">An enumeration representing the type of result to be resulted on the right axis</param>
        public void DefineRightAxisResult(DalleVex.API3.MeasurementResultTypeEnum resultType) { Instance.DefineRightAxisResult(resultType.ToMeasurementResultType()); }
        /// <summary>
        /// Defines the right axis as resulted on.
        /// </summary>
        /// <param name="resultType">An enumeration representing the type of result to be resulted on the right axis</param>
        /// <param name="input">Determines which input will be resulted on</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input) { Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input); }
        /// <summary>
        /// Clears the right axis result.
        /// </summary>
        public void ClearRightAxisResult() { Instance.ClearRightAxisResult(); }
        /// <summary>
        /// Resulted on the specified measurement result type.
        /// </summary>
        /// <param name="sourceResultType">An enumeration representing the type of result on which the result will be based</param>
        /// <param name="derivedResultType">An enumeration representing the type of derived result</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType) { Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType()); }
        /// <summary>
        /// Resulted on the specified measurement result type.
        /// </summary>
        /// <param name="sourceResultType">An enumeration representing the type of result on which the result will be based</param>
        /// <param name="sourceResultInput">Determines which input will be on which the result will based</param>
        /// <param name="derivedResultType">An enumeration representing the type of derived result</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType) { Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType()); }
	    // IXYGraphSettings
        /// <summary>
        /// Gets the graph's horizontal axis.
        /// </summary>
        /// <value>A GraphAxis object.</value>
        public GraphAxis XAxis { get { return new GraphAxis(Instance.XAxis); } }
        /// <summary>
        /// Gets the graph's vertical axis.
        /// </summary>
        /// <value>A GraphAxis object.</value>
        public GraphAxis YAxis { get { return new GraphAxis(Instance.YAxis); } }
        /// <summary>
        /// Gets/Sets indicates whether the legend is shown or not.
        /// </summary>
        /// <returns>Does that graph legend appear on the graph?</returns>
        public bool LegendVisible { get { return Instance.LegendVisible; } set { Instance.LegendVisible = value; } }
        /// <summary>
        /// Gets/Sets indicates whether data points with measurement indicators are shown or not on graphs..
        /// </summary>
        /// <returns>Does the graph show indicators every number of data points specified? </returns>
        public bool ShowMarkers { get { return Instance.ShowMarkers; } set { Instance.ShowMarkers = value; } }
        /// <summary>
        /// Get/Sets indicates whether the x-axis labels are shown or not.
        /// </summary>
        /// <value>Type bool, True to show the x-axis.</value>
        /// <returns>Type bool, Visible status of the x-axis.</returns>
        public bool ShowXLabels { get { return Instance.ShowXLabels; } set { Instance.ShowXLabels = value; } }
        /// <summary>
        /// Get/Sets indicates whether the Y-axis labels are shown or not.
        /// </summary>
        /// <value>Type bool, True to show the y-axis.</value>
        /// <returns>Type bool, Visible status of the y-axis.</returns>
        public bool ShowYLabels { get { return Instance.ShowYLabels; } set { Instance.ShowYLabels = value; } }

        /// <summary>
        /// Gets/Sets indicates whether the graph limit indicators are shown or not.
        /// </summary>
        /// <value>An enumeration representing how the limit indicators are shown.</value>
        public ShowIndicatorsType ShowIndicators { get { return (ShowIndicatorsType)Instance.ShowIndicators; } set { Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; } }
        /// <summary>
        /// Gets the number of data points acquired by the analyzer.
        /// </summary>
        /// <value>Type int, The number of acquisitions taken by TelviRix.</value>
        public int AcquisitionCount { get { return Instance.AcquisitionCount; } }
        /// <summary>
        /// Gets/Sets the number of data points.
        /// </summary>
        /// <value>Type #NumberOfGraphPoints#, The number of data poinst TelviRix makes per sweep step for statistics, sweep tones or frequency sweeps</value>
        public NumberOfGraphPoints NumberOfDataPoints { get { return (NumberOfGraphPoints)Instance.NumberOfDataPoints; } set { Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; } }
        /// <summary>
        /// Gets/Sets the number of data points.
        /// </summary>
        /// <value>Type int, The number of data poinst TelviRix makes per sweep step for statistics, sweep tones or frequency sweeps</value>
        public int NumberOfDataPointsCount { get { return Instance.NumberOfDataPointsCount; } set { Instance.NumberOfDataPointsCount = value; } }
        /// <summary>
        /// Gets the number of data traces in the graph.
        /// </summary>
        /// <value>Type int, Number of traces that TelviRix displays.</value>
        public int ChannelCount { get { return Instance.ChannelCount; } }
        /// <summary>
        /// Gets the data trace Name array in the graph.
        /// </summary>
        /// <value>Type array of string, Trace name array that TelviRix displays.</value>
        public string[] ChannelNames { get { return Instance.ChannelNames; } }
        /// <summary>
        /// Fits the data to the size of the graph window.
        /// </summary>
        public void FitDataToView() { Instance.FitDataToView(); }
        /// <summary>
        /// Gets the trace style collection contained in the result.
        /// </summary>
        /// <returns>An XYTraceStyleCollection object.</returns>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) { return new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis)); }
        /// <summary>
        /// Clears the graph of the verticle data
        /// </summary>
        /// <param name="index">Single source data index to clear, applies to Statistics and Signal path Noise </param>
        /// <exception cref="System.ArgumentException">If the source data index is invalid.</exception>
        public void ClearData(int index) { Instance.ClearData(index); }
        /// <summary>
        ///  Clears the graph of the verticle data
        /// </summary>
        /// <param name="index">Single source data index to clear, applies to Statistics and Signal path Noise </param>
        /// <param name="dataType">DataType being cleared</param>
        /// <exception cref="System.ArgumentException">If the source data index is invalid.</exception>
        public void ClearData(SourceDataType dataType, int index) { Instance.ClearData((DalleVex.API.SourceDataType)dataType, index); }
        /// <summary>
        /// Gets the type of data associated with the trace
        /// </summary>
        /// <param name="index">The index of the trace</param>
        /// <returns>An enumeration representing the type of data associated with the result</returns>
        /// <exception cref="System.ArgumentException">If the source data index is invalid.</exception>
        public SourceDataType GetDataType(int index) { return (SourceDataType)Instance.GetDataType(index); }
        /// <summary>
        /// Gets the index associated with the trace
        /// </summary>
        /// <param name="index">The index of the trace</param>
        /// <returns>Index of data associated with the result</returns>
        /// <exception cref="System.ArgumentException">If the source data index is invalid.</exception>
        public int GetDataIndex(int index) { return Instance.GetDataIndex(index); }
        // IGraph
        /// <summary>
        /// Gets a boolean flag which indicates whether a Graph window is visible.
        /// </summary>
        /// <returns>Is the graph visible and displayed on the TelviRix workspace?</returns>
        public bool IsVisible { get { return Instance.IsVisible; } }
        /// <summary>
        /// Gets the title for the graph as a GraphTitle object.
        /// </summary>
        /// <value>A GraphTitle object.</value>
        public GraphTitle Title { get { return new GraphTitle(Instance.Title); } }
        /// <summary>
        /// Gets a DynamicResultGraph object related to the owning Graph window.
        /// </summary>
        /// <value>Measurement results associated with this graph.</value> 
        public DynamicResultGraph Result { get { return new DynamicResultGraph(Instance.Result); } }
        /// <summary>
        /// Gets an TelviRixInputSelection object related to the owning Graph window. 
        /// </summary>
        /// <value>And enumeration describing the Analyzer input channels associated with this window.</value>
        public TelviRixInputSelection Input { get { return (TelviRixInputSelection)Instance.Input; } }
        /// <summary>
        /// Gets an array of #MeasurementResultTypeEnum objects that contains all the measurement results that can be derived.
        /// </summary>
        /// <value>An array of MeasurementResultTypeEnum objects.</value>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            // Builds a new array on every read, so each call returns a separate array. Changing it
            // does not affect the analyzer, and two reads are never the same reference.
            get
            {
                // A list is used because the source is only enumerated, so its length is not known
                // beforehand.
                List<MeasurementResultTypeEnum> temp = new List<MeasurementResultTypeEnum>();
                // Enumerated fresh on each get. If the analyzer reports no derived types, the loop
                // does not run and the result is an empty array rather than null.
                foreach (var t in Instance.DerivedResultTypes)
                {
                    // Each analyzer-side type is converted to the COM-visible
                    // MeasurementResultTypeEnum one by one, keeping the source order. For example,
                    // three source entries give a three-element array in the same order.
                    temp.Add(t.ToEnum());
                }
                // Copies the list into an array because COM clients receive arrays, not generic
                // lists.
                return temp.ToArray();
            }
	    }
	    /// <summary>
	    /// Gets a collection of all measurement results that can be derived.
	    /// </summary>
	    /// <value>Array of type string, representing all the measurement results that can be derived.</value>
        public string[] DerivedResultTypeNames { get { return Instance.DerivedResultTypeNames; } }
        /// <summary>
        /// Gets a Time object which represents the time (hour minute second) TelviRix made the measurement.
        /// <para>This field will only be valid after TelviRix has created a result.</para>
        /// </summary>
        /// <value>A .Net DateTime object.</value>
        public DateTime TimeStamp { get { return Instance.TimeStamp; } }
        /// <summary>
        /// Gets a string based comment, if present, associated with the graph.
        /// </summary>
        /// <value>Type string, Comments entered by the user.</value>
        public string Message { get { return Instance.Message; } }
        /// <summary>
        /// Displays the graph window.
        /// </summary>
        public void Show() { Instance.Show(); }
        /// <summary>
        /// Saves the graph window as a graphic.
        /// </summary>
        /// <param name="filename">Where to store the graph.</param>
        /// <param name="type">Type of image to save as, either .png or .bmp</param>
        public void Save(string filename, GraphImageType type) { Instance.Save(filename, (DalleVex.API.GraphImageType)type); }
        /// <summary>
        /// Saves the graph window as a graphic.
        /// </summary>
        /// <param name="filename">Where to store the graph.</param>
        /// <param name="type">Type of image to save as, either .png or .bmp</param>
        /// <param name="width">Width of the png</param> 
        /// <param name="height">Height of the png</param>
        public void Save(string filename, GraphImageType type, int width, int height) { Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height); }
        /// <summary>
        /// Generates a report of the graph
        /// </summary>
        /// <param name="fileName">Full path for report file to be created</param>
        /// <param name="format">Format for the report (HTML or CSV)</param>
        /// <exception cref="System.ArgumentException">If the file name is invalid.</exception>
        public void SaveReport(string fileName, ReportExportFormat format) { Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format); }
        /// <summary>
        /// Copies all measurement data to the Windows clipboard. 
        /// </summary>
        public void CopyToClipboard() { Instance.CopyToClipboard(); }
        /// <summary>
        /// Adds a derived result of the specified measurement result type.
        /// </summary>
        /// <param name="derivedResultType">An enumeration representing the type of derived result</param>
        /// <returns>A Graph object for the derived result.</returns>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) { return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType())); }
        /// <summary>
        /// Adds a derived result of the specified measurement result type name.
        /// </summary>
        /// <param name="derivedResultTypeName">Name of the type of derived result</param>
        /// <returns>A Graph object for the derived result.</returns>
        public Graph AddDerivedResult(string derivedResultTypeName) { return new Graph(Instance.AddDerivedResult(derivedResultTypeName)); }
        /// <summary>
        /// Sets the View of the Graph window to the Default zoom/pan state.
        /// </summary>
        public void SetZoomPanToOriginal() { Instance.SetZoomPanToOriginal(); }
        // ISequenceResultGraph
        /// <summary>
        /// Gets/Sets the SequenceResultGraph Name property
        /// </summary>
        /// <value>Name of the result object from TelviRix, "Output Summary 1", "Level vs. Freq" etc.</value>
        /// <returns>Name of the result object from TelviRix, "Output Summary 1", "Level vs. Freq" etc.</returns>
        public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
        /// <summary>
        /// Gets a boolean flag which specifies whether a Graph or Meter is valid, value is true or false.
        /// </summary>
        /// <value>An indicator of the graph state being valid.</value>
        /// <returns>Indicates if the measurement is currently valid and that the object is ready for automation updates.</returns>
        public bool IsValid { get { return Instance.IsValid; } }
        /// <summary>
        /// Gets the view type of the graph.
        /// </summary>
        /// <returns>Enum for type of graph</returns>
        public MeasurementResultTypeEnum ViewType { get { return Instance.ViewType.ToEnum(); } }
        /// <summary>
        /// Gets/Sets the sequence result graph check state.
        /// </summary>
        /// <value>A boolean flag which specifies whether a Graph is checked in the TelviRix GUI, value is true or false.</value>
        /// <returns>Indicates if the object's check state is currently checked.</returns>
        public bool Checked { get { return Instance.Checked; } set { Instance.Checked = value; } }
        /// <summary>
        /// Gets a boolean flag which indicates whether a graph is a source result.
        /// </summary>
        /// <value>A flag set if the object is a "source".</value>
        /// <returns>If the object is a source object.</returns>
        public bool IsSource { get { return Instance.IsSource; } }
        /// <summary>
        /// Gets the sequence result graph derived state.
        /// </summary>
        /// <value>A boolean flag which specifies whether a Graph is derived, value is true or false.</value>
        /// <returns>Indicates if the object is derived.</returns>
        public bool IsDerived { get { return Instance.IsDerived; } }
	    // IDockableWindowBase
        /// <summary>
        /// Gets whether window is docked or undocked
        /// </summary>
        /// <value>True if the object layout in the workspace tree is docked</value>
        /// <returns>Reads whether window is docked or undocked</returns>
        public bool IsDocked { get { return Instance.IsDocked; } }
        /// <summary>
        /// Dock/Reattach the object's layout in the workspace.
        /// </summary>
        /// <remarks>The object must first be undocked.</remarks>        
        public void Dock() { Instance.Dock(); }
        /// <summary>
        /// Undocks the object's layout from the TelviRix workspace
        /// </summary>
        public void Undock() { Instance.Undock(); }
	    // IXYGraphExport
        /// <summary>
        /// Gets all of the export specification names. 
        /// </summary>
        /// <value>An array of strings.</value>
        public string[] ExportDataSpecifications { get { return Instance.ExportDataSpecifications; } }
        /// <summary>
        /// Gets/Sets the name of the active export specification to use for exporting data.
        /// </summary>
        /// <value>Type string, name of the export specification.</value>
        public string ExportSpecification { get { return Instance.ExportSpecification; } set { Instance.ExportSpecification = value; } }
        /// <summary>
        /// Creates a new XY export specification.
        /// </summary>
        /// <returns>An XyDataExportSpecification object.</returns>
        public XyDataExportSpecification CreateExportSpecification() { return new XyDataExportSpecification(Instance.CreateExportSpecification()); }
        /// <summary>
        /// Exports the data acording to the then active #XYExportSpecification.
        /// </summary> 
        /// <param name="fileName">Name of the destination file.</param>
        /// <param name="xUnit">The type of X-axis unit to convert the exported values to.</param>
        /// <param name="yUnit">The type of Y-axis unit to convert the exported values to.</param>
        public void ExportData(string fileName, string xUnit, string yUnit) { Instance.ExportData(fileName, xUnit, yUnit); }
        /// <summary>
        /// Exports the data acording to the then active #XYExportSpecification.
        /// </summary> 
        /// <param name="fileName">Name of the destination file.</param>
        /// <param name="xUnit">The type of X-axis unit to convert the exported values to.</param>
        /// <param name="yUnit">The type of Y-axis unit to convert the exported values to.</param>
        /// <param name="dataType">An enumeration representing the type of source data to export</param>
        /// <param name="dataIndex">Zero-indexed value of the data to export</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) { Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex); }
        /// <summary>
        /// Exports the data acording to the then active #XYExportSpecification.
        /// </summary> 
        /// <param name="fileName">Name of the destination file.</param>
        /// <param name="xUnit">The type of X-axis unit to convert the exported values to.</param>
        /// <param name="yUnit">The type of Y-axis unit to convert the exported values to.</param>
        /// <param name="dataType">An enumeration representing the type of source data to export</param>
        /// <param name="dataIndex">Zero-indexed value of the data to export</param>
        /// <param name="axis">Vertical axis to operate on</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) { Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis); }
        /// <summary>
        /// Exports the data acording to the then active #XYExportSpecification.
        /// </summary> 
        /// <param name="fileName">Name of the destination file.</param>
        /// <param name="xUnit">The type of X-axis unit to convert the exported values to.</param>
        /// <param name="yUnit">The type of Y-axis unit to convert the exported values to.</param>
        /// <param name="dataType">An enumeration representing the type of source data to export</param>
        /// <param name="dataIndex">Zero-indexed value of the data to export</param>
        /// <param name="axis">Vertical axis to operate on</param>
        /// <param name="append">True to append, false to overwrite the existing file.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) { Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append); }
        /// <summary>
        /// Loads an export specification from a file.
        /// </summary>
        /// <param name="fileName">Name of the file holding the export specification.</param>
        /// <param name="replaceIfExists">True to replace an existing specification of the same name.</param>
        /// <returns>An XyDataExportSpecification object.</returns>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) { return new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists)); }
        /// <summary>
        /// Exports the data acording to the specified export specification.
        /// </summary>
        /// <param name="fileName">Name of the destination file (*.txt)</param>
        /// <param name="exportSpecification">Name of a previously created specification.</param>
        /// <exception cref="System.ArgumentException">If the file name is invalid.</exception>
        /// <exception cref="System.IO.FileNotFoundException">If the file name is not found.</exception>
        public void ExportData(string fileName, string exportSpecification) { Instance.ExportData(fileName, exportSpecification); }
	    // IXYGraphDataImport
        /// <summary>
        /// Creates an XYImportData object for importable units.
        /// </summary>
        /// <param name="xUnit">Type string, X-axis unit to convert to</param>
        /// <param name="yUnit">Type string, Y-axis unit to conver to</param>
        /// <returns>An XYImportData object for the specified units.</returns>
        /// <exception cref="System.ArgumentException">If the importable graph is not found.</exception> 
        public XYImportData CreateImportDataObject(string xUnit, string yUnit) { return new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit)); }
        /// <summary>
        /// Asserts the specified data for the series based on the importable units
        /// </summary>
        /// <param name="importData">An XYImportData object.</param>
        /// <exception cref="System.ArgumentException">If the importable graph is not found, or if the data is invalid.</exception>  
        public void ImportData(XYImportData importData) { Instance.ImportData(importData.Instance); }
        /// <summary>
        /// Asserts the specified data for the series based on the importable units
        /// </summary>
        /// <param name="fileName">Name of file to import.</param>
        /// <param name="axis">The axis to import data to.</param>
        /// <exception cref="System.ArgumentException">If the importable graph is not found, or if the file is invalid.</exception>
        /// <exception cref="System.IO.FileNotFoundException">If the file name is not found.</exception>
        public void ImportData(string fileName, VerticalAxis axis) { Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis); }
        //IDerivedResult
        /// <summary>
        /// Gets the Graph whose statistics data is the basis for the currently selected derived result
        /// </summary>
        /// <value>A Graph object which is the basis for the currently selected derived result</value>
        public Graph Source { get { return new Graph(Instance.Source); } }
	}
}
