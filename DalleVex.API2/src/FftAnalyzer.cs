using System;

namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class FftAnalyzer
	{
		internal readonly IFftAnalyzer Instance;

		internal FftAnalyzer(IFftAnalyzer instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// Gets or sets the averaging type.
		/// </summary>
		public AveragingType AveragingType
		{
			get { return ((IFftSettings)Instance).AveragingType; }
			set { ((IFftSettings)Instance).AveragingType = value; }
		}

		/// <summary>
		/// Gets or sets FFT length.
		/// </summary>
		public FFTLength FFTLength
		{
			get { return ((IFftSettings)Instance).FFTLength; }
			set { ((IFftSettings)Instance).FFTLength = value; }
		}

		/// <summary>
		/// Gets or sets FFT length in samples.
		/// </summary>
		public int FFTLengthSamples
		{
			get { return ((IFftSettings)Instance).FFTLengthSamples; }
			set { ((IFftSettings)Instance).FFTLengthSamples = value; }
		}

		/// <summary>
		/// Gets or sets the number of averages.
		/// </summary>
		public int Averages
		{
			get { return ((IFftSettings)Instance).Averages; }
			set { ((IFftSettings)Instance).Averages = value; }
		}
		
		/// <summary>
		/// Gets or sets FFT window type.
		/// </summary>
		public WindowType WindowType
		{
			get { return ((IFftSettings)Instance).WindowType; }
			set { ((IFftSettings)Instance).WindowType = value; }
		}

		/// <summary>
		/// Gets or sets the acquisition type.
		/// </summary>
		public AcqLengthType AcquisitionType
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).AcquisitionType; }
			set { ((ITriggeredAcquisitionSettings)Instance).AcquisitionType = value; }
		}

		/// <summary>
		/// Gets or sets the acquisition record length.
		/// </summary>
		public int AcquisitionSamples
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).AcquisitionSamples; }
			set { ((ITriggeredAcquisitionSettings)Instance).AcquisitionSamples = value; }
		}

		/// <summary>
		/// Gets or sets the acquisition record length in seconds.
		/// </summary>
		public double AcquisitionSeconds
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).AcquisitionSeconds; }
			set { ((ITriggeredAcquisitionSettings)Instance).AcquisitionSeconds = value; }
		}

		/// <summary>
		/// Gets or sets the trigger type.
		/// </summary>
		public TriggerType TriggerType
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).TriggerType; }
			set { ((ITriggeredAcquisitionSettings)Instance).TriggerType = value; }
		}

		/// <summary>
		/// Gets or sets the channel index of trigger.
		/// </summary>
		public InputChannelIndex TriggerChannel
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).TriggerChannel; }
			set { ((ITriggeredAcquisitionSettings)Instance).TriggerChannel = value; }
		}

		/// <summary>
		/// Gets or sets the analog or digital input channel for triggering.
		/// </summary>
		public TelviRixInputSelection TriggerInput
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).TriggerInput; }
			set { ((ITriggeredAcquisitionSettings)Instance).TriggerInput = value; }
		}
		
		/// <summary>
		/// Gets the level of the trigger.
		/// </summary>
		public DoubleSetting TriggerLevel
		{
			get { return new DoubleSetting(((ITriggeredAcquisitionSettings)Instance).TriggerLevel); }
		}

		/// <summary>
		/// Gets or sets the onset slope of an acquisition trigger.
		/// </summary>
		public LevelSlopeType LevelTriggerSlope
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).LevelTriggerSlope; }
			set { ((ITriggeredAcquisitionSettings)Instance).LevelTriggerSlope = value; }
		}

		/// <summary>
		/// Gets or sets the trigger timeout.
		/// </summary>
		public double TriggerTimeout
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).TriggerTimeout; }
			set { ((ITriggeredAcquisitionSettings)Instance).TriggerTimeout = value; }
		}

		/// <summary>
		/// Gets or sets the delay time in seconds from start of generation to start of acquisition.
		/// </summary>
		public double DelayTimeInSeconds
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).DelayTimeInSeconds; }
			set { ((ITriggeredAcquisitionSettings)Instance).DelayTimeInSeconds = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to use the delay time as seconds or as samples.
		/// </summary>
		public bool UseDelayTimeInSeconds
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).UseDelayTimeInSeconds; }
			set { ((ITriggeredAcquisitionSettings)Instance).UseDelayTimeInSeconds = value; }
		}

		/// <summary>
		/// Gets or sets the delay time in samples from start of generation to start of acquisition.
		/// </summary>
		public double DelayTimeInSamples
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).DelayTimeInSamples; }
			set { ((ITriggeredAcquisitionSettings)Instance).DelayTimeInSamples = value; }
		}

		/// <summary>
		/// Gets or sets the PDM signal source used when the trigger input is set to Digital.
		/// </summary>
		public PdmSignalSource PdmSignalSource
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).PdmSignalSource; }
			set { ((ITriggeredAcquisitionSettings)Instance).PdmSignalSource = value; }
		}

		/// <summary>
		/// Gets or sets the analog input bandwidth.
		/// </summary>
		public SignalAnalyzerBandwidthType AnalogInputBandwidth
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).AnalogInputBandwidth; }
			set { ((ITriggeredAcquisitionSettings)Instance).AnalogInputBandwidth = value; }
		}

		/// <summary>
		/// Gets nested sweep settings.
		/// </summary>
		public NestedSweepSettings NestedSweep
		{
			get { return new NestedSweepSettings(((ITriggeredAcquisitionSettings)Instance).NestedSweep); }
		}

		/// <summary>
		/// Gets save wav file settings.
		/// </summary>
		public SaveAcquisitionToFileSettings SaveToFileSettings
		{
			get { return new SaveAcquisitionToFileSettings(((ITriggeredAcquisitionSettings)Instance).SaveToFileSettings); }
		}

		/// <summary>
		/// Gets time domain graph object.
		/// </summary>
		public TimeDomainXYGraph Scope
		{
			get { return new TimeDomainXYGraph(((IFftResults)Instance).Scope); }
		}

		/// <summary>
		/// Gets FFT Spectrum graph object.
		/// </summary>
		public XYGraph FFTSpectrum
		{
			get { return new XYGraph(((IFftResults)Instance).FFTSpectrum); }
		}
		
		/// <summary>
		/// Gets Amplitude Spectral Density graph object.
		/// </summary>
		public XYGraph AmplitudeSpectralDensity
		{
			get { return new XYGraph(((IFftResults)Instance).AmplitudeSpectralDensity); }
		}
		
		/// <summary>
		/// Gets Power Spectral Density graph object.
		/// </summary>
		public XYGraph PowerSpectralDensity
		{
			get { return new XYGraph(((IFftResults)Instance).PowerSpectralDensity); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to append the results of the second and subsequent Analysis runs to the existing Analysis results.
		/// </summary>
		public bool Append
		{
			get { return((IBenchModeMeasurement)Instance).Append; }
			set { ((IBenchModeMeasurement)Instance).Append = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to repeat the analysis.
		/// </summary>
		public bool Repeat
		{
			get { return ((IBenchModeMeasurement)Instance).Repeat; }
			set { ((IBenchModeMeasurement)Instance).Repeat = value; }
		}

		/// <summary>
		/// Gets a value indicating whether the bench mode test is in progress.
		/// </summary>
		public bool IsStarted
		{
			get { return ((IBenchModeMeasurement)Instance).IsStarted; }
		}

		/// <summary>
		/// Gets a value indicating whether there is an error.
		/// </summary>
		/// <seealso cref="LastErrorCode"/>
		public bool HasError
		{
			get { return ((IBenchModeMeasurement)Instance).HasError; }
		}

		/// <summary>
		/// Gets the last error code.
		/// </summary>
		/// <seealso cref="APError"/>
		public APError LastErrorCode
		{
			get { return ((IBenchModeMeasurement)Instance).LastErrorCode; }
		}


		/// <summary>
		/// Gets the last error message.
		/// </summary>
		public string LastErrorMessage
		{
			get { return ((IBenchModeMeasurement)Instance).LastErrorMessage; }
		}

		/// <summary>
		/// Gets the function for this measurement.
		/// </summary>
		public BenchTestFunction Function
		{
			get { return ((IBenchModeMeasurement)Instance).Function; }
		}

		/// <summary>
		/// Starts the bench mode measurement.
		/// </summary>
		public void Start()
		{
			((IBenchModeMeasurement)Instance).Start();
		}

		/// <summary>
		/// Analyzes the bench mode measurement.
		/// </summary>
		public void Analyze()
		{
			((IBenchModeMeasurement)Instance).Analyze();
		}

		/// <summary>
		/// Stops the bench mode measurement.
		/// </summary>
		public void Stop()
		{
			((IBenchModeMeasurement)Instance).Stop();
		}

		/// <summary>
		/// Shows the bench mode measurement in the main window.
		/// </summary>
		public void Show()
		{
			((IBenchModeMeasurement)Instance).Show();
		}

		/// <summary>
		/// Gets a collection of graphs of the measurement.
		/// </summary>
		public GraphCollection Graphs
		{
			get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
		}

		/// <summary>
		/// Show a graph of the measurement with a specified index.
		/// </summary>
		/// <param name="index">The index of a graph of the measurement.</param>
		/// <exception cref="ArgumentOutOfRangeException">index is not within the range 0 .. number of the Graphs - 1.</exception>
		/// <seealso cref="Graphs"/>
		public void ShowGraph(int index)
		{
			((IMeasurementBase)Instance).ShowGraph(index);
		}

		/// <summary>
		/// Show a graph of the measurement with a specified unique name.
		/// </summary>
		/// <param name="name">The unique name of the graph of the measurement.</param>
		/// <seealso cref="Graphs"/>
		public void ShowGraph(string name)
		{
			((IMeasurementBase)Instance).ShowGraph(name);
		}

		/// <summary>
		/// Sets whether a result data is visible or not.
		/// </summary>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the result graph data.</param>
		/// <param name="show">The visibility state of the result data.</param>
		/// <seealso cref="GetDataVisible"/>
		/// <exception cref="ArgumentOutOfRangeException">index is not within the range.</exception>
		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
		{
			((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
		}

		/// <summary>
		/// Gets whether a result data is visible or not.
		/// </summary>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the result graph data.</param>
		/// <returns>True if the result data graph is visible, otherwise false returned.</returns>
		/// <seealso cref="SetDataVisible"/>
		public bool GetDataVisible(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
		}

		/// <summary>
		/// Sets a notes to a experiment data.
		/// </summary>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the experiment graph data.</param>
		/// <param name="notes">The data notes.</param>
		/// <seealso cref="GetDataNotes(SourceDataType, int)"/>
		/// <exception cref="ArgumentOutOfRangeException">index is not within the range.</exception>
		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
		{
			((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
		}

		/// <summary>
		/// Gets a note of experiment data.
		/// </summary>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the experiment graph data.</param>
		/// <returns>Notes of the experiment data.</returns>
		/// <seealso cref="SetDataNotes(SourceDataType, int, string)"/>
		public string GetDataNotes(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
		}

		/// <summary>
		/// Gets time stamp of experiment data.
		/// </summary>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the result graph data.</param>
		/// <returns>The time stamp of the experiment data.</returns>
		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
		}

		/// <summary>
		/// Clears result data.
		/// </summary>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the result graph data.</param>
		/// <exception cref="ArgumentOutOfRangeException">index is not within the range.</exception>
		public void ClearData(SourceDataType dataType, int dataIndex)
		{
			((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
		}

		/// <summary>
		/// Clears all result data.
		/// </summary>
		public void ClearData()
		{
			((IMeasurementBase)Instance).ClearData();
		}

		/// <summary>
		/// Exports graph data to the file.
		/// </summary>
		/// <param name="fileName">The file path to export. (default extension by result type specific: *.dat)</param>
		/// <param name="numberOfGraphPoints">SpecificAmount if user wants to specify the number of points to export.</param>
		/// <param name="appendIfExists">True to append to the existing file.</param>
		/// <remarks>
		/// The folder must be created before the call to export data.
		/// </remarks>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
		}

		/// <summary>
		/// Exports graph data to the file.
		/// </summary>
		/// <param name="fileName">The file path to export. (default extension by result type specific: *.dat)</param>
		/// <param name="numberOfGraphPoints">SpecificAmount if user wants to specify the number of points to export.</param>
		/// <param name="pointCount">The number of points to export.</param>
		/// <param name="appendIfExists">True to append to the existing file.</param>
		/// <remarks>
		/// The folder must be created before the call to export data.
		/// </remarks>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
		}

		/// <summary>
		/// Exports the measurement results to a file path.
		/// </summary>
		/// <param name="fileName">The file path to export. (default extension by result type specific: *.dat)</param>
		/// <param name="settings">The export measurement settings.</param>
		/// <seealso cref="CreateExportSettings()"/>
		/// <remarks>
		/// The folder must be created before the call to export data.
		/// </remarks>
		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
		}

		/// <summary>
		/// Creates an instance of the MeasurementExportSettings class.
		/// </summary>
		/// <seealso cref="ExportData(string, MeasurementExportSettings)"/>
		public MeasurementExportSettings CreateExportSettings()
		{
			return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
		}
	}
}
