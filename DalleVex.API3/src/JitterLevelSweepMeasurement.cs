/*
 * Exposes a jitter level sweep measurement to .NET and COM callers, forwarding each member to the
 * wrapped API.IJitterLevelSweepMeasurement in Instance. Jitter-level members, including notch
 * tuning and the linearity graph, use Instance directly. Run control, data-set handling, export
 * and filter settings cast Instance to the shared batch, measurement, measurement-base, weighting
 * and filter interfaces. Every object-valued read returns a new API3 wrapper, and enums are
 * converted between API3 and DalleVex.API types by numeric value.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
/// <summary>
/// A Jitter Level Sweep measurement.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public sealed class JitterLevelSweepMeasurement
{
	/// <summary>
	/// Assigned once in the constructor and read-only afterwards, so this wrapper always targets
	/// the same underlying measurement.
	/// </summary>
	internal API.IJitterLevelSweepMeasurement Instance { get; }

	/// <summary>
	/// Only code in this assembly can construct the wrapper. A null instance is accepted here and
	/// surfaces as NullReferenceException on first member use.
	/// </summary>
	internal JitterLevelSweepMeasurement(API.IJitterLevelSweepMeasurement instance) 
	{
		Instance = instance;
	}

	/// <summary>
	/// Each read returns a distinct JitterLevelSweepGenerator wrapper, so reference comparison
	/// between two reads is false.
	/// </summary>
	public JitterLevelSweepGenerator Generator => new JitterLevelSweepGenerator(Instance.Generator);

	public XYGraph ThdRatio => new XYGraph(Instance.ThdRatio);

	public XYGraph ThdLevel => new XYGraph(Instance.ThdLevel);

	public XYGraph ThdNRatio => new XYGraph(Instance.ThdNRatio);

	public XYGraph ThdNLevel => new XYGraph(Instance.ThdNLevel);

	public XYGraph Level => new XYGraph(Instance.Level);

	public XYGraph Gain => new XYGraph(Instance.Gain);

	/// <summary>
	/// Typed as LinearityXYGraph rather than XYGraph; it is wrapped anew on each read like the
	/// other graphs.
	/// </summary>
	public LinearityXYGraph Linearity => new LinearityXYGraph(Instance.Linearity);

	public XYGraph Sinad => new XYGraph(Instance.Sinad);

	public HarmonicXYGraph DistortionProductRatio => new HarmonicXYGraph(Instance.DistortionProductRatio);

	public HarmonicXYGraph DistortionProductLevel => new HarmonicXYGraph(Instance.DistortionProductLevel);

	public XYGraph PeakLevel => new XYGraph(Instance.PeakLevel);

	public XYGraph AvergeJitterLevel => new XYGraph(Instance.AvergeJitterLevel);

	public JitterLevelSweepSettlingParametersCollection Settling => new JitterLevelSweepSettlingParametersCollection(Instance.Settling);

	/// <summary>
	/// The setter and getter both cast by numeric value, so the two FilterTuningType enums must
	/// keep identical numbers. Undefined values are not rejected in this class.
	/// </summary>
	public FilterTuningType NotchTuningMode { get => (FilterTuningType)Instance.NotchTuningMode; set => Instance.NotchTuningMode = (DalleVex.API.FilterTuningType)value; }

	public DoubleSetting NotchFilterFrequency => new DoubleSetting(Instance.NotchFilterFrequency);

	public NestedSweepSettings NestedSweep => new NestedSweepSettings(Instance.NestedSweep);

	/// <summary>
	/// Each cast below targets an interface other than API.IJitterLevelSweepMeasurement. It is
	/// checked on each access and throws InvalidCastException if the wrapped object lacks it.
	/// </summary>
	public AnalogInputRanges AnalogInputRanges => new AnalogInputRanges(((API.ISteppedSweepMeasurement)Instance).AnalogInputRanges);

	public bool Append { get => ((API.IBatchMeasurementWithAppend)Instance).Append; set => ((API.IBatchMeasurementWithAppend)Instance).Append = value; }

	/// <summary>
	/// Returns the underlying batch Start result without adding checks or state.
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
	/// dataType is cast by numeric value and dataIndex is forwarded unchanged, so no bounds check
	/// happens in this class.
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

	public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
	{
		((API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
	}

	public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
	{
		((API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
	}

	/// <summary>
	/// settings is unwrapped through its internal Instance, so passing null throws
	/// NullReferenceException before the underlying ExportData runs.
	/// </summary>
	public void ExportData(string fileName, MeasurementExportSettings settings)
	{
		((API.IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
	}

	/// <summary>
	/// The returned wrapper carries the underlying settings object that ExportData(string,
	/// MeasurementExportSettings) unwraps and passes on.
	/// </summary>
	public MeasurementExportSettings CreateExportSettings()
	{
		return new MeasurementExportSettings(((API.IMeasurementBase)Instance).CreateExportSettings());
	}

	/// <summary>
	/// Weighting and filter types are cast by numeric value in both directions, so their API3 and
	/// DalleVex.API enums must stay aligned.
	/// </summary>
	public WeightingFilterType NoiseWeighting { get => (WeightingFilterType)((API.INoiseWeightingMeasurement)Instance).NoiseWeighting; set => ((API.INoiseWeightingMeasurement)Instance).NoiseWeighting = (DalleVex.API.WeightingFilterType)value; }

	public DoubleSetting LowpassFilterFrequency => new DoubleSetting(((API.ILowpassFilterMeasurement)Instance).LowpassFilterFrequency);

	public MeasurementLowpassFilterType LowpassFilterType { get => (MeasurementLowpassFilterType)((API.ILowpassFilterMeasurement)Instance).LowpassFilterType; set => ((API.ILowpassFilterMeasurement)Instance).LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value; }

	public DoubleSetting HighpassFilterFrequency => new DoubleSetting(((API.IHighpassFilterMeasurement)Instance).HighpassFilterFrequency);

	public MeasurementHighpassFilterType HighpassFilterType { get => (MeasurementHighpassFilterType)((API.IHighpassFilterMeasurement)Instance).HighpassFilterType; set => ((API.IHighpassFilterMeasurement)Instance).HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value; }
}
}
