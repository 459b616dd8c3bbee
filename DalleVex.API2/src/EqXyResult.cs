using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <Summary>
    /// Defines an API object that represents an EQ XY Results in the 
    /// Sequence Analyzer.
    /// </Summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class EqXyResult
    {
        internal readonly IEqXyResult Instance;
        internal EqXyResult( IEqXyResult instance )
        {
            Instance = instance;
        }
        /// <Summary>
        /// Gets the DataTraces that are part of this XY.
        /// </Summary>
        public EqXyResultDataTraceCollection Traces
        {
            get { return new EqXyResultDataTraceCollection( Instance.Traces ); }
        }
        /// <Summary>
        /// Determines whether limits tracking the first input trace.
        /// </Summary>
        public bool TrackFirstLimitChannel
        {
            get { return Instance.TrackFirstLimitChannel; }
            set { Instance.TrackFirstLimitChannel = value; }
        }
        /// <Summary>
        /// Gets a Lower Limit for this graph. Will be set to null if no Limit 
        /// exists.
        /// </Summary>
        public GraphLimit LowerLimit
        {
            get { return new GraphLimit( Instance.LowerLimit ); }
        }
        /// <Summary>
        /// Gets a Upper Limit for this graph. Will be set to null if no Limit 
        /// exists.
        /// </Summary>
        public GraphLimit UpperLimit
        {
            get { return new GraphLimit( Instance.UpperLimit ); }
        }
        /// <Summary>
        /// Gets a Lower Limit operating on right axis data for this graph. Will 
        /// be set to null if no limit exits.
        /// </Summary>
        public GraphLimit LowerLimitRight
        {
            get { return new GraphLimit( Instance.LowerLimitRight ); }
        }
        /// <Summary>
        /// Gets a Upper Limit operating on right axis data for this graph. Will 
        /// be set to null if no limit exits.
        /// </Summary>
        public GraphLimit UpperLimitRight
        {
            get { return new GraphLimit( Instance.UpperLimitRight ); }
        }
        /// <Summary>
        /// Gets or sets the Failure condition criterion of this Result Object.
        /// </Summary>
        public FailureConditionType FailureCondition
        {
            get { return Instance.FailureCondition; }
            set { Instance.FailureCondition = value; }
        }
        /// <Summary>
        /// Clears all the Graph Limits defined in this graph.
        /// </Summary>
        public void ClearLimits( )
        {
            Instance.ClearLimits( );
        }
        /// <Summary>
        /// Gets or sets whether the application's data 
        /// cursor is visible or not.
        /// </Summary>
        public bool ShowCursors
        {
            get { return Instance.ShowCursors; }
            set { Instance.ShowCursors = value; }
        }
        /// <Summary>
        /// Gets the Delta Cursor on this graph.
        /// </Summary>
        public DeltaCursor DeltaCursor
        {
            get { return new DeltaCursor( Instance.DeltaCursor ); }
        }
        /// <Summary>
        /// Gets the primary Cursor on this graph.
        /// </Summary>
        public XYCursor PrimaryCursor
        {
            get { return new XYCursor( Instance.PrimaryCursor ); }
        }
        /// <Summary>
        /// Gets the secondary Cursor on this graph.
        /// </Summary>
        public XYCursor SecondaryCursor
        {
            get { return new XYCursor( Instance.SecondaryCursor ); }
        }
        /// <Summary>
        /// Gets left vertical axis on this graph.
        /// </Summary>
        public GraphAxis LeftAxis
        {
            get { return new GraphAxis( Instance.LeftAxis ); }
        }
        /// <Summary>
        /// Gets the right vertical axis on this graph.
        /// </Summary>
        public GraphAxis RightAxis
        {
            get { return new GraphAxis( Instance.RightAxis ); }
        }
        /// <Summary>
        /// Gets a value indicating whether or not a separate right axis result 
        /// has been defined.
        /// </Summary>
        public bool IsRightAxisResultDefined
        {
            get { return Instance.IsRightAxisResultDefined; }
        }
        /// <Summary>
        /// Returns the Graphable result used for the right axis. May be null.
        /// </Summary>
        public DynamicResultGraph RightAxisResult
        {
            get { return new DynamicResultGraph( Instance.RightAxisResult ); }
        }
        /// <Summary>
        /// Gets a value indicating whether or not this graph is a right axis 
        /// result.
        /// </Summary>
        public bool IsRightAxisResult
        {
            get { return Instance.IsRightAxisResult; }
        }
        /// <Summary>
        /// Gets the current Vertical Axis Setting on this graph.
        /// </Summary>
        public VerticalAxis VerticalAxisType
        {
            get { return Instance.VerticalAxisType; }
        }
        /// <Summary>
        /// Retrieves the data from the graph for the specified channel in the 
        /// units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="xUnit">The X-axis units for the data points.</param>
        /// <param name="yUnit">The Y-axis units for the data points.</param>
        /// <param name="axis">This parameter is ignored for MeasurementResultType.FFT, 
        ///                   MeasurementResultType.ImdFFT, MeasurementResultType.ThdNFFT, 
        ///                   MeasurementResultType.Hist, MeasurementResultType.PowerSpectrum, 
        ///                   and MeasurementResultType.DCMeasurement graph types.</param>
        /// <returns>Pairs of (X,Y...) values representing the specified trace.</returns>
        public GraphPoint[] GetValues( InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetValues( ch, xUnit, yUnit, axis);
        }
        /// <Summary>
        /// Retrieves the data from the graph for the specified channel in the units of 
        /// the axis. The unit scales will automatically be selected.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="xUnit">The X-axis units for the data points.</param>
        /// <param name="yUnit">The Y-axis units for the data points.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Pairs of (X,Y...) values representing the specified trace.</returns>
        public GraphPoint[] GetValues( int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetValues( ch, xUnit, yUnit, axis);
        }
        /// <Summary>
        /// Retrieves the data from the graph for the specified channel in the units of 
        /// the axis. The unit scales will automatically be selected.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Pairs of (X,Y...) values representing the specified trace.</returns>
        public GraphPoint[] GetValues( InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetValues( ch, axis);
        }
        /// <Summary>
        /// Retrieves the data from the graph for the specified channel in the 
        /// units of the axis. The unit scales will automatically be selected.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Pairs of (X,Y...) values representing the specified trace.</returns>
        public GraphPoint[] GetValues( int ch, VerticalAxis axis)
        {
            return Instance.GetValues( ch, axis);
        }
        /// <Summary>
        /// This method is useful for tables and bar graphs that present string 
        /// values along one or more axes. Retrieves the data from the graph 
        /// for the specified channel in the units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="xUnit">The X-axis units for the data points.</param>
        /// <param name="yUnit">The Y-axis units for the data points.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Pairs of (X,Y...) values representing the specified trace.</returns>
        public GraphStringPoint[] GetText( InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText( ch, xUnit, yUnit, axis);
        }
        /// <Summary>
        /// This method is useful for tables and bar graphs that present string 
        /// values along one or more axes. Retrieves the data from the graph 
        /// for the specified channel in the units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="xUnit">The X-axis units for the data points.</param>
        /// <param name="yUnit">The Y-axis units for the data points.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Pairs of (X,Y...) values representing the specified trace.</returns>
        public GraphStringPoint[] GetText( int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText( ch, xUnit, yUnit, axis);
        }
        /// <Summary>
        /// This method is useful for tables and bar graphs that present string 
        /// values along one or more axes. Retrieves the data from the graph 
        /// for the specified channel in the units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Pairs of (X,Y...) values representing the specified trace.</returns>
        public GraphStringPoint[] GetText( InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetText( ch, axis);
        }
        /// <Summary>
        /// This method is useful for tables and bar graphs that present string 
        /// values along one or more axes. Retrieves the data from the graph 
        /// for the specified channel in the units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Pairs of (X,Y...) values representing the specified trace.</returns>
        public GraphStringPoint[] GetText( int ch, VerticalAxis axis)
        {
            return Instance.GetText( ch, axis);
        }
        /// <Summary>
        /// Retrieves the X values from the graph for the specified channel in 
        /// the units of the axis. The unit scales will automatically be 
        /// selected.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>X Values representing the specified trace.</returns>
        public double[] GetXValues( int ch, VerticalAxis axis)
        {
            return Instance.GetXValues( ch, axis);
        }
        /// <Summary>
        /// Retrieves the X values from the graph for the specified channel in 
        /// the units of the axis. The unit scales will automatically be 
        /// selected.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="unit">The X-axis units for the data points.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>X Values representing the specified trace.</returns>
        public double[] GetXValues( int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXValues( ch, unit, axis);
        }
        /// <Summary>
        /// Retrieves the X values from the graph for the specified channel in 
        /// the units of the axis. The unit scales will automatically be 
        /// selected.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>X Values representing the specified trace.</returns>
        public double[] GetXValues( InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetXValues( ch, axis);
        }
        /// <Summary>
        /// Retrieves the x values from the graph for the specified channel in 
        /// the units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="unit">The X-axis units for the data points.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>X Values representing the specified trace.</returns>
        public double[] GetXValues( InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXValues( ch, unit, axis);
        }
        /// <Summary>
        /// This method is useful for tables and bar graphs that present string 
        /// values along one or more axes. Retrieves the X values from the 
        /// graph for the specified channel in the units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>X Values representing the specified trace.</returns>
        public string[] GetXText( int ch, VerticalAxis axis)
        {
            return Instance.GetXText( ch, axis);
        }
        /// <Summary>
        /// This method is useful for tables and bar graphs that present string 
        /// values along one or more axes. Retrieves the X values from the 
        /// graph for the specified channel in the units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="unit">The X-axis units for the data points.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>X Values representing the specified trace.</returns>
        public string[] GetXText( int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXText( ch, unit, axis);
        }
        /// <Summary>
        /// This method is useful for tables and bar graphs that present string 
        /// values along one or more axes. Retrieves the X values from the 
        /// graph for the specified channel in the units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>X Values representing the specified trace.</returns>
        public string[] GetXText( InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetXText( ch, axis);
        }
        /// <Summary>
        /// This method is useful for tables and bar graphs that present string 
        /// values along one or more axes. Retrieves the X values from the 
        /// graph for the specified channel in the units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="unit">The X-axis units for the data points.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>X Values representing the specified trace.</returns>
        public string[] GetXText( InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXText( ch, unit, axis);
        }
        /// <Summary>
        /// Retrieves the Y values from the graph for the specified channel in 
        /// the units of the axis. The unit scales will automatically be 
        /// selected.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Y Values representing the specified trace.</returns>
        public double[] GetYValues( int ch, VerticalAxis axis)
        {
            return Instance.GetYValues( ch, axis);
        }
        /// <Summary>
        /// Retrieves the Y values from the graph for the specified channel in 
        /// the units of the axis. The unit scales will automatically be 
        /// selected.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="unit">The Y-axis units for the data points.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Y Values representing the specified trace.</returns>
        public double[] GetYValues( int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYValues( ch, unit, axis);
        }
        /// <Summary>
        /// Retrieves the Y values from the graph for the specified channel in 
        /// the units of the axis. The unit scales will automatically be 
        /// selected.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Y Values representing the specified trace.</returns>
        public double[] GetYValues( InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetYValues( ch, axis);
        }
        /// <Summary>
        /// Retrieves the Y values from the graph for the specified channel in 
        /// the units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="unit">The Y-axis units for the data points.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Y Values representing the specified trace.</returns>
        public double[] GetYValues( InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYValues( ch, unit, axis);
        }
        /// <Summary>
        /// This method is useful for tables and bar graphs that present string 
        /// values along one or more axes. Retrieves the Y values from the 
        /// graph for the specified channel in the units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Y Values representing the specified trace.</returns>
        public string[] GetYText( int ch, VerticalAxis axis)
        {
            return Instance.GetYText( ch, axis);
        }
        /// <Summary>
        /// This method is useful for tables and bar graphs that present string 
        /// values along one or more axes. Retrieves the Y values from the 
        /// graph for the specified channel in the units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="unit">The Y-axis units for the data points.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Y Values representing the specified trace.</returns>
        public string[] GetYText( int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYText( ch, unit, axis);
        }
        /// <Summary>
        /// This method is useful for tables and bar graphs that present string 
        /// values along one or more axes. Retrieves the Y values from the 
        /// graph for the specified channel in the units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Y Values representing the specified trace.</returns>
        public string[] GetYText( InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetYText( ch, axis);
        }
        /// <Summary>
        /// This method is useful for tables and bar graphs that present string 
        /// values along one or more axes. Retrieves the Y values from the 
        /// graph for the specified channel in the units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="unit">The Y-axis units for the data points.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Y Values representing the specified trace.</returns>
        public string[] GetYText( InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYText( ch, unit, axis);
        }
        /// <Summary>
        /// This is provided to support Swept XY Results for backwards 
        /// compatibility. Retrieves the X values for all acquisitions from 
        /// the graph for the specified channel in the units of the axis. The 
        /// unit scales will automatically be selected.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>X values representing the all acquisitions for the specified channel.</returns>
        public double[] GetAllXValues( int ch, VerticalAxis axis)
        {
            return Instance.GetAllXValues( ch, axis);
        }
        /// <Summary>
        /// This is provided to support Swept XY Results for backwards 
        /// compatibility. Retrieves the X values for all acquisitions from 
        /// the graph for the specified channel in the units of the axis. The 
        /// unit scales will automatically be selected.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="unit">The X-axis units for the data points.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>X values representing the all acquisitions for the specified channel.</returns>
        public double[] GetAllXValues( int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllXValues( ch, unit, axis);
        }
        /// <Summary>
        /// This is provided to support Swept XY Results for backwards 
        /// compatibility. Retrieves the X values for all acquisitions from 
        /// the graph for the specified channel in the units of the axis. The 
        /// unit scales will automatically be selected.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>X values representing the all acquisitions for the specified channel.</returns>
        public double[] GetAllXValues( InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetAllXValues( ch, axis);
        }
        /// <Summary>
        /// This is provided to support Swept XY Results for backwards 
        /// compatibility. Retrieves the X values for all acquisitions from 
        /// the graph for the specified channel in the units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="unit">The X-axis units for the data points.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>X values representing the all acquisitions for the specified channel.</returns>
        public double[] GetAllXValues( InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllXValues( ch, unit, axis);
        }
        /// <Summary>
        /// This is provided to support Swept XY Results for backwards 
        /// compatibility. Retrieves the Y values for all acquisitions from 
        /// the graph for the specified channel in the units of the axis. The 
        /// unit scales will automatically be selected.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Y values representing the all acquisitions for the specified channel.</returns>
        public double[] GetAllYValues( int ch, VerticalAxis axis)
        {
            return Instance.GetAllYValues( ch, axis);
        }
        /// <Summary>
        /// This is provided to support Swept XY Results for backwards 
        /// compatibility. Retrieves the Y values for all acquisitions from 
        /// the graph for the specified channel in the units of the axis. The 
        /// unit scales will automatically be selected.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="unit">The Y-axis units for the data points.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Y values representing the all acquisitions for the specified channel.</returns>
        public double[] GetAllYValues( int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllYValues( ch, unit, axis);
        }
        /// <Summary>
        /// This is provided to support Swept XY Results for backwards 
        /// compatibility. Retrieves the y values for all acquisitions from 
        /// the graph for the specified channel in the units of the axis. The 
        /// unit scales will automatically be selected.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>Y values representing the all acquisitions for the specified channel.</returns>
        public double[] GetAllYValues( InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetAllYValues( ch, axis);
        }
        /// <Summary>
        /// This is provided to support Swept XY Results for backwards 
        /// compatibility. Retrieves the y values for all acquisitions from 
        /// the graph for the specified channel in the units of the axis.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <param name="unit">The Y-axis units for the data points.</param>
        /// <param name="axis">The axis to retrieve.</param>
        /// <returns>y values representing the all acquisitions for the specified channel.</returns>
        public double[] GetAllYValues( InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllYValues( ch, unit, axis);
        }
        /// <Summary>
        /// Exports the chart data for the specified channel(s) to a file using the 
        /// specified export specification.
        /// </Summary>
        /// <param name="fileName">The file to create with the exported data.</param>
        /// <param name="exportSpecification">The export specification to utilize.</param>
        /// <param name="selectedChannels">The selected channels.</param>
        /// <param name="dataType">The source data type.</param>
        /// <param name="dataIndex">The source data index.</param>
        public void ExportData( string fileName,  string exportSpecification,  bool[] selectedChannels,  SourceDataType dataType,  int dataIndex)
        {
            Instance.ExportData( fileName, exportSpecification, selectedChannels, dataType, dataIndex);
        }
        /// <Summary>
        /// Exports the chart data for the specified channel(s) to a file using the 
        /// specified export specification.
        /// </Summary>
        /// <param name="fileName">A string containing the filename of the export file
        ///                      to be created.
        ///                      Example: "c:\My Documents\xydata.txt"</param>
        /// <param name="exportSpecification">The export specification to utilize.</param>
        /// <param name="selectedChannels">An array of booleans representing the channel numbers
        ///                             to be exported.</param>
        /// <param name="dataType">The source data type.</param>
        /// <param name="dataIndex">The source data index.</param>
        /// <param name="axis">Which axis to export data from.</param>
        public void ExportData( string fileName,  string exportSpecification,  bool[] selectedChannels,  SourceDataType dataType,  int dataIndex, VerticalAxis axis)
        {
            Instance.ExportData( fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
        }
        /// <Summary>
        /// Exports the chart data for the specified channel(s) to a file using the 
        /// specified export specification.
        /// </Summary>
        /// <param name="fileName">A string containing the filename of the export file
        ///                      to be created.
        ///                      Example: "c:\My Documents\xydata.txt"</param>
        /// <param name="exportSpecification">The export specification to utilize.</param>
        /// <param name="selectedChannels">An array of booleans representing the channel numbers
        ///                             to be exported.</param>
        /// <param name="dataType">The source data type.</param>
        /// <param name="dataIndex">The source data index.</param>
        /// <param name="axis">Which axis to export data from.</param>
        /// <param name="append">Append if true otherwise it will overwrite the existing file.</param>
        public void ExportData( string fileName,  string exportSpecification,  bool[] selectedChannels,  SourceDataType dataType,  int dataIndex,  VerticalAxis axis, bool append)
        {
            Instance.ExportData( fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
        }
        /// <Summary>
        /// Sets whether the specified channel is visible on the graph.
        /// </Summary>
        /// <param name="ch">The channel to set.</param>
        /// <param name="visible">If true, the channel is shown.</param>
        public void SetChannelVisible( InputChannelIndex ch,  bool visible)
        {
            Instance.SetChannelVisible( ch, visible);
        }
        /// <Summary>
        /// Sets whether the specified channel is visible on the graph.
        /// </Summary>
        /// <param name="ch">The channel to set.</param>
        /// <param name="visible">If true, the channel is shown.</param>
        public void SetChannelVisible( int ch,  bool visible)
        {
            Instance.SetChannelVisible( ch, visible);
        }
        /// <Summary>
        /// Determines if the the Y values of the graph for the specified 
        /// channel are visible.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <returns>If true, channel is visible.</returns>
        public bool GetChannelVisible( InputChannelIndex ch)
        {
            return Instance.GetChannelVisible( ch);
        }
        /// <Summary>
        /// Determines if the the Y values of the graph for the specified 
        /// channel are visible.
        /// </Summary>
        /// <param name="ch">The channel to query.</param>
        /// <returns>If true, channel is visible.</returns>
        public bool GetChannelVisible( int ch)
        {
            return Instance.GetChannelVisible( ch);
        }
        /// <Summary>
        /// Defines a Secondary result from this graph on the right axis.
        /// </Summary>
        /// <param name="resultType">The result type to define.</param>
        public void DefineRightAxisResult( MeasurementResultType resultType)
        {
            Instance.DefineRightAxisResult( resultType);
        }
        /// <Summary>
        /// Defines a Secondary result from this graph on the right axis.
        /// </Summary>
        /// <param name="resultType">The result type to define.</param>
        /// <param name="input">Determines which input this result is on. Optional.</param>
        public void DefineRightAxisResult( MeasurementResultType resultType, TelviRixInputSelection input)
        {
            Instance.DefineRightAxisResult( resultType, input);
        }
        /// <Summary>
        /// Clears the right axis result.
        /// </Summary>
        public void ClearRightAxisResult( )
        {
            Instance.ClearRightAxisResult( );
        }
        /// <Summary>
        /// Defines a derived result from a right axis result and attaches it to this graph.
        /// </Summary>
        /// <param name="sourceResultType">The result type on the source graph.</param>
        /// <param name="derivedResultType">The result type to define on this result.</param>
        public void DefineDerivedRightAxisResult( MeasurementResultType sourceResultType, MeasurementResultType derivedResultType)
        {
            Instance.DefineDerivedRightAxisResult( sourceResultType, derivedResultType);
        }
        /// <Summary>
        /// Defines a derived result from a right axis result and attaches it to this graph.
        /// </Summary>
        /// <param name="sourceResultType">The result type on the source graph.</param>
        /// <param name="sourceResultInput">The input of the source result. Optional.</param>
        /// <param name="derivedResultType">The result type to define on this result.</param>
        public void DefineDerivedRightAxisResult( MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType)
        {
            Instance.DefineDerivedRightAxisResult( sourceResultType, sourceResultInput, derivedResultType);
        }
        /// <Summary>
        /// Returns the X axis settings object.
        /// </Summary>
        public GraphAxis XAxis
        {
            get { return new GraphAxis( Instance.XAxis ); }
        }
        /// <Summary>
        /// Returns the Y axis settings object.
        /// </Summary>
        public GraphAxis YAxis
        {
            get { return new GraphAxis( Instance.YAxis ); }
        }
        /// <Summary>
        /// Enables or disables the display of the graph's legend.
        /// </Summary>
        public bool LegendVisible
        {
            get { return Instance.LegendVisible; }
            set { Instance.LegendVisible = value; }
        }
        /// <Summary>
        /// Gets or sets whether or not data point markers are drawn.
        /// </Summary>
        public bool ShowMarkers
        {
            get { return Instance.ShowMarkers; }
            set { Instance.ShowMarkers = value; }
        }
        /// <Summary>
        /// Gets or sets if the X labels are drawn on the graph.
        /// </Summary>
        public bool ShowXLabels
        {
            get { return Instance.ShowXLabels; }
            set { Instance.ShowXLabels = value; }
        }
        /// <Summary>
        /// Gets or sets if the Y labels are drawn on the graph.
        /// </Summary>
        public bool ShowYLabels
        {
            get { return Instance.ShowYLabels; }
            set { Instance.ShowYLabels = value; }
        }
        /// <Summary>
        /// Determines the visibility of limit indicators on the graph.
        /// </Summary>
        public ShowIndicatorsType ShowIndicators
        {
            get { return Instance.ShowIndicators; }
            set { Instance.ShowIndicators = value; }
        }
        /// <Summary>
        /// Gets the number of acquisitions to obtain before the measurement is considered complete.
        /// </Summary>
        public int AcquisitionCount
        {
            get { return Instance.AcquisitionCount; }
        }
        /// <Summary>
        /// Gets or sets the number of graph points are read or displayed. 
        /// The value may be set to a custom value. To avoid requesting a value that is not available for 
        /// the current system settings use the NumberOfDataPointsCount property instead.
        /// </Summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get { return Instance.NumberOfDataPoints; }
            set { Instance.NumberOfDataPoints = value; }
        }
        /// <Summary>
        /// Gets or sets the number of graph points are read or displayed.
        /// </Summary>
        public int NumberOfDataPointsCount
        {
            get { return Instance.NumberOfDataPointsCount; }
            set { Instance.NumberOfDataPointsCount = value; }
        }
        /// <Summary>
        /// Gets the number of channels that can be displayed in the graph.
        /// </Summary>
        public int ChannelCount
        {
            get { return Instance.ChannelCount; }
        }
        /// <Summary>
        /// Gets the list of names of the channels that can be displayed in the graph.
        /// </Summary>
        public string[] ChannelNames
        {
            get { return Instance.ChannelNames; }
        }
        /// <Summary>
        /// Adjust the graph's range so all data is visible.
        /// </Summary>
        public void FitDataToView( )
        {
            Instance.FitDataToView( );
        }
        /// <Summary>
        /// Gets a collection of styles used to draw the data.
        /// </Summary>
        /// <param name="dataType">The source data type.</param>
        /// <param name="dataIndex">The source data index for the specified type.</param>
        /// <param name="axis">Which axis to retrieve style information.</param>
        /// <returns>Collection of XYTraceAppearance objects.</returns>
        public XYTraceStyleCollection GetTraceStyles( SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return new XYTraceStyleCollection( Instance.GetTraceStyles( dataType, dataIndex, axis));
        }
        /// <Summary>
        /// Clears owned data from the specified data set(s).
        /// </Summary>
        /// <param name="index">The data set to clear.</param>
        public void ClearData( int index)
        {
            Instance.ClearData( index);
        }
        /// <Summary>
        /// Clears owned data from the specified data set(s).
        /// </Summary>
        /// <param name="dataType">The type of the data to clear.</param>
        /// <param name="index">The index of the data to clear.</param>
        public void ClearData( SourceDataType dataType, int index)
        {
            Instance.ClearData( dataType, index);
        }
        /// <Summary>
        /// Returns the type of the data for a given index in the same order as returned from TelviRix.
        /// </Summary>
        /// <param name="index">The index of the type to query.</param>
        /// <returns>The type of data associated with the index.</returns>
        public SourceDataType GetDataType( int index)
        {
            return Instance.GetDataType( index);
        }
        /// <Summary>
        /// Returns the index for a given type of the data for a given index in the same order as returned from TelviRix.
        /// </Summary>
        /// <param name="index">The index of the data index to query.</param>
        /// <returns>The source data index associated with the index into TelviRix.</returns>
        public int GetDataIndex( int index)
        {
            return Instance.GetDataIndex( index);
        }
        /// <Summary>
        /// Indicates whether or not this is visible in the TelviRix
        /// </Summary>
        public bool IsVisible
        {
            get { return Instance.IsVisible; }
        }
        /// <Summary>
        /// Gets the collection of parts that make up the graph title.
        /// </Summary>
        public GraphTitle Title
        {
            get { return new GraphTitle( Instance.Title ); }
        }
        /// <Summary>
        /// Gets the associated Result if this graph wraps a result. Can be null if there is no measurement data available.
        /// </Summary>
        public DynamicResultGraph Result
        {
            get { return new DynamicResultGraph( Instance.Result ); }
        }
        /// <Summary>
        /// Gets the Input for which this Graph is a Result.
        /// </Summary>
        public TelviRixInputSelection Input
        {
            get { return Instance.Input; }
        }
        /// <Summary>
        /// Gets the collection of derived results that can be placed in this graph. 
        /// </Summary>
        public MeasurementResultType[] DerivedResultTypes
        {
            get { return Instance.DerivedResultTypes; }
        }
        /// <Summary>
        /// Gets the name of the allowed derived results that can be added to this graph.
        /// </Summary>
        public string[] DerivedResultTypeNames
        {
            get { return Instance.DerivedResultTypeNames; }
        }
        /// <Summary>
        /// Gets the timestamp of when this data was taken.
        /// </Summary>
        public DateTime TimeStamp
        {
            get { return Instance.TimeStamp; }
        }
        /// <Summary>
        /// Gets a message that gets assigned if there was a problem with the test.
        /// </Summary>
        public string Message
        {
            get { return Instance.Message; }
        }
        /// <Summary>
        /// Shows this APGraphBase by bringing it to the foreground and making it visible.
        /// </Summary>
        public void Show( )
        {
            Instance.Show( );
        }
        /// <Summary>
        /// Saves the graph to an image file.
        /// </Summary>
        /// <param name="filename">An absolute or relative path of the image to save. Relative paths will be resolved relative to the current save directory.</param>
        /// <param name="type">The file format to save to.</param>
        public void Save( string filename, GraphImageType type)
        {
            Instance.Save( filename, type);
        }
        /// <Summary>
        /// Saves the graph to an image file with the specified width and height
        /// </Summary>
        /// <param name="filename">An absolute or relative path of the image to save. Relative paths will be resolved relative to the current save directory.</param>
        /// <param name="type">The file format to save to.</param>
        /// <param name="width">The width in pixels</param>
        /// <param name="height">The height in pixels</param>
        public void Save( string filename, GraphImageType type, int width, int height)
        {
            Instance.Save( filename, type, width, height);
        }
        /// <Summary>
        /// Saves the graph to a report file
        /// </Summary>
        /// <param name="fileName">An absolute or relative path of the report to save. Relative paths will be resolved relative to the current save directory.</param>
        /// <param name="format">The file format to save to.</param>
        public void SaveReport( string fileName, ReportExportFormat format)
        {
            Instance.SaveReport( fileName, format);
        }
        /// <Summary>
        /// Copies this graph image to the windows clipboard.
        /// </Summary>
        public void CopyToClipboard( )
        {
            Instance.CopyToClipboard( );
        }
        /// <Summary>
        /// Defines a graphable derived result from this graph and attaches it.
        /// </Summary>
        /// <param name="derivedResultType">The result type to define on this result.</param>
        /// <returns>An Graph object that references the derived result which was added.</returns>
        public Graph AddDerivedResult( MeasurementResultType derivedResultType)
        {
            return new Graph( Instance.AddDerivedResult( derivedResultType));
        }
        /// <Summary>
        /// Defines a graphable derived result from this graph and attaches it.
        /// </Summary>
        /// <param name="derivedResultTypeName">The name of the result type as used in the UI.</param>
        /// <returns>An Graph object that references the derived result which was added.</returns>
        public Graph AddDerivedResult( string derivedResultTypeName)
        {
            return new Graph( Instance.AddDerivedResult( derivedResultTypeName));
        }
        /// <Summary>
        /// Restores the zoom and pan settings for a graph to its original view.
        /// </Summary>
        public void SetZoomPanToOriginal( )
        {
            Instance.SetZoomPanToOriginal( );
        }
        /// <Summary>
        /// Gets or sets the name of this Sequence Graph.
        /// </Summary>
        public string Name
        {
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }
        /// <Summary>
        /// Gets whether or not this result has valid data, i.e. last 
        /// acquisition completed successfully.
        /// </Summary>
        public bool IsValid
        {
            get { return Instance.IsValid; }
        }
        /// <Summary>
        /// Gets the result type represented by this Sequence Result.
        /// </Summary>
        public MeasurementResultType ViewType
        {
            get { return Instance.ViewType; }
        }
        /// <Summary>
        /// Gets or sets whether or not this graph is exported.
        /// </Summary>
        public bool Checked
        {
            get { return Instance.Checked; }
            set { Instance.Checked = value; }
        }
        /// <Summary>
        /// Gets whether or not this object is a source result.
        /// </Summary>
        public bool IsSource
        {
            get { return Instance.IsSource; }
        }
        /// <Summary>
        /// Gets whether or not this object is a derived result.
        /// </Summary>
        public bool IsDerived
        {
            get { return Instance.IsDerived; }
        }
        /// <Summary>
        /// Gets whether or not this window is currently docked in TelviRix.
        /// </Summary>
        public bool IsDocked
        {
            get { return Instance.IsDocked; }
        }
        /// <Summary>
        /// Docks this window in TelviRix.
        /// </Summary>
        public void Dock( )
        {
            Instance.Dock( );
        }
        /// <Summary>
        /// Undocks this window in TelviRix.
        /// </Summary>
        public void Undock( )
        {
            Instance.Undock( );
        }
        /// <Summary>
        /// Gets a list of export specifications supported by this graph.
        /// </Summary>
        public string[] ExportDataSpecifications
        {
            get { return Instance.ExportDataSpecifications; }
        }
        /// <Summary>
        /// Gets or sets the export specification to be used when exporting.
        /// </Summary>
        public string ExportSpecification
        {
            get { return Instance.ExportSpecification; }
            set { Instance.ExportSpecification = value; }
        }
        /// <Summary>
        /// Creates a new XYDataExportSpecification instance. The specification can be modified 
        /// then loaded using the LoadExportSpecification method. This method returns the current 
        /// export setting from TelviRix.
        /// </Summary>
        /// <returns>An IXYDataExportSpecification object.</returns>
        public XyDataExportSpecification CreateExportSpecification( )
        {
            return new XyDataExportSpecification( Instance.CreateExportSpecification( ));
        }
        /// <Summary>
        /// Exports the chart data for the specified channel to a file using the default XY 
        /// Specification.
        /// </Summary>
        /// <param name="fileName">The file to create with the exported data.</param>
        /// <param name="xUnit">The X-axis units for the data points.</param>
        /// <param name="yUnit">The Y-axis units for the data points.</param>
        public void ExportData( string fileName, string xUnit, string yUnit)
        {
            Instance.ExportData( fileName, xUnit, yUnit);
        }
        /// <Summary>
        /// Exports the chart data to a specified file.
        /// </Summary>
        /// <param name="fileName">The name of the file to which to export the data.</param>
        /// <param name="xUnit">The unit of x-axis data.</param>
        /// <param name="yUnit">The unit of y-axis data.</param>
        /// <param name="dataType">The source data type.</param>
        /// <param name="dataIndex">The source data index.</param>
        public void ExportData( string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            Instance.ExportData( fileName, xUnit, yUnit, dataType, dataIndex);
        }
        /// <Summary>
        /// Exports the chart data for the specified channel to a file using the default XY Specification
        /// </Summary>
        /// <param name="fileName">A string containing the filename of the export file
        ///                      to be created.
        ///                      Example: "c:\My Documents\xydata.txt"</param>
        /// <param name="xUnit">Which X unit to export as. Use the XYDataSpecDefinition 
        ///                   members to indicate channels.</param>
        /// <param name="yUnit">Which Y Left unit to export as.</param>
        /// <param name="dataType">The source data type.</param>
        /// <param name="dataIndex">The source data index. Use -1 to indicate all 
        ///                   items in the specified data are to be exported.</param>
        /// <param name="axis">Which axis to export data from.</param>
        public void ExportData( string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            Instance.ExportData( fileName, xUnit, yUnit, dataType, dataIndex, axis);
        }
        /// <Summary>
        /// Exports the chart data for the specified channel to a file using the default XY Specification
        /// </Summary>
        /// <param name="fileName">A string containing the filename of the export file
        ///                      to be created.
        ///                      Example: "c:\My Documents\xydata.txt"</param>
        /// <param name="xUnit">Which X unit to export as. Use the XYDataSpecDefinition 
        ///                   members to indicate channels.</param>
        /// <param name="yUnit">Which Y Left unit to export as.</param>
        /// <param name="dataType">The source data type.</param>
        /// <param name="dataIndex">The source data index. Use -1 to indicate all 
        ///                   items in the specified data are to be exported.</param>
        /// <param name="axis">Which axis to export data from.</param>
        /// <param name="append">Append if true otherwise it will overwrite the existing file.</param>
        public void ExportData( string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            Instance.ExportData( fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
        }
        /// <Summary>
        /// Reads an export specification file into the XY Export Specification on this result.
        /// </Summary>
        /// <param name="fileName">Name of the file with the export specification.</param>
        /// <param name="replaceIfExists">If true, delete any existing specifications with the same name.</param>
        /// <returns>The XY data export specification loaded.</returns>
        public XyDataExportSpecification LoadExportSpecification( string fileName, bool replaceIfExists)
        {
            return new XyDataExportSpecification( Instance.LoadExportSpecification( fileName, replaceIfExists));
        }
        /// <Summary>
        /// Exports the chart data to a specified file based upon the named specification.
        /// </Summary>
        /// <param name="fileName">The name of the file to which to export the data.</param>
        /// <param name="exportSpecification">The name of the specification to use.</param>
        public void ExportData( string fileName, string exportSpecification)
        {
            Instance.ExportData( fileName, exportSpecification);
        }
        /// <Summary>
        /// Creates a new XYImportData object which can be filled with X and Y 
        /// data which is then passed to the ImportData method.
        /// </Summary>
        /// <param name="xUnit">The unit of X data to import.</param>
        /// <param name="yUnit">The unit of Y data to import.</param>
        /// <returns>An XYImportData object.</returns>
        public XYImportData CreateImportDataObject( string xUnit, string yUnit)
        {
            return new XYImportData( Instance.CreateImportDataObject( xUnit, yUnit));
        }
        /// <Summary>
        /// Imports an XY dataset to the graph. Data sets are stored and tied 
        /// to Graph ownerships, and when multiple graphs of the same type are 
        /// instantiated they all share the same data set.
        /// </Summary>
        /// <param name="importData">An XYImportData object containing the XY data.</param>
        public void ImportData( XYImportData importData)
        {
            Instance.ImportData( importData.Instance);
        }
        /// <Summary>
        /// Imports XY data into graph for the specified channel from a specified file.
        /// </Summary>
        /// <param name="fileName">The name of the file that has imported data.</param>
        /// <param name="axis">Which axis to import the data into.
        ///                   Does not appply to a Bode Graph.</param>
        public void ImportData( string fileName, VerticalAxis axis)
        {
            Instance.ImportData( fileName, axis);
        }
        /// <Summary>
        /// Gets the source result from which this was derived.
        /// </Summary>
        public Graph Source
        {
            get { return new Graph( Instance.Source ); }
        }
    }
}
