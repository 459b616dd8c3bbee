using System;
using System.Linq;
using API = DalleVex.API;

namespace DalleVex.API3
{
	#region BandpassLevelMeasurement

	/// <summary>
	/// Represents the Bandpass Level measurement.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class BandpassLevelMeasurement
	{
		/// <summary>
		/// The constructor stores the interface without a null check, so failures surface on first
		/// member use.
		/// </summary>
		internal BandpassLevelMeasurement(API.IBandpassLevelMeasurement instance)
		{
			this.Instance = instance;
		}

		/// <summary>
		/// This is assigned only in the constructor. Other wrappers use this internal reference to
		/// reach the underlying measurement.
		/// </summary>
		internal API.IBandpassLevelMeasurement Instance { get; private set; }

		#region IBandpassLevelMeasurement

		/// <summary>
		/// Gets the collection of analog input ranges.
		/// </summary>
		public AnalogInputRanges AnalogInputRanges
		{
			get { return new AnalogInputRanges(this.Instance.AnalogInputRanges); }
		}

		/// <summary>
		/// Gets the main generator configuration.
		/// </summary>
		public BandpassGenerator Generator
		{
			// Each access returns a new BandpassGenerator over the same underlying generator, so
			// changes made through any of them are seen by all.
			get { return new BandpassGenerator(this.Instance.Generator); }
		}

		/// <summary>
		/// Gets the collections of channel settlings.
		/// </summary>
		/// <remarks>
		/// When measured input channel is om the Dual-Domain Analog/Digital analyzer, the settling parameters 
		/// are in effect only when the input range is not set to Auto. When the analog analyzer input range is Auto, the measurement starts immediately.
		/// </remarks>
		public BandpassSettlingParametersCollection Settling
		{
			// Settling parameters act only under the input-range condition described above; this
			// wrapper passes them through without checking the range.
			get { return new BandpassSettlingParametersCollection(this.Instance.Settling); }
		}

		/// <summary>
		/// Gets the levels to be measured.
		/// </summary>
		public MeterGraph Level
		{
			// Level, PeakLevel and AvergeJitterLevel each build a new MeterGraph wrapper per read.
			get { return new MeterGraph(this.Instance.Level); }
		}

		/// <summary>
		/// Returns and/or sets the selectivity of the bandpass filter.
		/// </summary>
		public BandpassSelectivityType Selectivity
		{
			get { return (BandpassSelectivityType)this.Instance.Selectivity; }
			set { this.Instance.Selectivity = (DalleVex.API.BandpassSelectivityType)value; }
		}

		/// <summary>
		/// Returns and/or sets the bandpass measurement tuning mode.
		/// </summary>
		public FilterTuningType FilterTuningMode
		{
			get { return (FilterTuningType)this.Instance.FilterTuningMode; }
			// Which of the tuning frequency settings applies depends on this mode, but all of them
			// stay readable whatever the mode is.
			set { this.Instance.FilterTuningMode = (DalleVex.API.FilterTuningType)value; }
		}

		/// <summary>
		/// Gets the rectangular bandpass minimum frequency setting.
		/// </summary>
		public DoubleSetting RectangularBandMinFrequency
		{
			// Min and max are separate settings, and this wrapper does not check that min stays
			// below max.
			get { return new DoubleSetting(this.Instance.RectangularBandMinFrequency); }
		}

		/// <summary>
		/// Gets the rectangular bandpass maximum frequency setting.
		/// </summary>
		public DoubleSetting RectangularBandMaxFrequency
		{
			get { return new DoubleSetting(this.Instance.RectangularBandMaxFrequency); }
		}

		/// <summary>
		/// Gets the manual tuning frequency setting.
		/// </summary>
		public DoubleSetting FixedTuningFrequency
		{
			get { return new DoubleSetting(this.Instance.FixedTuningFrequency); }
		}

		/// <summary>
		/// Gets the peak levels to be measured.
		/// </summary>
		public MeterGraph PeakLevel
		{
			get { return new MeterGraph(this.Instance.PeakLevel); }
		}

		/// <summary>
		/// Gets the average level jitter.
		/// </summary>
		public MeterGraph AvergeJitterLevel
		{
			// The misspelled member name matches the underlying interface and is part of the
			// exposed COM surface. Renaming it changes what clients bind to.
			get { return new MeterGraph(this.Instance.AvergeJitterLevel); }
		}

		#endregion

		#region IMeasurement

		/// <summary>
		/// Gets a Boolean value that indicates whether all limit checks in the current measurement data sets passed (True) or not (False).
		/// Returns True if no checks are enabled.
		/// </summary>
		public bool PassedLimitChecks
		{
			// This reports True when no limit checks are enabled, so it does not by itself show
			// that any check ran.
			get { return this.Instance.PassedLimitChecks; }
		}

		/// <summary>
		/// Gets a Boolean value that indicates whether the measurement results are valid (True) or not (False).
		/// </summary>
		public bool IsValid
		{
			get { return this.Instance.IsValid; }
		}

		/// <summary>
		/// Gets the measurement type.
		/// </summary>
		public MeasurementType MeasurementType
		{
			get { return (MeasurementType)this.Instance.MeasurementType; }
		}

		/// <summary>
		/// Gets or sets the measurement name.
		/// </summary>
		/// <remarks>
		/// If the assigned name string contains text formatting tags, they are processed and
		/// applied to the measurement name, which is then accessible through the Formatted
		/// Name property.
		/// </remarks>
		public string Name
		{
			get { return this.Instance.Name; }
			set { this.Instance.Name = value; }
		}

		/// <summary>
		/// Gets file analysis settings.
		/// </summary>
		public FileAnalysisSettings FileAnalysisSettings
		{
			// A new FileAnalysisSettings wrapper is made per read. Configure it before calling
			// AnalyzeFiles, which uses those settings.
			get { return new FileAnalysisSettings(this.Instance.FileAnalysisSettings); }
		}

		/// <summary>
		/// Gets or sets the Data Sets selection buttons visibility status.
		/// </summary>
		public bool SelectorVisible
		{
			get { return this.Instance.SelectorVisible; }
			set { this.Instance.SelectorVisible = value; }
		}

		/// <summary>
		/// Gets or sets the Data Sets list visibility status.
		/// </summary>
		public bool DataSetsGridVisible
		{
			get { return this.Instance.DataSetsGridVisible; }
			set { this.Instance.DataSetsGridVisible = value; }
		}

		/// <summary>
		/// Gets the parent sequence measurement.
		/// </summary>
		public SequenceMeasurement SequenceMeasurement
		{
			// The parent is wrapped afresh each time; this wrapper does not keep it.
			get { return SequenceMeasurement.Wrap(this.Instance.SequenceMeasurement); }
		}

		/// <summary>
		/// Analyzes files previously defined in the FileAnalysisSettings property.
		/// </summary>
		/// <returns>Boolean indicating the success of the analysis.</returns>
		public bool AnalyzeFiles()
		{
			return this.Instance.AnalyzeFiles();
		}

		#endregion

		#region IMeasurementBase

		/// <summary>
		/// Gets the graph collection.
		/// </summary>
		public GraphCollection Graphs
		{
			get { return new GraphCollection(this.Instance.Graphs); }
		}

		/// <summary>
		/// Shows the specified graph in the active graph window.
		/// </summary>
		/// <param name="index">Index of the graph to show in the active window.</param>
		public void ShowGraph(int index)
		{
			// The index and name overloads map to separate underlying calls, and validation is
			// left to the instrument.
			this.Instance.ShowGraph(index);
		}

		/// <summary>
		/// Shows the specified graph in the active graph window.
		/// </summary>
		/// <param name="name">Name of the graph to show in the active window.</param>
		public void ShowGraph(string name)
		{
			this.Instance.ShowGraph(name);
		}

		/// <summary>
		/// Sets the visibility of the data points in the graph.
		/// </summary>
		/// <param name="dataType">Source data type</param>
		/// <param name="dataIndex">Data set index</param>
		/// <param name="show">Boolean value to indicate visibility</param>
		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
		{
			this.Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
		}

		/// <summary>
		/// Returns the visibility of the data points in the graph.
		/// </summary>
		/// <param name="dataType">Source data type</param>
		/// <param name="dataIndex">Data set index</param>
		public bool GetDataVisible(SourceDataType dataType, int dataIndex)
		{
			return this.Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Sets the notes associated with the data point.
		/// </summary>
		/// <param name="dataType">Source data type</param>
		/// <param name="dataIndex">Data set index</param>
		/// <param name="notes">Notes to associate with the data point.</param>
		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
		{
			this.Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
		}

		/// <summary>
		/// Returns the notes associated with the data point.
		/// </summary>
		/// <param name="dataType">Source data type</param>
		/// <param name="dataIndex">Data set index</param>
		public string GetDataNotes(SourceDataType dataType, int dataIndex)
		{
			return this.Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Returns the timestamp associated with the data set.
		/// </summary>
		/// <param name="dataType">Source data type</param>
		/// <param name="dataIndex">Data set index</param>
		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
		{
			return this.Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Clears specified data from the measurement instance.
		/// </summary>
		/// <param name="dataType">Source data type</param>
		/// <param name="dataIndex">Data set index</param>
		public void ClearData(SourceDataType dataType, int dataIndex)
		{
			// This clears one data set; the parameterless overload clears all of them.
			this.Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Clears all data from the measurement instance.
		/// </summary>
		public void ClearData()
		{
			this.Instance.ClearData();
		}

		/// <summary>
		/// Exports measurement data to the external file.
		/// </summary>
		/// <param name="fileName">Target file to export to. If Null or Empty, for current traces, the clipboard is used, 
		/// otherwise an SaveFileDialog is presented to the user.</param>
		/// <param name="numberOfGraphPoints">Defines whether all or visible points are exported.</param>
		/// <param name="appendIfExists">Determines whether to append if target file exists.</param>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			// A null or empty fileName sends current traces to the clipboard or opens a save
			// dialog. Automated callers should pass a path to avoid user interaction.
			this.Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
		}

		/// <summary>
		/// Exports measurement data to the external file.
		/// </summary>
		/// <param name="fileName">Target file to export to. If Null or Empty, for current traces, the clipboard is used, 
		/// otherwise an SaveFileDialog is presented to the user.</param>
		/// <param name="numberOfGraphPoints">Defines whether all or visible points are exported.</param>
		/// <param name="pointCount">Ensures that at least given number of points exist across the logarithmic span.</param>
		/// <param name="appendIfExists">Determines whether to append if target file exists.</param>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			// pointCount sets a minimum number of points over the logarithmic span, not an exact
			// count.
			this.Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
		}

		/// <summary>
		/// Exports measurement data to the external file.
		/// </summary>
		/// <param name="fileName">Target file to export to. If Null or Empty, for current traces, the clipboard is used, 
		/// otherwise an SaveFileDialog is presented to the user.</param>
		/// <param name="settings">MeasurementExportSettings object defining the detailed export options.</param>
		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			// settings is dereferenced here to get its underlying interface, so a null settings
			// throws NullReferenceException before anything is forwarded.
			this.Instance.ExportData(fileName, settings.Instance);
		}

		/// <summary>
		/// Creates measurement export settings object.
		/// </summary>
		/// <returns>MeasurementExportSettings object.</returns>
		public MeasurementExportSettings CreateExportSettings()
		{
			// The returned object wraps a fresh settings instance from the instrument. Pass it
			// back to ExportData after setting its options.
			return new MeasurementExportSettings(this.Instance.CreateExportSettings());
		}
		#endregion
	}

	#endregion

	#region BandpassLevelSweepMeasurement

	/// <summary>
	/// Represents the Bandpass Level vs. Sweep measurement.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class BandpassLevelSweepMeasurement
	{
		/// <summary>
		/// This is built like the other wrappers: one underlying sweep measurement, stored once and
		/// not null-checked.
		/// </summary>
		internal BandpassLevelSweepMeasurement(API.IBandpassLevelSweepMeasurement instance)
		{
			this.Instance = instance;
		}

		internal API.IBandpassLevelSweepMeasurement Instance { get; private set; }

		#region IBandpassLevelSweepMeasurement

		/// <summary>
		/// Gets the stepped sweep generator configuration.
		/// </summary>
		public SteppedLevelSweepGenerator Generator
		{
			// Unlike the level measurement, this Generator returns a stepped sweep generator
			// wrapper over the same underlying generator.
			get { return new SteppedLevelSweepGenerator(this.Instance.Generator); }
		}

		/// <summary>
		/// Gets the level graph.
		/// </summary>
		public XYGraph Level
		{
			// Level, Gain, PeakLevel and AvergeJitterLevel each produce a new XYGraph wrapper per
			// access.
			get { return new XYGraph(this.Instance.Level); }
		}

		/// <summary>
		/// Gets the gain graph.
		/// </summary>
		public XYGraph Gain
		{
			get { return new XYGraph(this.Instance.Gain); }
		}

		/// <summary>
		/// Gets the linearty graph.
		/// </summary>
		public LinearityXYGraph Linearity
		{
			// Linearity uses its own wrapper type, LinearityXYGraph, rather than XYGraph.
			get { return new LinearityXYGraph(this.Instance.Linearity); }
		}

		/// <summary>
		/// Returns and/or sets the selectivity of the bandpass filter.
		/// </summary>
		public BandpassSelectivityType Selectivity
		{
			get { return (BandpassSelectivityType)this.Instance.Selectivity; }
			set { this.Instance.Selectivity = (DalleVex.API.BandpassSelectivityType)value; }
		}

		/// <summary>
		/// Gets the rectangular bandpass minimum frequency setting.
		/// </summary>
		public DoubleSetting RectangularBandMinFrequency
		{
			get { return new DoubleSetting(this.Instance.RectangularBandMinFrequency); }
		}

		/// <summary>
		/// Gets the rectangular bandpass maximum frequency setting.
		/// </summary>
		public DoubleSetting RectangularBandMaxFrequency
		{
			get { return new DoubleSetting(this.Instance.RectangularBandMaxFrequency); }
		}

		/// <summary>
		/// Gets the channel settling parameters collection.
		/// </summary>
		public BandpassLevelSweepSettlingParametersCollection Settling
		{
			// The sweep collection type differs from BandpassSettlingParametersCollection, though
			// both expose only Level.
			get { return new BandpassLevelSweepSettlingParametersCollection(this.Instance.Settling); }
		}

		/// <summary>
		/// Returns and/or sets the measurement tuning mode.
		/// </summary>
		public FilterTuningType FilterTuningMode
		{
			get { return (FilterTuningType)this.Instance.FilterTuningMode; }
			set { this.Instance.FilterTuningMode = (DalleVex.API.FilterTuningType)value; }
		}

		/// <summary>
		/// Gets the manually set tuning frequency setting.
		/// </summary>
		public DoubleSetting FixedTuningFrequency
		{
			get { return new DoubleSetting(this.Instance.FixedTuningFrequency); }
		}

		/// <summary>
		/// Gets the Peak Level vs. Sweep Graph
		/// </summary>
		public XYGraph PeakLevel
		{
			get { return new XYGraph(this.Instance.PeakLevel); }
		}

		/// <summary>
		/// Gets the Average Jitter Level vs. Sweep Graph
		/// </summary>
		public XYGraph AvergeJitterLevel
		{
			get { return new XYGraph(this.Instance.AvergeJitterLevel); }
		}

		#endregion

		#region ISteppedSweepMeasurement

		/// <summary>
		/// Gets the collection of analog input ranges.
		/// </summary>
		public AnalogInputRanges AnalogInputRanges
		{
			get { return new AnalogInputRanges(this.Instance.AnalogInputRanges); }
		}

		#endregion

		#region IBatchMeasurementWithAppend

		/// <summary>
		/// Gets or sets the Append Mode flag.
		/// </summary>
		public bool Append
		{
			get { return this.Instance.Append; }
			// Append is forwarded immediately and applies to later Start calls.
			set { this.Instance.Append = value; }
		}

		#endregion

		#region IBatchMeasurement

		/// <summary>
		/// Starts the measurement process.
		/// </summary>
		/// <returns>A Boolean value thatindicates whether the measurement process was started (True)
		/// or not (False).</returns>
		public bool Start()
		{
			// The result only says whether the process started. Check IsValid afterwards for
			// usable results.
			return this.Instance.Start();
		}

		#endregion

		#region IMeasurement

		/// <summary>
		/// Gets a Boolean value that indicates whether all limit checks in the current measurement data sets passed (True) or not (False).
		/// Returns True if no checks are enabled.
		/// </summary>
		public bool PassedLimitChecks
		{
			// As with the level measurement, this is True when no checks are enabled.
			get { return this.Instance.PassedLimitChecks; }
		}

		/// <summary>
		/// Gets a Boolean value that indicates whether the measurement results are valid (True) or not (False).
		/// </summary>
		public bool IsValid
		{
			get { return this.Instance.IsValid; }
		}

		/// <summary>
		/// Gets the measurement type.
		/// </summary>
		public MeasurementType MeasurementType
		{
			get { return (MeasurementType)this.Instance.MeasurementType; }
		}

		/// <summary>
		/// Gets or sets the measurement name.
		/// </summary>
		/// <remarks>
		/// If the assigned name string contains text formatting tags, they are processed and
		/// applied to the measurement name, which is then accessible through the Formatted
		/// Name property.
		/// </remarks>
		public string Name
		{
			get { return this.Instance.Name; }
			set { this.Instance.Name = value; }
		}

		/// <summary>
		/// Gets file analysis settings.
		/// </summary>
		public FileAnalysisSettings FileAnalysisSettings
		{
			get { return new FileAnalysisSettings(this.Instance.FileAnalysisSettings); }
		}

		/// <summary>
		/// Gets or sets the Data Sets selection buttons visibility status.
		/// </summary>
		public bool SelectorVisible
		{
			get { return this.Instance.SelectorVisible; }
			set { this.Instance.SelectorVisible = value; }
		}

		/// <summary>
		/// Gets or sets the Data Sets list visibility status.
		/// </summary>
		public bool DataSetsGridVisible
		{
			get { return this.Instance.DataSetsGridVisible; }
			set { this.Instance.DataSetsGridVisible = value; }
		}

		/// <summary>
		/// Gets the parent sequence measurement.
		/// </summary>
		public SequenceMeasurement SequenceMeasurement
		{
			get { return SequenceMeasurement.Wrap(this.Instance.SequenceMeasurement); }
		}

		/// <summary>
		/// Analyzes files previously defined in the FileAnalysisSettings property.
		/// </summary>
		/// <returns>Boolean indicating the success of the analysis.</returns>
		public bool AnalyzeFiles()
		{
			return this.Instance.AnalyzeFiles();
		}

		#endregion

		#region IMeasurementBase

		/// <summary>
		/// Gets the graph collection.
		/// </summary>
		public GraphCollection Graphs
		{
			get { return new GraphCollection(this.Instance.Graphs); }
		}

		/// <summary>
		/// Shows the specified graph in the active graph window.
		/// </summary>
		/// <param name="index">Index of the graph to show in the active window.</param>
		public void ShowGraph(int index)
		{
			this.Instance.ShowGraph(index);
		}

		/// <summary>
		/// Shows the specified graph in the active graph window.
		/// </summary>
		/// <param name="name">Name of the graph to show in the active window.</param>
		public void ShowGraph(string name)
		{
			this.Instance.ShowGraph(name);
		}

		/// <summary>
		/// Sets the visibility of the data points in the graph.
		/// </summary>
		/// <param name="dataType">Source data type</param>
		/// <param name="dataIndex">Data set index</param>
		/// <param name="show">Boolean value to indicate visibility</param>
		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
		{
			this.Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
		}

		/// <summary>
		/// Returns the visibility of the data points in the graph.
		/// </summary>
		/// <param name="dataType">Source data type</param>
		/// <param name="dataIndex">Data set index</param>
		public bool GetDataVisible(SourceDataType dataType, int dataIndex)
		{
			return this.Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Sets the notes associated with the data point.
		/// </summary>
		/// <param name="dataType">Source data type</param>
		/// <param name="dataIndex">Data set index</param>
		/// <param name="notes">Notes to associate with the data point.</param>
		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
		{
			this.Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
		}

		/// <summary>
		/// Returns the notes associated with the data point.
		/// </summary>
		/// <param name="dataType">Source data type</param>
		/// <param name="dataIndex">Data set index</param>
		public string GetDataNotes(SourceDataType dataType, int dataIndex)
		{
			return this.Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Returns the timestamp associated with the data set.
		/// </summary>
		/// <param name="dataType">Source data type</param>
		/// <param name="dataIndex">Data set index</param>
		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
		{
			return this.Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Clears specified data from the measurement instance.
		/// </summary>
		/// <param name="dataType">Source data type</param>
		/// <param name="dataIndex">Data set index</param>
		public void ClearData(SourceDataType dataType, int dataIndex)
		{
			this.Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Clears all data from the measurement instance.
		/// </summary>
		public void ClearData()
		{
			this.Instance.ClearData();
		}

		/// <summary>
		/// Exports measurement data to the external file.
		/// </summary>
		/// <param name="fileName">Target file to export to. If Null or Empty, for current traces, the clipboard is used, 
		/// otherwise an SaveFileDialog is presented to the user.</param>
		/// <param name="numberOfGraphPoints">Defines whether all or visible points are exported.</param>
		/// <param name="appendIfExists">Determines whether to append if target file exists.</param>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			// Same clipboard and dialog behaviour as in BandpassLevelMeasurement when fileName is
			// null or empty.
			this.Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
		}

		/// <summary>
		/// Exports measurement data to the external file.
		/// </summary>
		/// <param name="fileName">Target file to export to. If Null or Empty, for current traces, the clipboard is used, 
		/// otherwise an SaveFileDialog is presented to the user.</param>
		/// <param name="numberOfGraphPoints">Defines whether all or visible points are exported.</param>
		/// <param name="pointCount">Ensures that at least given number of points exist across the logarithmic span.</param>
		/// <param name="appendIfExists">Determines whether to append if target file exists.</param>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			this.Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
		}

		/// <summary>
		/// Exports measurement data to the external file.
		/// </summary>
		/// <param name="fileName">Target file to export to. If Null or Empty, for current traces, the clipboard is used, 
		/// otherwise an SaveFileDialog is presented to the user.</param>
		/// <param name="settings">MeasurementExportSettings object defining the detailed export options.</param>
		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			// A null settings argument throws here, when settings.Instance is read.
			this.Instance.ExportData(fileName, settings.Instance);
		}

		/// <summary>
		/// Creates measurement export settings object.
		/// </summary>
		/// <returns>MeasurementExportSettings object.</returns>
		public MeasurementExportSettings CreateExportSettings()
		{
			return new MeasurementExportSettings(this.Instance.CreateExportSettings());
		}
		#endregion
	}

	#endregion

}
