using System;
using System.CodeDom.Compiler;
namespace DalleVex.API {
   [GeneratedCode("API2CodeGen", "1.0.0.0")]
   public sealed class CrosstalkFrequencySweepCustomMeasurement {
      internal readonly ICrosstalkFrequencySweepCustomMeasurement Instance;
      internal CrosstalkFrequencySweepCustomMeasurement(ICrosstalkFrequencySweepCustomMeasurement instance) { Instance = instance; }
      public CrosstalkFrequencySweepGenerator Generator {
         get { return new CrosstalkFrequencySweepGenerator(Instance.Generator); }
      }
      public XYGraph Crosstalk {
         get { return new XYGraph(Instance.Crosstalk); }
      }
      public CrosstalkFrequencySweepSettlingParametersCollection Settling {
         get { return new CrosstalkFrequencySweepSettlingParametersCollection(Instance.Settling); }
      }
      public AnalogInputRanges AnalogInputRanges {
         get { return new AnalogInputRanges(((ISteppedSweepMeasurement)Instance).AnalogInputRanges); }
      }
      public bool Append {
         get { return ((IBatchMeasurementWithAppend)Instance).Append;   }
         set { ((IBatchMeasurementWithAppend)Instance).Append = value; }
      }
      public bool Start() {
         return ((IBatchMeasurement)Instance).Start();
      }
      public bool PassedLimitChecks {
         get { return ((IMeasurement)Instance).PassedLimitChecks;  }
      }
      public bool IsValid {
         get { return ((IMeasurement)Instance).IsValid;  }
      }
      public MeasurementType MeasurementType {
         get { return ((IMeasurement)Instance).MeasurementType;  }
      }
      public string Name {
         get { return ((IMeasurement)Instance).Name;    }
         set { ((IMeasurement)Instance).Name = value;   }
      }
      public FileAnalysisSettings FileAnalysisSettings {
         get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
      }
      public bool SelectorVisible {
         get { return ((IMeasurement)Instance).SelectorVisible;   }
         set { ((IMeasurement)Instance).SelectorVisible = value;  }
      }
      public bool DataSetsGridVisible {
         get { return ((IMeasurement)Instance).DataSetsGridVisible;   }
         set { ((IMeasurement)Instance).DataSetsGridVisible = value;  }
      }
      public SequenceMeasurement SequenceMeasurement {
         get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
      }
      public bool AnalyzeFiles() {
         return ((IMeasurement)Instance).AnalyzeFiles();
      }
      public GraphCollection Graphs {
         get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
      }
      public void ShowGraph(int index) {
         ((IMeasurementBase)Instance).ShowGraph(index);
      }
      public void ShowGraph(string name) {
         ((IMeasurementBase)Instance).ShowGraph(name);
      }
      public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) {
         ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
      }
      public bool GetDataVisible(SourceDataType dataType, int dataIndex) {
         return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
      }
      public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) {
         ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
      }
      public string GetDataNotes(SourceDataType dataType, int dataIndex) {
         return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
      }
      public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) {
         return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
      }
      public void ClearData(SourceDataType dataType, int dataIndex) {
         ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
      }
      public void ClearData() {
         ((IMeasurementBase)Instance).ClearData();
      }
      public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) {
         ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
      }
      public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) {
         ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
      }
      public void ExportData(string fileName, MeasurementExportSettings settings) {
         ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
      }
      public MeasurementExportSettings CreateExportSettings() {
         return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
      }
   }
   [GeneratedCode("API2CodeGen", "1.0.0.0")]
   public sealed class CrosstalkFrequencySweepGenerator {
      internal readonly ICrosstalkFrequencySweepGenerator Instance;
      internal CrosstalkFrequencySweepGenerator(ICrosstalkFrequencySweepGenerator instance) { Instance = instance; }
      public DoubleSetting StartFrequency {
         get { return new DoubleSetting(Instance.StartFrequency); }
      }
      public DoubleSetting StopFrequency {
         get { return new DoubleSetting(Instance.StopFrequency); }
      }
      public FrequencySweepParameters SweepParameters {
         get { return new FrequencySweepParameters(Instance.SweepParameters); }
      }
      public AnalogSineGeneratorMode AnalogSineMode {
         get { return Instance.AnalogSineMode;   }
         set { Instance.AnalogSineMode = value;  }
      }
      public bool PrecisionTune {
         get { return Instance.PrecisionTune;   }
         set { Instance.PrecisionTune = value;  }
      }
      public GeneratorLevels Levels {
         get { return new GeneratorLevels(((IGenerator)Instance).Levels); }
      }
      public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) {
         ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
      }
      public void SetChannelEnabled(int ch, bool enabled) {
         ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
      }
      public bool GetChannelEnabled(OutputChannelIndex ch) {
         return ((IGenerator)Instance).GetChannelEnabled(ch);
      }
      public bool GetChannelEnabled(int ch) {
         return ((IGenerator)Instance).GetChannelEnabled(ch);
      }
   }
   [GeneratedCode("API2CodeGen", "1.0.0.0")]
   public sealed class CrosstalkFrequencySweepOneChannelDrivenMeasurement {
      internal readonly ICrosstalkFrequencySweepOneChannelDrivenMeasurement Instance;
      internal CrosstalkFrequencySweepOneChannelDrivenMeasurement(ICrosstalkFrequencySweepOneChannelDrivenMeasurement instance) { Instance = instance; }
      public CrosstalkFrequencySweepGenerator Generator {
         get { return new CrosstalkFrequencySweepGenerator(Instance.Generator); }
      }
      public CrosstalkXYGraph Crosstalk {
         get { return new CrosstalkXYGraph(Instance.Crosstalk); }
      }
      public CrosstalkFrequencySweepSettlingParametersCollection Settling {
         get { return new CrosstalkFrequencySweepSettlingParametersCollection(Instance.Settling); }
      }
      public AnalogInputRanges AnalogInputRanges {
         get { return new AnalogInputRanges(((ISteppedSweepMeasurement)Instance).AnalogInputRanges); }
      }
      public bool Append {
         get { return ((IBatchMeasurementWithAppend)Instance).Append;   }
         set { ((IBatchMeasurementWithAppend)Instance).Append = value; }
      }
      public bool Start() {
         return ((IBatchMeasurement)Instance).Start();
      }
      public bool PassedLimitChecks {
         get { return ((IMeasurement)Instance).PassedLimitChecks;  }
      }
      public bool IsValid {
         get { return ((IMeasurement)Instance).IsValid;  }
      }
      public MeasurementType MeasurementType {
         get { return ((IMeasurement)Instance).MeasurementType;  }
      }
      public string Name {
         get { return ((IMeasurement)Instance).Name;    }
         set { ((IMeasurement)Instance).Name = value;   }
      }
      public FileAnalysisSettings FileAnalysisSettings {
         get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
      }
      public bool SelectorVisible {
         get { return ((IMeasurement)Instance).SelectorVisible;   }
         set { ((IMeasurement)Instance).SelectorVisible = value;  }
      }
      public bool DataSetsGridVisible {
         get { return ((IMeasurement)Instance).DataSetsGridVisible;   }
         set { ((IMeasurement)Instance).DataSetsGridVisible = value;  }
      }
      public SequenceMeasurement SequenceMeasurement {
         get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
      }
      public bool AnalyzeFiles() {
         return ((IMeasurement)Instance).AnalyzeFiles();
      }
      public GraphCollection Graphs {
         get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
      }
      public void ShowGraph(int index) {
         ((IMeasurementBase)Instance).ShowGraph(index);
      }
      public void ShowGraph(string name) {
         ((IMeasurementBase)Instance).ShowGraph(name);
      }
      public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) {
         ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
      }
      public bool GetDataVisible(SourceDataType dataType, int dataIndex) {
         return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
      }
      public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) {
         ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
      }
      public string GetDataNotes(SourceDataType dataType, int dataIndex) {
         return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
      }
      public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) {
         return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
      }
      public void ClearData(SourceDataType dataType, int dataIndex) {
         ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
      }
      public void ClearData() {
         ((IMeasurementBase)Instance).ClearData();
      }
      public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) {
         ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
      }
      public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) {
         ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
      }
      public void ExportData(string fileName, MeasurementExportSettings settings) {
         ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
      }
      public MeasurementExportSettings CreateExportSettings() {
         return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
      }
   }
   [GeneratedCode("API2CodeGen", "1.0.0.0")]
   public sealed class CrosstalkFrequencySweepOneChannelUndrivenMeasurement {
      internal readonly ICrosstalkFrequencySweepOneChannelUndrivenMeasurement Instance;
      internal CrosstalkFrequencySweepOneChannelUndrivenMeasurement(ICrosstalkFrequencySweepOneChannelUndrivenMeasurement instance) { Instance = instance; }
      public CrosstalkFrequencySweepGenerator Generator {
         get { return new CrosstalkFrequencySweepGenerator(Instance.Generator); }
      }
      public XYGraph Crosstalk {
         get { return new XYGraph(Instance.Crosstalk); }
      }
      public CrosstalkFrequencySweepSettlingParametersCollection Settling {
         get { return new CrosstalkFrequencySweepSettlingParametersCollection(Instance.Settling); }
      }
      public AnalogInputRanges AnalogInputRanges {
         get { return new AnalogInputRanges(((ISteppedSweepMeasurement)Instance).AnalogInputRanges); }
      }
      public bool Append {
         get { return ((IBatchMeasurementWithAppend)Instance).Append;   }
         set { ((IBatchMeasurementWithAppend)Instance).Append = value; }
      }
      public bool Start() {
         return ((IBatchMeasurement)Instance).Start();
      }
      public bool PassedLimitChecks {
         get { return ((IMeasurement)Instance).PassedLimitChecks;  }
      }
      public bool IsValid {
         get { return ((IMeasurement)Instance).IsValid;  }
      }
      public MeasurementType MeasurementType {
         get { return ((IMeasurement)Instance).MeasurementType;  }
      }
      public string Name {
         get { return ((IMeasurement)Instance).Name;    }
         set { ((IMeasurement)Instance).Name = value;   }
      }
      public FileAnalysisSettings FileAnalysisSettings {
         get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
      }
      public bool SelectorVisible {
         get { return ((IMeasurement)Instance).SelectorVisible;   }
         set { ((IMeasurement)Instance).SelectorVisible = value;  }
      }
      public bool DataSetsGridVisible {
         get { return ((IMeasurement)Instance).DataSetsGridVisible;   }
         set { ((IMeasurement)Instance).DataSetsGridVisible = value;  }
      }
      public SequenceMeasurement SequenceMeasurement {
         get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
      }
      public bool AnalyzeFiles() {
         return ((IMeasurement)Instance).AnalyzeFiles();
      }
      public GraphCollection Graphs {
         get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
      }
      public void ShowGraph(int index) {
         ((IMeasurementBase)Instance).ShowGraph(index);
      }
      public void ShowGraph(string name) {
         ((IMeasurementBase)Instance).ShowGraph(name);
      }
      public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) {
         ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
      }
      public bool GetDataVisible(SourceDataType dataType, int dataIndex) {
         return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
      }
      public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) {
         ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
      }
      public string GetDataNotes(SourceDataType dataType, int dataIndex) {
         return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
      }
      public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) {
         return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
      }
      public void ClearData(SourceDataType dataType, int dataIndex) {
         ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
      }
      public void ClearData() {
         ((IMeasurementBase)Instance).ClearData();
      }
      public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) {
         ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
      }
      public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) {
         ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
      }
      public void ExportData(string fileName, MeasurementExportSettings settings) {
         ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
      }
      public MeasurementExportSettings CreateExportSettings() {
         return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
      }
   }
   [GeneratedCode("API2CodeGen", "1.0.0.0")]
   public sealed class CrosstalkFrequencySweepSettlingParametersCollection {
      internal readonly ICrosstalkFrequencySweepSettlingParametersCollection Instance;
      internal CrosstalkFrequencySweepSettlingParametersCollection(ICrosstalkFrequencySweepSettlingParametersCollection instance) { Instance = instance; }
      public SettlingParameters CrosstalkSettlingParams {
         get { return new SettlingParameters(Instance.CrosstalkSettlingParams); }
      }
   }
   [GeneratedCode("API2CodeGen", "1.0.0.0")]
   public sealed class CrosstalkOneChannelDrivenGenerator {
      internal readonly ICrosstalkOneChannelDrivenGenerator Instance;
      internal CrosstalkOneChannelDrivenGenerator(ICrosstalkOneChannelDrivenGenerator instance) { Instance = instance; }
      public GeneratorType Type {
         get { return ((ISineWithArbGenerator)Instance).Type;  }
      }
      public DoubleSetting Frequency {
         get { return new DoubleSetting(((ISineGenerator)Instance).Frequency); }
      }
      public bool On {
         get { return ((ISineGenerator)Instance).On;    }
         set { ((ISineGenerator)Instance).On = value;  }
      }
      public AnalogSineGeneratorMode AnalogSineMode {
         get { return ((ISineGenerator)Instance).AnalogSineMode;   }
         set { ((ISineGenerator)Instance).AnalogSineMode = value;  }
      }
      public bool PrecisionTune {
         get { return ((ISineGenerator)Instance).PrecisionTune;   }
         set { ((ISineGenerator)Instance).PrecisionTune = value;  }
      }
      public GeneratorLevels Levels {
         get { return new GeneratorLevels(((IGenerator)Instance).Levels); }
      }
      public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) {
         ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
      }
      public void SetChannelEnabled(int ch, bool enabled) {
         ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
      }
      public bool GetChannelEnabled(OutputChannelIndex ch) {
         return ((IGenerator)Instance).GetChannelEnabled(ch);
      }
      public bool GetChannelEnabled(int ch) {
         return ((IGenerator)Instance).GetChannelEnabled(ch);
      }
      public WaveformFileSettings WaveformFileSettings {
         get { return new WaveformFileSettings(((IArbitraryGenerator)Instance).WaveformFileSettings); }
      }
      public void LoadWaveformFile(string fileName) {
         ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
      }
      public void LoadWaveformFile(string fileName, bool replaceIfExists) {
         ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
      }
      public string Waveform {
         get { return ((IWaveformGenerator)Instance).Waveform;    }
         set { ((IWaveformGenerator)Instance).Waveform = value;   }
      }
      public string[] WaveformNames {
         get { return ((IWaveformGenerator)Instance).WaveformNames;  }
      }
   }
   [GeneratedCode("API2CodeGen", "1.0.0.0")]
   public sealed class CrosstalkOneChannelDrivenMeasurement {
      internal readonly ICrosstalkOneChannelDrivenMeasurement Instance;
      internal CrosstalkOneChannelDrivenMeasurement(ICrosstalkOneChannelDrivenMeasurement instance) { Instance = instance; }
      public AnalogInputRanges AnalogInputRanges {
         get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
      }
      public CrosstalkOneChannelDrivenGenerator Generator {
         get { return new CrosstalkOneChannelDrivenGenerator(Instance.Generator); }
      }
      public OutputChannelIndex OneToOneSourceChannel {
         get { return Instance.OneToOneSourceChannel;   }
         set { Instance.OneToOneSourceChannel = value;  }
      }
      public MeterGraph Crosstalk {
         get { return new MeterGraph(Instance.Crosstalk); }
      }
      public CrosstalkOneChannelDrivenSettlingParametersCollection Settling {
         get { return new CrosstalkOneChannelDrivenSettlingParametersCollection(Instance.Settling); }
      }
      public bool PassedLimitChecks {
         get { return ((IMeasurement)Instance).PassedLimitChecks;  }
      }
      public bool IsValid {
         get { return ((IMeasurement)Instance).IsValid;  }
      }
      public MeasurementType MeasurementType {
         get { return ((IMeasurement)Instance).MeasurementType;  }
      }
      public string Name {
         get { return ((IMeasurement)Instance).Name;    }
         set { ((IMeasurement)Instance).Name = value;   }
      }
      public FileAnalysisSettings FileAnalysisSettings {
         get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
      }
      public bool SelectorVisible {
         get { return ((IMeasurement)Instance).SelectorVisible;   }
         set { ((IMeasurement)Instance).SelectorVisible = value;  }
      }
      public bool DataSetsGridVisible {
         get { return ((IMeasurement)Instance).DataSetsGridVisible;   }
         set { ((IMeasurement)Instance).DataSetsGridVisible = value;  }
      }
      public SequenceMeasurement SequenceMeasurement {
         get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
      }
      public bool AnalyzeFiles() {
         return ((IMeasurement)Instance).AnalyzeFiles();
      }
      public GraphCollection Graphs {
         get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
      }
      public void ShowGraph(int index) {
         ((IMeasurementBase)Instance).ShowGraph(index);
      }
      public void ShowGraph(string name) {
         ((IMeasurementBase)Instance).ShowGraph(name);
      }
      public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) {
         ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
      }
      public bool GetDataVisible(SourceDataType dataType, int dataIndex) {
         return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
      }
      public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) {
         ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
      }
      public string GetDataNotes(SourceDataType dataType, int dataIndex) {
         return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
      }
      public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) {
         return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
      }
      public void ClearData(SourceDataType dataType, int dataIndex) {
         ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
      }
      public void ClearData() {
         ((IMeasurementBase)Instance).ClearData();
      }
      public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) {
         ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
      }
      public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) {
         ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
      }
      public void ExportData(string fileName, MeasurementExportSettings settings) {
         ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
      }
      public MeasurementExportSettings CreateExportSettings() {
         return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
      }
   }
   [GeneratedCode("API2CodeGen", "1.0.0.0")]
   public sealed class CrosstalkOneChannelDrivenSettlingParametersCollection {
      internal readonly ICrosstalkOneChannelDrivenSettlingParametersCollection Instance;
      internal CrosstalkOneChannelDrivenSettlingParametersCollection(ICrosstalkOneChannelDrivenSettlingParametersCollection instance) { Instance = instance; }
      public SettlingParameters Crosstalk {
         get { return new SettlingParameters(Instance.Crosstalk); }
      }
   }
   [GeneratedCode("API2CodeGen", "1.0.0.0")]
   public sealed class CrosstalkOneChannelUndrivenGenerator {
      internal readonly ICrosstalkOneChannelUndrivenGenerator Instance;
      internal CrosstalkOneChannelUndrivenGenerator(ICrosstalkOneChannelUndrivenGenerator instance) { Instance = instance; }
      public DoubleSetting Frequency {
         get { return new DoubleSetting(((IBatchSineGenerator)Instance).Frequency); }
      }
      public AnalogSineGeneratorMode AnalogSineMode {
         get { return ((IBatchSineGenerator)Instance).AnalogSineMode;   }
         set { ((IBatchSineGenerator)Instance).AnalogSineMode = value;  }
      }
      public bool PrecisionTune {
         get { return ((IBatchSineGenerator)Instance).PrecisionTune;   }
         set { ((IBatchSineGenerator)Instance).PrecisionTune = value;  }
      }
      public GeneratorLevels Levels {
         get { return new GeneratorLevels(((IGenerator)Instance).Levels); }
      }
      public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) {
         ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
      }
      public void SetChannelEnabled(int ch, bool enabled) {
         ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
      }
      public bool GetChannelEnabled(OutputChannelIndex ch) {
         return ((IGenerator)Instance).GetChannelEnabled(ch);
      }
      public bool GetChannelEnabled(int ch) {
         return ((IGenerator)Instance).GetChannelEnabled(ch);
      }
   }
   [GeneratedCode("API2CodeGen", "1.0.0.0")]
   public sealed class CrosstalkOneChannelUndrivenMeasurement {
      internal readonly ICrosstalkOneChannelUndrivenMeasurement Instance;
      internal CrosstalkOneChannelUndrivenMeasurement(ICrosstalkOneChannelUndrivenMeasurement instance) { Instance = instance; }
      public AnalogInputRanges AnalogInputRanges {
         get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
      }
      public CrosstalkOneChannelUndrivenGenerator Generator {
         get { return new CrosstalkOneChannelUndrivenGenerator(Instance.Generator); }
      }
      public MeterGraph Crosstalk {
         get { return new MeterGraph(Instance.Crosstalk); }
      }
      public CrosstalkOneChannelUndrivenSettlingParametersCollection Settling {
         get { return new CrosstalkOneChannelUndrivenSettlingParametersCollection(Instance.Settling); }
      }
      public bool Start() {
         return ((IBatchMeasurement)Instance).Start();
      }
      public bool PassedLimitChecks {
         get { return ((IMeasurement)Instance).PassedLimitChecks;  }
      }
      public bool IsValid {
         get { return ((IMeasurement)Instance).IsValid;  }
      }
      public MeasurementType MeasurementType {
         get { return ((IMeasurement)Instance).MeasurementType;  }
      }
      public string Name {
         get { return ((IMeasurement)Instance).Name;    }
         set { ((IMeasurement)Instance).Name = value;   }
      }
      public FileAnalysisSettings FileAnalysisSettings {
         get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
      }
      public bool SelectorVisible {
         get { return ((IMeasurement)Instance).SelectorVisible;   }
         set { ((IMeasurement)Instance).SelectorVisible = value;  }
      }
      public bool DataSetsGridVisible {
         get { return ((IMeasurement)Instance).DataSetsGridVisible;   }
         set { ((IMeasurement)Instance).DataSetsGridVisible = value;  }
      }
      public SequenceMeasurement SequenceMeasurement {
         get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
      }
      public bool AnalyzeFiles() {
         return ((IMeasurement)Instance).AnalyzeFiles();
      }
      public GraphCollection Graphs {
         get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
      }
      public void ShowGraph(int index) {
         ((IMeasurementBase)Instance).ShowGraph(index);
      }
      public void ShowGraph(string name) {
         ((IMeasurementBase)Instance).ShowGraph(name);
      }
      public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) {
         ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
      }
      public bool GetDataVisible(SourceDataType dataType, int dataIndex) {
         return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
      }
      public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) {
         ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
      }
      public string GetDataNotes(SourceDataType dataType, int dataIndex) {
         return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
      }
      public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) {
         return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
      }
      public void ClearData(SourceDataType dataType, int dataIndex) {
         ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
      }
      public void ClearData() {
         ((IMeasurementBase)Instance).ClearData();
      }
      public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) {
         ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
      }
      public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) {
         ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
      }
      public void ExportData(string fileName, MeasurementExportSettings settings) {
         ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
      }
      public MeasurementExportSettings CreateExportSettings() {
         return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
      }
   }
}
