/*
 * Wraps an API-level ANSI IMD frequency sweep measurement for COM clients. It gives access to the
 * generator, settling parameters, result graphs and the shared measurement, data and export
 * operations. Each member forwards to Instance, either directly or through a cast to
 * IBatchMeasurementWithAppend, IBatchMeasurement, IMeasurement or IMeasurementBase. Child objects
 * are wrapped anew on every read, and enum arguments are converted by numeric value to their
 * DalleVex.API counterparts.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
/// <summary>
/// Provides Ansi (IHF) IMD measurement results. </summary>
[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
public sealed class AnsiS322ImdFrequencySweepMeasurement
{
	internal API.IAnsiS322ImdFrequencySweepMeasurement Instance { get; private set; }

	internal AnsiS322ImdFrequencySweepMeasurement(API.IAnsiS322ImdFrequencySweepMeasurement instance)
	{
		Instance = instance;
	}

	public AnsiS322ImdFrequencySweepGenerator Generator
	{
		// A fresh generator wrapper is built on each access around whatever Instance.Generator
		// returns.
		get { return new AnsiS322ImdFrequencySweepGenerator(Instance.Generator); }
	}

	public AnsiS322ImdFrequencySweepSettlingParametersCollection Settling
	{
		get { return new AnsiS322ImdFrequencySweepSettlingParametersCollection(Instance.Settling); }
	}

	public XYGraph TotalDifferenceFrequencyDistortion
	{
		get { return new XYGraph(Instance.TotalDifferenceFrequencyDistortion); }
	}

	public DifferenceFrequencyDistortionXyGraph DifferenceFrequencyDistortion
	{
		get { return new DifferenceFrequencyDistortionXyGraph(Instance.DifferenceFrequencyDistortion); }
	}

	public bool Append
	{
		// Append is reached only through the IBatchMeasurementWithAppend interface, not through
		// the measurement's own interface.
		get { return ((API.IBatchMeasurementWithAppend)Instance).Append; }
		set { ((API.IBatchMeasurementWithAppend)Instance).Append = value; }
	}

	public bool Start()
	{
		// The boolean result of the batch interface's Start is returned unchanged.
		return ((API.IBatchMeasurement)Instance).Start();
	}

	public bool PassedLimitChecks
	{
		get { return ((API.IMeasurement)Instance).PassedLimitChecks; }
	}

	public bool IsValid
	{
		get { return ((API.IMeasurement)Instance).IsValid; }
	}

	public MeasurementType MeasurementType
	{
		// The API enum value is cast to the API3 MeasurementType by number, so both enums must
		// keep matching values.
		get { return (MeasurementType)((API.IMeasurement)Instance).MeasurementType; }
	}

	public string Name
	{
		get { return ((API.IMeasurement)Instance).Name; }
		set { ((API.IMeasurement)Instance).Name = value; }
	}

	public FileAnalysisSettings FileAnalysisSettings
	{
		get { return new FileAnalysisSettings(((API.IMeasurement)Instance).FileAnalysisSettings); }
	}

	public bool SelectorVisible
	{
		get { return ((API.IMeasurement)Instance).SelectorVisible; }
		set { ((API.IMeasurement)Instance).SelectorVisible = value; }
	}

	public bool DataSetsGridVisible
	{
		get { return ((API.IMeasurement)Instance).DataSetsGridVisible; }
		set { ((API.IMeasurement)Instance).DataSetsGridVisible = value; }
	}

	public SequenceMeasurement SequenceMeasurement
	{
		// Unlike the other child objects, this one goes through the SequenceMeasurement.Wrap
		// factory rather than a constructor.
		get { return SequenceMeasurement.Wrap(((API.IMeasurement)Instance).SequenceMeasurement); }
	}

	public bool AnalyzeFiles()
	{
		return ((API.IMeasurement)Instance).AnalyzeFiles();
	}

	public GraphCollection Graphs
	{
		get { return new GraphCollection(((API.IMeasurementBase)Instance).Graphs); }
	}

	public void ShowGraph(int index)
	{
		((API.IMeasurementBase)Instance).ShowGraph(index);
	}

	/// <summary>
	/// Forwards the graph name unchanged; the index overload above forwards the integer unchanged.
	/// </summary>
	public void ShowGraph(string name)
	{
		((API.IMeasurementBase)Instance).ShowGraph(name);
	}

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

	/// <summary>
	/// This overload takes no data type or index and calls the parameterless ClearData on the base
	/// interface.
	/// </summary>
	public void ClearData()
	{
		((API.IMeasurementBase)Instance).ClearData();
	}

	public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
	{
		((API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
	}

	/// <summary>
	/// Same as the overload above, with an extra pointCount passed through as given.
	/// </summary>
	public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
	{
		((API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
	}

	public void ExportData(string fileName, MeasurementExportSettings settings)
	{
		((API.IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
	}

	public MeasurementExportSettings CreateExportSettings()
	{
		// The wrapper returned here holds the Instance that ExportData(string,
		// MeasurementExportSettings) later passes back to the API.
		return new MeasurementExportSettings(((API.IMeasurementBase)Instance).CreateExportSettings());
	}
}
}
