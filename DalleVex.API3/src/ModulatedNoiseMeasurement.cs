/*
 * Exposes one modulated-noise measurement to COM clients by forwarding every member to the
 * IModulatedNoiseMeasurement held in Instance, which is the class's only state. Its own settings
 * come straight off Instance. Batch start, limit checks, naming, file analysis, graphs and
 * per-data-set operations are reached by casting Instance to IBatchMeasurement, IMeasurement or
 * IMeasurementBase. Enum arguments and results are cast between the DalleVex.API3 and DalleVex.API
 * types, and object-valued members come back in new wrapper objects.
 */
using System;
using DalleVex.API;
using DalleVex.API3;

namespace DalleVex.API3
{
  /// <summary>
  /// With AutoDual, the COM class interface is generated from the public members, so adding,
  /// removing or reordering them changes what early-bound COM clients see.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.ComVisible(true)]
  public sealed class ModulatedNoiseMeasurement
  {
    internal IModulatedNoiseMeasurement Instance { get; }

    /// <summary>
    /// The instance is stored without a null check, so a null one fails with NullReferenceException
    /// only when a member is first used.
    /// </summary>
    internal ModulatedNoiseMeasurement(IModulatedNoiseMeasurement instance)
    {
      Instance = instance;
    }

    /// <summary>
    /// Each read builds a new wrapper around Instance.Generator, so two reads never return the same
    /// wrapper object; the other wrapper-returning properties behave the same way.
    /// </summary>
    public ModulatedNoiseGenerator Generator => new ModulatedNoiseGenerator(Instance.Generator);
    public DoubleSetting AcquisitionTime => new DoubleSetting(Instance.AcquisitionTime);
    /// <summary>
    /// Both directions cast by numeric value, not by member name, so the two LineRejectionType
    /// enums must agree value for value; a number with no named member passes through unchecked.
    /// </summary>
    public LineRejectionType LineRejection { get => (LineRejectionType)Instance.LineRejection;   set => Instance.LineRejection = (DalleVex.API.LineRejectionType)value; }
    public DoubleSetting HighpassFilter => new DoubleSetting(Instance.HighpassFilter);
    public MeterGraph ModulatedNoiseRatio => new MeterGraph(Instance.ModulatedNoiseRatio);
    public AnalogInputRanges AnalogInputRanges => new AnalogInputRanges(Instance.AnalogInputRanges);
  
    // IBatchMeasurement
    public Boolean Start()
    {
      // The cast throws InvalidCastException if Instance does not implement IBatchMeasurement; the
      // same holds for the IMeasurement and IMeasurementBase casts below.
      return ((IBatchMeasurement)Instance).Start();
    }
  
    // IMeasurement
    public Boolean PassedLimitChecks => ((IMeasurement)Instance).PassedLimitChecks;
    public Boolean IsValid => ((IMeasurement)Instance).IsValid;

    public MeasurementType MeasurementType => (MeasurementType)((IMeasurement)Instance).MeasurementType;
    public String Name { get => ((IMeasurement)Instance).Name;   set => ((IMeasurement)Instance).Name = value; }
    public FileAnalysisSettings FileAnalysisSettings => new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings);

    public Boolean SelectorVisible { get => ((IMeasurement)Instance).SelectorVisible;   set => ((IMeasurement)Instance).SelectorVisible = value; }
    public Boolean DataSetsGridVisible { get => ((IMeasurement)Instance).DataSetsGridVisible;   set => ((IMeasurement)Instance).DataSetsGridVisible = value; }
    /// <summary>
    /// Unlike the other object members, this one goes through the static SequenceMeasurement.Wrap
    /// instead of a constructor.
    /// </summary>
    public SequenceMeasurement SequenceMeasurement => SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement);

    public Boolean AnalyzeFiles()
    {
      return ((IMeasurement)Instance).AnalyzeFiles();
    }

    // IMeasurementBase
    public GraphCollection Graphs => new GraphCollection(((IMeasurementBase)Instance).Graphs);
    public void ShowGraph(Int32 index)
    {
      ((IMeasurementBase)Instance).ShowGraph(index);
    }

    public void ShowGraph(String name)
    {
      ((IMeasurementBase)Instance).ShowGraph(name);
    }

    /// <summary>
    /// dataType and dataIndex together pick one data set, and the same pair is used by the get,
    /// set, notes, timestamp and clear methods below, each casting dataType to the DalleVex.API
    /// enum.
    /// </summary>
    public void SetDataVisible(SourceDataType dataType, Int32 dataIndex, Boolean show)
    {
      ((IMeasurementBase)Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
    }

    public Boolean GetDataVisible(SourceDataType dataType, Int32 dataIndex)
    {
      return ((IMeasurementBase)Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
    }

    public void SetDataNotes(SourceDataType dataType, Int32 dataIndex, String notes)
    {
      ((IMeasurementBase)Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
    }

    public String GetDataNotes(SourceDataType dataType, Int32 dataIndex)
    {
      return ((IMeasurementBase)Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
    }

    public DateTime GetDataTimestamp(SourceDataType dataType, Int32 dataIndex)
    {
      return ((IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
    }

    public void ClearData(SourceDataType dataType, Int32 dataIndex)
    {
      ((IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
    }

    /// <summary>
    /// This overload selects no data set and forwards with no arguments, unlike the one above.
    /// </summary>
    public void ClearData()
    {
      ((IMeasurementBase)Instance).ClearData();
    }

    public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Boolean appendIfExists)
    {
      ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
    }

    /// <summary>
    /// Differs from the previous overload only by the extra pointCount, which is forwarded
    /// unchanged next to the cast NumberOfGraphPoints choice.
    /// </summary>
    public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount, Boolean appendIfExists)
    {
      ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
    }

    /// <summary>
    /// Only the inner Instance of settings is passed on, so a null settings throws
    /// NullReferenceException before the export call is made.
    /// </summary>
    public void ExportData(String fileName, MeasurementExportSettings settings)
    {
      ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
    }

    /// <summary>
    /// Pairs with the ExportData overload above: settings created here carry their inner object,
    /// which that overload unwraps and hands back to Instance.
    /// </summary>
    public MeasurementExportSettings CreateExportSettings()
    {
      return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
    }


  }
}
