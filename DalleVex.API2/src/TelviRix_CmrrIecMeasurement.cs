using System;
using System.CodeDom.Compiler;
#pragma warning disable 67 // Supress unused event warnings.
namespace DalleVex.API
{
  // Strong wrappers, which take advantage of overloading, default parameters, implicit conversions, etc.
  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class CmrrIecMeasurement
  {
    internal readonly ICmrrIecMeasurement Instance;

    internal CmrrIecMeasurement(ICmrrIecMeasurement instance)
    {
      Instance = instance;
    }

    public AnalogInputRanges AnalogInputRanges
    {
      get
      {
        return new AnalogInputRanges(Instance.AnalogInputRanges);
      }
    }

    public CmrrIecGenerator Generator
    {
      get
      {
        return new CmrrIecGenerator(Instance.Generator);
      }
    }

    public MeterGraph Cmrr
    {
      get
      {
        return new MeterGraph(Instance.Cmrr);
      }
    }

    public MeterGraph CmrrPin2
    {
      get
      {
        return new MeterGraph(Instance.CmrrPin2);
      }
    }

    public MeterGraph CmrrPin3
    {
      get
      {
        return new MeterGraph(Instance.CmrrPin3);
      }
    }

    public CmrrSettlingParametersCollection Settling
    {
      get
      {
        return new CmrrSettlingParametersCollection(Instance.Settling);
      }
    }

    #region IBatchMeasurement_wrappers

    public bool Start()
    {
      return Instance.Start();
    }
    #endregion
    #region IMeasurement_wrappers

    public bool PassedLimitChecks
    {
      get
      {
        return Instance.PassedLimitChecks;
      }
    }

    public bool IsValid
    {
      get
      {
        return Instance.IsValid;
      }
    }

    public MeasurementType MeasurementType
    {
      get
      {
        return Instance.MeasurementType;
      }
    }

    public string Name
    {
      get
      {
        return Instance.Name;
      }
      set
      {
        Instance.Name = value;
      }
    }

    public FileAnalysisSettings FileAnalysisSettings
    {
      get
      {
        return new FileAnalysisSettings(Instance.FileAnalysisSettings);
      }
    }

    public bool SelectorVisible
    {
      get
      {
        return Instance.SelectorVisible;
      }
      set
      {
        Instance.SelectorVisible = value;
      }
    }

    public bool DataSetsGridVisible
    {
      get
      {
        return Instance.DataSetsGridVisible;
      }
      set
      {
        Instance.DataSetsGridVisible = value;
      }
    }

    public SequenceMeasurement SequenceMeasurement
    {
      get
      {
        return SequenceMeasurement.Wrap(Instance.SequenceMeasurement);
      }
    }

    public bool AnalyzeFiles()
    {
      return Instance.AnalyzeFiles();
    }
    #endregion
    #region IMeasurementBase_wrappers

    public GraphCollection Graphs
    {
      get
      {
        return new GraphCollection(Instance.Graphs);
      }
    }

    public void ShowGraph(int index)
    {
      Instance.ShowGraph(index);
    }

    public void ShowGraph(string name)
    {
      Instance.ShowGraph(name);
    }

    public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
    {
      Instance.SetDataVisible(dataType, dataIndex, show);
    }

    public bool GetDataVisible(SourceDataType dataType, int dataIndex)
    {
      return Instance.GetDataVisible(dataType, dataIndex);
    }

    public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
    {
      Instance.SetDataNotes(dataType, dataIndex, notes);
    }

    public string GetDataNotes(SourceDataType dataType, int dataIndex)
    {
      return Instance.GetDataNotes(dataType, dataIndex);
    }

    public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
    {
      return Instance.GetDataTimestamp(dataType, dataIndex);
    }

    public void ClearData(SourceDataType dataType, int dataIndex)
    {
      Instance.ClearData(dataType, dataIndex);
    }

    public void ClearData()
    {
      Instance.ClearData();
    }

    public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
    {
      Instance.ExportData(fileName, numberOfGraphPoints, appendIfExists);
    }

    public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
    {
      Instance.ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
    }

    public void ExportData(string fileName, MeasurementExportSettings settings)
    {
      Instance.ExportData(fileName, settings.Instance);
    }

    public MeasurementExportSettings CreateExportSettings()
    {
      return new MeasurementExportSettings(Instance.CreateExportSettings());
    }
    #endregion
  }

  // Strong wrappers, which take advantage of overloading, default parameters, implicit conversions, etc.
  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class CmrrMeasurement
  {
    internal readonly ICmrrMeasurement Instance;

    internal CmrrMeasurement(ICmrrMeasurement instance)
    {
      Instance = instance;
    }

    public AnalogInputRanges AnalogInputRanges
    {
      get
      {
        return new AnalogInputRanges(Instance.AnalogInputRanges);
      }
    }

    public CmrrGenerator Generator
    {
      get
      {
        return new CmrrGenerator(Instance.Generator);
      }
    }

    public MeterGraph Cmrr
    {
      get
      {
        return new MeterGraph(Instance.Cmrr);
      }
    }

    public CmrrSettlingParametersCollection Settling
    {
      get
      {
        return new CmrrSettlingParametersCollection(Instance.Settling);
      }
    }

    #region IBatchMeasurement_wrappers

    public bool Start()
    {
      return Instance.Start();
    }
    #endregion
    #region IMeasurement_wrappers

    public bool PassedLimitChecks
    {
      get
      {
        return Instance.PassedLimitChecks;
      }
    }

    public bool IsValid
    {
      get
      {
        return Instance.IsValid;
      }
    }

    public MeasurementType MeasurementType
    {
      get
      {
        return Instance.MeasurementType;
      }
    }

    public string Name
    {
      get
      {
        return Instance.Name;
      }
      set
      {
        Instance.Name = value;
      }
    }

    public FileAnalysisSettings FileAnalysisSettings
    {
      get
      {
        return new FileAnalysisSettings(Instance.FileAnalysisSettings);
      }
    }

    public bool SelectorVisible
    {
      get
      {
        return Instance.SelectorVisible;
      }
      set
      {
        Instance.SelectorVisible = value;
      }
    }

    public bool DataSetsGridVisible
    {
      get
      {
        return Instance.DataSetsGridVisible;
      }
      set
      {
        Instance.DataSetsGridVisible = value;
      }
    }

    public SequenceMeasurement SequenceMeasurement
    {
      get
      {
        return SequenceMeasurement.Wrap(Instance.SequenceMeasurement);
      }
    }

    public bool AnalyzeFiles()
    {
      return Instance.AnalyzeFiles();
    }
    #endregion
    #region IMeasurementBase_wrappers

    public GraphCollection Graphs
    {
      get
      {
        return new GraphCollection(Instance.Graphs);
      }
    }

    public void ShowGraph(int index)
    {
      Instance.ShowGraph(index);
    }

    public void ShowGraph(string name)
    {
      Instance.ShowGraph(name);
    }

    public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
    {
      Instance.SetDataVisible(dataType, dataIndex, show);
    }

    public bool GetDataVisible(SourceDataType dataType, int dataIndex)
    {
      return Instance.GetDataVisible(dataType, dataIndex);
    }

    public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
    {
      Instance.SetDataNotes(dataType, dataIndex, notes);
    }

    public string GetDataNotes(SourceDataType dataType, int dataIndex)
    {
      return Instance.GetDataNotes(dataType, dataIndex);
    }

    public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
    {
      return Instance.GetDataTimestamp(dataType, dataIndex);
    }

    public void ClearData(SourceDataType dataType, int dataIndex)
    {
      Instance.ClearData(dataType, dataIndex);
    }

    public void ClearData()
    {
      Instance.ClearData();
    }

    public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
    {
      Instance.ExportData(fileName, numberOfGraphPoints, appendIfExists);
    }

    public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
    {
      Instance.ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
    }

    public void ExportData(string fileName, MeasurementExportSettings settings)
    {
      Instance.ExportData(fileName, settings.Instance);
    }

    public MeasurementExportSettings CreateExportSettings()
    {
      return new MeasurementExportSettings(Instance.CreateExportSettings());
    }
    #endregion
  }

  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class CmrrSettlingParametersCollection
  {
    internal readonly ICmrrSettlingParametersCollection Instance;

    internal CmrrSettlingParametersCollection(ICmrrSettlingParametersCollection instance)
    {
      Instance = instance;
    }

    /// <summary>
    /// Characterizes a switchable attribute of a settling graph.
    /// </summary>
    public SettlingParameters Signal
    {
      get
      {
        return new SettlingParameters(Instance.Signal);
      }
    }

    /// <summary>
    /// Characterizes a switchable attribute of a settling graph.
    /// </summary>
    public SettlingParameters CommonMode
    {
      get
      {
        return new SettlingParameters(Instance.CommonMode);
      }
    }
  }

  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class CommonDigitalInputSettings
  {
    internal readonly ICommonDigitalInputSettings Instance;

    internal CommonDigitalInputSettings(ICommonDigitalInputSettings instance)
    {
      Instance = instance;
    }

    /// <summary>
    /// Defines the current input scaling mode of a digital input.
    /// </summary>
    public InputFrequencyScalingType ScaleFreqBy
    {
      get
      {
        return Instance.ScaleFreqBy;
      }
      set
      {
        Instance.ScaleFreqBy = value;
      }
    }

    /// <summary>
    /// Defines the current fixed digital input sample rate.
    /// </summary>
    public double FixedInputSampleRate
    {
      get
      {
        return Instance.FixedInputSampleRate;
      }
      set
      {
        Instance.FixedInputSampleRate = value;
      }
    }
  }

  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class CompareEncodeBitstreamPromptSettings
  {
    internal readonly ICompareEncodeBitstreamPromptSettings Instance;

    internal CompareEncodeBitstreamPromptSettings(ICompareEncodeBitstreamPromptSettings instance)
    {
      Instance = instance;
    }

    /// <summary>
    /// Define the text shown within the Prompt Window.
    /// </summary>
    public string Text
    {
      get
      {
        return Instance.Text;
      }
      set
      {
        Instance.Text = value;
      }
    }

    /// <summary>
    /// Define the formated text within the Prompt Window. Note that the formated text takes precedence over the standard text if both are defined.
    /// </summary>
    public string RTF
    {
      get
      {
        return Instance.RTF;
      }
      set
      {
        Instance.RTF = value;
      }
    }

    /// <summary>
    /// Define the name of the image shown within the Prompt Window.
    /// </summary>
    public string ImageName
    {
      get
      {
        return Instance.ImageName;
      }
      set
      {
        Instance.ImageName = value;
      }
    }

    /// <summary>
    /// Retrieve the set of available image names.
    /// </summary>
    public string[] ImageNames
    {
      get
      {
        return Instance.ImageNames;
      }
    }

    /// <summary>
    /// Define whether or not to show the prompt window's cancel button.
    /// </summary>
    public bool ShowCancel
    {
      get
      {
        return Instance.ShowCancel;
      }
      set
      {
        Instance.ShowCancel = value;
      }
    }

    /// <summary>
    /// Define whether or not the TelviRix software will 'play' an alert sound when the prompt window is displayed. The alert sound plays through the default output sound device of the computer.
    /// </summary>
    public bool PlayAlertSound
    {
      get
      {
        return Instance.PlayAlertSound;
      }
      set
      {
        Instance.PlayAlertSound = value;
      }
    }

    /// <summary>
    /// Define whether to enable the prompt window timeout.
    /// </summary>
    public bool TimeoutEnabled
    {
      get
      {
        return Instance.TimeoutEnabled;
      }
      set
      {
        Instance.TimeoutEnabled = value;
      }
    }

    /// <summary>
    /// Define the number of seconds before the prompt window times out.
    /// </summary>
    public double TimeoutInSeconds
    {
      get
      {
        return Instance.TimeoutInSeconds;
      }
      set
      {
        Instance.TimeoutInSeconds = value;
      }
    }

    public void LoadImage(string fileName, bool replaceIfExists)
    {
      Instance.LoadImage(fileName, replaceIfExists);
    }

    public void ClearImage()
    {
      Instance.ClearImage();
    }
  }

  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class CompareEncodedBitstreamError
  {
    internal readonly ICompareEncodedBitstreamError Instance;

    internal CompareEncodedBitstreamError(ICompareEncodedBitstreamError instance)
    {
      Instance = instance;
    }

    public int ErrorFrame
    {
      get
      {
        return Instance.ErrorFrame;
      }
    }

    public int ErrorFrameWordOffset
    {
      get
      {
        return Instance.ErrorFrameWordOffset;
      }
    }

    public short[] ErrorData
    {
      get
      {
        return Instance.ErrorData;
      }
    }

    public short[] ReferenceData
    {
      get
      {
        return Instance.ReferenceData;
      }
    }

    public string ErrorMessage
    {
      get
      {
        return Instance.ErrorMessage;
      }
    }
  }

  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class CompareEncodedBitstreamErrorCollection : System.Collections.IEnumerable
  {
    internal readonly ICompareEncodedBitstreamErrorCollection Instance;

    internal CompareEncodedBitstreamErrorCollection(ICompareEncodedBitstreamErrorCollection instance)
    {
      Instance = instance;
    }

    public CompareEncodedBitstreamError this[int index]
    {
      get
      {
        return new CompareEncodedBitstreamError(Instance[index]);
      }
    }

    public int Count
    {
      get
      {
        return Instance.Count;
      }
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
      for (int i = 0; i < Count; i++)
          yield return this[i];
    }
  }

  // Strong wrappers, which take advantage of overloading, default parameters, implicit conversions, etc.
  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class CompareEncodedBitstreamGenerator
  {
    internal readonly ICompareEncodedBitstreamGenerator Instance;

    internal CompareEncodedBitstreamGenerator(ICompareEncodedBitstreamGenerator instance)
    {
      Instance = instance;
    }

    public int TotalFrameCount
    {
      get
      {
        return Instance.TotalFrameCount;
      }
    }

    public int UsableFrameCount
    {
      get
      {
        return Instance.UsableFrameCount;
      }
    }

    #region IArbitraryGenerator_wrappers

    public WaveformFileSettings WaveformFileSettings
    {
      get
      {
        return new WaveformFileSettings(Instance.WaveformFileSettings);
      }
    }

    public void LoadWaveformFile(string fileName)
    {
      Instance.LoadWaveformFile(fileName);
    }

    public void LoadWaveformFile(string fileName, bool replaceIfExists)
    {
      Instance.LoadWaveformFile(fileName, replaceIfExists);
    }
    #endregion
    #region IGenerator_wrappers

    public GeneratorLevels Levels
    {
      get
      {
        return new GeneratorLevels(Instance.Levels);
      }
    }

    public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
    {
      Instance.SetChannelEnabled(ch, enabled);
    }

    public void SetChannelEnabled(int ch, bool enabled)
    {
      Instance.SetChannelEnabled(ch, enabled);
    }

    public bool GetChannelEnabled(OutputChannelIndex ch)
    {
      return Instance.GetChannelEnabled(ch);
    }

    public bool GetChannelEnabled(int ch)
    {
      return Instance.GetChannelEnabled(ch);
    }
    #endregion
    #region IWaveformGenerator_wrappers

    public string Waveform
    {
      get
      {
        return Instance.Waveform;
      }
      set
      {
        Instance.Waveform = value;
      }
    }

    public string[] WaveformNames
    {
      get
      {
        return Instance.WaveformNames;
      }
    }
    #endregion
  }

  // Strong wrappers, which take advantage of overloading, default parameters, implicit conversions, etc.
  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class CompareEncodedBitstreamMeasurement
  {
    internal readonly ICompareEncodedBitstreamMeasurement Instance;

    internal CompareEncodedBitstreamMeasurement(ICompareEncodedBitstreamMeasurement instance)
    {
      Instance = instance;
    }

    public int InitialSyncFrameLimit
    {
      get
      {
        return Instance.InitialSyncFrameLimit;
      }
      set
      {
        Instance.InitialSyncFrameLimit = value;
      }
    }

    public double InitialSyncLimitInSeconds
    {
      get
      {
        return Instance.InitialSyncLimitInSeconds;
      }
    }

    public int LossOfSyncFrameLimit
    {
      get
      {
        return Instance.LossOfSyncFrameLimit;
      }
      set
      {
        Instance.LossOfSyncFrameLimit = value;
      }
    }

    public double LossOfSyncLimitInSeconds
    {
      get
      {
        return Instance.LossOfSyncLimitInSeconds;
      }
    }

    public int TimeoutSeconds
    {
      get
      {
        return Instance.TimeoutSeconds;
      }
      set
      {
        Instance.TimeoutSeconds = value;
      }
    }

    public int ReferenceFrameCount
    {
      get
      {
        return Instance.ReferenceFrameCount;
      }
    }

    public CompareEncodedBitstreamGenerator Generator
    {
      get
      {
        return new CompareEncodedBitstreamGenerator(Instance.Generator);
      }
    }

    public string ReferenceFile
    {
      get
      {
        return Instance.ReferenceFile;
      }
      set
      {
        Instance.ReferenceFile = value;
      }
    }

    public string[] ReferenceFileNames
    {
      get
      {
        return Instance.ReferenceFileNames;
      }
    }

    public bool ShowPrompt
    {
      get
      {
        return Instance.ShowPrompt;
      }
      set
      {
        Instance.ShowPrompt = value;
      }
    }

    public CompareEncodeBitstreamPromptSettings PromptSettings
    {
      get
      {
        return new CompareEncodeBitstreamPromptSettings(Instance.PromptSettings);
      }
    }

    public CompareEncodedBitstreamResult CompareBitstream
    {
      get
      {
        return new CompareEncodedBitstreamResult(Instance.CompareBitstream);
      }
    }

    public void LoadReferenceFile(string fileName, bool replaceIfExists)
    {
      Instance.LoadReferenceFile(fileName, replaceIfExists);
    }

    #region IBatchMeasurement_wrappers

    public bool Start()
    {
      return Instance.Start();
    }
    #endregion
    #region IMeasurement_wrappers

    public bool PassedLimitChecks
    {
      get
      {
        return Instance.PassedLimitChecks;
      }
    }

    public bool IsValid
    {
      get
      {
        return Instance.IsValid;
      }
    }

    public MeasurementType MeasurementType
    {
      get
      {
        return Instance.MeasurementType;
      }
    }

    public string Name
    {
      get
      {
        return Instance.Name;
      }
      set
      {
        Instance.Name = value;
      }
    }

    public FileAnalysisSettings FileAnalysisSettings
    {
      get
      {
        return new FileAnalysisSettings(Instance.FileAnalysisSettings);
      }
    }

    public bool SelectorVisible
    {
      get
      {
        return Instance.SelectorVisible;
      }
      set
      {
        Instance.SelectorVisible = value;
      }
    }

    public bool DataSetsGridVisible
    {
      get
      {
        return Instance.DataSetsGridVisible;
      }
      set
      {
        Instance.DataSetsGridVisible = value;
      }
    }

    public SequenceMeasurement SequenceMeasurement
    {
      get
      {
        return SequenceMeasurement.Wrap(Instance.SequenceMeasurement);
      }
    }

    public bool AnalyzeFiles()
    {
      return Instance.AnalyzeFiles();
    }
    #endregion
    #region IMeasurementBase_wrappers

    public GraphCollection Graphs
    {
      get
      {
        return new GraphCollection(Instance.Graphs);
      }
    }

    public void ShowGraph(int index)
    {
      Instance.ShowGraph(index);
    }

    public void ShowGraph(string name)
    {
      Instance.ShowGraph(name);
    }

    public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
    {
      Instance.SetDataVisible(dataType, dataIndex, show);
    }

    public bool GetDataVisible(SourceDataType dataType, int dataIndex)
    {
      return Instance.GetDataVisible(dataType, dataIndex);
    }

    public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
    {
      Instance.SetDataNotes(dataType, dataIndex, notes);
    }

    public string GetDataNotes(SourceDataType dataType, int dataIndex)
    {
      return Instance.GetDataNotes(dataType, dataIndex);
    }

    public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
    {
      return Instance.GetDataTimestamp(dataType, dataIndex);
    }

    public void ClearData(SourceDataType dataType, int dataIndex)
    {
      Instance.ClearData(dataType, dataIndex);
    }

    public void ClearData()
    {
      Instance.ClearData();
    }

    public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
    {
      Instance.ExportData(fileName, numberOfGraphPoints, appendIfExists);
    }

    public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
    {
      Instance.ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
    }

    public void ExportData(string fileName, MeasurementExportSettings settings)
    {
      Instance.ExportData(fileName, settings.Instance);
    }

    public MeasurementExportSettings CreateExportSettings()
    {
      return new MeasurementExportSettings(Instance.CreateExportSettings());
    }
    #endregion
  }

  // Strong wrappers, which take advantage of overloading, default parameters, implicit conversions, etc.
  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class CompareEncodedBitstreamResult
  {
    internal readonly ICompareEncodedBitstreamResult Instance;

    internal CompareEncodedBitstreamResult(ICompareEncodedBitstreamResult instance)
    {
      Instance = instance;
    }

    public int ReceivedFrameCount
    {
      get
      {
        return Instance.ReceivedFrameCount;
      }
    }

    public int FirstSyncFrame
    {
      get
      {
        return Instance.FirstSyncFrame;
      }
    }

    public int LastSyncFrame
    {
      get
      {
        return Instance.LastSyncFrame;
      }
    }

    public bool Passed
    {
      get
      {
        return Instance.Passed;
      }
    }

    public CompareEncodedBitstreamError Error
    {
      get
      {
        return new CompareEncodedBitstreamError(Instance.Error);
      }
    }

    public CompareEncodedBitstreamErrorCollection InvalidFrames
    {
      get
      {
        return new CompareEncodedBitstreamErrorCollection(Instance.InvalidFrames);
      }
    }

    public CompareEncodedBitstreamErrorCollection SkippedFrames
    {
      get
      {
        return new CompareEncodedBitstreamErrorCollection(Instance.SkippedFrames);
      }
    }

    #region IGraph_wrappers

    public bool IsVisible
    {
      get
      {
        return Instance.IsVisible;
      }
    }

    public GraphTitle Title
    {
      get
      {
        return new GraphTitle(Instance.Title);
      }
    }

    public DynamicResultGraph Result
    {
      get
      {
        return new DynamicResultGraph(Instance.Result);
      }
    }

    public TelviRixInputSelection Input
    {
      get
      {
        return Instance.Input;
      }
    }

    public MeasurementResultType[] DerivedResultTypes
    {
      get
      {
        return Instance.DerivedResultTypes;
      }
    }

    public string[] DerivedResultTypeNames
    {
      get
      {
        return Instance.DerivedResultTypeNames;
      }
    }

    public DateTime TimeStamp
    {
      get
      {
        return Instance.TimeStamp;
      }
    }

    public string Message
    {
      get
      {
        return Instance.Message;
      }
    }

    public void Show()
    {
      Instance.Show();
    }

    public void Save(string filename, GraphImageType type)
    {
      Instance.Save(filename, type);
    }

    public void Save(string filename, GraphImageType type, int width, int height)
    {
      Instance.Save(filename, type, width, height);
    }

    public void SaveReport(string fileName, ReportExportFormat format)
    {
      Instance.SaveReport(fileName, format);
    }

    public void CopyToClipboard()
    {
      Instance.CopyToClipboard();
    }

    public Graph AddDerivedResult(MeasurementResultType derivedResultType)
    {
      return new Graph(Instance.AddDerivedResult(derivedResultType));
    }

    public Graph AddDerivedResult(string derivedResultTypeName)
    {
      return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
    }

    public void SetZoomPanToOriginal()
    {
      Instance.SetZoomPanToOriginal();
    }
    #endregion
    #region ISequenceResultGraph_wrappers

    public string Name
    {
      get
      {
        return Instance.Name;
      }
      set
      {
        Instance.Name = value;
      }
    }

    public bool IsValid
    {
      get
      {
        return Instance.IsValid;
      }
    }

    public MeasurementResultType ViewType
    {
      get
      {
        return Instance.ViewType;
      }
    }

    public bool Checked
    {
      get
      {
        return Instance.Checked;
      }
      set
      {
        Instance.Checked = value;
      }
    }

    public bool IsSource
    {
      get
      {
        return Instance.IsSource;
      }
    }

    public bool IsDerived
    {
      get
      {
        return Instance.IsDerived;
      }
    }
    #endregion
    #region IDockableWindowBase_wrappers

    public bool IsDocked
    {
      get
      {
        return Instance.IsDocked;
      }
    }

    public void Dock()
    {
      Instance.Dock();
    }

    public void Undock()
    {
      Instance.Undock();
    }
    #endregion
  }

  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class CompareLevelAndDistortionDataElement
  {
    internal readonly ICompareLevelAndDistortionDataElement Instance;

    internal CompareLevelAndDistortionDataElement(ICompareLevelAndDistortionDataElement instance)
    {
      Instance = instance;
    }

    public InputChannelIndex Channel
    {
      get
      {
        return Instance.Channel;
      }
      set
      {
        Instance.Channel = value;
      }
    }

    public MeterDataSetType DataSetType
    {
      get
      {
        return Instance.DataSetType;
      }
      set
      {
        Instance.DataSetType = value;
      }
    }

    public int SourceDataSet
    {
      get
      {
        return Instance.SourceDataSet;
      }
      set
      {
        Instance.SourceDataSet = value;
      }
    }

    public SourceDataType SourceDataSetType
    {
      get
      {
        return Instance.SourceDataSetType;
      }
      set
      {
        Instance.SourceDataSetType = value;
      }
    }

    public DistortionHarmonicIndex HarmonicIndex
    {
      get
      {
        return Instance.HarmonicIndex;
      }
      set
      {
        Instance.HarmonicIndex = value;
      }
    }

  }

  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class CompareLevelAndDistortionDataTrace
  {
    internal readonly ICompareLevelAndDistortionDataTrace Instance;

    internal CompareLevelAndDistortionDataTrace(ICompareLevelAndDistortionDataTrace instance)
    {
      Instance = instance;
    }

    /// <summary>
    /// The reference (X-axis) Level and/or Distortion Measurement DataSet value(s).
    /// </summary>
    public CompareLevelAndDistortionDataElement Reference
    {
      get
      {
        return new CompareLevelAndDistortionDataElement(Instance.Reference);
      }
    }

    /// <summary>
    /// The Level and/or Distortion Measurement DataSet value(s) to compare against the reference.
    /// </summary>
    public CompareLevelAndDistortionDataElement CompareTo
    {
      get
      {
        return new CompareLevelAndDistortionDataElement(Instance.CompareTo);
      }
    }

    #region IDerivedDataTrace_wrappers

    public string Name
    {
      get
      {
        return Instance.Name;
      }
      set
      {
        Instance.Name = value;
      }
    }

    public void Delete()
    {
      Instance.Delete();
    }
    #endregion
  }

  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class CompareLevelAndDistortionDataTraceCollection : System.Collections.IEnumerable
  {
    internal readonly ICompareLevelAndDistortionDataTraceCollection Instance;

    internal CompareLevelAndDistortionDataTraceCollection(ICompareLevelAndDistortionDataTraceCollection instance)
    {
      Instance = instance;
    }

    public CompareLevelAndDistortionDataTrace this[int index]
    {
      get
      {
        return new CompareLevelAndDistortionDataTrace(Instance[index]);
      }
    }

    public CompareLevelAndDistortionDataTrace Add()
    {
      return new CompareLevelAndDistortionDataTrace(Instance.Add());
    }

    #region IDerivedDataTraceCollection_wrappers

    public int Count
    {
      get
      {
        return Instance.Count;
      }
    }

    public void Remove(int index)
    {
      Instance.Remove(index);
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
      for (int i = 0; i < Count; i++)
          yield return this[i];
    }
    #endregion
  }
}
