using System;
using System.CodeDom.Compiler;
using System.IO.Compression;

namespace DalleVex.API {
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class ImpulseResponseGraph {
		internal readonly IImpulseResponseGraph Instance;

		internal ImpulseResponseGraph(IImpulseResponseGraph instance) {
			Instance = instance;
		}
		public bool InterpolationOn {
			get {
				return ((ITimeDomainXYGraph)Instance).InterpolationOn;
			}
			set {
				((ITimeDomainXYGraph)Instance).InterpolationOn = value;
			}
		}
		public GraphPoint[] GetValues(InputChannelIndex ch, Int32 acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
		}
		public GraphPoint[] GetValues(Int32 ch, Int32 acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
		}
		public GraphPoint[] GetValues(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis);
		}
		public GraphPoint[] GetValues(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis);
		}
		public GraphStringPoint[] GetText(InputChannelIndex ch, Int32 acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
		}
		public GraphStringPoint[] GetText(Int32 ch, Int32 acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
		}
		public GraphStringPoint[] GetText(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis);
		}
		public GraphStringPoint[] GetText(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis);
		}
		public Double[] GetXValues(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis);
		}
		public Double[] GetXValues(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis);
		}
		public Double[] GetXValues(Int32 ch, Int32 acquisitionNumber, String xUnit, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
		}
		public Double[] GetXValues(InputChannelIndex ch, Int32 acquisitionNumber, String xUnit, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
		}
		public String[] GetXText(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis);
		}
		public String[] GetXText(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis);
		}
		public String[] GetXText(Int32 ch, Int32 acquisitionNumber, String xUnit, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
		}
		public String[] GetXText(InputChannelIndex ch, Int32 acquisitionNumber, String xUnit, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
		}
		public Double[] GetYValues(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis);
		}
		public Double[] GetYValues(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis);
		}
		public Double[] GetYValues(Int32 ch, Int32 acquisitionNumber, String yUnit, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
		}
		public Double[] GetYValues(InputChannelIndex ch, Int32 acquisitionNumber, String yUnit, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
		}
		public String[] GetYText(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis);
		}
		public String[] GetYText(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis);
		}
		public String[] GetYText(Int32 ch, Int32 acquisitionNumber, String yUnit, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
		}
		public String[] GetYText(InputChannelIndex ch, Int32 acquisitionNumber, String yUnit, VerticalAxis axis) {
			return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
		}
		public XYValues GetData(SourceDataType dataType, Int32 dataIndex) {
			return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex));
		}
		public XYValues GetData(SourceDataType dataType, Int32 dataIndex, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount) {
			return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex, numberOfGraphPoints, pointCount));
		}
		public bool HasDataOnAxis(SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) {
			return ((IXYGraph)Instance).HasDataOnAxis(dataType, dataIndex, axis);
		}
		public bool TrackFirstLimitChannel {
			get {
				return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel;
			}
			set {
				((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value;
			}
		}
		public GraphLimit LowerLimit {
			get {
				return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit);
			}
		}
		public GraphLimit UpperLimit {
			get {
				return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit);
			}
		}
		public GraphLimit LowerLimitRight {
			get {
				return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight);
			}
		}
		public GraphLimit UpperLimitRight {
			get {
				return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight);
			}
		}
		public FailureConditionType FailureCondition {
			get {
				return ((IXYGraphWithLimits)Instance).FailureCondition;
			}
			set {
				((IXYGraphWithLimits)Instance).FailureCondition = value;
			}
		}
		public void ClearLimits() {
			((IXYGraphWithLimits)Instance).ClearLimits();
		}
		public bool ShowCursors {
			get {
				return ((IBaseXYGraph)Instance).ShowCursors;
			}
			set {
				((IBaseXYGraph)Instance).ShowCursors = value;
			}
		}
		public DeltaCursor DeltaCursor {
			get {
				return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor);
			}
		}
		public XYCursor PrimaryCursor {
			get {
				return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor);
			}
		}
		public XYCursor SecondaryCursor {
			get {
				return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor);
			}
		}
		public GraphAxis LeftAxis {
			get {
				return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis);
			}
		}
		public GraphAxis RightAxis {
			get {
				return new GraphAxis(((IBaseXYGraph)Instance).RightAxis);
			}
		}
		public bool IsRightAxisResultDefined {
			get {
				return ((IBaseXYGraph)Instance).IsRightAxisResultDefined;
			}
		}
		public DynamicResultGraph RightAxisResult {
			get {
				return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult);
			}
		}
		public bool IsRightAxisResult {
			get {
				return ((IBaseXYGraph)Instance).IsRightAxisResult;
			}
		}
		public VerticalAxis VerticalAxisType {
			get {
				return ((IBaseXYGraph)Instance).VerticalAxisType;
			}
		}
		public GraphPoint[] GetValues(InputChannelIndex ch, String xUnit, String yUnit, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
		}
		public GraphPoint[] GetValues(Int32 ch, String xUnit, String yUnit, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
		}
		public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetValues(ch, axis);
		}
		public GraphPoint[] GetValues(Int32 ch, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetValues(ch, axis);
		}
		public GraphStringPoint[] GetText(InputChannelIndex ch, String xUnit, String yUnit, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
		}
		public GraphStringPoint[] GetText(Int32 ch, String xUnit, String yUnit, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
		}
		public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetText(ch, axis);
		}
		public GraphStringPoint[] GetText(Int32 ch, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetText(ch, axis);
		}
		public Double[] GetXValues(Int32 ch, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
		}
		public Double[] GetXValues(Int32 ch, String unit, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
		}
		public Double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
		}
		public Double[] GetXValues(InputChannelIndex ch, String unit, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
		}
		public String[] GetXText(Int32 ch, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetXText(ch, axis);
		}
		public String[] GetXText(Int32 ch, String unit, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
		}
		public String[] GetXText(InputChannelIndex ch, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetXText(ch, axis);
		}
		public String[] GetXText(InputChannelIndex ch, String unit, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
		}
		public Double[] GetYValues(Int32 ch, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
		}
		public Double[] GetYValues(Int32 ch, String unit, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
		}
		public Double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
		}
		public Double[] GetYValues(InputChannelIndex ch, String unit, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
		}
		public String[] GetYText(Int32 ch, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetYText(ch, axis);
		}
		public String[] GetYText(Int32 ch, String unit, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
		}
		public String[] GetYText(InputChannelIndex ch, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetYText(ch, axis);
		}
		public String[] GetYText(InputChannelIndex ch, String unit, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
		}
		public Double[] GetAllXValues(Int32 ch, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
		}
		public Double[] GetAllXValues(Int32 ch, String unit, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
		}
		public Double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
		}
		public Double[] GetAllXValues(InputChannelIndex ch, String unit, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
		}
		public Double[] GetAllYValues(Int32 ch, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
		}
		public Double[] GetAllYValues(Int32 ch, String unit, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
		}
		public Double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
		}
		public Double[] GetAllYValues(InputChannelIndex ch, String unit, VerticalAxis axis) {
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
		}
		public void ExportData(String fileName, String exportSpecification, Boolean[] selectedChannels, SourceDataType dataType, Int32 dataIndex) {
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
		}
		public void ExportData(String fileName, String exportSpecification, Boolean[] selectedChannels, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) {
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
		}
		public void ExportData(String fileName, String exportSpecification, Boolean[] selectedChannels, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis, bool append) {
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
		}
		public void SetChannelVisible(InputChannelIndex ch, bool visible) {
			((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
		}
		public void SetChannelVisible(Int32 ch, bool visible) {
			((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
		}
		public bool GetChannelVisible(InputChannelIndex ch) {
			return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
		}
		public bool GetChannelVisible(Int32 ch) {
			return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
		}
		public void DefineRightAxisResult(MeasurementResultType resultType) {
			((IBaseXYGraph)Instance).DefineRightAxisResult(resultType);
		}
		public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input) {
			((IBaseXYGraph)Instance).DefineRightAxisResult(resultType, input);
		}
		public void ClearRightAxisResult() {
			((IBaseXYGraph)Instance).ClearRightAxisResult();
		}
		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType) {
			((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
		}
		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType) {
			((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
		}
		public GraphAxis XAxis {
			get {
				return new GraphAxis(((IXYGraphSettings)Instance).XAxis);
			}
		}
		public GraphAxis YAxis {
			get {
				return new GraphAxis(((IXYGraphSettings)Instance).YAxis);
			}
		}
		public bool LegendVisible {
			get {
				return ((IXYGraphSettings)Instance).LegendVisible;
			}
			set {
				((IXYGraphSettings)Instance).LegendVisible = value;
			}
		}
		public bool ShowMarkers {
			get {
				return ((IXYGraphSettings)Instance).ShowMarkers;
			}
			set {
				((IXYGraphSettings)Instance).ShowMarkers = value;
			}
		}
		public bool ShowXLabels {
			get {
				return ((IXYGraphSettings)Instance).ShowXLabels;
			}
			set {
				((IXYGraphSettings)Instance).ShowXLabels = value;
			}
		}
		public bool ShowYLabels {
			get {
				return ((IXYGraphSettings)Instance).ShowYLabels;
			}
			set {
				((IXYGraphSettings)Instance).ShowYLabels = value;
			}
		}
		public ShowIndicatorsType ShowIndicators {
			get {
				return ((IXYGraphSettings)Instance).ShowIndicators;
			}
			set {
				((IXYGraphSettings)Instance).ShowIndicators = value;
			}
		}
		public Int32 AcquisitionCount {
			get {
				return ((IXYGraphSettings)Instance).AcquisitionCount;
			}
		}
		public NumberOfGraphPoints NumberOfDataPoints {
			get {
				return ((IXYGraphSettings)Instance).NumberOfDataPoints;
			}
			set {
				((IXYGraphSettings)Instance).NumberOfDataPoints = value;
			}
		}
		public Int32 NumberOfDataPointsCount {
			get {
				return ((IXYGraphSettings)Instance).NumberOfDataPointsCount;
			}
			set {
				((IXYGraphSettings)Instance).NumberOfDataPointsCount = value;
			}
		}
		public Int32 ChannelCount {
			get {
				return ((IXYGraphSettings)Instance).ChannelCount;
			}
		}
		public String[] ChannelNames {
			get {
				return ((IXYGraphSettings)Instance).ChannelNames;
			}
		}
		public void FitDataToView() {
			((IXYGraphSettings)Instance).FitDataToView();
		}
		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) {
			return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles(dataType, dataIndex, axis));
		}
		public void ClearData(Int32 index) {
			((IXYGraphSettings)Instance).ClearData(index);
		}
		public void ClearData(SourceDataType dataType, Int32 index) {
			((IXYGraphSettings)Instance).ClearData(dataType, index);
		}
		public SourceDataType GetDataType(Int32 index) {
			return ((IXYGraphSettings)Instance).GetDataType(index);
		}
		public Int32 GetDataIndex(Int32 index) {
			return ((IXYGraphSettings)Instance).GetDataIndex(index);
		}
		public bool IsVisible {
			get {
				return ((IGraph)Instance).IsVisible;
			}
		}
		public GraphTitle Title {
			get {
				return new GraphTitle(((IGraph)Instance).Title);
			}
		}
		public DynamicResultGraph Result {
			get {
				return new DynamicResultGraph(((IGraph)Instance).Result);
			}
		}
		public TelviRixInputSelection Input {
			get {
				return ((IGraph)Instance).Input;
			}
		}
		public MeasurementResultType[] DerivedResultTypes {
			get {
				return ((IGraph)Instance).DerivedResultTypes;
			}
		}
		public String[] DerivedResultTypeNames {
			get {
				return ((IGraph)Instance).DerivedResultTypeNames;
			}
		}
		public DateTime TimeStamp {
			get {
				return ((IGraph)Instance).TimeStamp;
			}
		}
		public String Message {
			get {
				return ((IGraph)Instance).Message;
			}
		}
		public void Show() {
			((IGraph)Instance).Show();
		}
		public void Save(String filename, GraphImageType type) {
			((IGraph)Instance).Save(filename, type);
		}
		public void Save(String filename, GraphImageType type, Int32 width, Int32 height) {
			((IGraph)Instance).Save(filename, type, width, height);
		}
		public void SaveReport(String fileName, ReportExportFormat format) {
			((IGraph)Instance).SaveReport(fileName, format);
		}
		public void CopyToClipboard() {
			((IGraph)Instance).CopyToClipboard();
		}
		public Graph AddDerivedResult(MeasurementResultType derivedResultType) {
			return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
		}
		public Graph AddDerivedResult(String derivedResultTypeName) {
			return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
		}
		public void SetZoomPanToOriginal() {
			((IGraph)Instance).SetZoomPanToOriginal();
		}
		public String Name {
			get {
				return ((ISequenceResultGraph)Instance).Name;
			}
			set {
				((ISequenceResultGraph)Instance).Name = value;
			}
		}
		public bool IsValid {
			get {
				return ((ISequenceResultGraph)Instance).IsValid;
			}
		}
		public MeasurementResultType ViewType {
			get {
				return ((ISequenceResultGraph)Instance).ViewType;
			}
		}
		public bool Checked {
			get {
				return ((ISequenceResultGraph)Instance).Checked;
			}
			set {
				((ISequenceResultGraph)Instance).Checked = value;
			}
		}
		public bool IsSource {
			get {
				return ((ISequenceResultGraph)Instance).IsSource;
			}
		}
		public bool IsDerived {
			get {
				return ((ISequenceResultGraph)Instance).IsDerived;
			}
		}
		public bool IsDocked {
			get {
				return ((IDockableWindowBase)Instance).IsDocked;
			}
		}
		public void Dock() {
			((IDockableWindowBase)Instance).Dock();
		}
		public void Undock() {
			((IDockableWindowBase)Instance).Undock();
		}
		public String[] ExportDataSpecifications {
			get {
				return ((IXYGraphExport)Instance).ExportDataSpecifications;
			}
		}
		public String ExportSpecification {
			get {
				return ((IXYGraphExport)Instance).ExportSpecification;
			}
			set {
				((IXYGraphExport)Instance).ExportSpecification = value;
			}
		}
		public XyDataExportSpecification CreateExportSpecification() {
			return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
		}
		public void ExportData(String fileName, String xUnit, String yUnit) {
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
		}
		public void ExportData(String fileName, String xUnit, String yUnit, SourceDataType dataType, Int32 dataIndex) {
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
		}
		public void ExportData(String fileName, String xUnit, String yUnit, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) {
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
		}
		public void ExportData(String fileName, String xUnit, String yUnit, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis, bool append) {
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
		}
		public XyDataExportSpecification LoadExportSpecification(String fileName, bool replaceIfExists) {
			return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
		}
		public void ExportData(String fileName, String exportSpecification) {
			((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
		}
		public XYImportData CreateImportDataObject(String xUnit, String yUnit) {
			return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
		}
		public void ImportData(XYImportData importData) {
			((IXYGraphDataImport)Instance).ImportData(importData.Instance);
		}
		public void ImportData(String fileName, VerticalAxis axis) {
			((IXYGraphDataImport)Instance).ImportData(fileName, axis);
		}
		public void ExportWav(String fileName, FileAudioType audioFileType, SavedAcquisitionBitDepthType bitDepth, SourceDataType dataType, Int32 dataIndex, bool replaceFileIfExists) {
			((IWaveformDataGraph)Instance).ExportWav(fileName, audioFileType, bitDepth, dataType, dataIndex, replaceFileIfExists);
		}
	}
}
