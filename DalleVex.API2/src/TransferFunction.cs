namespace DalleVex.API;

// Generated Code

using System;
using System.CodeDom.Compiler;

[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class TransferFunction
{
    internal readonly ITransferFunction Instance;

    internal TransferFunction(ITransferFunction instance)
    {
        Instance = instance;
    }

    /// <summary>
    ///  Gets the generator object for this measurement.  You can use this property to modify the parameters of the generator.
    /// </summary>
    public TransferFunctionGenerator Generator { get => new(Instance.Generator); }

    /// <summary>
    ///  Gets the settings for measurements nested in a sweep.
    /// </summary>
    public NestedSweepSettings NestedSweep { get => new(Instance.NestedSweep); }

    /// <summary>
    ///  Generates a generator that can be used to measure a transfer function of a DUT.
    /// </summary>
    public void Generate() =>
        Instance.Generate();

    /// <summary>
    ///  Gets or sets the FFT size.
    /// </summary>
    public FFTLength FFTLength { get => ((ITransferFunctionSettings)Instance).FFTLength; set => ((ITransferFunctionSettings)Instance).FFTLength = value; }

    /// <summary>
    ///  Gets or sets the averaging count.
    /// </summary>
    public int Averages { get => ((ITransferFunctionSettings)Instance).Averages; set => ((ITransferFunctionSettings)Instance).Averages = value; }

    /// <summary>
    ///  Gets or sets the amount of overlap of frames.
    /// </summary>
    public TransferFunctionOverlapPercent OverlapPercent { get => ((ITransferFunctionSettings)Instance).OverlapPercent; set => ((ITransferFunctionSettings)Instance).OverlapPercent = value; }

    /// <summary>
    ///  Gets or sets the window type to be applied.
    /// </summary>
    public WindowType WindowType { get => ((ITransferFunctionSettings)Instance).WindowType; set => ((ITransferFunctionSettings)Instance).WindowType = value; }

    /// <summary>
    ///  Gets or sets the signal match channel.
    /// </summary>
    public InputChannelIndex MatchChannel { get => ((ITransferFunctionSettings)Instance).MatchChannel; set => ((ITransferFunctionSettings)Instance).MatchChannel = value; }

    /// <summary>
    ///  Gets or sets the signal match input.
    /// </summary>
    public TelviRixInputSelection MatchInput { get => ((ITransferFunctionSettings)Instance).MatchInput; set => ((ITransferFunctionSettings)Instance).MatchInput = value; }

    /// <summary>
    ///  Gets or sets the signal match confidence value.
    /// </summary>
    public TransferFunctionSignalMatchConfidence Match { get => ((ITransferFunctionSettings)Instance).Match; set => ((ITransferFunctionSettings)Instance).Match = value; }

    /// <summary>
    ///  Gets or sets the signal match timeout in seconds.
    /// </summary>
    public double MatchTimeout { get => ((ITransferFunctionSettings)Instance).MatchTimeout; set => ((ITransferFunctionSettings)Instance).MatchTimeout = value; }

    /// <summary>
    ///  Gets or sets the measurement's trigger type.
    /// </summary>
    public TransferFunctionTriggerType Trigger { get => ((ITransferFunctionSettings)Instance).Trigger; set => ((ITransferFunctionSettings)Instance).Trigger = value; }

    /// <summary>
    ///  Gets or sets the trigger input when trigger type is set to input.
    /// </summary>
    public TelviRixInputSelection TriggerInput { get => ((ITransferFunctionSettings)Instance).TriggerInput; set => ((ITransferFunctionSettings)Instance).TriggerInput = value; }

    /// <summary>
    ///  Gets the time amplitude level at which the measurement will trigger and start the measurement.
    /// </summary>
    public DoubleSetting TriggerLevel { get => new(((ITransferFunctionSettings)Instance).TriggerLevel); }

    /// <summary>
    ///  Gets or sets the level trigger edge.
    /// </summary>
    public LevelSlopeType LevelTriggerSlope { get => ((ITransferFunctionSettings)Instance).LevelTriggerSlope; set => ((ITransferFunctionSettings)Instance).LevelTriggerSlope = value; }

    /// <summary>
    ///  Gets or sets the trigger channel when trigger type is set to level.
    /// </summary>
    public InputChannelIndex TriggerChannel { get => ((ITransferFunctionSettings)Instance).TriggerChannel; set => ((ITransferFunctionSettings)Instance).TriggerChannel = value; }

    /// <summary>
    ///  Gets or sets the trigger timeout in seconds.
    /// </summary>
    public double TriggerTimeout { get => ((ITransferFunctionSettings)Instance).TriggerTimeout; set => ((ITransferFunctionSettings)Instance).TriggerTimeout = value; }

    /// <summary>
    ///  Gets or sets the calculation mode type to be used to compute the measurement.
    /// </summary>
    public TransferFunctionCalculationMode CalculationMode { get => ((ITransferFunctionSettings)Instance).CalculationMode; set => ((ITransferFunctionSettings)Instance).CalculationMode = value; }

    /// <summary>
    ///  Gets or sets the type of reference waveform used.
    /// </summary>
    public string ReferenceType { get => ((ITransferFunctionSettings)Instance).ReferenceType; set => ((ITransferFunctionSettings)Instance).ReferenceType = value; }

    /// <summary>
    ///  Gets the name of each of the different reference signal types. This is typically used to iterate through the list of different reference signal types.
    /// </summary>
    /// <example>
    ///  <code>
    ///  // Iterate through the different supported reference signal types
    ///  foreach (string refType in transfer.ReferenceTypes) {
    ///    // Set the different reference signal types.
    ///    transfer.ReferenceType = refType ;
    ///    // ... perform measurement ... //
    ///  } // End foreach
    ///  </code>
    /// </example>
    public string[] ReferenceTypes { get => ((ITransferFunctionSettings)Instance).ReferenceTypes; }

    /// <summary>
    ///  Gets the list of available reference waveforms when playback reference type is used.
    /// </summary>
    public string[] ReferenceWaveforms { get => ((ITransferFunctionSettings)Instance).ReferenceWaveforms; }

    /// <summary>
    ///  Gets or sets the output channel from which reference is to be taken.
    /// </summary>
    public OutputChannelIndex GeneratorReferenceChannel { get => ((ITransferFunctionSettings)Instance).GeneratorReferenceChannel; set => ((ITransferFunctionSettings)Instance).GeneratorReferenceChannel = value; }

    /// <summary>
    ///  Gets or sets a reference the input channel(s) for the signal to be taken as reference.
    /// </summary>
    public InputChannelIndex ReferenceInputChannel { get => ((ITransferFunctionSettings)Instance).ReferenceInputChannel; set => ((ITransferFunctionSettings)Instance).ReferenceInputChannel = value; }

    /// <summary>
    ///  Gets or sets a reference the input channel(s) for the signal to be taken as reference. To support channel indexing, <see cref="ReferenceInput"/> is assumed to be a unqualified acoustic input.
    /// </summary>
    public TelviRixInputSelection ReferenceInput { get => ((ITransferFunctionSettings)Instance).ReferenceInput; set => ((ITransferFunctionSettings)Instance).ReferenceInput = value; }

    /// <summary>
    ///  Gets or sets the time alignment method.
    /// </summary>
    public TransferFunctionTimeAlignType TimeAlign { get => ((ITransferFunctionSettings)Instance).TimeAlign; set => ((ITransferFunctionSettings)Instance).TimeAlign = value; }

    /// <summary>
    ///  Gets or sets the time align channel when time align type is set to <c>CCFM</c>.
    /// </summary>
    public InputChannelIndex TimeAlignChannel { get => ((ITransferFunctionSettings)Instance).TimeAlignChannel; set => ((ITransferFunctionSettings)Instance).TimeAlignChannel = value; }

    /// <summary>
    ///  Gets or sets the time align input when time align type is set to <c>CCFM</c>.
    /// </summary>
    public TelviRixInputSelection TimeAlignInput { get => ((ITransferFunctionSettings)Instance).TimeAlignInput; set => ((ITransferFunctionSettings)Instance).TimeAlignInput = value; }

    /// <summary>
    ///  Gets the reference to the Save To File Settings option.
    /// </summary>
    public SaveAcquisitionToFileSettings SaveToFileSettings { get => new(((ITransferFunctionSettings)Instance).SaveToFileSettings); }

    /// <summary>
    ///  Gets the reference to the Save Impulse Response To File Settings option.
    /// </summary>
    public SaveAcquisitionToFileSettings SaveImpulseResponseToFileSettings { get => new(((ITransferFunctionSettings)Instance).SaveImpulseResponseToFileSettings); }

    /// <summary>
    ///  Gets the frequency resolution of a transfer function.
    /// </summary>
    public double FrequencyResolution { get => ((ITransferFunctionSettings)Instance).FrequencyResolution; }

    /// <summary>
    ///  Gets the acquisition time.
    /// </summary>
    public double AcquisitionLength { get => ((ITransferFunctionSettings)Instance).AcquisitionLength; }

    /// <summary>
    ///  Loads a waveform file into the measurement.
    /// </summary>
    /// <param name="fileName">The complete filepath corresponding to the wav file with which to load the measurement.</param>
    /// <param name="replaceIfExists">Whether the file should replace the existing file if it has been loaded previously.</param>
    public void LoadReferenceWaveformFile(string fileName, bool replaceIfExists) =>
        ((ITransferFunctionSettings)Instance).LoadReferenceWaveformFile(fileName, replaceIfExists);

    /// <summary>
    ///  Gets the FFT Spectrum graph.
    /// </summary>
    public XYGraph FFTSpectrum { get => new(((ITransferFunctionResults)Instance).FFTSpectrum); }

    /// <summary>
    ///  Gets the FFT Spectrum graph for the reference.
    /// </summary>
    public XYGraph FFTSpectrumReference { get => new(((ITransferFunctionResults)Instance).FFTSpectrumReference); }

    /// <summary>
    ///  Gets the Amplitude Spectral Density (ASD) graph for the acquired signal.
    /// </summary>
    public XYGraph AmplitudeSpectralDensity { get => new(((ITransferFunctionResults)Instance).AmplitudeSpectralDensity); }

    /// <summary>
    ///  Gets the Amplitude Spectral Density (ASD) graph for the reference signal.
    /// </summary>
    public XYGraph AmplitudeSpectralDensityReference { get => new(((ITransferFunctionResults)Instance).AmplitudeSpectralDensityReference); }

    /// <summary>
    ///  Gets the Power Spectral Density (PSD) graph of the acquiried signal.
    /// </summary>
    public XYGraph PowerSpectralDensity { get => new(((ITransferFunctionResults)Instance).PowerSpectralDensity); }

    /// <summary>
    ///  Gets the Power Spectral Density (PSD) graph for the reference signal.
    /// </summary>
    public XYGraph PowerSpectralDensityReference { get => new(((ITransferFunctionResults)Instance).PowerSpectralDensityReference); }

    /// <summary>
    ///  Gets the Impulse Response graph.
    /// </summary>
    public WaveformDataGraph ImpulseResponse { get => new(((ITransferFunctionResults)Instance).ImpulseResponse); }

    /// <summary>
    ///  Gets the acquired waveform graph.
    /// </summary>
    public AcquiredWaveformGraph AcquiredWaveform { get => new(((ITransferFunctionResults)Instance).AcquiredWaveform); }

    /// <summary>
    ///  Gets the reference waveform graph.
    /// </summary>
    public XYGraph ReferenceWaveform { get => new(((ITransferFunctionResults)Instance).ReferenceWaveform); }

    /// <summary>
    ///  Gets the transducer's delay graph.
    /// </summary>
    public MeterGraph Delay { get => new(((ITransferFunctionResults)Instance).Delay); }

    /// <summary>
    ///  Gets the FRF Magnitude Spectrum graph.
    /// </summary>
    public XYGraph FrfMagnitudeSpectrum { get => new(((ITransferFunctionResults)Instance).FrfMagnitudeSpectrum); }

    /// <summary>
    ///  Gets the FRF Phase Spectrum graph.
    /// </summary>
    public FrfPhaseSpectrum FrfPhaseSpectrum { get => new(((ITransferFunctionResults)Instance).FrfPhaseSpectrum); }

    /// <summary>
    ///  Gets the FRF Real Spectrum graph.
    /// </summary>
    public XYGraph FrfRealSpectrum { get => new(((ITransferFunctionResults)Instance).FrfRealSpectrum); }

    /// <summary>
    ///  Gets the FRF Imaginary Spectrum graph.
    /// </summary>
    public XYGraph FrfImaginarySpectrum { get => new(((ITransferFunctionResults)Instance).FrfImaginarySpectrum); }

    /// <summary>
    ///  Gets the Coherence graph.
    /// </summary>
    public XYGraph Coherence { get => new(((ITransferFunctionResults)Instance).Coherence); }

    /// <summary>
    ///  Gets the Correlation graph.
    /// </summary>
    public XYGraph Correlation { get => new(((ITransferFunctionResults)Instance).Correlation); }

    /// <summary>
    ///  Gets or sets a value indicating whether data is to be appended.
    /// </summary>
    public bool Append { get => ((IBenchModeMeasurement)Instance).Append; set => ((IBenchModeMeasurement)Instance).Append = value; }

    /// <summary>
    ///  Gets or sets a value indicating whether data is to be repeated.
    /// </summary>
    public bool Repeat { get => ((IBenchModeMeasurement)Instance).Repeat; set => ((IBenchModeMeasurement)Instance).Repeat = value; }

    /// <summary>
    ///  Gets a value indicating whether the current measurement has been started or not.
    /// </summary>
    public bool IsStarted { get => ((IBenchModeMeasurement)Instance).IsStarted; }

    /// <summary>
    ///  Whether an error was generated in either the graph or source.
    /// </summary>
    public bool HasError { get => ((IBenchModeMeasurement)Instance).HasError; }

    /// <summary>
    ///  The last error code from the graph or source.
    /// </summary>
    public APError LastErrorCode { get => ((IBenchModeMeasurement)Instance).LastErrorCode; }

    /// <summary>
    ///  The last error message from either the graph or source.
    /// </summary>
    public string LastErrorMessage { get => ((IBenchModeMeasurement)Instance).LastErrorMessage; }

    /// <summary>
    ///  Gets the BenchTestFunction for this measurement object.
    /// </summary>
    public BenchTestFunction Function { get => ((IBenchModeMeasurement)Instance).Function; }

    /// <summary>
    ///  Starts the measurement.
    /// </summary>
    public void Start() =>
        ((IBenchModeMeasurement)Instance).Start();

    /// <summary>
    ///  Causes analysis to run after starting the measurement. This allows the API to measure and then analyze the results; useful with Signal Thru's nested in Sweeps, where each analysis property and setting has to be refreshed individually.
    /// </summary>
    public void Analyze() =>
        ((IBenchModeMeasurement)Instance).Analyze();

    /// <summary>
    ///  Stops the measurement.
    /// </summary>
    public void Stop() =>
        ((IBenchModeMeasurement)Instance).Stop();

    /// <summary>
    ///  Shows an instance of the measurement and its panel in the application, if it hasn't been shown yet.
    /// </summary>
    public void Show() =>
        ((IBenchModeMeasurement)Instance).Show();

    /// <summary>
    ///  Gets the list of graphs that are present in a measurement.
    /// </summary>
    public GraphCollection Graphs { get => new(((IMeasurementBase)Instance).Graphs); }

    /// <summary>
    ///  Shows the graph in the result pane.
    /// </summary>
    /// <param name="index">The index of the displayed graphs.</param>
    public void ShowGraph(int index) =>
        ((IMeasurementBase)Instance).ShowGraph(index);

    /// <summary>
    ///  Shows the graph in the result pane.
    /// </summary>
    /// <param name="name">The name of the graph to show.</param>
    public void ShowGraph(string name) =>
        ((IMeasurementBase)Instance).ShowGraph(name);

    /// <summary>
    ///  Sets if a measurement source graph is visible or not.
    /// </summary>
    /// <param name="dataType">The data type of the graph.</param>
    /// <param name="dataIndex">The index of the graph.</param>
    /// <param name="show">True to show the graph, false to hide the graph</param>
    public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) =>
        ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);

    /// <summary>
    ///  Gets if a measurement source graph is visible or not.
    /// </summary>
    /// <param name="dataType">The data type of the graph.</param>
    /// <param name="dataIndex">The index of the graph.</param>
    public bool GetDataVisible(SourceDataType dataType, int dataIndex) =>
        ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);

    /// <summary>
    ///  Sets a measurement notes for the graph specified.
    /// </summary>
    /// <param name="dataType">The type of acquisition data to set notes.</param>
    /// <param name="dataIndex">The index of acquisition to user notes to.</param>
    /// <param name="notes">User notes to add.</param>
    public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) =>
        ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);

    /// <summary>
    ///  Gets a notes on measurement.
    /// </summary>
    /// <param name="dataType">Graph data type.</param>
    /// <param name="dataIndex">Graph data index.</param>
    public string GetDataNotes(SourceDataType dataType, int dataIndex) =>
        ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);

    /// <summary>
    ///  Gets the timestamp of when the measurement was completed in UTC time format.
    /// </summary>
    /// <param name="dataType">The type of acquisition data.</param>
    /// <param name="dataIndex">The zero based array index of acquisition data.</param>
    /// <returns>
    ///  Timestamp of when the measurement collected data in UTC time.
    /// </returns>
    public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) =>
        ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);

    /// <summary>
    ///  Clears the acquisition data from memory.
    /// </summary>
    /// <param name="dataType">The type of acquisition data.</param>
    /// <param name="dataIndex">The zero based array index of acquisition data.</param>
    public void ClearData(SourceDataType dataType, int dataIndex) =>
        ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);

    /// <summary>
    ///  Clears the last acquisition data from memory.
    /// </summary>
    public void ClearData() =>
        ((IMeasurementBase)Instance).ClearData();

    /// <summary>
    ///  Exports the raw data points of the graphs in the measurement to a comma separated value (CSV) file.
    /// </summary>
    /// <param name="fileName">The path and name of the file to which the data should be exported.</param>
    /// <param name="numberOfGraphPoints">Number of points per graph to include in the export. Set ALL to include all points.</param>
    /// <param name="appendIfExists">If true, new data will be appended to the end of the file if the file exists. If false, the file will be overwritten if it exists.</param>
    public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) =>
        ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);

    /// <summary>
    ///  Exports the raw data points of the graphs in the measurement to a comma separated value (CSV) file.
    /// </summary>
    /// <param name="fileName">The path and name of the file to which the data should be exported.</param>
    /// <param name="numberOfGraphPoints">Number of points per graph to include in the export. Set ALL or DECIMATED to ignore pointCount.</param>
    /// <param name="pointCount">The export resolution.  For LIMITED, this controls how many points will be included in graph export. ONLY valid LIMITED is used for export.</param>
    /// <param name="appendIfExists">If true, new data will be appended to the end of the file if the file exists. If false, the file will be overwritten if it exists.</param>
    public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) =>
        ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);

    /// <summary>
    ///  Exports the raw data points of the graphs in the measurement to a comma separated value (CSV) file.
    /// </summary>
    /// <param name="fileName">The path and name of the file to which the data should be exported.</param>
    /// <param name="settings">Additional settings for measurement-specific export options.</param>
    public void ExportData(string fileName, MeasurementExportSettings settings) =>
        ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);

    /// <summary>
    ///  Creates a measurement export settings for additional export options.
    /// </summary>
    /// <returns>
    ///  An object of MeasurementExportSettings.
    /// </returns>
    public MeasurementExportSettings CreateExportSettings() =>
        new(((IMeasurementBase)Instance).CreateExportSettings());
}
