using System;
using System.Collections.Generic;
using System.Linq;

using IC = DalleVex.API;

namespace DalleVex.API3
{
   /// <summary>
   /// The CustomXYGraph graph is a custom result that can be defined by a sequence level custom execution file.
   /// </summary>
   /// <remarks>
   /// To define a CustomXYGraph you must create a "Premade Sequence" with a plugin that implements the ISequenceExecution interface.
   /// The plugin will typically process some captured data and then create this result to view that processed data.
   /// </remarks>
   /// <example><code>
   /// CustomXYGraph customGraph = projectSequenceLevel.AppendCustomXYGraph("custom_xygraph");
   /// customGraph.CustomDataFile = "C:\\customData.txt";
   /// </code></example>
   [System.Runtime.InteropServices.ComVisible( true )]
   [System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
   public sealed class CustomXYGraph
   {
      /// <summary>
      /// The engine graph object that every member of this wrapper reads from and writes to; this
      /// class caches no state of its own, so every read reflects the engine's current value.
      /// </summary>
      internal IC.ICustomXYGraph Instance { get; }
      /// <summary>
      /// Internal so that COM and scripting clients cannot build a wrapper themselves; instances
      /// come only from code inside this assembly that already holds an engine graph.
      /// </summary>
      internal CustomXYGraph( IC.ICustomXYGraph instance )
      {
         // The reference is stored as given and never replaced, so one wrapper stays bound to one
         // engine graph for its whole life.
         Instance = instance;
      }

      /// <summary>
      /// FilePath to the CustomData file with the graph data.
      /// </summary>
      public string CustomDataFile { get { return Instance.CustomDataFile; } set { Instance.CustomDataFile = value; } }

      /// <summary>
      /// Reread the CustomData file and update the result graph to match the data.
      /// </summary>
      public void Refresh() { Instance.Refresh(); }

      /// <summary>
      /// Gets or sets whether or not this graph is used to drive the limits view when using DataDrivenLimit configuration methods.
      /// </summary>
      public bool TrackFirstLimitChannel { get { return Instance.TrackFirstLimitChannel; } set { Instance.TrackFirstLimitChannel = value; } }
      /// <summary>
      /// Gets the lower limit options and values, if any.
      /// </summary>
      public GraphLimit LowerLimit { get { return new GraphLimit( Instance.LowerLimit ); } }
      /// <summary>
      /// Gets the upper limit options and values, if any.
      /// </summary>
      public GraphLimit UpperLimit { get { return new GraphLimit( Instance.UpperLimit ); } }
      /// <summary>
      /// Gets the lower limit for the right axis of a dual-graph, if any.
      /// </summary>
      public GraphLimit LowerLimitRight { get { return new GraphLimit( Instance.LowerLimitRight ); } }
      /// <summary>
      /// Gets the upper limit for the right axis of a dual-graph, if any.
      /// </summary>
      public GraphLimit UpperLimitRight { get { return new GraphLimit( Instance.UpperLimitRight ); } }
      /// <summary>
      /// how and when to determine if a limited graph has failed
      /// </summary>
      public FailureConditionType FailureCondition { get { return (FailureConditionType)Instance.FailureCondition; } set { Instance.FailureCondition = (DalleVex.API.FailureConditionType)value; } }
      /// <summary>
      /// Clears the LowerLimit and UpperLimit data values.
      /// </summary>
      public void ClearLimits() { Instance.ClearLimits(); }

      /// <summary>
      /// Controls the visibility of the graph's primary and secondary cursors. The values of these cursors
      /// at Primary and Secondary Cursor frequency locations can optionally be displayed in reports for XY
      /// Graph Results. Use the FFT Analyzer's "Compute Narrowband/Wideband" member to compute these values
      /// when cursors are positioned at Channel Input frequency locations.
      /// </summary>
      /// <remarks><see cref="IXYGraph.PrimaryCursor"/> and <see cref="IXYGraph.SecondaryCursor"/> is not
      /// supported on all plug-ins. A run-time exception will occur if parameter is set to true on graphs
      /// that do not support its use.
      /// Protocol command:<br/>
      /// "EngineXYGraph&lt;Unit&gt;.CursorVisible = true"
      /// </remarks>
      public bool ShowCursors { get { return Instance.ShowCursors; } set { Instance.ShowCursors = value; } }
      /// <summary>
      /// Each read builds a new DeltaCursor around the engine's cursor, so two reads give two
      /// wrapper objects over the same engine object; compare their contents, not the references.
      /// </summary>
      public DeltaCursor DeltaCursor { get { return new DeltaCursor( Instance.DeltaCursor ); } }
      /// <summary>
      /// The primary cursor object.
      /// </summary>
      /// <remarks>
      /// <seealso cref="ShowCursors"/>
      /// <seealso cref="SecondaryCursor"/>
      /// </remarks>
      public XYCursor PrimaryCursor { get { return new XYCursor( Instance.PrimaryCursor ); } }
      /// <summary>
      /// The secondary cursor object.
      /// </summary>
      /// <remarks>
      /// <seealso cref="ShowCursors"/>
      /// <seealso cref="PrimaryCursor"/>
      /// </remarks>
      public XYCursor SecondaryCursor { get { return new XYCursor( Instance.SecondaryCursor ); } }
      /// <summary>
      /// Gets the left vertical axis object.
      /// </summary>
      public GraphAxis LeftAxis { get { return new GraphAxis( Instance.LeftAxis ); } }
      /// <summary>
      /// Gets the right vertical axis object.
      /// </summary>
      public GraphAxis RightAxis { get { return new GraphAxis( Instance.RightAxis ); } }
      /// <summary>
      /// Check this before reading RightAxisResult, which wraps whatever the engine returns without
      /// any check of its own.
      /// </summary>
      public bool IsRightAxisResultDefined { get { return Instance.IsRightAxisResultDefined; } }
      /// <summary>
      /// A new wrapper is built on every read, just as for the cursor, limit and axis properties
      /// above.
      /// </summary>
      public DynamicResultGraph RightAxisResult { get { return new DynamicResultGraph( Instance.RightAxisResult ); } }
      /// <summary>
      /// This is a separate engine flag from IsRightAxisResultDefined; both are passed through as
      /// they are.
      /// </summary>
      public bool IsRightAxisResult { get { return Instance.IsRightAxisResult; } }
      /// <summary>
      /// Gets whether the graph has one or two result vertical axes.
      /// </summary>
      public VerticalAxis VerticalAxisType { get { return (VerticalAxis)Instance.VerticalAxisType; } }

      /// <summary>
      /// The InputChannelIndex and int overloads forward to matching engine overloads; channel
      /// range and unit names are checked only by the engine.
      /// </summary>
      public IC.GraphPoint[] GetValues( InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis ) { return Instance.GetValues( (DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis ); }
      /// <summary>
      /// The returned points come straight from the engine with no copying or conversion in this
      /// layer.
      /// </summary>
      public IC.GraphPoint[] GetValues( int ch, string xUnit, string yUnit, VerticalAxis axis ) { return Instance.GetValues( ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis ); }
      /// <summary>
      /// With no units given, the engine decides the units of the returned points.
      /// </summary>
      public IC.GraphPoint[] GetValues( InputChannelIndex ch, VerticalAxis axis ) { return Instance.GetValues( (DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis ); }
      public IC.GraphPoint[] GetValues( int ch, VerticalAxis axis ) { return Instance.GetValues( ch, (DalleVex.API.VerticalAxis)axis ); }
      public IC.GraphStringPoint[] GetText( InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis ) { return Instance.GetText( (DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis ); }
      public IC.GraphStringPoint[] GetText( int ch, string xUnit, string yUnit, VerticalAxis axis ) { return Instance.GetText( ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis ); }
      public IC.GraphStringPoint[] GetText( InputChannelIndex ch, VerticalAxis axis ) { return Instance.GetText( (DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis ); }
      public IC.GraphStringPoint[] GetText( int ch, VerticalAxis axis ) { return Instance.GetText( ch, (DalleVex.API.VerticalAxis)axis ); }
      /// <summary>
      /// The GetX/GetY value and text families below all follow one pattern: four overloads each,
      /// int or InputChannelIndex crossed with an optional unit, all forwarded unchanged.
      /// </summary>
      public double[] GetXValues( int ch, VerticalAxis axis ) { return Instance.GetXValues( ch, (DalleVex.API.VerticalAxis)axis ); }
      public double[] GetXValues( int ch, string unit, VerticalAxis axis ) { return Instance.GetXValues( ch, unit, (DalleVex.API.VerticalAxis)axis ); }
      public double[] GetXValues( InputChannelIndex ch, VerticalAxis axis ) { return Instance.GetXValues( (DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis ); }
      public double[] GetXValues( InputChannelIndex ch, string unit, VerticalAxis axis ) { return Instance.GetXValues( (DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis ); }
      public string[] GetXText( int ch, VerticalAxis axis ) { return Instance.GetXText( ch, (DalleVex.API.VerticalAxis)axis ); }
      public string[] GetXText( int ch, string unit, VerticalAxis axis ) { return Instance.GetXText( ch, unit, (DalleVex.API.VerticalAxis)axis ); }
      public string[] GetXText( InputChannelIndex ch, VerticalAxis axis ) { return Instance.GetXText( (DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis ); }
      public string[] GetXText( InputChannelIndex ch, string unit, VerticalAxis axis ) { return Instance.GetXText( (DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis ); }
      public double[] GetYValues( int ch, VerticalAxis axis ) { return Instance.GetYValues( ch, (DalleVex.API.VerticalAxis)axis ); }
      public double[] GetYValues( int ch, string unit, VerticalAxis axis ) { return Instance.GetYValues( ch, unit, (DalleVex.API.VerticalAxis)axis ); }
      public double[] GetYValues( InputChannelIndex ch, VerticalAxis axis ) { return Instance.GetYValues( (DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis ); }
      public double[] GetYValues( InputChannelIndex ch, string unit, VerticalAxis axis ) { return Instance.GetYValues( (DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis ); }
      public string[] GetYText( int ch, VerticalAxis axis ) { return Instance.GetYText( ch, (DalleVex.API.VerticalAxis)axis ); }
      public string[] GetYText( int ch, string unit, VerticalAxis axis ) { return Instance.GetYText( ch, unit, (DalleVex.API.VerticalAxis)axis ); }
      public string[] GetYText( InputChannelIndex ch, VerticalAxis axis ) { return Instance.GetYText( (DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis ); }
      public string[] GetYText( InputChannelIndex ch, string unit, VerticalAxis axis ) { return Instance.GetYText( (DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis ); }
      /// <summary>
      /// The GetAll variants call distinct engine methods from GetXValues and GetYValues; the
      /// wrapper does not merge or filter their results.
      /// </summary>
      public double[] GetAllXValues( int ch, VerticalAxis axis ) { return Instance.GetAllXValues( ch, (DalleVex.API.VerticalAxis)axis ); }
      public double[] GetAllXValues( int ch, string unit, VerticalAxis axis ) { return Instance.GetAllXValues( ch, unit, (DalleVex.API.VerticalAxis)axis ); }
      public double[] GetAllXValues( InputChannelIndex ch, VerticalAxis axis ) { return Instance.GetAllXValues( (DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis ); }
      public double[] GetAllXValues( InputChannelIndex ch, string unit, VerticalAxis axis ) { return Instance.GetAllXValues( (DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis ); }
      public double[] GetAllYValues( int ch, VerticalAxis axis ) { return Instance.GetAllYValues( ch, (DalleVex.API.VerticalAxis)axis ); }
      public double[] GetAllYValues( int ch, string unit, VerticalAxis axis ) { return Instance.GetAllYValues( ch, unit, (DalleVex.API.VerticalAxis)axis ); }
      public double[] GetAllYValues( InputChannelIndex ch, VerticalAxis axis ) { return Instance.GetAllYValues( (DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis ); }
      public double[] GetAllYValues( InputChannelIndex ch, string unit, VerticalAxis axis ) { return Instance.GetAllYValues( (DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis ); }
      /// <summary>
      /// Exports the graph data in the data table format.
      /// </summary>
      /// <remarks>
      /// When used as a member of the ClgDigGenSweepRes, ClgDigThdVsFreqRes,
      /// or ClgDigIntermodSweepResult classes, this member will ignore the input
      /// dataType and dataIndex and will export the data for the corresponding secondary
      /// sweep parameter value. The SourceDataType member can be used to determine what
      /// sweep parameter is being exported.
      /// </remarks>
      /// <param name="fileName">The full pathname of the file to export into.</param>
      /// <param name="exportSpecification">The export specification convention to use.</param>
      /// <param name="selectedChannels">up to 16, 'true' if the channel's data is to be exported.</param>
      /// <param name="dataType">The dataset type.</param>
      /// <param name="dataIndex">The index of the dataset. Set this parameter appropriately if this result contains dynamic source data, i.e. it was acquired in a sweep, multi-tone, or max-hold sequence, or it is defined using the DefineDerivedResult method.</param>
      /// <example><code>
      /// //Enable and export graph data in Left-Right-Center display format for channel A
      /// Bool[] channelList = new Bool[] { false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false};
      /// channelList[0] = true;
      /// // export available traces.
      /// thdSweepPlot.ExportData("thd_graph_export.csv",  "% Amplitude", channelList, SourceDataType.MainPrimary, 0);
      /// </code>
      /// </example>
      public void ExportData( string fileName, string exportSpecification, [System.Runtime.InteropServices.In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex ) { Instance.ExportData( fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex ); }
      /// <summary>
      /// selectedChannels is declared ref with [In] so COM clients can pass an array by reference;
      /// the array is handed to the engine by value and the wrapper never writes back to it.
      /// </summary>
      public void ExportData( string fileName, string exportSpecification, [System.Runtime.InteropServices.In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis ) { Instance.ExportData( fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis ); }
      /// <summary>
      /// When append is false the engine decides whether the file is replaced; the wrapper does not
      /// touch the file itself.
      /// </summary>
      public void ExportData( string fileName, string exportSpecification, [System.Runtime.InteropServices.In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append ) { Instance.ExportData( fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append ); }

      /// <summary>
      /// The int and InputChannelIndex overloads reach different engine overloads; neither is
      /// converted into the other here.
      /// </summary>
      public void SetChannelVisible( InputChannelIndex ch, bool visible ) { Instance.SetChannelVisible( (DalleVex.API.InputChannelIndex)ch, visible ); }
      public void SetChannelVisible( int ch, bool visible ) { Instance.SetChannelVisible( ch, visible ); }
      public bool GetChannelVisible( InputChannelIndex ch ) { return Instance.GetChannelVisible( (DalleVex.API.InputChannelIndex)ch ); }
      public bool GetChannelVisible( int ch ) { return Instance.GetChannelVisible( ch ); }

      /// <summary>
      /// The public enum is converted to the engine's result type before forwarding; a new result
      /// type must be added to both the enum and ToMeasurementResultType.
      /// </summary>
      public void DefineRightAxisResult( MeasurementResultTypeEnum resultType ) { Instance.DefineRightAxisResult( resultType.ToMeasurementResultType() ); }
      public void DefineRightAxisResult( MeasurementResultTypeEnum resultType, TelviRixInputSelection input ) { Instance.DefineRightAxisResult( resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input ); }
      public void ClearRightAxisResult() { Instance.ClearRightAxisResult(); }
      /// <summary>
      /// Both the source and derived types go through the same conversion, so each must map to an
      /// engine result type.
      /// </summary>
      public void DefineDerivedRightAxisResult( MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType ) { Instance.DefineDerivedRightAxisResult( sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType() ); }
      public void DefineDerivedRightAxisResult( MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType ) { Instance.DefineDerivedRightAxisResult( sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType() ); }

      /// <summary>
      /// The XAxis and YAxis properties are separate engine axes from LeftAxis and RightAxis, and
      /// each read builds a fresh wrapper.
      /// </summary>
      public GraphAxis XAxis { get { return new GraphAxis( Instance.XAxis ); } }
      public GraphAxis YAxis { get { return new GraphAxis( Instance.YAxis ); } }
      public bool LegendVisible { get { return Instance.LegendVisible; } set { Instance.LegendVisible = value; } }
      /// <summary>
      /// Enables or disables display of markers corresponding to individual data points.
      /// </summary>
      public bool ShowMarkers { get { return Instance.ShowMarkers; } set { Instance.ShowMarkers = value; } }
      /// <summary>
      /// When true, all X labels are shown on the X axis. Otherwise, a label may be shown next to each static data point if there is sufficient room on the graph.
      /// </summary>
      public bool ShowXLabels { get { return Instance.ShowXLabels; } set { Instance.ShowXLabels = value; } }
      /// <summary>
      /// Enables or disables display of any Y labels.
      /// </summary>
      public bool ShowYLabels { get { return Instance.ShowYLabels; } set { Instance.ShowYLabels = value; } }
      /// <summary>
      /// Enables or disables display of data limit indicators.
      /// </summary>
      public ShowIndicatorsType ShowIndicators { get { return (ShowIndicatorsType)Instance.ShowIndicators; } set { Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; } }
      /// <summary>
      /// Returns the number of acquisitions defining data displayed on the graph.
      /// </summary>
      public int AcquisitionCount { get { return Instance.AcquisitionCount; } }

      /// <summary>
      /// NumberOfDataPoints picks the mode and NumberOfDataPointsCount holds the count; both are
      /// stored separately in the engine.
      /// </summary>
      public NumberOfGraphPoints NumberOfDataPoints { get { return (NumberOfGraphPoints)Instance.NumberOfDataPoints; } set { Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; } }
      public int NumberOfDataPointsCount { get { return Instance.NumberOfDataPointsCount; } set { Instance.NumberOfDataPointsCount = value; } }
      public int ChannelCount { get { return Instance.ChannelCount; } }
      public string[] ChannelNames { get { return Instance.ChannelNames; } }
      /// <summary>
      /// Have the graph resize so that the plot fills the available graph area.
      /// </summary>
      public void FitDataToView() { Instance.FitDataToView(); }
      /// <summary>
      /// The engine's style collection is wrapped fresh on every call, with the same dataType,
      /// dataIndex and axis selection as ExportData.
      /// </summary>
      public XYTraceStyleCollection GetTraceStyles( SourceDataType dataType, int dataIndex, VerticalAxis axis ) { return new XYTraceStyleCollection( Instance.GetTraceStyles( (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis ) ); }
      /// <summary>
      /// The single-argument overload lets the engine choose the data type for the index.
      /// </summary>
      public void ClearData( int index ) { Instance.ClearData( index ); }
      public void ClearData( SourceDataType dataType, int index ) { Instance.ClearData( (DalleVex.API.SourceDataType)dataType, index ); }
      /// <summary>
      /// GetDataType and GetDataIndex together map a plain index to the dataType and dataIndex pair
      /// used by ExportData and ClearData.
      /// </summary>
      public SourceDataType GetDataType( int index ) { return (SourceDataType)Instance.GetDataType( index ); }
      public int GetDataIndex( int index ) { return Instance.GetDataIndex( index ); }

      public bool IsVisible { get { return Instance.IsVisible; } }
      public GraphTitle Title { get { return new GraphTitle( Instance.Title ); } }
      public DynamicResultGraph Result { get { return new DynamicResultGraph( Instance.Result ); } }
      public TelviRixInputSelection Input { get { return (TelviRixInputSelection)Instance.Input; } }
      /// <summary>
      /// Each engine result type is converted to the public enum one at a time and in order, so the
      /// result keeps the engine's order and length; an empty engine list gives an empty array.
      /// </summary>
      public MeasurementResultTypeEnum[] DerivedResultTypes { get { var ret = new List<MeasurementResultTypeEnum>(); foreach(var resultType in Instance.DerivedResultTypes) { ret.Add( resultType.ToEnum() ); } return ret.ToArray(); } }
      public string[] DerivedResultTypeNames { get { return Instance.DerivedResultTypeNames; } }
      public DateTime TimeStamp { get { return Instance.TimeStamp; } }
      public string Message { get { return Instance.Message; } }
      public void Show() { Instance.Show(); }
      /// <summary>
      /// Saves the graph to an image file.
      /// </summary>
      /// <param name="filename">The name of the file to save the graph to. The '.' character may not appear in the file name.</param>
      /// <param name="type">The type of image file to save the graph as.</param>
      /// <remarks>When <see cref="GraphImageType.EmfPlus"/> is used, the exact size of the image depends on use of window resize and maximize.</remarks>
      public void Save( string filename, GraphImageType type ) { Instance.Save( filename, (DalleVex.API.GraphImageType)type ); }
      /// <summary>
      /// Saves the graph to an image file.
      /// </summary>
      /// <param name="filename">The name of the file to save the graph to. The '.' character may not appear in the file name.</param>
      /// <param name="type">The type of image file to save the graph as.</param>
      /// <param name="width">Pixel width.</param>
      /// <param name="height">Pixel height.</param>
      /// <remarks>
      /// If width or height is less than or equal to zero, the appropriate dimension is calculated using the internal graph aspect ratio.
      /// For example, specifying an image width of 100 will cause the height to be calculated to maintain the internal aspect ratio.
      /// Specifying a width and height will freely resize without regard to the internal aspect ratio.
      /// When <see cref="GraphImageType.EmfPlus"/> is used, the exact size of the image depends on use of window resize and maximize.
      /// </remarks>
      public void Save( string filename, GraphImageType type, int width, int height ) { Instance.Save( filename, (DalleVex.API.GraphImageType)type, width, height ); }
      /// <summary>
      /// The report format and file writing are handled entirely by the engine.
      /// </summary>
      public void SaveReport( string fileName, ReportExportFormat format ) { Instance.SaveReport( fileName, (DalleVex.API.ReportExportFormat)format ); }
      public void CopyToClipboard() { Instance.CopyToClipboard(); }
      /// <summary>
      /// Defines a new derived result that is automatically updated after acquisition of this object.
      /// </summary>
      public Graph AddDerivedResult( MeasurementResultTypeEnum derivedResultType ) { return new Graph( Instance.AddDerivedResult( derivedResultType.ToMeasurementResultType() ) ); }
      /// <summary>
      /// Defines a new derived result that is automatically updated after acquisition of this object.
      /// </summary>
      public Graph AddDerivedResult( string derivedResultTypeName ) { return new Graph( Instance.AddDerivedResult( derivedResultTypeName ) ); }

      /// <summary>
      /// Restores the zoom and pan that FitDataToView or user interaction may have changed.
      /// </summary>
      public void SetZoomPanToOriginal() { Instance.SetZoomPanToOriginal(); }

      public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
      public bool IsValid { get { return Instance.IsValid; } }
      /// <summary>
      /// The engine type is converted back through ToEnum, the reverse of the mapping
      /// DefineRightAxisResult uses.
      /// </summary>
      public MeasurementResultTypeEnum ViewType { get { return Instance.ViewType.ToEnum(); } }
      public bool Checked { get { return Instance.Checked; } set { Instance.Checked = value; } }
      public bool IsSource { get { return Instance.IsSource; } }
      public bool IsDerived { get { return Instance.IsDerived; } }
      /// <summary>
      /// Dock and Undock forward directly to the engine; the wrapper does not check IsDocked first,
      /// so a redundant call is left to the engine.
      /// </summary>
      public bool IsDocked { get { return Instance.IsDocked; } }
      public void Dock() { Instance.Dock(); }
      public void Undock() { Instance.Undock(); }

      /// <summary>
      /// These are the specification names that can be passed as the exportSpecification argument
      /// of ExportData.
      /// </summary>
      public string[] ExportDataSpecifications { get { return Instance.ExportDataSpecifications; } }
      public string ExportSpecification { get { return Instance.ExportSpecification; } set { Instance.ExportSpecification = value; } }
      /// <summary>
      /// Each call returns a new wrapper around whatever specification the engine creates.
      /// </summary>
      public XyDataExportSpecification CreateExportSpecification() { return new XyDataExportSpecification( Instance.CreateExportSpecification() ); }
      /// <summary>
      /// Export XY graph data in the column format to a file using the current export specification.
      /// </summary>
      /// <exception cref="TelviRixException">Standard Exceptions<br/>
      /// XY graph export not supported by Sequence Export Format<br/>
      /// unsupported XY graph export file type<br/>
      /// unsupported XY graph export data specification type<br/>
      /// graph does not support XY file-based export<br/>
      /// unrecognized Y unit</exception>
      /// <param name="fileName">The name of the file to load the trace into.</param>
      /// <param name="xUnit">The unit to use for the export X axis.</param>
      /// <param name="yUnit">The unit to use for the export Y axis.</param>
      /// <seealso cref="ExportSpecification"/>
      public void ExportData( string fileName, string xUnit, string yUnit ) { Instance.ExportData( fileName, xUnit, yUnit ); }
      /// <summary>
      /// Export XY graph data in the column format to a file using the current export specification.
      /// </summary>
      /// <exception cref="TelviRixException">Standard Exceptions<br/>
      /// XY graph export not supported by Sequence Export Format<br/>
      /// unsupported XY graph export file type<br/>
      /// unsupported XY graph export data specification type<br/>
      /// graph does not support XY file-based export<br/>
      /// unrecognized Y unit</exception>
      /// <param name="fileName">The name of the file to load the trace into.</param>
      /// <param name="xUnit">The unit to use for the export X axis.</param>
      /// <param name="yUnit">The unit to use for the export Y axis.</param>
      /// <param name="dataType">The dataset type of the data to export.</param>
      /// <param name="dataIndex">The index of the dataset of the data to export.</param>
      /// <remarks>
      /// This version of the ExportData method is for exporting dynamic data. The dataType and dataIndex arguments
      /// are used to specify which dynamic data to export: for example, use Suite.SECONDARY and two to export
      /// the second sweep in a two-level sweep.
      /// </remarks>
      /// <seealso cref="ExportSpecification"/>
      public void ExportData( string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex ) { Instance.ExportData( fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex ); }
      /// <summary>
      /// Export XY graph data in the column format to a file using the current export specification.
      /// </summary>
      /// <exception cref="TelviRixException">Standard Exceptions<br/>
      /// XY graph export not supported by Sequence Export Format<br/>
      /// unsupported XY graph export file type<br/>
      /// unsupported XY graph export data specification type<br/>
      /// graph does not support XY file-based export<br/>
      /// unrecognized Y unit</exception>
      /// <param name="fileName">The name of the file to load the trace into.</param>
      /// <param name="xUnit">The unit to use for the export X axis.</param>
      /// <param name="yUnit">The unit to use for the export Y axis.</param>
      /// <param name="dataType">The dataset type of the data to export.</param>
      /// <param name="dataIndex">The index of the dataset of the data to export.</param>
      /// <param name="axis">results axis of a dual-result graph to export Y axis data for.</param>
      /// <remarks>
      /// This version of the ExportData method is for exporting dynamic data. The dataType and dataIndex arguments
      /// are used to specify which dynamic data to export: for example, use Suite.SECONDARY and two to export
      /// the second sweep in a two-level sweep.
      /// </remarks>
      /// <seealso cref="ExportSpecification"/>
      public void ExportData( string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis ) { Instance.ExportData( fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis ); }
      /// <summary>
      /// Export XY graph data in the column format to a file using the current export specification.
      /// </summary>
      /// <exception cref="TelviRixException">Standard Exceptions<br/>
      /// XY graph export not supported by Sequence Export Format<br/>
      /// unsupported XY graph export file type<br/>
      /// unsupported XY graph export data specification type<br/>
      /// graph does not support XY file-based export<br/>
      /// unrecognized Y unit</exception>
      /// <param name="fileName">The name of the file to load the trace into.</param>
      /// <param name="xUnit">The unit to use for the export X axis.</param>
      /// <param name="yUnit">The unit to use for the export Y axis.</param>
      /// <param name="dataType">The dataset type of the data to export.</param>
      /// <param name="dataIndex">The index of the dataset of the data to export.</param>
      /// <param name="axis">results axis of a dual-result graph to export Y axis data for.</param>
      /// <param name="append">true to append to file, false to replace file.</param>
      /// <remarks>
      /// This version of the ExportData method is for exporting dynamic data. The dataType and dataIndex arguments
      /// are used to specify which dynamic data to export: for example, use Suite.SECONDARY and two to export
      /// the second sweep in a two-level sweep.
      /// </remarks>
      /// <seealso cref="ExportSpecification"/>
      public void ExportData( string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append ) { Instance.ExportData( fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append ); }
      /// <summary>
      /// Loads an export specification file.
      /// </summary>
      /// <remarks>
      /// Graphs automatically load the .exs file of the same base name as a source result file at time of file loading,
      /// if this file exists. Therefore this function is only necessary to load specifications that do not have the same base name,
      /// or to reload an updated specification file. If this function does not find the specified file, a default export specification is configured.
      /// </remarks>
      /// <seealso cref="ExportSpecification"/>
      public XyDataExportSpecification LoadExportSpecification( string fileName, bool replaceIfExists ) { return new XyDataExportSpecification( Instance.LoadExportSpecification( fileName, replaceIfExists ) ); }
      /// <summary>
      /// Export XY graph data in the column format to a file using a specific export specification format string.
      /// </summary>
      /// <seealso cref="ExportSpecification"/>
      public void ExportData( string fileName, string exportSpecification ) { Instance.ExportData( fileName, exportSpecification ); }

      /// <summary>
      /// Creates an XYImportData object that can be used to import any given XY data set.
      /// </summary>
      public XYImportData CreateImportDataObject( string xUnit, string yUnit ) { return new XYImportData( Instance.CreateImportDataObject( xUnit, yUnit ) ); }
      /// <summary>
      /// Import an XY data set as though it were a data acquisition.
      /// </summary>
      /// <remarks>
      /// The input <see cref="XYImportData"/> is populated by property settings or by calling SetData methods.
      /// A generalized data set expected times a number of channels worth of X axis, Y axis, and optionally
      /// also limits, grouping, or sweep index information.
      /// This method is particularly useful for converting external data sources into the native format, and for
      /// allowing a signal processing sequence to accept textual input.
      /// </remarks>
      public void ImportData( XYImportData importData ) { Instance.ImportData( importData.Instance ); }

      /// <summary>
      /// Import an XY ASCII text file as though it were a data acquisition.
      /// </summary>
      /// <remarks>
      /// The graph automatically will import specific export data specification files based on file name if they exist.
      /// Otherwise use <see cref="ImportData(XYImportData)"/>
      /// </remarks>
      public void ImportData( string fileName, VerticalAxis axis ) { Instance.ImportData( fileName, (DalleVex.API.VerticalAxis)axis ); }
   }
}
