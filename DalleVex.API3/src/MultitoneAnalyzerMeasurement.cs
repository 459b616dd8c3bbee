/*
 * Exposes one multitone analyzer measurement to COM clients by forwarding every member to the
 * wrapped IMultitoneAnalyzerMeasurement held in Instance. Object-valued members build a new
 * wrapper of the matching API3 type around the inner object on each read. Scalar members pass
 * straight through, and enum members convert by value between the DalleVex.API and DalleVex.API3
 * enum types. Members grouped by interface cast Instance to that interface at call time, so an
 * inner object lacking one fails with InvalidCastException only when such a member is used. The
 * wrapper holds no state beyond Instance.
 */
using System;
using DalleVex.API;
using DalleVex.API3;

namespace DalleVex.API3
{
  /// <summary>
  /// COM-visible wrapper around one multitone analyzer measurement. AutoDual ties the class
  /// interface layout to member order, so members should be added only at the end to keep
  /// early-bound clients working.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.ComVisible(true)]
  public sealed class MultitoneAnalyzerMeasurement
  {
    /// <summary>
    /// The wrapped analyzer; fixed for the lifetime of this wrapper.
    /// </summary>
    internal IMultitoneAnalyzerMeasurement Instance { get; }

    /// <summary>
    /// Only created by other wrappers within this assembly.
    /// </summary>
    internal MultitoneAnalyzerMeasurement(IMultitoneAnalyzerMeasurement instance)
    {
      // Stored without a null check, so a null instance surfaces as NullReferenceException on the
      // first member used rather than here.
      Instance = instance;
    }

    /// <summary>
    /// Each read builds a new wrapper, so two reads give distinct objects that clients should not
    /// compare by reference.
    /// </summary>
    public AnalogInputRanges AnalogInputRanges => new AnalogInputRanges(Instance.AnalogInputRanges);
    /// <summary>
    /// The array comes straight from the underlying object without a copy made here.
    /// </summary>
    public String[] MultitoneSignalNames => Instance.MultitoneSignalNames;
    /// <summary>
    /// Selects the signal by name; MultitoneSignalNames lists the names available to pick from.
    /// </summary>
    public String MultitoneSignal { get => Instance.MultitoneSignal;   set => Instance.MultitoneSignal = value; }
    /// <summary>
    /// Builds a new wrapper on every read, so read it again after changing MultitoneSignal rather
    /// than holding an earlier one.
    /// </summary>
    public MultitoneSignalDefinition MultitoneSignalDefinition => new MultitoneSignalDefinition(Instance.MultitoneSignalDefinition);
    /// <summary>
    /// The returned MultitoneGenerator has its own MultitoneSignal and MultitoneSignalNames
    /// members, which forward to the inner generator rather than to this measurement.
    /// </summary>
    public MultitoneGenerator Generator => new MultitoneGenerator(Instance.Generator);
    /// <summary>
    /// From here through AcquiredWaveform, each result property wraps the inner result in a new
    /// wrapper of the declared type on every read. That type follows the inner result's kind, such
    /// as XYGraph, MeterGraph or ToneMeterGraph.
    /// </summary>
    public XYGraph Level => new XYGraph(Instance.Level);
    public XYGraph Gain => new XYGraph(Instance.Gain);
    public RelativeLevelXYGraph RelativeLevel => new RelativeLevelXYGraph(Instance.RelativeLevel);
    public DeviationMeterGraph Deviation => new DeviationMeterGraph(Instance.Deviation);
    public XYGraph FFTSpectrum => new XYGraph(Instance.FFTSpectrum);
    public XYGraph NoiseDensity => new XYGraph(Instance.NoiseDensity);
    public MeterGraph TotalRmsLevel => new MeterGraph(Instance.TotalRmsLevel);
    public ToneMeterGraph ToneRmsLevel => new ToneMeterGraph(Instance.ToneRmsLevel);
    public ToneMeterGraph MaximumToneLevel => new ToneMeterGraph(Instance.MaximumToneLevel);
    public MeterGraph NoiseLevel => new MeterGraph(Instance.NoiseLevel);
    public XYGraph TdPlusNSpectrum => new XYGraph(Instance.TdPlusNSpectrum);
    public RatioToneMeterGraph TotalDistortionPlusNoiseRatio => new RatioToneMeterGraph(Instance.TotalDistortionPlusNoiseRatio);
    public MeterGraph TotalDistortionPlusNoiseLevel => new MeterGraph(Instance.TotalDistortionPlusNoiseLevel);
    public MeterGraph DCLevel => new MeterGraph(Instance.DCLevel);
    public RatioToneMeterGraph SignalToNoiseRatio => new RatioToneMeterGraph(Instance.SignalToNoiseRatio);
    public XYGraph CrosstalkVsFrequency => new XYGraph(Instance.CrosstalkVsFrequency);
    public ToneCrosstalkMeterGraph ToneCrosstalk => new ToneCrosstalkMeterGraph(Instance.ToneCrosstalk);
    public XYGraph Phase => new XYGraph(Instance.Phase);
    public ToneMeterGraph ToneInterchannelPhase => new ToneMeterGraph(Instance.ToneInterchannelPhase);
    public MeterGraph FrequencyShift => new MeterGraph(Instance.FrequencyShift);
    public AcquiredWaveformGraph AcquiredWaveform => new AcquiredWaveformGraph(Instance.AcquiredWaveform);
    /// <summary>
    /// Enum casts convert by underlying number and do not check that the value is defined in the
    /// target enum. An out-of-range value reaches the inner setter unchanged.
    /// </summary>
    public MultitoneTriggerType TriggerType { get => (MultitoneTriggerType)Instance.TriggerType;   set => Instance.TriggerType = (DalleVex.API.MultitoneTriggerType)value; }
    /// <summary>
    /// TriggerDelay and TriggerLevel come back as DoubleSetting wrappers. A change made through one
    /// acts on the inner setting.
    /// </summary>
    public DoubleSetting TriggerDelay => new DoubleSetting(Instance.TriggerDelay);
    public MultitoneSignalTrigger SignalTrigger => new MultitoneSignalTrigger(Instance.SignalTrigger);
    public DoubleSetting TriggerLevel => new DoubleSetting(Instance.TriggerLevel);
    /// <summary>
    /// TriggerTimeoutEnabled and TriggerTimeout are plain values read and written directly, unlike
    /// the DoubleSetting-wrapped trigger settings.
    /// </summary>
    public Boolean TriggerTimeoutEnabled { get => Instance.TriggerTimeoutEnabled;   set => Instance.TriggerTimeoutEnabled = value; }
    public Double TriggerTimeout { get => Instance.TriggerTimeout;   set => Instance.TriggerTimeout = value; }
    public DoubleSetting MaxFrequencyShift => new DoubleSetting(Instance.MaxFrequencyShift);
    public Boolean FrequencyCorrectionEnabled { get => Instance.FrequencyCorrectionEnabled;   set => Instance.FrequencyCorrectionEnabled = value; }
    public DoubleSetting SkirtWidth => new DoubleSetting(Instance.SkirtWidth);
    /// <summary>
    /// TriggerChannel converts InputChannelIndex by number in both directions, like the other enum
    /// members.
    /// </summary>
    public InputChannelIndex TriggerChannel { get => (InputChannelIndex)Instance.TriggerChannel;   set => Instance.TriggerChannel = (DalleVex.API.InputChannelIndex)value; }
    /// <summary>
    /// Passed through unchanged; any range check on the count happens in the underlying object.
    /// </summary>
    public Int32 Averages { get => Instance.Averages;   set => Instance.Averages = value; }
    /// <summary>
    /// Uses the same InputChannelIndex conversion as TriggerChannel. Any rule relating the two
    /// channels is left to the inner object.
    /// </summary>
    public InputChannelIndex PhaseReferenceChannel { get => (InputChannelIndex)Instance.PhaseReferenceChannel;   set => Instance.PhaseReferenceChannel = (DalleVex.API.InputChannelIndex)value; }
    /// <summary>
    /// Forwards to the measurement's own loader, separate from the generator's
    /// LoadMultitoneSignalFile.
    /// </summary>
    public void LoadMultitoneSignalFile(String fileName, Boolean replaceIfExists)
    {
      // File name and flag go through unchanged. Handling of missing files or existing signals
      // happens in the inner loader.
      Instance.LoadMultitoneSignalFile(fileName, replaceIfExists);
    }
  
    // IBatchMeasurementWithAppend
    public Boolean Append { get => ((IBatchMeasurementWithAppend)Instance).Append;   set => ((IBatchMeasurementWithAppend)Instance).Append = value; }

    // IBatchMeasurement
    public Boolean Start()
    {
      // Casts to IBatchMeasurement and returns the inner result without interpreting it.
      return ((IBatchMeasurement)Instance).Start();
    }
  
    // IMeasurement
    public Boolean PassedLimitChecks => ((IMeasurement)Instance).PassedLimitChecks;
    /// <summary>
    /// IsValid and PassedLimitChecks are read-only and come straight from the inner IMeasurement.
    /// </summary>
    public Boolean IsValid => ((IMeasurement)Instance).IsValid;

    /// <summary>
    /// Converts the inner measurement type by number into the API3 MeasurementType enum.
    /// </summary>
    public MeasurementType MeasurementType => (MeasurementType)((IMeasurement)Instance).MeasurementType;
    public String Name { get => ((IMeasurement)Instance).Name;   set => ((IMeasurement)Instance).Name = value; }
    public FileAnalysisSettings FileAnalysisSettings => new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings);

    public Boolean SelectorVisible { get => ((IMeasurement)Instance).SelectorVisible;   set => ((IMeasurement)Instance).SelectorVisible = value; }
    public Boolean DataSetsGridVisible { get => ((IMeasurement)Instance).DataSetsGridVisible;   set => ((IMeasurement)Instance).DataSetsGridVisible = value; }
    /// <summary>
    /// Goes through SequenceMeasurement.Wrap rather than a constructor call, unlike the other
    /// wrapped members here.
    /// </summary>
    public SequenceMeasurement SequenceMeasurement => SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement);

    public Boolean AnalyzeFiles()
    {
      // Returns the inner result unchanged. The files and options used come from the inner
      // FileAnalysisSettings, reachable through the property above.
      return ((IMeasurement)Instance).AnalyzeFiles();
    }

    // IMeasurementBase
    public GraphCollection Graphs => new GraphCollection(((IMeasurementBase)Instance).Graphs);
    /// <summary>
    /// Selects a graph by position. Range checking is left to the inner call.
    /// </summary>
    public void ShowGraph(Int32 index)
    {
      ((IMeasurementBase)Instance).ShowGraph(index);
    }

    /// <summary>
    /// Selects a graph by name. An unknown name is handled by the inner call.
    /// </summary>
    public void ShowGraph(String name)
    {
      ((IMeasurementBase)Instance).ShowGraph(name);
    }

    /// <summary>
    /// Visibility, notes, timestamps and per-set clearing all address one data set by the pair
    /// (dataType, dataIndex). The same pair must be used to read back what was set.
    /// </summary>
    public void SetDataVisible(SourceDataType dataType, Int32 dataIndex, Boolean show)
    {
      ((IMeasurementBase)Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
    }

    public Boolean GetDataVisible(SourceDataType dataType, Int32 dataIndex)
    {
      // Returns whatever visibility the inner measurement reports for that pair.
      return ((IMeasurementBase)Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
    }

    public void SetDataNotes(SourceDataType dataType, Int32 dataIndex, String notes)
    {
      ((IMeasurementBase)Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
    }

    /// <summary>
    /// Notes are read back from the inner measurement, not from any copy kept here.
    /// </summary>
    public String GetDataNotes(SourceDataType dataType, Int32 dataIndex)
    {
      return ((IMeasurementBase)Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
    }

    /// <summary>
    /// The timestamp comes from the inner measurement unchanged.
    /// </summary>
    public DateTime GetDataTimestamp(SourceDataType dataType, Int32 dataIndex)
    {
      return ((IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
    }

    public void ClearData(SourceDataType dataType, Int32 dataIndex)
    {
      ((IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
    }

    /// <summary>
    /// This overload takes no data type or index and forwards the clear to the inner measurement as
    /// is.
    /// </summary>
    public void ClearData()
    {
      ((IMeasurementBase)Instance).ClearData();
    }

    /// <summary>
    /// Exports with the chosen point-count mode. The file name and append flag are passed through
    /// unchanged.
    /// </summary>
    public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Boolean appendIfExists)
    {
      ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
    }

    /// <summary>
    /// Same as the overload above, with an extra pointCount forwarded unchanged.
    /// </summary>
    public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount, Boolean appendIfExists)
    {
      ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
    }

    /// <summary>
    /// Unwraps the settings wrapper; a null argument fails with NullReferenceException before
    /// reaching the measurement.
    /// </summary>
    public void ExportData(String fileName, MeasurementExportSettings settings)
    {
      ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
    }

    /// <summary>
    /// The wrapper returned here is the form that the ExportData overload taking
    /// MeasurementExportSettings accepts. That overload unwraps it again through settings.Instance.
    /// </summary>
    public MeasurementExportSettings CreateExportSettings()
    {
      return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
    }

  
    // ISaveAcquisitionToFileSettings
    public Boolean SaveAcquisitionToFile { get => ((ISaveAcquisitionToFileSettings)Instance).SaveAcquisitionToFile;   set => ((ISaveAcquisitionToFileSettings)Instance).SaveAcquisitionToFile = value; }
    /// <summary>
    /// Converts RecordedAudioType by number through ISaveAcquisitionToFileSettings, the same
    /// interface SaveAcquisitionToFile uses.
    /// </summary>
    public RecordedAudioType SavedAcquisitionAudioType { get => (RecordedAudioType)((ISaveAcquisitionToFileSettings)Instance).SavedAcquisitionAudioType;   set => ((ISaveAcquisitionToFileSettings)Instance).SavedAcquisitionAudioType = (DalleVex.API.RecordedAudioType)value; }
    /// <summary>
    /// The file-saving settings below go through ISaveDataToWavFileSettings while the two above use
    /// ISaveAcquisitionToFileSettings; the instance must implement both or these casts throw.
    /// </summary>
    public Boolean ReplaceSavedFile { get => ((ISaveDataToWavFileSettings)Instance).ReplaceSavedFile;   set => ((ISaveDataToWavFileSettings)Instance).ReplaceSavedFile = value; }
    /// <summary>
    /// Converts the bit-depth enum by number through ISaveDataToWavFileSettings.
    /// </summary>
    public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth { get => (SavedAcquisitionBitDepthType)((ISaveDataToWavFileSettings)Instance).SavedAcquisitionBitDepth;   set => ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionBitDepth = (DalleVex.API.SavedAcquisitionBitDepthType)value; }
    /// <summary>
    /// Folder and file name strings are passed through unchanged. Any path checking happens in the
    /// inner object.
    /// </summary>
    public String SavedAcquisitionFolderName { get => ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFolderName;   set => ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFolderName = value; }
    public String SavedAcquisitionFileName { get => ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFileName;   set => ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFileName = value; }
  
    // INoiseWeightingMeasurement
    public WeightingFilterType NoiseWeighting { get => (WeightingFilterType)((INoiseWeightingMeasurement)Instance).NoiseWeighting;   set => ((INoiseWeightingMeasurement)Instance).NoiseWeighting = (DalleVex.API.WeightingFilterType)value; }
  
    // ILowpassFilterMeasurement
    public DoubleSetting LowpassFilterFrequency => new DoubleSetting(((ILowpassFilterMeasurement)Instance).LowpassFilterFrequency);
    /// <summary>
    /// The lowpass frequency above is a DoubleSetting wrapper, while the filter type is read and
    /// set directly with an enum conversion by number.
    /// </summary>
    public MeasurementLowpassFilterType LowpassFilterType { get => (MeasurementLowpassFilterType)((ILowpassFilterMeasurement)Instance).LowpassFilterType;   set => ((ILowpassFilterMeasurement)Instance).LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value; }
  
    // IHighpassFilterMeasurement
    public DoubleSetting HighpassFilterFrequency => new DoubleSetting(((IHighpassFilterMeasurement)Instance).HighpassFilterFrequency);
    /// <summary>
    /// Mirrors the lowpass pair through IHighpassFilterMeasurement, which can fail on its own if
    /// the inner object lacks that interface.
    /// </summary>
    public MeasurementHighpassFilterType HighpassFilterType { get => (MeasurementHighpassFilterType)((IHighpassFilterMeasurement)Instance).HighpassFilterType;   set => ((IHighpassFilterMeasurement)Instance).HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value; }
  }
}
