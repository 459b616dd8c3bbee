namespace DalleVex.API
{
    using System.CodeDom.Compiler;

    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class TimeDomainWithSourceChannel
    {
        internal readonly ITimeDomainWithSourceChannel Instance;
        internal TimeDomainWithSourceChannel(ITimeDomainWithSourceChannel instance) { Instance = instance; }
        public OutputChannelIndex SourceChannel
        {
            get { return Instance.SourceChannel; }
            set { Instance.SourceChannel = value; }
        }
        public bool InterpolationOn
        {
            get { return ((ITimeDomainXYGraph)Instance).InterpolationOn; }
            set { ((ITimeDomainXYGraph)Instance).InterpolationOn = value; }
        }
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis); }
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis); }
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis); }
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis); }
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis); }
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis); }
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis); }
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis); }
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis); }
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis); }
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis); }
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis); }
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis); }
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis); }
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis); }
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis); }
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis); }
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis); }
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis); }
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis); }
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis); }
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis); }
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis); }
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis); }
        ///<summary>Gets the data points for the graph.</summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex) { return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex)); }
        ///<summary>Gets the data points for the graph.</summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount) { return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex, numberOfGraphPoints, pointCount)); }
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis) { return ((IXYGraph)Instance).HasDataOnAxis(dataType, dataIndex, axis); }
        public bool TrackFirstLimitChannel
        {
            get { return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel; }
            set { ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value; }
        }
        public GraphLimit LowerLimit { get { return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit); } }
        public GraphLimit UpperLimit { get { return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit); } }
        public GraphLimit LowerLimitRight { get { return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight); } }
        public GraphLimit UpperLimitRight { get { return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight); } }
        public FailureConditionType FailureCondition
        {
            get { return ((IXYGraphWithLimits)Instance).FailureCondition; }
            set { ((IXYGraphWithLimits)Instance).FailureCondition = value; }
        }
        public void ClearLimits() { ((IXYGraphWithLimits)Instance).ClearLimits(); }
        public bool ShowCursors
        {
            get { return ((IBaseXYGraph)Instance).ShowCursors; }
            set { ((IBaseXYGraph)Instance).ShowCursors = value; }
        }
        public DeltaCursor DeltaCursor { get { return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor); } }
        public XYCursor PrimaryCursor { get { return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor); } }
        public XYCursor SecondaryCursor { get { return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor); } }
        public GraphAxis LeftAxis { get { return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis); } }
        public GraphAxis RightAxis { get { return new GraphAxis(((IBaseXYGraph)Instance).RightAxis); } }
        public bool IsRightAxisResultDefined { get { return ((IBaseXYGraph)Instance).IsRightAxisResultDefined; } }
        public DynamicResultGraph RightAxisResult { get { return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult); } }
        public bool IsRightAxisResult { get { return ((IBaseXYGraph)Instance).IsRightAxisResult; } }
        public VerticalAxis VerticalAxisType { get { return ((IBaseXYGraph)Instance).VerticalAxisType; } }
        ///<summary>Gets the plotted values with the specified unit on the given axis</summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis); }
        ///<overloads><summary>Gets the plotted values with the specified unit on the given axis</summary><param name="ch">A channel</param><param name="xUnit">X units</param><param name="yUnit">Y units</param><param name="axis">The vertical axis</param><returns>The plotted values on the given vertical axis</returns></overloads>
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis); }
        ///<summary>Gets the plotted values on the specified axis</summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetValues(ch, axis); }
        ///<overloads><summary>Gets the plotted values on the specified axis</summary><param name="ch">A channel</param><param name="axis">The vertical axis</param><returns>The plotted values on the given vertical axis</returns></overloads>
        public GraphPoint[] GetValues(int ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetValues(ch, axis); }
        ///<summary>Gets the plotted text with the specified unit on the given axis</summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis); }
        ///<overloads><summary>Gets the plotted text with the specified unit on the given axis</summary><param name="ch">A channel</param><param name="xUnit">X units</param><param name="yUnit">Y units</param><param name="axis">The vertical axis</param><returns>The plotted text on the given vertical axis</returns></overloads>
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis); }
        ///<summary>Gets the plotted text on the specified axis</summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetText(ch, axis); }
        ///<overloads><summary>Gets the plotted text on the specified axis</summary><param name="ch">A channel</param><param name="axis">The vertical axis</param><returns>The plotted text on the given vertical axis</returns></overloads>
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetText(ch, axis); }
        ///<summary>Gets the plotted X values on the specified axis</summary>
        public double[] GetXValues(int ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetXValues(ch, axis); }
        ///<summary>Gets the plotted X values with the specified unit on the given axis</summary>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis); }
        ///<overloads><summary>Gets the plotted X values on the specified axis</summary><param name="ch">A channel</param><param name="axis">The vertical axis</param><returns>The plotted X values of the channel on the given axis</returns></overloads>
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetXValues(ch, axis); }
        ///<summary>Gets the plotted X values with the specified unit on the given axis</summary>
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis); }
        ///<summary>Gets the plotted texts of X on the specified axis</summary>
        public string[] GetXText(int ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetXText(ch, axis); }
        ///<summary>Gets the plotted texts of X with the specified unit on the given axis</summary>
        public string[] GetXText(int ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis); }
        ///<overloads><summary>Gets the plotted texts of X on the specified axis</summary><param name="ch">A channel</param><param name="axis">The vertical axis</param><returns>The plotted texts of X of the channel on the given axis</returns></overloads>
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetXText(ch, axis); }
        ///<summary>Gets the plotted texts of X with the specified unit on the given axis</summary>
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis); }
        ///<summary>Gets the plotted Y values on the specified axis</summary>
        public double[] GetYValues(int ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetYValues(ch, axis); }
        ///<summary>Gets the plotted Y values with the specified unit on the given axis</summary>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis); }
        ///<overloads><summary>Gets the plotted Y values on the specified axis</summary><param name="ch">A channel</param><param name="axis">The vertical axis</param><returns>The plotted Y values of the channel on the given axis</returns></overloads>
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetYValues(ch, axis); }
        ///<summary>Gets the plotted Y values with the specified unit on the given axis</summary>
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis); }
        ///<summary>Gets the plotted texts of Y on the specified axis</summary>
        public string[] GetYText(int ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetYText(ch, axis); }
        ///<summary>Gets the plotted texts of y with the specified unit on the given axis</summary>
        public string[] GetYText(int ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis); }
        ///<overloads><summary>Gets the plotted texts of Y on the specified axis</summary><param name="ch">A channel</param><param name="axis">The vertical axis</param><returns>The plotted texts of Y of the channel on the given axis</returns></overloads>
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetYText(ch, axis); }
        ///<summary>Gets the plotted texts of Y with the specified unit on the given axis</summary>
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis); }
        ///<summary>Gets any and all the X values on the specified axis</summary>
        public double[] GetAllXValues(int ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis); }
        ///<summary>Gets any and all the X values with the specified unit on the given axis</summary>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis); }
        ///<overloads><summary>Gets any and all the X values on the specified axis</summary><param name="ch">A channel</param><param name="axis">The vertical axis</param><returns>The X values of the channel on the given axis</returns></overloads>
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis); }
        ///<summary>Gets any and all the X values with the specified unit on the given axis</summary>
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis); }
        ///<summary>Gets any and all the Y values on the specified axis</summary>
        public double[] GetAllYValues(int ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis); }
        ///<summary>Gets any and all the Y values with the specified unit on the given axis</summary>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis); }
        ///<overloads><summary>Gets any and all the Y values on the specified axis</summary><param name="ch">A channel</param><param name="axis">The vertical axis</param><returns>The Y values of the channel on the given axis</returns></overloads>
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis); }
        ///<summary>Gets any and all the Y values with the specified unit on the given axis</summary>
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis); }
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex) { ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex); }
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) { ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis); }
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) { ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append); }
        public void SetChannelVisible(InputChannelIndex ch, bool visible) { ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible); }
        public void SetChannelVisible(int ch, bool visible) { ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible); }
        public bool GetChannelVisible(InputChannelIndex ch) { return ((IBaseXYGraph)Instance).GetChannelVisible(ch); }
        public bool GetChannelVisible(int ch) { return ((IBaseXYGraph)Instance).GetChannelVisible(ch); }
        public void DefineRightAxisResult(MeasurementResultType resultType) { ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType); }
        ///<summary>Defines the data source for graphs with two vertical axes using a source input that is not the currently selected input.</summary><param name="resultType">the result type</param><param name="input">Input selection</param>
        public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input) { ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType, input); }
        public void ClearRightAxisResult() { ((IBaseXYGraph)Instance).ClearRightAxisResult(); }
        ///<summary>Defines the data source of derived results for graphs with two vertical axes.</summary><param name="sourceResultType">the source result type</param><param name="derivedResultType">the derived result type</param>
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType) { ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType); }
        ///<summary>Defines the data source of derived results for graphs with two vertical axes from a source result with a source input that is not the currently selected input.</summary><param name="sourceResultType">the source result type</param><param name="sourceResultInput">the source result source input</param><param name="derivedResultType">the derived result type</param>
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType) { ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType); }
        public GraphAxis XAxis { get { return new GraphAxis(((IXYGraphSettings)Instance).XAxis); } }
        public GraphAxis YAxis { get { return new GraphAxis(((IXYGraphSettings)Instance).YAxis); } }
        public bool LegendVisible
        {
            get { return ((IXYGraphSettings)Instance).LegendVisible; }
            set { ((IXYGraphSettings)Instance).LegendVisible = value; }
        }
        public bool ShowMarkers
        {
            get { return ((IXYGraphSettings)Instance).ShowMarkers; }
            set { ((IXYGraphSettings)Instance).ShowMarkers = value; }
        }
        public bool ShowXLabels
        {
            get { return ((IXYGraphSettings)Instance).ShowXLabels; }
            set { ((IXYGraphSettings)Instance).ShowXLabels = value; }
        }
        public bool ShowYLabels
        {
            get { return ((IXYGraphSettings)Instance).ShowYLabels; }
            set { ((IXYGraphSettings)Instance).ShowYLabels = value; }
        }
        public ShowIndicatorsType ShowIndicators
        {
            get { return ((IXYGraphSettings)Instance).ShowIndicators; }
            set { ((IXYGraphSettings)Instance).ShowIndicators = value; }
        }
        public int AcquisitionCount { get { return ((IXYGraphSettings)Instance).AcquisitionCount; } }
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get { return ((IXYGraphSettings)Instance).NumberOfDataPoints; }
            set { ((IXYGraphSettings)Instance).NumberOfDataPoints = value; }
        }
        public int NumberOfDataPointsCount
        {
            get { return ((IXYGraphSettings)Instance).NumberOfDataPointsCount; }
            set { ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value; }
        }
        ///<summary>Gets the number of channels defined for this graph and data index.</summary>
        public int ChannelCount { get { return ((IXYGraphSettings)Instance).ChannelCount; } }
        ///<summary>Gets the names of the channels defined for this graph and data index.</summary>
        public string[] ChannelNames { get { return ((IXYGraphSettings)Instance).ChannelNames; } }
        ///<summary>Fits the graph data regardless of <see cref="FitToViewMode"/>.</summary>
        public void FitDataToView() { ((IXYGraphSettings)Instance).FitDataToView(); }
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) { return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles(dataType, dataIndex, axis)); }
        public void ClearData(int index) { ((IXYGraphSettings)Instance).ClearData(index); }
        public void ClearData(SourceDataType dataType, int index) { ((IXYGraphSettings)Instance).ClearData(dataType, index); }
        public SourceDataType GetDataType(int index) { return ((IXYGraphSettings)Instance).GetDataType(index); }
        public int GetDataIndex(int index) { return ((IXYGraphSettings)Instance).GetDataIndex(index); }
        public bool IsVisible { get { return ((IGraph)Instance).IsVisible; } }
        public GraphTitle Title { get { return new GraphTitle(((IGraph)Instance).Title); } }
        public DynamicResultGraph Result { get { return new DynamicResultGraph(((IGraph)Instance).Result); } }
        public TelviRixInputSelection Input { get { return ((IGraph)Instance).Input; } }
        public MeasurementResultType[] DerivedResultTypes { get { return ((IGraph)Instance).DerivedResultTypes; } }
        public string[] DerivedResultTypeNames { get { return ((IGraph)Instance).DerivedResultTypeNames; } }
        public System.DateTime TimeStamp { get { return ((IGraph)Instance).TimeStamp; } }
        public string Message { get { return ((IGraph)Instance).Message; } }
        public void Show() { ((IGraph)Instance).Show(); }
        public void Save(string filename, GraphImageType type) { ((IGraph)Instance).Save(filename, type); }
        public void Save(string filename, GraphImageType type, int width, int height) { ((IGraph)Instance).Save(filename, type, width, height); }
        public void SaveReport(string fileName, ReportExportFormat format) { ((IGraph)Instance).SaveReport(fileName, format); }
        public void CopyToClipboard() { ((IGraph)Instance).CopyToClipboard(); }
        public Graph AddDerivedResult(MeasurementResultType derivedResultType) { return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType)); }
        public Graph AddDerivedResult(string derivedResultTypeName) { return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName)); }
        public void SetZoomPanToOriginal() { ((IGraph)Instance).SetZoomPanToOriginal(); }
        public string Name
        {
            get { return ((ISequenceResultGraph)Instance).Name; }
            set { ((ISequenceResultGraph)Instance).Name = value; }
        }
        public bool IsValid { get { return ((ISequenceResultGraph)Instance).IsValid; } }
        public MeasurementResultType ViewType { get { return ((ISequenceResultGraph)Instance).ViewType; } }
        public bool Checked
        {
            get { return ((ISequenceResultGraph)Instance).Checked; }
            set { ((ISequenceResultGraph)Instance).Checked = value; }
        }
        public bool IsSource { get { return ((ISequenceResultGraph)Instance).IsSource; } }
        public bool IsDerived { get { return ((ISequenceResultGraph)Instance).IsDerived; } }
        public bool IsDocked { get { return ((IDockableWindowBase)Instance).IsDocked; } }
        public void Dock() { ((IDockableWindowBase)Instance).Dock(); }
        public void Undock() { ((IDockableWindowBase)Instance).Undock(); }
        ///<summary>Gets the list of export formats</summary>
        public string[] ExportDataSpecifications { get { return ((IXYGraphExport)Instance).ExportDataSpecifications; } }
        ///<summary>Gets or sets the current export format</summary>
        public string ExportSpecification
        {
            get { return ((IXYGraphExport)Instance).ExportSpecification; }
            set { ((IXYGraphExport)Instance).ExportSpecification = value; }
        }
        ///<summary>Creates an empty export specification, with default values, to be used with IGraphExport.LoadExportSpecification.</summary>
        public XyDataExportSpecification CreateExportSpecification() { return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification()); }
        ///<summary>Export data to the file format type of the given file extension using the given point units.</summary><remarks>If export file type is not one that uses units (e.g. Audio file) and xUnit or yUnit is invalid, the export file type default units will be used.</remarks>
        public void ExportData(string fileName, string xUnit, string yUnit) { ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit); }
        ///<summary>Export data to the file format type of the given file extension using the given point units.</summary><remarks>If export file type is not one that uses units (e.g. Audio file) and xUnit or yUnit is invalid, the export file type default units will be used.</remarks>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) { ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex); }
        ///<summary>Export data to the file format type of the given file extension.</summary>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) { ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis); }
        ///<summary>Export data to the file format type of the given file extension.</summary>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) { ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append); }
        ///<summary>Loads an export specification from file that can be used for graph export.</summary>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) { return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists)); }
        public void ExportData(string fileName, string exportSpecification) { ((IXYGraphExport)Instance).ExportData(fileName, exportSpecification); }
        public XYImportData CreateImportDataObject(string xUnit, string yUnit) { return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit)); }
        public void ImportData(XYImportData importData) { ((IXYGraphDataImport)Instance).ImportData(importData.Instance); }
        public void ImportData(string fileName, VerticalAxis axis) { ((IXYGraphDataImport)Instance).ImportData(fileName, axis); }
    }
}
