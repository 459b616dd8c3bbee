/*
 * Exposes a jitter frequency sweep measurement to .NET and COM callers by forwarding every member
 * to the wrapped API.IJitterFrequencySweepMeasurement held in Instance. Members specific to this
 * measurement read Instance directly. Shared measurement behaviour is reached by casting Instance
 * to API.ISteppedSweepMeasurement, API.IBatchMeasurementWithAppend, API.IBatchMeasurement,
 * API.IMeasurement, API.IMeasurementBase, or the noise-weighting and filter interfaces.
 * Object-valued getters build a new API3 wrapper around the underlying object on every read, so
 * the class keeps no state beyond Instance. Enum values cross between the API3 and DalleVex.API
 * enum types by explicit cast, which keeps the numeric value unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
/// <summary>
/// A Jitter Frequency Sweep measurement.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public sealed class JitterFrequencySweepMeasurement
{
	/// <summary>
	/// Set only in the constructor and never reassigned, so a wrapper stays bound to one underlying
	/// measurement for its lifetime. ExportData reads the same kind of internal Instance from a
	/// MeasurementExportSettings to unwrap it.
	/// </summary>
	internal API.IJitterFrequencySweepMeasurement Instance { get; }

	/// <summary>
	/// Internal, so only this assembly can create the wrapper. The argument is stored without a
	/// null check, so a null instance fails with NullReferenceException only when a member is first
	/// used.
	/// </summary>
	internal JitterFrequencySweepMeasurement(API.IJitterFrequencySweepMeasurement instance) 
	{
		Instance = instance;
	}

	/// <summary>
	/// Two reads of Generator, or of any graph property below, return two distinct wrapper objects.
	/// ReferenceEquals between them is false even when they wrap the same underlying object.
	/// </summary>
	public JitterFrequencySweepGenerator Generator => new JitterFrequencySweepGenerator(Instance.Generator);

	public XYGraph Level => new XYGraph(Instance.Level);

	public XYGraph ThdNRatio => new XYGraph(Instance.ThdNRatio);

	public XYGraph ThdNLevel => new XYGraph(Instance.ThdNLevel);

	public DeviationMeterGraph Deviation => new DeviationMeterGraph(Instance.Deviation);

	public RelativeLevelXYGraph RelativeLevel => new RelativeLevelXYGraph(Instance.RelativeLevel);

	public XYGraph Phase => new XYGraph(Instance.Phase);

	public XYGraph Gain => new XYGraph(Instance.Gain);

	public XYGraph ThdRatio => new XYGraph(Instance.ThdRatio);

	public XYGraph ThdLevel => new XYGraph(Instance.ThdLevel);

	public HarmonicXYGraph DistortionProductLevel => new HarmonicXYGraph(Instance.DistortionProductLevel);

	public HarmonicXYGraph DistortionProductRatio => new HarmonicXYGraph(Instance.DistortionProductRatio);

	public XYGraph Sinad => new XYGraph(Instance.Sinad);

	public JitterFrequencySweepSettlingParametersCollection Settling => new JitterFrequencySweepSettlingParametersCollection(Instance.Settling);

	/// <summary>
	/// The casts convert by numeric value, so the API3 and DalleVex.API InputChannelIndex enums
	/// must keep matching numbers. A number with no named member passes through unchecked in both
	/// directions.
	/// </summary>
	public InputChannelIndex PhaseReferenceChannel { get => (InputChannelIndex)Instance.PhaseReferenceChannel; set => Instance.PhaseReferenceChannel = (DalleVex.API.InputChannelIndex)value; }

	public NestedSweepSettings NestedSweep => new NestedSweepSettings(Instance.NestedSweep);

	public XYGraph PeakLevel => new XYGraph(Instance.PeakLevel);

	public XYGraph AvergeJitterLevel => new XYGraph(Instance.AvergeJitterLevel);

	/// <summary>
	/// From here on, each cast targets an interface other than
	/// API.IJitterFrequencySweepMeasurement. The cast is evaluated on every access, not at
	/// construction, and throws InvalidCastException if the wrapped object lacks that interface.
	/// </summary>
	public AnalogInputRanges AnalogInputRanges => new AnalogInputRanges(((API.ISteppedSweepMeasurement)Instance).AnalogInputRanges);

	public bool Append { get => ((API.IBatchMeasurementWithAppend)Instance).Append; set => ((API.IBatchMeasurementWithAppend)Instance).Append = value; }

	/// <summary>
	/// Returns the underlying batch Start result unchanged; no checks or state are added around the
	/// run here.
	/// </summary>
	public bool Start()
	{
		return ((API.IBatchMeasurement)Instance).Start();
	}

	public bool PassedLimitChecks => ((API.IMeasurement)Instance).PassedLimitChecks;

	public bool IsValid => ((API.IMeasurement)Instance).IsValid;

	public MeasurementType MeasurementType => (MeasurementType)((API.IMeasurement)Instance).MeasurementType;

	public string Name { get => ((API.IMeasurement)Instance).Name; set => ((API.IMeasurement)Instance).Name = value; }

	public FileAnalysisSettings FileAnalysisSettings => new FileAnalysisSettings(((API.IMeasurement)Instance).FileAnalysisSettings);

	public bool SelectorVisible { get => ((API.IMeasurement)Instance).SelectorVisible; set => ((API.IMeasurement)Instance).SelectorVisible = value; }

	public bool DataSetsGridVisible { get => ((API.IMeasurement)Instance).DataSetsGridVisible; set => ((API.IMeasurement)Instance).DataSetsGridVisible = value; }

	public SequenceMeasurement SequenceMeasurement => SequenceMeasurement.Wrap(((API.IMeasurement)Instance).SequenceMeasurement);

	public bool AnalyzeFiles()
	{
		return ((API.IMeasurement)Instance).AnalyzeFiles();
	}

	public GraphCollection Graphs => new GraphCollection(((API.IMeasurementBase)Instance).Graphs);

	public void ShowGraph(int index)
	{
		((API.IMeasurementBase)Instance).ShowGraph(index);
	}

	public void ShowGraph(string name)
	{
		((API.IMeasurementBase)Instance).ShowGraph(name);
	}

	/// <summary>
	/// The dataType and dataIndex pair selects one data set. The enum is cast by numeric value and
	/// the index is passed on as is; no range check happens in this class.
	/// </summary>
	public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
	{
		((API.IMeasurementBase)Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
	}

	public bool GetDataVisible(SourceDataType dataType, int dataIndex)
	{
		return ((API.IMeasurementBase)Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
	}

	public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
	{
		((API.IMeasurementBase)Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
	}

	public string GetDataNotes(SourceDataType dataType, int dataIndex)
	{
		return ((API.IMeasurementBase)Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
	}

	public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
	{
		return ((API.IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
	}

	public void ClearData(SourceDataType dataType, int dataIndex)
	{
		((API.IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
	}

	public void ClearData()
	{
		((API.IMeasurementBase)Instance).ClearData();
	}

	/// <summary>
	/// The three ExportData overloads differ only in how export options are given: a point-count
	/// mode, that mode plus an explicit pointCount, or a prepared MeasurementExportSettings.
	/// </summary>
	public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
	{
		((API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
	}

	public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
	{
		((API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
	}

	/// <summary>
	/// settings is unwrapped through its internal Instance, so a null settings throws
	/// NullReferenceException here, before the underlying export is called.
	/// </summary>
	public void ExportData(string fileName, MeasurementExportSettings settings)
	{
		((API.IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
	}

	/// <summary>
	/// Pair this with ExportData(string, MeasurementExportSettings): the returned wrapper holds the
	/// underlying settings object that the overload passes on.
	/// </summary>
	public MeasurementExportSettings CreateExportSettings()
	{
		return new MeasurementExportSettings(((API.IMeasurementBase)Instance).CreateExportSettings());
	}

	public WeightingFilterType NoiseWeighting { get => (WeightingFilterType)((API.INoiseWeightingMeasurement)Instance).NoiseWeighting; set => ((API.INoiseWeightingMeasurement)Instance).NoiseWeighting = (DalleVex.API.WeightingFilterType)value; }

	public DoubleSetting LowpassFilterFrequency => new DoubleSetting(((API.ILowpassFilterMeasurement)Instance).LowpassFilterFrequency);

	public MeasurementLowpassFilterType LowpassFilterType { get => (MeasurementLowpassFilterType)((API.ILowpassFilterMeasurement)Instance).LowpassFilterType; set => ((API.ILowpassFilterMeasurement)Instance).LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value; }

	public DoubleSetting HighpassFilterFrequency => new DoubleSetting(((API.IHighpassFilterMeasurement)Instance).HighpassFilterFrequency);

	public MeasurementHighpassFilterType HighpassFilterType { get => (MeasurementHighpassFilterType)((API.IHighpassFilterMeasurement)Instance).HighpassFilterType; set => ((API.IHighpassFilterMeasurement)Instance).HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value; }
}
}
