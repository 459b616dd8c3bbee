namespace DalleVex.API {
  using System;
  using System.Collections.Generic;
  [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
  public sealed class DerivedDataTraceCollection :
      System.Collections.IEnumerable {
    internal readonly IDerivedDataTraceCollection Instance;
    internal DerivedDataTraceCollection(IDerivedDataTraceCollection instance) {
      Instance = instance;
    }
    public int Count {
      get {
        return Instance.Count;
      }
    }
    public void Remove(  int index) {
      Instance.Remove(index);
    }
    public System.Collections.IEnumerator GetEnumerator() {
      return((System.Collections.IEnumerable)this.Instance).GetEnumerator();
    }
  }
  [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
  public sealed class DerivedMeterFromLevelAndDistortionSettings {
    internal readonly IDerivedMeterFromLevelAndDistortionSettings Instance;
    internal DerivedMeterFromLevelAndDistortionSettings(IDerivedMeterFromLevelAndDistortionSettings instance) {
      Instance = instance;
    }
    public LevelAndDistortionDataSelection DataSelection {
      get {
        return Instance.DataSelection;
      }
    }
    public SignalPathSetupOutputChannelIndex Channel {
      get {
        return Instance.Channel;
      }
    }
    public DistortionHarmonicIndex HarmonicIndex {
      get {
        return Instance.HarmonicIndex;
      }
    }
    public void SelectAllChannelsOneTrace(  DistortionHarmonicIndex harmonicIndex) {
      Instance.SelectAllChannelsOneTrace(harmonicIndex);
    }
    public void SelectAllTracesOneChannel(  InputChannelIndex channelIndex) {
      Instance.SelectAllTracesOneChannel(channelIndex);
    }
  }
  [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
  public sealed class DerivedResult {
    internal readonly IDerivedResult Instance;
    internal DerivedResult(IDerivedResult instance) {
      Instance = instance;
    }
    public Graph Source {
      get {
        return new Graph(Instance.Source);
      }
    }
  }
  [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
  public sealed class DeviationMeterGraph {
    internal readonly IDeviationMeterGraph Instance;
    internal DeviationMeterGraph(IDeviationMeterGraph instance) {
      Instance = instance;
    }
    public DoubleSetting MinFrequency {
      get {
        return new DoubleSetting(Instance.MinFrequency);
      }
    }
    public DoubleSetting MaxFrequency {
      get {
        return new DoubleSetting(Instance.MaxFrequency);
      }
    }
    public GraphAxis Axis {
      get {
        return new GraphAxis(((IMeterGraph)this.Instance).Axis);
      }
    }
    public MeterLimits Limits {
      get {
        return new MeterLimits(((IMeterGraph)this.Instance).Limits);
      }
    }
    public int ChannelCount {
      get {
        return ((IMeterGraph)Instance).ChannelCount;
      }
    }
    public string[] ChannelNames {
      get {
        return ((IMeterGraph)Instance).ChannelNames;
      }
    }
    public double[] GetValues(  ) {
      return ((IMeterGraph)Instance).GetValues();
    }
    public double[] GetValues(  string Unit) {
      return ((IMeterGraph)Instance).GetValues(Unit);
    }
    public string[] GetText(  ) {
      return ((IMeterGraph)Instance).GetText();
    }
    public string[] GetText(  string Unit) {
      return ((IMeterGraph)Instance).GetText(Unit);
    }
    public void ExportData(  string fileName,   string unit) {
      ((IMeterGraph)Instance).ExportData(fileName, unit);
    }
    public void ExportData(  string fileName,   string unit,   bool[] selectedChannels) {
      ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels);
    }
    public void ExportData(  string fileName,   string unit,   bool[] selectedChannels,   bool append) {
      ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels, append);
    }
    public string GetTraceName(  int traceIndex) {
      return ((IMeterGraph)Instance).GetTraceName(traceIndex);
    }
    public void SetTraceName(  int traceIndex,   string name) {
      ((IMeterGraph)Instance).SetTraceName(traceIndex, name);
    }
    public System.Drawing.Color GetTraceColor(  int traceIndex) {
      return ((IMeterGraph)Instance).GetTraceColor(traceIndex);
    }
    public void SetTraceColor(  int traceIndex,   System.Drawing.Color color) {
      ((IMeterGraph)Instance).SetTraceColor(traceIndex, color);
    }
    public void ResetTraceStyle(  int traceIndex) {
      ((IMeterGraph)Instance).ResetTraceStyle(traceIndex);
    }
    public void FitDataToView(  ) {
      ((IMeterGraph)Instance).FitDataToView();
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
    public string[] DerivedResultTypeNames {
      get {
        return ((IGraph)Instance).DerivedResultTypeNames;
      }
    }
    public System.DateTime TimeStamp {
      get {
        return ((IGraph)Instance).TimeStamp;
      }
    }
    public string Message {
      get {
        return ((IGraph)Instance).Message;
      }
    }
    public void Show(  ) {
      ((IGraph)Instance).Show();
    }
    public void Save(  string filename,   GraphImageType type) {
      ((IGraph)Instance).Save(filename, type);
    }
    public void Save(  string filename,   GraphImageType type,   int width,   int height) {
      ((IGraph)Instance).Save(filename, type, width, height);
    }
    public void SaveReport(  string fileName,   ReportExportFormat format) {
      ((IGraph)Instance).SaveReport(fileName, format);
    }
    public void CopyToClipboard(  ) {
      ((IGraph)Instance).CopyToClipboard();
    }
    public Graph AddDerivedResult(  MeasurementResultType derivedResultType) {
      return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
    }
    public Graph AddDerivedResult(  string derivedResultTypeName) {
      return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
    }
    public void SetZoomPanToOriginal(  ) {
      ((IGraph)Instance).SetZoomPanToOriginal();
    }
    public string Name {
      get {
        return((ISequenceResultGraph)this.Instance).Name;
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
        return((ISequenceResultGraph)this.Instance).ViewType;
      }
    }
    public bool Checked {
      get {
        return((ISequenceResultGraph)this.Instance).Checked;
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
        return((IDockableWindowBase)this.Instance).IsDocked;
      }
    }
    public void Dock(  ) {
      ((IDockableWindowBase)Instance).Dock();
    }
    public void Undock(  ) {
      ((IDockableWindowBase)Instance).Undock();
    }
  }
  [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
  public sealed class DeviationMeterWithSmoothingGraph {
    internal readonly IDeviationMeterWithSmoothingGraph Instance;
    internal DeviationMeterWithSmoothingGraph(IDeviationMeterWithSmoothingGraph instance) {
      Instance = instance;
    }
    public OctaveSmoothingType OctaveSmoothing {
      get {
        return Instance.OctaveSmoothing;
      }
      set {
        Instance.OctaveSmoothing = value;
      }
    }
    public DoubleSetting MinFrequency {
      get {
        return new DoubleSetting(((IDeviationMeterGraph)Instance).MinFrequency);
      }
    }
    public DoubleSetting MaxFrequency {
      get {
        return new DoubleSetting(((IDeviationMeterGraph)Instance).MaxFrequency);
      }
    }
    public GraphAxis Axis {
      get {
        return new GraphAxis(((IMeterGraph)this.Instance).Axis);
      }
    }
    public MeterLimits Limits {
      get {
        return new MeterLimits(((IMeterGraph)this.Instance).Limits);
      }
    }
    public int ChannelCount {
      get {
        return ((IMeterGraph)Instance).ChannelCount;
      }
    }
    public string[] ChannelNames {
      get {
        return ((IMeterGraph)Instance).ChannelNames;
      }
    }
    public double[] GetValues(  ) {
      return ((IMeterGraph)Instance).GetValues();
    }
    public double[] GetValues(  string Unit) {
      return ((IMeterGraph)Instance).GetValues(Unit);
    }
    public string[] GetText(  ) {
      return ((IMeterGraph)Instance).GetText();
    }
    public string[] GetText(  string Unit) {
      return ((IMeterGraph)Instance).GetText(Unit);
    }
    public void ExportData(  string fileName,   string unit) {
      ((IMeterGraph)Instance).ExportData(fileName, unit);
    }
    public void ExportData(  string fileName,   string unit,   bool[] selectedChannels) {
      ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels);
    }
    public void ExportData(  string fileName,   string unit,   bool[] selectedChannels,   bool append) {
      ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels, append);
    }
    public string GetTraceName(  int traceIndex) {
      return ((IMeterGraph)Instance).GetTraceName(traceIndex);
    }
    public void SetTraceName(  int traceIndex,   string name) {
      ((IMeterGraph)Instance).SetTraceName(traceIndex, name);
    }
    public System.Drawing.Color GetTraceColor(  int traceIndex) {
      return ((IMeterGraph)Instance).GetTraceColor(traceIndex);
    }
    public void SetTraceColor(  int traceIndex,   System.Drawing.Color color) {
      ((IMeterGraph)Instance).SetTraceColor(traceIndex, color);
    }
    public void ResetTraceStyle(  int traceIndex) {
      ((IMeterGraph)Instance).ResetTraceStyle(traceIndex);
    }
    public void FitDataToView(  ) {
      ((IMeterGraph)Instance).FitDataToView();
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
    public string[] DerivedResultTypeNames {
      get {
        return ((IGraph)Instance).DerivedResultTypeNames;
      }
    }
    public System.DateTime TimeStamp {
      get {
        return ((IGraph)Instance).TimeStamp;
      }
    }
    public string Message {
      get {
        return ((IGraph)Instance).Message;
      }
    }
    public void Show(  ) {
      ((IGraph)Instance).Show();
    }
    public void Save(  string filename,   GraphImageType type) {
      ((IGraph)Instance).Save(filename, type);
    }
    public void Save(  string filename,   GraphImageType type,   int width,   int height) {
      ((IGraph)Instance).Save(filename, type, width, height);
    }
    public void SaveReport(  string fileName,   ReportExportFormat format) {
      ((IGraph)Instance).SaveReport(fileName, format);
    }
    public void CopyToClipboard(  ) {
      ((IGraph)Instance).CopyToClipboard();
    }
    public Graph AddDerivedResult(  MeasurementResultType derivedResultType) {
      return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
    }
    public Graph AddDerivedResult(  string derivedResultTypeName) {
      return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
    }
    public void SetZoomPanToOriginal(  ) {
      ((IGraph)Instance).SetZoomPanToOriginal();
    }
    public string Name {
      get {
        return((ISequenceResultGraph)this.Instance).Name;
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
        return((ISequenceResultGraph)this.Instance).ViewType;
      }
    }
    public bool Checked {
      get {
        return((ISequenceResultGraph)this.Instance).Checked;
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
        return((IDockableWindowBase)this.Instance).IsDocked;
      }
    }
    public void Dock(  ) {
      ((IDockableWindowBase)Instance).Dock();
    }
    public void Undock(  ) {
      ((IDockableWindowBase)Instance).Undock();
    }
  }
  [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
  public sealed class DifferenceFrequencyDistortionXyGraph {
    internal readonly IDifferenceFrequencyDistortionXyGraph Instance;
    internal DifferenceFrequencyDistortionXyGraph(IDifferenceFrequencyDistortionXyGraph instance) {
      Instance = instance;
    }
    public InputChannelIndex DisplayChannel {
      get {
        return Instance.DisplayChannel;
      }
      set {
        Instance.DisplayChannel = value;
      }
    }
    public double[] GetXValues(  int traceIndex,   SourceDataType dataType,   int dataIndex) {
      return Instance.GetXValues(traceIndex, dataType, dataIndex);
    }
    public double[] GetXValues(  string traceName,   SourceDataType dataType,   int dataIndex) {
      return Instance.GetXValues(traceName, dataType, dataIndex);
    }
    public double[] GetYValues(  string traceName,   SourceDataType dataType,   int dataIndex) {
      return Instance.GetYValues(traceName, dataType, dataIndex);
    }
    public double[] GetYValues(  int traceIndex,   SourceDataType dataType,   int dataIndex) {
      return Instance.GetYValues(traceIndex, dataType, dataIndex);
    }
    public GraphAxis XAxis {
      get {
        return new GraphAxis(((IXYGraphSettings)this.Instance).XAxis);
      }
    }
    public GraphAxis YAxis {
      get {
        return new GraphAxis(((IXYGraphSettings)this.Instance).YAxis);
      }
    }
    public bool LegendVisible {
      get {
        return((IXYGraphSettings)this.Instance).LegendVisible;
      }
      set {
        ((IXYGraphSettings)Instance).LegendVisible = value;
      }
    }
    public bool ShowMarkers {
      get {
        return((IXYGraphSettings)this.Instance).ShowMarkers;
      }
      set {
        ((IXYGraphSettings)Instance).ShowMarkers = value;
      }
    }
    public bool ShowXLabels {
      get {
        return((IXYGraphSettings)this.Instance).ShowXLabels;
      }
      set {
        ((IXYGraphSettings)Instance).ShowXLabels = value;
      }
    }
    public bool ShowYLabels {
      get {
        return((IXYGraphSettings)this.Instance).ShowYLabels;
      }
      set {
        ((IXYGraphSettings)Instance).ShowYLabels = value;
      }
    }
    public ShowIndicatorsType ShowIndicators {
      get {
        return((IXYGraphSettings)this.Instance).ShowIndicators;
      }
      set {
        ((IXYGraphSettings)Instance).ShowIndicators = value;
      }
    }
    public int AcquisitionCount {
      get {
        return((IXYGraphSettings)this.Instance).AcquisitionCount;
      }
    }
    public NumberOfGraphPoints NumberOfDataPoints {
      get {
        return((IXYGraphSettings)this.Instance).NumberOfDataPoints;
      }
      set {
        ((IXYGraphSettings)Instance).NumberOfDataPoints = value;
      }
    }
    public int NumberOfDataPointsCount {
      get {
        return((IXYGraphSettings)this.Instance).NumberOfDataPointsCount;
      }
      set {
        ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value;
      }
    }
    public int ChannelCount {
      get {
        return ((IXYGraphSettings)Instance).ChannelCount;
      }
    }
    public string[] ChannelNames {
      get {
        return ((IXYGraphSettings)Instance).ChannelNames;
      }
    }
    public void FitDataToView(  ) {
      ((IXYGraphSettings)Instance).FitDataToView();
    }
    public XYTraceStyleCollection GetTraceStyles(  SourceDataType dataType,   int dataIndex,   VerticalAxis axis) {
      return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles(dataType, dataIndex, axis));
    }
    public void ClearData(  int index) {
      ((IXYGraphSettings)Instance).ClearData(index);
    }
    public void ClearData(  SourceDataType dataType,   int index) {
      ((IXYGraphSettings)Instance).ClearData(dataType, index);
    }
    public SourceDataType GetDataType(  int index) {
      return ((IXYGraphSettings)Instance).GetDataType(index);
    }
    public int GetDataIndex(  int index) {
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
    public string[] DerivedResultTypeNames {
      get {
        return ((IGraph)Instance).DerivedResultTypeNames;
      }
    }
    public System.DateTime TimeStamp {
      get {
        return ((IGraph)Instance).TimeStamp;
      }
    }
    public string Message {
      get {
        return ((IGraph)Instance).Message;
      }
    }
    public void Show(  ) {
      ((IGraph)Instance).Show();
    }
    public void Save(  string filename,   GraphImageType type) {
      ((IGraph)Instance).Save(filename, type);
    }
    public void Save(  string filename,   GraphImageType type,   int width,   int height) {
      ((IGraph)Instance).Save(filename, type, width, height);
    }
    public void SaveReport(  string fileName,   ReportExportFormat format) {
      ((IGraph)Instance).SaveReport(fileName, format);
    }
    public void CopyToClipboard(  ) {
      ((IGraph)Instance).CopyToClipboard();
    }
    public Graph AddDerivedResult(  MeasurementResultType derivedResultType) {
      return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
    }
    public Graph AddDerivedResult(  string derivedResultTypeName) {
      return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
    }
    public void SetZoomPanToOriginal(  ) {
      ((IGraph)Instance).SetZoomPanToOriginal();
    }
    public string Name {
      get {
        return((ISequenceResultGraph)this.Instance).Name;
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
        return((ISequenceResultGraph)this.Instance).ViewType;
      }
    }
    public bool Checked {
      get {
        return((ISequenceResultGraph)this.Instance).Checked;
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
        return((IDockableWindowBase)this.Instance).IsDocked;
      }
    }
    public void Dock(  ) {
      ((IDockableWindowBase)Instance).Dock();
    }
    public void Undock(  ) {
      ((IDockableWindowBase)Instance).Undock();
    }
    public string[] ExportDataSpecifications {
      get {
        return((IXYGraphExport)this.Instance).ExportDataSpecifications;
      }
    }
    public string ExportSpecification {
      get {
        return((IXYGraphExport)this.Instance).ExportSpecification;
      }
      set {
        ((IXYGraphExport)Instance).ExportSpecification = value;
      }
    }
    public XyDataExportSpecification CreateExportSpecification(  ) {
      return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
    }
    public void ExportData(  string fileName,   string xUnit,   string yUnit) {
      ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
    }
    public void ExportData(  string fileName,   string xUnit,   string yUnit,   SourceDataType dataType,   int dataIndex) {
      ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
    }
    public void ExportData(  string fileName,   string xUnit,   string yUnit,   SourceDataType dataType,   int dataIndex,   VerticalAxis axis) {
      ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
    }
    public void ExportData(  string fileName,   string xUnit,   string yUnit,   SourceDataType dataType,   int dataIndex,   VerticalAxis axis,   bool append) {
      ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
    }
    public XyDataExportSpecification LoadExportSpecification(  string fileName,   bool replaceIfExists) {
      return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
    }
    public void ExportData(  string fileName,   string exportSpecification) {
      ((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
    }
  }
  [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
  public sealed class DigitalErrorRateGenerator {
    internal readonly IDigitalErrorRateGenerator Instance;
    internal DigitalErrorRateGenerator(IDigitalErrorRateGenerator instance) {
      Instance = instance;
    }
    public DigitalErrorGeneratorType Type {
      get {
        return Instance.Type;
      }
    }
    public bool On {
      get {
        return Instance.On;
      }
      set {
        Instance.On = value;
      }
    }
    public WaveformFileSettings WaveformFileSettings {
      get {
        return new WaveformFileSettings(((IArbitraryGenerator)this.Instance).WaveformFileSettings);
      }
    }
    public void LoadWaveformFile(  string fileName) {
      ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
    }
    public void LoadWaveformFile(  string fileName,   bool replaceIfExists) {
      ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
    }
    public GeneratorLevels Levels {
      get {
        return new GeneratorLevels(((IGenerator)this.Instance).Levels);
      }
    }
    public void SetChannelEnabled(  OutputChannelIndex ch,   bool enabled) {
      ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
    }
    public void SetChannelEnabled(  int ch,   bool enabled) {
      ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
    }
    public bool GetChannelEnabled(  OutputChannelIndex ch) {
      return ((IGenerator)Instance).GetChannelEnabled(ch);
    }
    public bool GetChannelEnabled(  int ch) {
      return ((IGenerator)Instance).GetChannelEnabled(ch);
    }
    public string Waveform {
      get {
        return((IWaveformGenerator)this.Instance).Waveform;
      }
      set {
        ((IWaveformGenerator)Instance).Waveform = value;
      }
    }
    public string[] WaveformNames {
      get {
        return((IWaveformGenerator)this.Instance).WaveformNames;
      }
    }
  }
  [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
  public sealed class DigitalErrorRateMeasurement {
    internal readonly IDigitalErrorRateMeasurement Instance;
    internal DigitalErrorRateMeasurement(IDigitalErrorRateMeasurement instance) {
      Instance = instance;
    }
    public DoubleSetting Duration {
      get {
        return new DoubleSetting(Instance.Duration);
      }
    }
    public MeterGraph AverageErrorRate {
      get {
        return new MeterGraph(Instance.AverageErrorRate);
      }
    }
    public XYGraph InstantaneousErrorRate {
      get {
        return new XYGraph(Instance.InstantaneousErrorRate);
      }
    }
    public MeterGraph TotalErrors {
      get {
        return new MeterGraph(Instance.TotalErrors);
      }
    }
    public XYGraph CumulativeErrors {
      get {
        return new XYGraph(Instance.CumulativeErrors);
      }
    }
    public DigitalErrorRateGenerator Generator {
      get {
        return new DigitalErrorRateGenerator(Instance.Generator);
      }
    }
    public bool Append {
      get {
        return ((IBatchMeasurementWithAppend)this.Instance).Append;
      }
      set {
        ((IBatchMeasurementWithAppend)Instance).Append = value;
      }
    }
    public bool Start(  ) {
      return((IBatchMeasurement)this.Instance).Start();
    }
    public bool PassedLimitChecks {
      get {
        return((IMeasurement)this.Instance).PassedLimitChecks;
      }
    }
    public bool IsValid {
      get {
        return((IMeasurement)this.Instance).IsValid;
      }
    }
    public MeasurementType MeasurementType {
      get {
        return((IMeasurement)this.Instance).MeasurementType;
      }
    }
    public string Name {
      get {
        return((IMeasurement)this.Instance).Name;
      }
      set {
        ((IMeasurement)Instance).Name = value;
      }
    }
    public FileAnalysisSettings FileAnalysisSettings {
      get {
        return new FileAnalysisSettings(((IMeasurement)this.Instance).FileAnalysisSettings);
      }
    }
    public bool SelectorVisible {
      get {
        return((IMeasurement)this.Instance).SelectorVisible;
      }
      set {
        ((IMeasurement)Instance).SelectorVisible = value;
      }
    }
    public bool DataSetsGridVisible {
      get {
        return((IMeasurement)this.Instance).DataSetsGridVisible;
      }
      set {
        ((IMeasurement)Instance).DataSetsGridVisible = value;
      }
    }
    public SequenceMeasurement SequenceMeasurement {
      get {
        return SequenceMeasurement.Wrap(((IMeasurement)this.Instance).SequenceMeasurement);
      }
    }
    public bool AnalyzeFiles(  ) {
      return((IMeasurement)this.Instance).AnalyzeFiles();
    }
    public GraphCollection Graphs {
      get {
        return new GraphCollection(((IMeasurementBase)this.Instance).Graphs);
      }
    }
    public void ShowGraph(  int index) {
      ((IMeasurementBase)Instance).ShowGraph(index);
    }
    public void ShowGraph(  string name) {
      ((IMeasurementBase)Instance).ShowGraph(name);
    }
    public void SetDataVisible(  SourceDataType dataType,   int dataIndex,   bool show) {
      ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
    }
    public bool GetDataVisible(  SourceDataType dataType,   int dataIndex) {
      return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
    }
    public void SetDataNotes(  SourceDataType dataType,   int dataIndex,   string notes) {
      ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
    }
    public string GetDataNotes(  SourceDataType dataType,   int dataIndex) {
      return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
    }
    public System.DateTime GetDataTimestamp(  SourceDataType dataType,   int dataIndex) {
      return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
    }
    public void ClearData(  SourceDataType dataType,   int dataIndex) {
      ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
    }
    public void ClearData(  ) {
      ((IMeasurementBase)Instance).ClearData();
    }
    public void ExportData(  string fileName,   NumberOfGraphPoints numberOfGraphPoints,   bool appendIfExists) {
      ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
    }
    public void ExportData(  string fileName,   NumberOfGraphPoints numberOfGraphPoints,   int pointCount,   bool appendIfExists) {
      ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
    }
    public void ExportData(  string fileName,   MeasurementExportSettings settings) {
      ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
    }
    public MeasurementExportSettings CreateExportSettings(  ) {
      return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
    }
  }
  [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
  public sealed class DigitalInputReferences {
    internal readonly IDigitalInputReferences Instance;
    internal DigitalInputReferences(IDigitalInputReferences instance) {
      Instance = instance;
    }
    public DoubleSetting dBrA {
      get {
        return new DoubleSetting(Instance.dBrA);
      }
    }
    public DoubleSetting dBrAOffset {
      get {
        return new DoubleSetting(Instance.dBrAOffset);
      }
    }
    public DoubleSetting dBrB {
      get {
        return new DoubleSetting(Instance.dBrB);
      }
    }
    public DoubleSetting dBrBOffset {
      get {
        return new DoubleSetting(Instance.dBrBOffset);
      }
    }
    public DoubleSetting dBSpl1 {
      get {
        return new DoubleSetting(Instance.dBSpl1);
      }
    }
    public DoubleSetting dBSpl1CalibratorLevel {
      get {
        return new DoubleSetting(Instance.dBSpl1CalibratorLevel);
      }
    }
    public DoubleSetting dBSpl2 {
      get {
        return new DoubleSetting(Instance.dBSpl2);
      }
    }
    public DoubleSetting dBSpl2CalibratorLevel {
      get {
        return new DoubleSetting(Instance.dBSpl2CalibratorLevel);
      }
    }
    public void SetReferenceFromInput(  DbReferenceType dbReference,   int channel) {
      Instance.SetReferenceFromInput(dbReference, channel);
    }
  }
}
