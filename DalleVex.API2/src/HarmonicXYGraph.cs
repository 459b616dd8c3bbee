namespace DalleVex.API {
    using System;
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class HarmonicXYGraph {
        internal readonly IHarmonicXYGraph Instance;
        internal HarmonicXYGraph(IHarmonicXYGraph instance) { this.Instance = instance; }

        #region IHarmonicXYGraph
        public int HarmonicNumber {
            get { return this.Instance.HarmonicNumber; }
            set {this.Instance.HarmonicNumber = value; }
        }
        public int MinHarmonicNumber {
            get { return this.Instance.MinHarmonicNumber; }
        }
        public int MaxHarmonicNumber {
            get { return this.Instance.MaxHarmonicNumber; }
        }
        public DistortionProductSelection HarmonicSelectionType {
            get { return this.Instance.HarmonicSelectionType; }
            set {this.Instance.HarmonicSelectionType = value; }
        }
        public bool AllHarmonics {
            get { return this.Instance.AllHarmonics; }
            set {this.Instance.AllHarmonics = value; }
        }
        public bool GetHarmonicSelected(int harmonicIndex) {
            return this.Instance.GetHarmonicSelected(harmonicIndex);
        }
        public void SetHarmonicSelected(int harmonicIndex, bool selected) {
            this.Instance.SetHarmonicSelected(harmonicIndex, selected);
        }
        #endregion

        #region IXYGraph
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetValues(ch, acquisitionNumber, axis);
        }
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetValues(ch, acquisitionNumber, axis);
        }
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetText(ch, acquisitionNumber, axis);
        }
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetText(ch, acquisitionNumber, axis);
        }
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetXValues(ch, acquisitionNumber, axis);
        }
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetXValues(ch, acquisitionNumber, axis);
        }
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
        }
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
        }
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetXText(ch, acquisitionNumber, axis);
        }
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetXText(ch, acquisitionNumber, axis);
        }
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
        }
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
        }
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetYValues(ch, acquisitionNumber, axis);
        }
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetYValues(ch, acquisitionNumber, axis);
        }
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
        }
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
        }
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetYText(ch, acquisitionNumber, axis);
        }
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetYText(ch, acquisitionNumber, axis);
        }
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
        }
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
        }
        public XYValues GetData(SourceDataType dataType, int dataIndex) {
            return new XYValues(((IXYGraph) this.Instance).GetData(dataType, dataIndex));
        }
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount) {
            return new XYValues(((IXYGraph) this.Instance).GetData(dataType, dataIndex, numberOfGraphPoints, pointCount));
        }
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis) {
            return ((IXYGraph) this.Instance).HasDataOnAxis(dataType, dataIndex, axis);
        }
        #endregion

        #region IXYGraphWithLimits
        public bool TrackFirstLimitChannel {
            get { return ((IXYGraphWithLimits) this.Instance).TrackFirstLimitChannel; }
            set {((IXYGraphWithLimits) this.Instance).TrackFirstLimitChannel = value; }
        }
        public GraphLimit LowerLimit {
            get { return new GraphLimit(((IXYGraphWithLimits) this.Instance).LowerLimit); }
        }
        public GraphLimit UpperLimit {
            get { return new GraphLimit(((IXYGraphWithLimits) this.Instance).UpperLimit); }
        }
        public GraphLimit LowerLimitRight {
            get { return new GraphLimit(((IXYGraphWithLimits) this.Instance).LowerLimitRight); }
        }
        public GraphLimit UpperLimitRight {
            get { return new GraphLimit(((IXYGraphWithLimits) this.Instance).UpperLimitRight); }
        }
        public FailureConditionType FailureCondition {
            get { return ((IXYGraphWithLimits) this.Instance).FailureCondition; }
            set {((IXYGraphWithLimits) this.Instance).FailureCondition = value; }
        }
        public void ClearLimits() {
            ((IXYGraphWithLimits) this.Instance).ClearLimits();
        }
        #endregion

        #region IBaseXYGraph
        public bool ShowCursors {
            get { return ((IBaseXYGraph) this.Instance).ShowCursors; }
            set {((IBaseXYGraph) this.Instance).ShowCursors = value; }
        }
        public DeltaCursor DeltaCursor {
            get { return new DeltaCursor(((IBaseXYGraph) this.Instance).DeltaCursor); }
        }
        public XYCursor PrimaryCursor {
            get { return new XYCursor(((IBaseXYGraph) this.Instance).PrimaryCursor); }
        }
        public XYCursor SecondaryCursor {
            get { return new XYCursor(((IBaseXYGraph) this.Instance).SecondaryCursor); }
        }
        public GraphAxis LeftAxis {
            get { return new GraphAxis(((IBaseXYGraph) this.Instance).LeftAxis); }
        }
        public GraphAxis RightAxis {
            get { return new GraphAxis(((IBaseXYGraph) this.Instance).RightAxis); }
        }
        public bool IsRightAxisResultDefined {
            get { return ((IBaseXYGraph) this.Instance).IsRightAxisResultDefined; }
        }
        public DynamicResultGraph RightAxisResult {
            get { return new DynamicResultGraph(((IBaseXYGraph) this.Instance).RightAxisResult); }
        }
        public bool IsRightAxisResult {
            get { return ((IBaseXYGraph) this.Instance).IsRightAxisResult; }
        }
        public VerticalAxis VerticalAxisType {
            get { return ((IBaseXYGraph) this.Instance).VerticalAxisType; }
        }
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetValues(ch, xUnit, yUnit, axis);
        }
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetValues(ch, xUnit, yUnit, axis);
        }
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetValues(ch, axis);
        }
        public GraphPoint[] GetValues(int ch, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetValues(ch, axis);
        }
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetText(ch, xUnit, yUnit, axis);
        }
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetText(ch, xUnit, yUnit, axis);
        }
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetText(ch, axis);
        }
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetText(ch, axis);
        }
        public double[] GetXValues(int ch, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetXValues(ch, axis);
        }
        public double[] GetXValues(int ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetXValues(ch, unit, axis);
        }
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetXValues(ch, axis);
        }
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetXValues(ch, unit, axis);
        }
        public string[] GetXText(int ch, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetXText(ch, axis);
        }
        public string[] GetXText(int ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetXText(ch, unit, axis);
        }
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetXText(ch, axis);
        }
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetXText(ch, unit, axis);
        }
        public double[] GetYValues(int ch, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetYValues(ch, axis);
        }
        public double[] GetYValues(int ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetYValues(ch, unit, axis);
        }
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetYValues(ch, axis);
        }
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetYValues(ch, unit, axis);
        }
        public string[] GetYText(int ch, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetYText(ch, axis);
        }
        public string[] GetYText(int ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetYText(ch, unit, axis);
        }
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetYText(ch, axis);
        }
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetYText(ch, unit, axis);
        }
        public double[] GetAllXValues(int ch, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetAllXValues(ch, axis);
        }
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetAllXValues(ch, unit, axis);
        }
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetAllXValues(ch, axis);
        }
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetAllXValues(ch, unit, axis);
        }
        public double[] GetAllYValues(int ch, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetAllYValues(ch, axis);
        }
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetAllYValues(ch, unit, axis);
        }
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetAllYValues(ch, axis);
        }
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph) this.Instance).GetAllYValues(ch, unit, axis);
        }
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex) {
            ((IBaseXYGraph) this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
        }
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) {
            ((IBaseXYGraph) this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
        }
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) {
            ((IBaseXYGraph) this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
        }
        public void SetChannelVisible(InputChannelIndex ch, bool visible) {
            ((IBaseXYGraph) this.Instance).SetChannelVisible(ch, visible);
        }
        public void SetChannelVisible(int ch, bool visible) {
            ((IBaseXYGraph) this.Instance).SetChannelVisible(ch, visible);
        }
        public bool GetChannelVisible(InputChannelIndex ch) {
            return ((IBaseXYGraph) this.Instance).GetChannelVisible(ch);
        }
        public bool GetChannelVisible(int ch) {
            return ((IBaseXYGraph) this.Instance).GetChannelVisible(ch);
        }
        public void DefineRightAxisResult(MeasurementResultType resultType) {
            ((IBaseXYGraph) this.Instance).DefineRightAxisResult(resultType);
        }
        public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input) {
            ((IBaseXYGraph) this.Instance).DefineRightAxisResult(resultType, input);
        }
        public void ClearRightAxisResult() {
            ((IBaseXYGraph) this.Instance).ClearRightAxisResult();
        }
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType) {
            ((IBaseXYGraph) this.Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
        }
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType) {
            ((IBaseXYGraph) this.Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
        }
        #endregion

        #region IXYGraphSettings
        public GraphAxis XAxis {
            get { return new GraphAxis(((IXYGraphSettings) this.Instance).XAxis); }
        }
        public GraphAxis YAxis {
            get { return new GraphAxis(((IXYGraphSettings) this.Instance).YAxis); }
        }
        public bool LegendVisible {
            get { return ((IXYGraphSettings) this.Instance).LegendVisible; }
            set {((IXYGraphSettings) this.Instance).LegendVisible = value; }
        }
        public bool ShowMarkers {
            get { return ((IXYGraphSettings) this.Instance).ShowMarkers; }
            set {((IXYGraphSettings) this.Instance).ShowMarkers = value; }
        }
        public bool ShowXLabels {
            get { return ((IXYGraphSettings) this.Instance).ShowXLabels; }
            set {((IXYGraphSettings) this.Instance).ShowXLabels = value; }
        }
        public bool ShowYLabels {
            get { return ((IXYGraphSettings) this.Instance).ShowYLabels; }
            set {((IXYGraphSettings) this.Instance).ShowYLabels = value; }
        }
        public ShowIndicatorsType ShowIndicators {
            get { return ((IXYGraphSettings) this.Instance).ShowIndicators; }
            set {((IXYGraphSettings) this.Instance).ShowIndicators = value; }
        }
        public int AcquisitionCount {
            get { return ((IXYGraphSettings) this.Instance).AcquisitionCount; }
        }
        public NumberOfGraphPoints NumberOfDataPoints {
            get { return ((IXYGraphSettings) this.Instance).NumberOfDataPoints; }
            set {((IXYGraphSettings) this.Instance).NumberOfDataPoints = value; }
        }
        public int NumberOfDataPointsCount {
            get { return ((IXYGraphSettings) this.Instance).NumberOfDataPointsCount; }
            set {((IXYGraphSettings) this.Instance).NumberOfDataPointsCount = value; }
        }
        public int ChannelCount {
            get { return ((IXYGraphSettings) this.Instance).ChannelCount; }
        }
        public string[] ChannelNames {
            get { return ((IXYGraphSettings) this.Instance).ChannelNames; }
        }
        public void FitDataToView() {
            ((IXYGraphSettings) this.Instance).FitDataToView();
        }
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) {
            return new XYTraceStyleCollection(((IXYGraphSettings) this.Instance).GetTraceStyles(dataType, dataIndex, axis));
        }
        public void ClearData(int index) {
            ((IXYGraphSettings) this.Instance).ClearData(index);
        }
        public void ClearData(SourceDataType dataType, int index) {
            ((IXYGraphSettings) this.Instance).ClearData(dataType, index);
        }
        public SourceDataType GetDataType(int index) {
            return ((IXYGraphSettings) this.Instance).GetDataType(index);
        }
        public int GetDataIndex(int index) {
            return ((IXYGraphSettings) this.Instance).GetDataIndex(index);
        }
        #endregion

        #region IGraph
        public bool IsVisible {
            get { return ((IGraph) this.Instance).IsVisible; }
        }
        public GraphTitle Title {
            get { return new GraphTitle(((IGraph) this.Instance).Title); }
        }
        public DynamicResultGraph Result {
            get { return new DynamicResultGraph(((IGraph) this.Instance).Result); }
        }
        public TelviRixInputSelection Input {
            get { return ((IGraph) this.Instance).Input; }
        }
        public MeasurementResultType[] DerivedResultTypes {
            get { return ((IGraph) this.Instance).DerivedResultTypes; }
        }
        public string[] DerivedResultTypeNames {
            get { return ((IGraph) this.Instance).DerivedResultTypeNames; }
        }
        public System.DateTime TimeStamp {
            get { return ((IGraph) this.Instance).TimeStamp; }
        }
        public string Message {
            get { return ((IGraph) this.Instance).Message; }
        }
        public void Show() {
            ((IGraph) this.Instance).Show();
        }
        public void Save(string filename, GraphImageType type) {
            ((IGraph) this.Instance).Save(filename, type);
        }
        public void Save(string filename, GraphImageType type, int width, int height) {
            ((IGraph) this.Instance).Save(filename, type, width, height);
        }
        public void SaveReport(string fileName, ReportExportFormat format) {
            ((IGraph) this.Instance).SaveReport(fileName, format);
        }
        public void CopyToClipboard() {
            ((IGraph) this.Instance).CopyToClipboard();
        }
        public Graph AddDerivedResult(MeasurementResultType derivedResultType) {
            return new Graph(((IGraph) this.Instance).AddDerivedResult(derivedResultType));
        }
        public Graph AddDerivedResult(string derivedResultTypeName) {
            return new Graph(((IGraph) this.Instance).AddDerivedResult(derivedResultTypeName));
        }
        public void SetZoomPanToOriginal() {
            ((IGraph) this.Instance).SetZoomPanToOriginal();
        }
        #endregion

        #region ISequenceResultGraph
        public string Name {
            get { return ((ISequenceResultGraph) this.Instance).Name; }
            set {((ISequenceResultGraph) this.Instance).Name = value; }
        }
        public bool IsValid {
            get { return ((ISequenceResultGraph) this.Instance).IsValid; }
        }
        public MeasurementResultType ViewType {
            get { return ((ISequenceResultGraph) this.Instance).ViewType; }
        }
        public bool Checked {
            get { return ((ISequenceResultGraph) this.Instance).Checked; }
            set {((ISequenceResultGraph) this.Instance).Checked = value; }
        }
        public bool IsSource {
            get { return ((ISequenceResultGraph) this.Instance).IsSource; }
        }
        public bool IsDerived {
            get { return ((ISequenceResultGraph) this.Instance).IsDerived; }
        }
        #endregion

        #region IDockableWindowBase
        public bool IsDocked {
            get { return ((IDockableWindowBase) this.Instance).IsDocked; }
        }
        public void Dock() {
            ((IDockableWindowBase) this.Instance).Dock();
        }
        public void Undock() {
            ((IDockableWindowBase) this.Instance).Undock();
        }
        #endregion

        #region IXYGraphExport
        public string[] ExportDataSpecifications {
            get { return ((IXYGraphExport) this.Instance).ExportDataSpecifications; }
        }
        public string ExportSpecification {
            get { return ((IXYGraphExport) this.Instance).ExportSpecification; }
            set {((IXYGraphExport) this.Instance).ExportSpecification = value; }
        }
        public XyDataExportSpecification CreateExportSpecification() {
            return new XyDataExportSpecification(((IXYGraphExport) this.Instance).CreateExportSpecification());
        }
        public void ExportData(string fileName, string xUnit, string yUnit) {
            ((IXYGraphExport) this.Instance).ExportData(fileName, xUnit, yUnit);
        }
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) {
            ((IXYGraphExport) this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
        }
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) {
            ((IXYGraphExport) this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
        }
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) {
            ((IXYGraphExport) this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
        }
        public void ExportData(string fileName, string exportSpecification) {
            ((IXYGraphExport) this.Instance).ExportData(fileName, exportSpecification);
        }
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) {
            return new XyDataExportSpecification(((IXYGraphExport) this.Instance).LoadExportSpecification(fileName, replaceIfExists));
        }
        #endregion

        #region IXYGraphDataImport
        public XYImportData CreateImportDataObject(string xUnit, string yUnit) {
            return new XYImportData(((IXYGraphDataImport) this.Instance).CreateImportDataObject(xUnit, yUnit));
        }
        public void ImportData(XYImportData importData) {
            ((IXYGraphDataImport) this.Instance).ImportData(importData.Instance);
        }
        public void ImportData(string fileName, VerticalAxis axis) {
            ((IXYGraphDataImport) this.Instance).ImportData(fileName, axis);
        }
        #endregion
    } }
