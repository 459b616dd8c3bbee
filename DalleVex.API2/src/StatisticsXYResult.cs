using System;
using System.Linq;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API {
  /// <summary>
  /// A statistics XY result graph window.
  /// </summary>
  [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
  public sealed class StatisticsXYResult {
    
    internal readonly IStatisticsXYResult Instance;
    
    internal StatisticsXYResult(IStatisticsXYResult instance) {
      this.Instance = instance;
    }
    
    /// <summary>
    /// The statistics function type.
    /// </summary>
    public XYStatisticsFunctionType Function {
      get {
        return this.Instance.Function;
      }
      set {
        this.Instance.Function = value;
      }
    }
    
    /// <summary>
    /// The trace collection.
    /// </summary>
    public XYDataTraceCollection Traces {
      get {
        return new XYDataTraceCollection(this.Instance.Traces);
      }
    }
    
    /// <summary>
    /// True if the graph should check the upper and lower limits for the
    /// first limit channel only.
    /// </summary>
    public bool TrackFirstLimitChannel {
      get {
        return ((IXYGraphWithLimits)(this.Instance)).TrackFirstLimitChannel;
      }
      set {
        ((IXYGraphWithLimits)(this.Instance)).TrackFirstLimitChannel = value;
      }
    }
    
    /// <summary>
    /// The lower limit.
    /// </summary>
    public GraphLimit LowerLimit {
      get {
        return new GraphLimit(((IXYGraphWithLimits)(this.Instance)).LowerLimit);
      }
    }
    
    /// <summary>
    /// The upper limit.
    /// </summary>
    public GraphLimit UpperLimit {
      get {
        return new GraphLimit(((IXYGraphWithLimits)(this.Instance)).UpperLimit);
      }
    }
    
    /// <summary>
    /// The lower limit.
    /// </summary>
    public GraphLimit LowerLimitRight {
      get {
        return new GraphLimit(((IXYGraphWithLimits)(this.Instance)).LowerLimitRight);
      }
    }
    
    /// <summary>
    /// The upper limit.
    /// </summary>
    public GraphLimit UpperLimitRight {
      get {
        return new GraphLimit(((IXYGraphWithLimits)(this.Instance)).UpperLimitRight);
      }
    }
    
    /// <summary>
    /// The failure condition.
    /// </summary>
    public FailureConditionType FailureCondition {
      get {
        return ((IXYGraphWithLimits)(this.Instance)).FailureCondition;
      }
      set {
        ((IXYGraphWithLimits)(this.Instance)).FailureCondition = value;
      }
    }
    
    /// <summary>
    /// Clears the upper and lower limits.
    /// </summary>
    public void ClearLimits() {
      ((IXYGraphWithLimits)(this.Instance)).ClearLimits();
    }
    
    /// <summary>
    /// True if cursors are shown on the XY graph.
    /// </summary>
    public bool ShowCursors {
      get {
        return ((IBaseXYGraph)(this.Instance)).ShowCursors;
      }
      set {
        ((IBaseXYGraph)(this.Instance)).ShowCursors = value;
      }
    }
    
    /// <summary>
    /// The delta cursor, used to calculate slope and intercept.
    /// </summary>
    public DeltaCursor DeltaCursor {
      get {
        return new DeltaCursor(((IBaseXYGraph)(this.Instance)).DeltaCursor);
      }
    }
    
    /// <summary>
    /// The primary cursor.
    /// </summary>
    public XYCursor PrimaryCursor {
      get {
        return new XYCursor(((IBaseXYGraph)(this.Instance)).PrimaryCursor);
      }
    }
    
    /// <summary>
    /// The secondary cursor.
    /// </summary>
    public XYCursor SecondaryCursor {
      get {
        return new XYCursor(((IBaseXYGraph)(this.Instance)).SecondaryCursor);
      }
    }
    
    /// <summary>
    /// The left vertical axis settings.
    /// </summary>
    public GraphAxis LeftAxis {
      get {
        return new GraphAxis(((IBaseXYGraph)(this.Instance)).LeftAxis);
      }
    }
    
    /// <summary>
    /// The right vertical axis settings.
    /// </summary>
    public GraphAxis RightAxis {
      get {
        return new GraphAxis(((IBaseXYGraph)(this.Instance)).RightAxis);
      }
    }
    
    /// <summary>
    /// True if a right vertical axis result type has been defined.
    /// </summary>
    public bool IsRightAxisResultDefined {
      get {
        return ((IBaseXYGraph)(this.Instance)).IsRightAxisResultDefined;
      }
    }
    
    /// <summary>
    /// The result on the right vertical axis.
    /// </summary>
    public DynamicResultGraph RightAxisResult {
      get {
        return new DynamicResultGraph(((IBaseXYGraph)(this.Instance)).RightAxisResult);
      }
    }
    
    /// <summary>
    /// True if there is a result on the right vertical axis.
    /// </summary>
    public bool IsRightAxisResult {
      get {
        return ((IBaseXYGraph)(this.Instance)).IsRightAxisResult;
      }
    }
    
    /// <summary>
    /// The vertical axis type of the result on the right vertical axis.
    /// </summary>
    public VerticalAxis VerticalAxisType {
      get {
        return ((IBaseXYGraph)(this.Instance)).VerticalAxisType;
      }
    }
    
    /// <summary>
    /// Gets the channel's axis points.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="xUnit">The unit type for the x axis.</param>
    /// <param name="yUnit">The unit type for the y axis.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The channels axis points.</returns>
    public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetValues(ch, xUnit, yUnit, axis);
    }
    
    /// <summary>
    /// Gets the channel's axis points.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="xUnit">The unit type for the x axis.</param>
    /// <param name="yUnit">The unit type for the y axis.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The channels axis points.</returns>
    public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetValues(ch, xUnit, yUnit, axis);
    }
    
    /// <summary>
    /// Gets the channel's axis points.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The channels axis points.</returns>
    public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetValues(ch, axis);
    }
    
    /// <summary>
    /// Gets the channel's axis points.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The channels axis points.</returns>
    public GraphPoint[] GetValues(int ch, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetValues(ch, axis);
    }
    
    /// <summary>
    /// Gets the channels axis points as a string.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="xUnit">The unit type for the x axis.</param>
    /// <param name="yUnit">The unit type for the y axis.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The channels axis points.</returns>
    public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetText(ch, xUnit, yUnit, axis);
    }
    
    /// <summary>
    /// Gets the channels axis points as a string.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="xUnit">The unit type for the x axis.</param>
    /// <param name="yUnit">The unit type for the y axis.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The channels axis points.</returns>
    public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetText(ch, xUnit, yUnit, axis);
    }
    
    /// <summary>
    /// Gets the channels axis points as a string.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The channels axis points.</returns>
    public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetText(ch, axis);
    }
    
    /// <summary>
    /// Gets the channels axis points as a string.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The channels axis points.</returns>
    public GraphStringPoint[] GetText(int ch, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetText(ch, axis);
    }
    
    /// <summary>
    /// Gets the horizontal axis values.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The horizontal axis values.</returns>
    public double[] GetXValues(int ch, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetXValues(ch, axis);
    }
    
    /// <summary>
    /// Gets the horizontal axis values converted to a new unit type.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="unit">The unit type.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The horizontal axis values.</returns>
    public double[] GetXValues(int ch, string unit, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetXValues(ch, unit, axis);
    }
    
    /// <summary>
    /// Gets the horizontal axis values.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The horizontal axis values.</returns>
    public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetXValues(ch, axis);
    }
    
    /// <summary>
    /// Gets the horizontal axis values converted to a new unit type.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="unit">The unit type.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The horizontal axis values.</returns>
    public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetXValues(ch, unit, axis);
    }
    
    /// <summary>
    /// Gets the horizontal axis text.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The horizontal axis text.</returns>
    public string[] GetXText(int ch, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetXText(ch, axis);
    }
    
    /// <summary>
    /// Gets the horizontal axis text.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="unit">The unit type.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The horizontal axis text.</returns>
    public string[] GetXText(int ch, string unit, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetXText(ch, unit, axis);
    }
    
    /// <summary>
    /// Gets the horizontal axis text.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The horizontal axis text.</returns>
    public string[] GetXText(InputChannelIndex ch, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetXText(ch, axis);
    }
    
    /// <summary>
    /// Gets the horizontal axis text.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="unit">The unit type.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The horizontal axis text.</returns>
    public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetXText(ch, unit, axis);
    }
    
    /// <summary>
    /// Gets the vertical axis values.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The vertical axis values.</returns>
    public double[] GetYValues(int ch, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetYValues(ch, axis);
    }
    
    /// <summary>
    /// Gets the vertical axis values converted to a new unit type.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="unit">The unit type.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The vertical axis values.</returns>
    public double[] GetYValues(int ch, string unit, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetYValues(ch, unit, axis);
    }
    
    /// <summary>
    /// Gets the vertical axis values.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The vertical axis values.</returns>
    public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetYValues(ch, axis);
    }
    
    /// <summary>
    /// Gets the vertical axis values converted to a new unit type.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="unit">The unit type.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The vertical axis values.</returns>
    public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetYValues(ch, unit, axis);
    }
    
    /// <summary>
    /// Gets the vertical axis text.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The vertical axis text.</returns>
    public string[] GetYText(int ch, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetYText(ch, axis);
    }
    
    /// <summary>
    /// Gets the vertical axis text.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="unit">The unit type.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The vertical axis text.</returns>
    public string[] GetYText(int ch, string unit, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetYText(ch, unit, axis);
    }
    
    /// <summary>
    /// Gets the vertical axis text.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The vertical axis text.</returns>
    public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetYText(ch, axis);
    }
    
    /// <summary>
    /// Gets the vertical axis text.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="unit">The unit type.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The vertical axis text.</returns>
    public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetYText(ch, unit, axis);
    }
    
    /// <summary>
    /// Gets all horizontal axis values for all traces.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The horizontal axis values.</returns>
    public double[] GetAllXValues(int ch, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetAllXValues(ch, axis);
    }
    
    /// <summary>
    /// Gets all horizontal axis values converted to a new unit type.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="unit">The unit type.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The horizontal axis values.</returns>
    public double[] GetAllXValues(int ch, string unit, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetAllXValues(ch, unit, axis);
    }
    
    /// <summary>
    /// Gets all horizontal axis values for all traces.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The horizontal axis values.</returns>
    public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetAllXValues(ch, axis);
    }
    
    /// <summary>
    /// Gets all horizontal axis values converted to a new unit type.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="unit">The unit type.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The horizontal axis values.</returns>
    public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetAllXValues(ch, unit, axis);
    }
    
    /// <summary>
    /// Gets all vertical axis values for all traces.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The vertical axis values.</returns>
    public double[] GetAllYValues(int ch, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetAllYValues(ch, axis);
    }
    
    /// <summary>
    /// Gets all vertical axis values converted to a new unit type.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="unit">The unit type.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The vertical axis values.</returns>
    public double[] GetAllYValues(int ch, string unit, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetAllYValues(ch, unit, axis);
    }
    
    /// <summary>
    /// Gets all vertical axis values for all traces.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The vertical axis values.</returns>
    public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetAllYValues(ch, axis);
    }
    
    /// <summary>
    /// Gets all vertical axis values converted to a new unit type.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="unit">The unit type.</param>
    /// <param name="axis">The vertical axis.</param>
    /// <returns>The vertical axis values.</returns>
    public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
      return ((IBaseXYGraph)(this.Instance)).GetAllYValues(ch, unit, axis);
    }
    
    /// <summary>
    /// Exports the XY graph data to a comma separated text file.
    /// </summary>
    /// <param name="fileName">The file name.</param>
    /// <param name="exportSpecification">Path to an xml export specification file.</param>
    /// <param name="selectedChannels">Array of flags for all channels.  Set the flag to true to export
    /// data from those channels.</param>
    /// <param name="dataType">The type of data that will be exported.  This only applies to measurements 
    /// that support multiple data, such as FFTs.  For all other measurements this parameter is ignored.</param>
    /// <param name="dataIndex">The zero-based index of the data to export.  This only applies to measurements 
    /// that support multiple data, such as FFTs.  For all other measurements this parameter is ignored.</param>
    public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex) {
      ((IBaseXYGraph)(this.Instance)).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
    }
    
    /// <summary>
    /// Exports the XY graph data to a comma separated text file.
    /// </summary>
    /// <param name="fileName">The file name.</param>
    /// <param name="exportSpecification">Path to an xml export specification file.</param>
    /// <param name="selectedChannels">Array of flags for all channels.  Set the flag to true to export
    /// data from those channels.</param>
    /// <param name="dataType">The type of data that will be exported.  This only applies to measurements 
    /// that support multiple data, such as FFTs.  For all other measurements this parameter is ignored.</param>
    /// <param name="dataIndex">The zero-based index of the data to export.  This only applies to measurements 
    /// that support multiple data, such as FFTs.  For all other measurements this parameter is ignored.</param>
    /// <param name="axis">Which axis to export data from (left or right).</param>
    public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) {
      ((IBaseXYGraph)(this.Instance)).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
    }
    
    /// <summary>
    /// Exports the XY graph data to a comma separated text file.
    /// </summary>
    /// <param name="fileName">The file name.</param>
    /// <param name="exportSpecification">Path to an xml export specification file.</param>
    /// <param name="selectedChannels">Array of flags for all channels.  Set the flag to true to export
    /// data from those channels.</param>
    /// <param name="dataType">The type of data that will be exported.  This only applies to measurements 
    /// that support multiple data, such as FFTs.  For all other measurements this parameter is ignored.</param>
    /// <param name="dataIndex">The zero-based index of the data to export.  This only applies to measurements 
    /// that support multiple data, such as FFTs.  For all other measurements this parameter is ignored.</param>
    /// <param name="axis">Which axis to export data from (left or right).</param>
    /// <param name="append">Flag indicating whether to append (or create new file).</param>
    public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) {
      ((IBaseXYGraph)(this.Instance)).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
    }
    
    /// <summary>
    /// Sets the visible state of the specified channel axis points in the XYgraph display.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="visible">True to make the points visible.</param>
    public void SetChannelVisible(InputChannelIndex ch, bool visible) {
      ((IBaseXYGraph)(this.Instance)).SetChannelVisible(ch, visible);
    }
    
    /// <summary>
    /// Sets the visible state of the specified channel axis points in the XYgraph display.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    /// <param name="visible">True to make the points visible.</param>
    public void SetChannelVisible(int ch, bool visible) {
      ((IBaseXYGraph)(this.Instance)).SetChannelVisible(ch, visible);
    }
    
    /// <summary>
    /// Gets the current visible state of the specified channel's axis points in the XYgraph display.
    /// </summary>
    /// <param name="ch">The channel.</param>
    public bool GetChannelVisible(InputChannelIndex ch) {
      return ((IBaseXYGraph)(this.Instance)).GetChannelVisible(ch);
    }
    
    /// <summary>
    /// Gets the current visible state of the specified channel's axis points in the XYgraph display.
    /// </summary>
    /// <param name="ch">The channel (zero based index).</param>
    public bool GetChannelVisible(int ch) {
      return ((IBaseXYGraph)(this.Instance)).GetChannelVisible(ch);
    }
    
    /// <summary>
    /// Defines the right vertical axis result.
    /// </summary>
    /// <param name="resultType">The result type to define.</param>
    public void DefineRightAxisResult(MeasurementResultType resultType) {
      ((IBaseXYGraph)(this.Instance)).DefineRightAxisResult(resultType);
    }
    
    /// <summary>
    /// Defines the right vertical axis result.
    /// </summary>
    /// <param name="resultType">The result type to define.</param>
    /// <param name="input">The input to measure.</param>
    public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input) {
      ((IBaseXYGraph)(this.Instance)).DefineRightAxisResult(resultType, input);
    }
    
    /// <summary>
    /// Clears the right vertical axis result.
    /// </summary>
    public void ClearRightAxisResult() {
      ((IBaseXYGraph)(this.Instance)).ClearRightAxisResult();
    }
    
    /// <summary>
    /// Defines the right vertical axis result as a derived result.
    /// </summary>
    /// <param name="sourceResultType">The source result type.</param>
    /// <param name="derivedResultType">The derived result type, can be one of: MeasurementResultType.MaxAbsDelta,
    /// MeasurementResultType.MinAbsDelta, MeasurementResultType.MaxPercentDelta, MeasurementResultType.MinPercentDelta,
    /// MeasurementResultType.MaxRelDelta, MeasurementResultType.MinRelDelta</param>
    public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType) {
      ((IBaseXYGraph)(this.Instance)).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
    }
    
    /// <summary>
    /// Defines the right vertical axis result as a derived result.
    /// </summary>
    /// <param name="sourceResultType">The source result type.</param>
    /// <param name="sourceResultInput">The source result input.</param>
    /// <param name="derivedResultType">The derived result type, can be one of: MeasurementResultType.MaxAbsDelta,
    /// MeasurementResultType.MinAbsDelta, MeasurementResultType.MaxPercentDelta, MeasurementResultType.MinPercentDelta,
    /// MeasurementResultType.MaxRelDelta, MeasurementResultType.MinRelDelta</param>
    public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType) {
      ((IBaseXYGraph)(this.Instance)).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
    }
    
    /// <summary>
    /// The horizontal axis.
    /// </summary>
    public GraphAxis XAxis {
      get {
        return new GraphAxis(((IXYGraphSettings)(this.Instance)).XAxis);
      }
    }
    
    /// <summary>
    /// The vertical axis.
    /// </summary>
    public GraphAxis YAxis {
      get {
        return new GraphAxis(((IXYGraphSettings)(this.Instance)).YAxis);
      }
    }
    
    /// <summary>
    /// True to show the legend in the graph.
    /// </summary>
    public bool LegendVisible {
      get {
        return ((IXYGraphSettings)(this.Instance)).LegendVisible;
      }
      set {
        ((IXYGraphSettings)(this.Instance)).LegendVisible = value;
      }
    }
    
    /// <summary>
    /// True to show markers on line traces.
    /// </summary>
    public bool ShowMarkers {
      get {
        return ((IXYGraphSettings)(this.Instance)).ShowMarkers;
      }
      set {
        ((IXYGraphSettings)(this.Instance)).ShowMarkers = value;
      }
    }
    
    /// <summary>
    /// True to show axis labels on the horizontal axis.
    /// </summary>
    public bool ShowXLabels {
      get {
        return ((IXYGraphSettings)(this.Instance)).ShowXLabels;
      }
      set {
        ((IXYGraphSettings)(this.Instance)).ShowXLabels = value;
      }
    }
    
    /// <summary>
    /// True to show axis labels on the vertical axis.
    /// </summary>
    public bool ShowYLabels {
      get {
        return ((IXYGraphSettings)(this.Instance)).ShowYLabels;
      }
      set {
        ((IXYGraphSettings)(this.Instance)).ShowYLabels = value;
      }
    }
    
    /// <summary>
    /// Determines what indicators, if any, show in the various channel result types.
    /// </summary>
    public ShowIndicatorsType ShowIndicators {
      get {
        return ((IXYGraphSettings)(this.Instance)).ShowIndicators;
      }
      set {
        ((IXYGraphSettings)(this.Instance)).ShowIndicators = value;
      }
    }
    
    /// <summary>
    /// The number of averages data points.
    /// </summary>
    public int AcquisitionCount {
      get {
        return ((IXYGraphSettings)(this.Instance)).AcquisitionCount;
      }
    }
    
    /// <summary>
    /// The number of data points setting.
    /// </summary>
    public NumberOfGraphPoints NumberOfDataPoints {
      get {
        return ((IXYGraphSettings)(this.Instance)).NumberOfDataPoints;
      }
      set {
        ((IXYGraphSettings)(this.Instance)).NumberOfDataPoints = value;
      }
    }
    
    /// <summary>
    /// The number of data points plot setting.
    /// </summary>
    public int NumberOfDataPointsCount {
      get {
        return ((IXYGraphSettings)(this.Instance)).NumberOfDataPointsCount;
      }
      set {
        ((IXYGraphSettings)(this.Instance)).NumberOfDataPointsCount = value;
      }
    }
    
    /// <summary>
    /// The number of channels.
    /// </summary>
    public int ChannelCount {
      get {
        return ((IXYGraphSettings)(this.Instance)).ChannelCount;
      }
    }
    
    /// <summary>
    /// The list of channel names.
    /// </summary>
    public string[] ChannelNames {
      get {
        return ((IXYGraphSettings)(this.Instance)).ChannelNames;
      }
    }
    
    /// <summary>
    /// Adjusts each axis whose axis range mode is Auto Max and Min to fit the minimum and maximum value of
    /// the visible data.
    /// </summary>
    public void FitDataToView() {
      ((IXYGraphSettings)(this.Instance)).FitDataToView();
    }
    
    /// <summary>
    /// Gets the XY trace style for the specified data set.
    /// </summary>
    /// <param name="dataType">The data set source type.</param>
    /// <param name="dataIndex">The data set index.</param>
    /// <param name="axis">Specifies which axis.</param>
    /// <returns>An array of XY traces, one XY trace for each channel.</returns>
    public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) {
      return new XYTraceStyleCollection(((IXYGraphSettings)(this.Instance)).GetTraceStyles(dataType, dataIndex, axis));
    }
    
    /// <summary>
    /// Clears the XY graph for the specified data set.
    /// </summary>
    /// <param name="index">The data set index.</param>
    public void ClearData(int index) {
      ((IXYGraphSettings)(this.Instance)).ClearData(index);
    }
    
    /// <summary>
    /// Clears the XY graph for the specified data set.
    /// </summary>
    /// <param name="dataType">The data set source type.</param>
    /// <param name="index">The data set index.</param>
    public void ClearData(SourceDataType dataType, int index) {
      ((IXYGraphSettings)(this.Instance)).ClearData(dataType, index);
    }
    
    /// <summary>
    /// Gets the source data type for the specified data set.
    /// </summary>
    /// <param name="index">The data set index.</param>
    /// <returns>The source data type.</returns>
    public SourceDataType GetDataType(int index) {
      return ((IXYGraphSettings)(this.Instance)).GetDataType(index);
    }
    
    /// <summary>
    /// Gets the source data index for the specified data set.
    /// </summary>
    /// <param name="index">The data set index.</param>
    /// <returns>The source data index.</returns>
    public int GetDataIndex(int index) {
      return ((IXYGraphSettings)(this.Instance)).GetDataIndex(index);
    }
    
    /// <summary>
    /// True if the graph window is visible (not minimized).
    /// </summary>
    public bool IsVisible {
      get {
        return ((IGraph)(this.Instance)).IsVisible;
      }
    }
    
    /// <summary>
    /// The title.
    /// </summary>
    public GraphTitle Title {
      get {
        return new GraphTitle(((IGraph)(this.Instance)).Title);
      }
    }
    
    /// <summary>
    /// The current defined result.
    /// </summary>
    public DynamicResultGraph Result {
      get {
        return new DynamicResultGraph(((IGraph)(this.Instance)).Result);
      }
    }
    
    /// <summary>
    /// The input defined on this graph.
    /// </summary>
    public TelviRixInputSelection Input {
      get {
        return ((IGraph)(this.Instance)).Input;
      }
    }
    
    /// <summary>
    /// Gets the derived result types defined on this graph.
    /// </summary>
    public MeasurementResultType[] DerivedResultTypes {
      get {
        return ((IGraph)(this.Instance)).DerivedResultTypes;
      }
    }
    
    /// <summary>
    /// Gets the names of the derived results defined on this graph.
    /// </summary>
    public string[] DerivedResultTypeNames {
      get {
        return ((IGraph)(this.Instance)).DerivedResultTypeNames;
      }
    }
    
    /// <summary>
    /// Last time the graph was updated.
    /// </summary>
    public System.DateTime TimeStamp {
      get {
        return ((IGraph)(this.Instance)).TimeStamp;
      }
    }
    
    /// <summary>
    /// A message that describes pass or fail.
    /// </summary>
    public string Message {
      get {
        return ((IGraph)(this.Instance)).Message;
      }
    }
    
    /// <summary>
    /// Shows the window.
    /// </summary>
    public void Show() {
      ((IGraph)(this.Instance)).Show();
    }
    
    /// <summary>
    /// Saves the graph image to a file.
    /// </summary>
    /// <param name="filename">The filename.</param>
    /// <param name="type">The image type.</param>
    public void Save(string filename, GraphImageType type) {
      ((IGraph)(this.Instance)).Save(filename, type);
    }
    
    /// <summary>
    /// Saves the graph image to a file.
    /// </summary>
    /// <param name="filename">The filename.</param>
    /// <param name="type">The image type.</param>
    /// <param name="width">Image width.</param>
    /// <param name="height">Image height.</param>
    public void Save(string filename, GraphImageType type, int width, int height) {
      ((IGraph)(this.Instance)).Save(filename, type, width, height);
    }
    
    /// <summary>
    /// Saves a report of the current graph to the specified file name in the specified file format.
    /// </summary>
    /// <param name="fileName">The path and file name to save the report.</param>
    /// <param name="format">The format of the report (word, excel etc...).</param>
    public void SaveReport(string fileName, ReportExportFormat format) {
      ((IGraph)(this.Instance)).SaveReport(fileName, format);
    }
    
    /// <summary>
    /// Copies the graph as an image to the clipboard.
    /// </summary>
    public void CopyToClipboard() {
      ((IGraph)(this.Instance)).CopyToClipboard();
    }
    
    /// <summary>
    /// Adds the specified derived to this graph.
    /// </summary>
    /// <param name="derivedResultType">The derived result.</param>
    /// <returns>The derived graph.</returns>
    public Graph AddDerivedResult(MeasurementResultType derivedResultType) {
      return new Graph(((IGraph)(this.Instance)).AddDerivedResult(derivedResultType));
    }
    
    /// <summary>
    /// Adds the specified derived to this graph based on the type name.
    /// </summary>
    /// <param name="derivedResultTypeName">The derived result name.</param>
    /// <returns>The derived graph.</returns>
    public Graph AddDerivedResult(string derivedResultTypeName) {
      return new Graph(((IGraph)(this.Instance)).AddDerivedResult(derivedResultTypeName));
    }
    
    /// <summary>
    /// Displays the graph with default zoom and pan.
    /// </summary>
    public void SetZoomPanToOriginal() {
      ((IGraph)(this.Instance)).SetZoomPanToOriginal();
    }
    
    /// <summary>
    /// The view name.
    /// </summary>
    public string Name {
      get {
        return ((ISequenceResultGraph)(this.Instance)).Name;
      }
      set {
        ((ISequenceResultGraph)(this.Instance)).Name = value;
      }
    }
    
    /// <summary>
    /// True if the graph object is valid.  This can occur for a graph
    /// window whose derived or source result has been deleted.
    /// </summary>
    public bool IsValid {
      get {
        return ((ISequenceResultGraph)(this.Instance)).IsValid;
      }
    }
    
    /// <summary>
    /// The view type.
    /// </summary>
    public MeasurementResultType ViewType {
      get {
        return ((ISequenceResultGraph)(this.Instance)).ViewType;
      }
    }
    
    /// <summary>
    /// True if displayed in ResultsPanel, false otherwise.
    /// </summary>
    public bool Checked {
      get {
        return ((ISequenceResultGraph)(this.Instance)).Checked;
      }
      set {
        ((ISequenceResultGraph)(this.Instance)).Checked = value;
      }
    }
    
    /// <summary>
    /// True if this is a source view.
    /// </summary>
    public bool IsSource {
      get {
        return ((ISequenceResultGraph)(this.Instance)).IsSource;
      }
    }
    
    /// <summary>
    /// True if this is a derived view.
    /// </summary>
    public bool IsDerived {
      get {
        return ((ISequenceResultGraph)(this.Instance)).IsDerived;
      }
    }
    
    /// <summary>
    /// True if the graph is docked, false otherwise.
    /// </summary>
    public bool IsDocked {
      get {
        return ((IDockableWindowBase)(this.Instance)).IsDocked;
      }
    }
    
    /// <summary>
    /// Docks the graph.
    /// </summary>
    public void Dock() {
      ((IDockableWindowBase)(this.Instance)).Dock();
    }
    
    /// <summary>
    /// Undocks the graph.
    /// </summary>
    public void Undock() {
      ((IDockableWindowBase)(this.Instance)).Undock();
    }
    
    /// <summary>
    /// A list of export data specifications loaded by the software. This includes
    /// export specification files from the Factory and User directories only.
    /// </summary>
    public string[] ExportDataSpecifications {
      get {
        return ((IXYGraphExport)(this.Instance)).ExportDataSpecifications;
      }
    }
    
    /// <summary>
    /// The current export data specification.
    /// </summary>
    public string ExportSpecification {
      get {
        return ((IXYGraphExport)(this.Instance)).ExportSpecification;
      }
      set {
        ((IXYGraphExport)(this.Instance)).ExportSpecification = value;
      }
    }
    
    /// <summary>
    /// Creates export specification from the current graph.
    /// </summary>
    /// <returns>Returns the specification object.</returns>
    public XyDataExportSpecification CreateExportSpecification() {
      return new XyDataExportSpecification(((IXYGraphExport)(this.Instance)).CreateExportSpecification());
    }
    
    /// <summary>
    /// Exports the XY graph data to a comma separated text file.
    /// </summary>
    /// <param name="fileName">The file name.</param>
    /// <param name="xUnit">The unit type of the X axis.</param>
    /// <param name="yUnit">The unit type of the Y axis.</param>
    public void ExportData(string fileName, string xUnit, string yUnit) {
      ((IXYGraphExport)(this.Instance)).ExportData(fileName, xUnit, yUnit);
    }
    
    /// <summary>
    /// Exports the XY graph data to a comma separated text file.
    /// </summary>
    /// <param name="fileName">The file name.</param>
    /// <param name="xUnit">The unit type of the X axis.</param>
    /// <param name="yUnit">The unit type of the Y axis.</param>
    /// <param name="dataType">The type of data that will be exported.  This only applies to measurements 
    /// that support multiple data, such as FFTs.  For all other measurements this parameter is ignored.</param>
    /// <param name="dataIndex">The zero-based index of the data to export.  This only applies to measurements 
    /// that support multiple data, such as FFTs.  For all other measurements this parameter is ignored.</param>
    public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) {
      ((IXYGraphExport)(this.Instance)).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
    }
    
    /// <summary>
    /// Exports the XY graph data to a comma separated text file.
    /// </summary>
    /// <param name="fileName">The file name.</param>
    /// <param name="xUnit">The unit type of the X axis.</param>
    /// <param name="yUnit">The unit type of the Y axis.</param>
    /// <param name="dataType">The type of data that will be exported.  This only applies to measurements 
    /// that support multiple data, such as FFTs.  For all other measurements this parameter is ignored.</param>
    /// <param name="dataIndex">The zero-based index of the data to export.  This only applies to measurements 
    /// that support multiple data, such as FFTs.  For all other measurements this parameter is ignored.</param>
    /// <param name="axis">Which axis to export data from (left or right).</param>
    public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) {
      ((IXYGraphExport)(this.Instance)).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
    }
    
    /// <summary>
    /// Exports the XY graph data to a comma separated text file.
    /// </summary>
    /// <param name="fileName">The file name.</param>
    /// <param name="xUnit">The unit type of the X axis.</param>
    /// <param name="yUnit">The unit type of the Y axis.</param>
    /// <param name="dataType">The type of data that will be exported.  This only applies to measurements 
    /// that support multiple data, such as FFTs.  For all other measurements this parameter is ignored.</param>
    /// <param name="dataIndex">The zero-based index of the data to export.  This only applies to measurements 
    /// that support multiple data, such as FFTs.  For all other measurements this parameter is ignored.</param>
    /// <param name="axis">Which axis to export data from (left or right).</param>
    /// <param name="append">Flag indicating whether to append (or create new file).</param>
    public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) {
      ((IXYGraphExport)(this.Instance)).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
    }
    
    /// <summary>
    /// Loads an export specification from file.
    /// </summary>
    /// <param name="fileName">The file path.</param>
    /// <param name="replaceIfExists">If there is a loaded export specification with the same name
    /// as <paramref name="fileName"/>, then replace it.</param>
    /// <returns>The loaded specification object.</returns>
    public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) {
      return new XyDataExportSpecification(((IXYGraphExport)(this.Instance)).LoadExportSpecification(fileName, replaceIfExists));
    }
    
    /// <summary>
    /// Exports the XY graph data to a comma separated text file.
    /// </summary>
    /// <param name="fileName">The file name.</param>
    /// <param name="exportSpecification">Path to an xml export specification file.</param>
    public void ExportData(string fileName, string exportSpecification) {
      ((IXYGraphExport)(this.Instance)).ExportData(fileName, exportSpecification);
    }
    
    /// <summary>
    /// Creates an XY data import object for an existing XY graph.
    /// </summary>
    /// <param name="xUnit">Input data unit type for the x axis.</param>
    /// <param name="yUnit">Input data unit type for the y axis.</param>
    /// <returns>API XY import data object</returns>
    public XYImportData CreateImportDataObject(string xUnit, string yUnit) {
      return new XYImportData(((IXYGraphDataImport)(this.Instance)).CreateImportDataObject(xUnit, yUnit));
    }
    
    /// <summary>
    /// Runs data import.
    /// </summary>
    /// <param name="importData">API XY graph import data.</param>
    public void ImportData(XYImportData importData) {
      ((IXYGraphDataImport)(this.Instance)).ImportData(importData.Instance);
    }
    
    /// <summary>
    /// Imports specified xy data manually from file and into selected axis on the current graph.
    /// </summary>
    /// <remarks>
    /// It is the responsibility of the user that the provided
    /// file conforms to the set of properties set on the selected
    /// axis, including X and Y axis units, offset and configured
    /// scaling. Failure to do so will result in invalid data being
    /// imported into the existing set of measured data.
    /// </remarks>
    /// <param name="fileName">File name and path.</param>
    /// <param name="axis">Selects which data to import (left or right axis). The
    /// axis mode must be set to Export/Import</param>
    public void ImportData(string fileName, VerticalAxis axis) {
      ((IXYGraphDataImport)(this.Instance)).ImportData(fileName, axis);
    }
    
    /// <summary>
    /// The source result object associated with this derived result.
    /// </summary>
    public Graph Source {
      get {
        return new Graph(((IDerivedResult)(this.Instance)).Source);
      }
    }
  }
}
