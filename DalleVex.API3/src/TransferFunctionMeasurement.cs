using System;
using System.Linq;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Transfer Function measurement.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class TransferFunctionMeasurement
    {
        /// <summary>
        /// Every member forwards to this wrapped object, which is set once by the internal
        /// constructor and never replaced, so all wrappers handed out by this class share one
        /// underlying measurement.
        /// </summary>
        internal ITransferFunctionMeasurement Instance { get; private set; }

        /// <summary>
        /// Internal so COM clients cannot build one directly; they receive it from elsewhere in the
        /// library. The argument is stored as given, with no null check, so a null instance only
        /// fails later on the first member access.
        /// </summary>
        internal TransferFunctionMeasurement(ITransferFunctionMeasurement instance)
        {
            Instance = instance;
        }
        
        /// <summary>
        /// Configures what type of analog input ranges are used for the measurement.
        /// If disabled, then all ranges outside of the specified analysis period are ignored. 
        /// </summary>
        public AnalogInputRanges AnalogInputRanges
        {
            // Each read builds a fresh wrapper around the current sub-object, so two reads give
            // distinct wrapper objects even when they wrap the same settings; compare by
            // behaviour, not by reference.
            get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
        }

        /// <summary>
        /// Returns the generator object for this measurement.
        /// </summary>
        public TransferFunctionGenerator Generator
        {
            // A new TransferFunctionGenerator is created on every access, so the wrapper holds no
            // state of its own between calls.
            get { return new TransferFunctionGenerator(Instance.Generator); }
        }

        /// <summary>
        /// Access the sweep sequencing settings.
        /// </summary>
        public NestedSweepSettings NestedSweep
        {
            get { return new NestedSweepSettings(Instance.NestedSweep); }
        }

        /// <summary>
        /// Generates output based on the measurement's stimulus settings. Calls Sequencer.Unlock() automatically.
        /// If called while within a sequencer lock, this will cause the hardware to momentarily generate output.
        /// </summary>
        public void Generate()
        {
            // Per the documented contract this unlocks the sequencer, so calling it inside a
            // sequencer lock briefly drives the hardware output.
            Instance.Generate();
        }


        /// <summary>
        /// When false, starting a measurement will clear out prior results.
        /// When true, starting a measurement with operated in appending mode, and will not affect prior results.
        /// </summary>
        public bool Append
        {
            // The wrapped instance is typed as ITransferFunctionMeasurement, and Append lives on
            // IBatchMeasurementWithAppend; the cast throws InvalidCastException if the instance
            // does not also implement that interface.
            get { return ((IBatchMeasurementWithAppend)Instance).Append; }
            // Setting Append to false makes the next Start clear earlier results, so set it before
            // calling Start.
            set { ((IBatchMeasurementWithAppend)Instance).Append = value; }
        }
        /// <summary>
        /// Starts a non-blocking acquisition. When the acquisition is complete, the MeasurementCompleteEvent will be fired.
        /// </summary>
        /// <returns>Returns true if the Measurement started successfully, otherwise false.</returns>
        public bool Start()
        {
            // Start is non-blocking: a true return only means the acquisition began, and results
            // are ready only after MeasurementCompleteEvent fires.
            return ((IBatchMeasurement)Instance).Start();
        }



        /// <summary>
        /// Returns whether all enabled limits passed on the sweep's master graph.
        /// Examines all non-ad-hoc graphs. Set the measurements's PassedLimits setting
        /// to individual XY, Meter, or Discrete graphs for more finer-grained control.
        /// </summary>
        public bool PassedLimitChecks
        {
            // The general measurement members come from IMeasurement through an explicit cast;
            // each cast throws at runtime if the instance lacks that interface.
            get { return ((IMeasurement)Instance).PassedLimitChecks; }
        }

        /// <summary>
        /// Returns true when all necessary data has been captured for the measurement (or a file has been loaded containing measurement data) to compute results.
        /// </summary>
        public bool IsValid
        {
            // Check this before reading result graphs, since results need all data captured or
            // loaded from a file.
            get { return ((IMeasurement)Instance).IsValid; }
        }
        /// <summary>
        /// Determines whether this measurement is a signal analyzer or response analyzer measurement.
        /// </summary>
        public MeasurementType MeasurementType
        {
            // Read-only: the type comes from the wrapped measurement and this wrapper gives no way
            // to change it.
            get { return (MeasurementType)((IMeasurement)Instance).MeasurementType; }
        }

        /// <summary>
        /// Gets or sets the name of the measurement.
        /// Unlike all other settings, modifying this value does not trigger Sequencer.Unlock() / Sequencer.Lock().
        /// </summary>
        public string Name
        {
            // Renaming is the one setting documented not to trigger a sequencer unlock and relock,
            // so it can be changed without disturbing a locked sequence.
            get { return ((IMeasurement)Instance).Name; }
            set { ((IMeasurement)Instance).Name = value; }
        }

        /// <summary>
        /// The file analysis settings.
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings
        {
            // Returns a new wrapper each time; any changes made through it go to the shared
            // underlying file analysis settings.
            get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
        }

        /// <summary>
        /// Determines whether the user may select this measurement through the FenmeVio GUI. Default is true.
        /// </summary>
        public bool SelectorVisible
        {
            // Controls only whether the measurement can be picked in the GUI; it does not enable
            // or disable the measurement itself.
            get { return ((IMeasurement)Instance).SelectorVisible; }
            set { ((IMeasurement)Instance).SelectorVisible = value; }
        }

        /// <summary>
        /// Determines whether the data sets grid is visible when the measurement is selected. Default is true.
        /// </summary>
        public bool DataSetsGridVisible
        {
            get { return ((IMeasurement)Instance).DataSetsGridVisible; }
            set { ((IMeasurement)Instance).DataSetsGridVisible = value; }
        }

        /// <summary>
        /// Access to the sequencing data for this sweep measurement. This object is always present so that sequence step results can be forwarded with the same code,
        /// but will always have Location() return a location of (0, 0).
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            // Always returns a wrapper, even for this sweep measurement, where Location() is
            // documented to report (0, 0).
            get { return new SequenceMeasurement(((IMeasurement)Instance).SequenceMeasurement); }
        }

        /// <summary>
        /// If not overridden, this calls IsValid() on each Sweep Data object. Any data object where IsValid() is false will then be loaded using IncrementalLoad(). When all sweep data has been loaded, CalculateResults() will be called.
        /// </summary>
        public bool AnalyzeFiles()
        {
            // Sweep data already valid is skipped and only invalid data is loaded before results
            // are calculated, so repeat calls do not reload data that is already valid.
            return ((IMeasurement)Instance).AnalyzeFiles();
        }

        /// <summary>
        /// The collection of graphs available on this measurement.
        /// </summary>
        public GraphCollection Graphs
        {
            // Graphs come from IMeasurementBase, a separate interface from IMeasurement, so this
            // cast is checked on its own at runtime.
            get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
        }

        /// <summary>
        /// Displays the specified graph to the user.
        /// </summary>
        /// <param name="index">The index of the graph to display.</param>
        public void ShowGraph(int index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }

        /// <summary>
        /// Displays the specified graph to the user.
        /// </summary>
        /// <param name="name">The name of the graph to display.</param>
        public void ShowGraph(string name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }

        /// <summary>
        /// Selects whether data in a graph should be visible to the user. This does not clear any of the results,
        /// only hides/displays data from the user in the GUI.
        /// </summary>
        /// <param name="dataType">The type of data (e.g., Result data or hardware setup).</param>
        /// <param name="dataIndex">The index of the data to select.</param>
        /// <param name="show">True to select the data, otherwise false.</param>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase)Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        /// <summary>
        /// Gets whether a specific graph entry is currently displayed to the user.
        /// </summary>
        /// <param name="dataType">The type of information (e.g., result or hardware setup).</param>
        /// <param name="dataIndex">The index of the data.</param>
        /// <returns>
        /// A boolean value indicating whether the particular graph entry  specified by the
        /// <paramref name="dataType"/> and <paramref name="dataIndex"/> parameters is currently visible.
        /// </returns>
        /// <remarks>
        /// When the data entry does not exist (e.g. when the measurement contains no data), then this function returns false.
        /// </remarks>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            // Returns false, not an exception, for an index with no data entry, so a false result
            // cannot tell a hidden entry from a missing one.
            return ((IMeasurementBase)Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Sets whether data in a graph should be visible to the user. This does not clear any of the results,
        /// only hides/displays data from the user in the GUI.
        /// </summary>
        /// <param name="dataType">The type of data (e.g., Result data or hardware setup).</param>
        /// <param name="dataIndex">The index of the data.</param>
        /// <param name="notes">The user-discretionary text note.</param>
        /// <remarks>
        ///  When <paramref name="dataType">dataType</paramref> is <see cref="SourceDataType.Graph">graph</see>, this function has no meaning and does nothing.
        /// </remarks>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase)Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        /// <summary>
        /// Gets the user-defined notes on acquired data.
        /// </summary>
        /// <param name="dataType">The type of information (e.g., result or hardware setup).</param>
        /// <param name="dataIndex">The index of the data.</param>
        /// <returns>
        /// The user-discretionary text note.
        /// </returns>
        /// <remarks>
        /// When the data entry does not exist (e.g. when the measurement contains no data), then the
        /// return value is <see langword="null"/>.
        /// </remarks>
        /// <exception cref="DalleVex.API.OperationException">
        /// Getting user-defined notes for graphs is not supported.
        /// </exception>
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            // Returns null for a missing data entry, but throws OperationException when asked for
            // graph notes, so callers must handle both cases.
            return ((IMeasurementBase)Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Gets the timestamp on acquired data.
        /// </summary>
        /// <param name="dataType">The type of information (e.g., result or hardware setup).</param>
        /// <param name="dataIndex">The index of the data.</param>
        /// <returns>
        /// The timestamp in the local time zone.
        /// </returns>
        /// <remarks>
        /// When the data entry does not exist (e.g. when the measurement contains no data), no exception is thrown
        /// and the return value is <see cref="System.DateTime.MinValue"/>.
        /// </remarks>
        /// <exception cref="DalleVex.API.OperationException">
        /// Getting timestamps for graphs is not supported.
        /// </exception>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            // A missing entry yields DateTime.MinValue instead of throwing; test for that value
            // before treating the result as a real capture time. The value is in local time.
            return ((IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Clears a specific data entry from a graph.
        /// </summary>
        /// <param name="dataType">The type of data entry (e.g. result or hardware setup).</param>
        /// <param name="dataIndex">The index of the data entry.</param>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Clears all data entries from a graph.
        /// </summary>
        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }

        /// <summary>
        /// Exports graph data to an ASCII text file or external component format file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="numberOfGraphPoints">Whether all graph data should be exported.
        /// Specifying <see cref="DalleVex.API.NumberOfGraphPoints.Subset">NumberOfGraphPoints.Subset</see> will cause an OperationException.</param>
        /// <param name="appendIfExists">
        ///     When <see langword="true"/>, avoids deleting information when the file already exists.
        ///     When <see langword="false"/>, the file will be overwritten if it already exists.
        /// </param>
        /// <exception cref="DalleVex.API.OperationException">
        /// Subsets of graph data cannot be exported unless a subset or point count is specified.
        /// </exception>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// Exports graph data to an ASCII text file or external component format file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="numberOfGraphPoints">Whether all graph data should be exported.
        /// Specifying <see cref="DalleVex.API.NumberOfGraphPoints.Subset">NumberOfGraphPoints.Subset</see> will exports a subset of graph data.</param>
        /// <param name="pointCount">An integer value representing the number of points when <paramref name="numberOfGraphPoints"/> is set to subset. </param>
        /// <param name="appendIfExists">
        ///     When <see langword="true"/>, avoids deleting information when the file already exists.
        ///     When <see langword="false"/>, the file will be overwritten if it already exists.
        /// </param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// Exports graph data to an ASCII text file or external component format file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="settings">A MeasurementExportSettings server object that provides properties for customizing the export process.</param>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// Creates a measurement export settings object that can customize the ExportData process with additional properties,
        /// including automatic file-name generation.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            // The settings object returned here is what the ExportData(string,
            // MeasurementExportSettings) overload unwraps through settings.Instance; a null
            // settings argument there throws NullReferenceException in this wrapper.
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }


        /// <summary>
        /// Set the FFT Order, or number of captured points, in the FFT computation.
        /// </summary>
        public FFTLength FFTLength
        {
            // From here on, the transfer-function settings are reached by casting the same
            // instance to ITransferFunctionSettings, mirroring the standalone
            // TransferFunctionSettings wrapper.
            get { return (FFTLength)((ITransferFunctionSettings)Instance).FFTLength; }
            set { ((ITransferFunctionSettings)Instance).FFTLength = (DalleVex.API.FFTLength)value; }
        }

        /// <summary>
        /// Set the number of captures used to calculate the average.
        /// </summary>
        public int Averages
        {
            // The capture count used for averaging; per the OverlapPercent notes, no averaging
            // happens unless the mode is average.
            get { return ((ITransferFunctionSettings)Instance).Averages; }
            set { ((ITransferFunctionSettings)Instance).Averages = value; }
        }

        /// <summary>
        /// Set the percent overlap of captures used to compute averages.
        /// When the mode is set to something other than average (peak, vector) no averaging occurs. 
        /// </summary>
        public TransferFunctionOverlapPercent OverlapPercent
        {
            get { return (TransferFunctionOverlapPercent)((ITransferFunctionSettings)Instance).OverlapPercent; }
            set { ((ITransferFunctionSettings)Instance).OverlapPercent = (DalleVex.API.TransferFunctionOverlapPercent)value; }
        }

        /// <summary>
        /// Sets which window used in the FFT computation. 
        /// </summary>
        public WindowType WindowType
        {
            get { return (WindowType)((ITransferFunctionSettings)Instance).WindowType; }
            set { ((ITransferFunctionSettings)Instance).WindowType = (DalleVex.API.WindowType)value; }
        }

        /// <summary>
        /// When Match is not set to Disabled, this property determines which measurement channel, A or B, will be used as the reference point for determining capture start.
        /// </summary>
        public InputChannelIndex MatchChannel
        {
            get { return (InputChannelIndex)((ITransferFunctionSettings)Instance).MatchChannel; }
            set { ((ITransferFunctionSettings)Instance).MatchChannel = (DalleVex.API.InputChannelIndex)value; }
        }

        /// <summary>
        /// When Match is not set to Disabled, this property determines which measurement input, Analog Unbalanced, Digital, Analog Balanced, Optical, will be used as the reference point for determining capture start.
        /// </summary>
        public TelviRixInputSelection MatchInput
        {
            get { return (TelviRixInputSelection)((ITransferFunctionSettings)Instance).MatchInput; }
            set { ((ITransferFunctionSettings)Instance).MatchInput = (DalleVex.API.TelviRixInputSelection)value; }
        }

        /// <summary>
        /// Sets the tolerance to which stimulus signal is matched with acquired signal. Use higher confidence levels when noise is a factor.
        /// </summary>
        public TransferFunctionSignalMatchConfidence Match
        {
            // MatchChannel and MatchInput only take effect when Match is not Disabled.
            get { return (TransferFunctionSignalMatchConfidence)((ITransferFunctionSettings)Instance).Match; }
            set { ((ITransferFunctionSettings)Instance).Match = (DalleVex.API.TransferFunctionSignalMatchConfidence)value; }
        }

        /// <summary>
        /// Sets the time in which a signal match must be found before an automatic timeout occurs.
        /// </summary>
        public double MatchTimeout
        {
            get { return ((ITransferFunctionSettings)Instance).MatchTimeout; }
            set { ((ITransferFunctionSettings)Instance).MatchTimeout = value; }
        }

        /// <summary>
        /// When Match is set to level, this property sets the trigger input as downward or upward. When Match is set to
        /// crosstalk, this property determines the capture trigger type used to accommodate the test devices across a wide variety of options.
        /// For information on which triggers are supported, see the FenmeVio User Guide. 
        /// </summary>
        public TransferFunctionTriggerType Trigger
        {
            // What this selects depends on Match: with level matching it sets the trigger
            // direction, and with crosstalk matching it sets the capture trigger type.
            get { return (TransferFunctionTriggerType)((ITransferFunctionSettings)Instance).Trigger; }
            set { ((ITransferFunctionSettings)Instance).Trigger = (DalleVex.API.TransferFunctionTriggerType)value; }
        }

        /// <summary>
        /// In order to set the trigger input, or when Match is set to level, this property determines which measurement input, Analog Unbalanced, Digital, Analog Balanced, or Optical, will be used.
        /// </summary>
        public TelviRixInputSelection TriggerInput
        {
            get { return (TelviRixInputSelection)((ITransferFunctionSettings)Instance).TriggerInput; }
            set { ((ITransferFunctionSettings)Instance).TriggerInput = (DalleVex.API.TelviRixInputSelection)value; }
        }

        /// <summary>
        /// Sets the trigger threshold in Volts.
        /// </summary>
        public DoubleSetting TriggerLevel
        {
            // A fresh DoubleSetting wrapper each time; the threshold is read and changed through
            // it, since there is no setter here.
            get { return new DoubleSetting(((ITransferFunctionSettings)Instance).TriggerLevel); }
        }

        /// <summary>
        /// When Match is set to level, this property sets the trigger input as downward or upward. 
        /// This is the same setting as FrequencyResponse.MatchLevelTriggerSlope
        /// </summary>
        public LevelSlopeType LevelTriggerSlope
        {
            // Shares one stored value with FrequencyResponse.MatchLevelTriggerSlope, so changing
            // either changes both.
            get { return (LevelSlopeType)((ITransferFunctionSettings)Instance).LevelTriggerSlope; }
            set { ((ITransferFunctionSettings)Instance).LevelTriggerSlope = (DalleVex.API.LevelSlopeType)value; }
        }

        /// <summary>
        /// When Match is set to level, this property determines which measurement channel, A or B, will be used as the reference point for determining capture start.
        /// </summary>
        public InputChannelIndex TriggerChannel
        {
            get { return (InputChannelIndex)((ITransferFunctionSettings)Instance).TriggerChannel; }
            set { ((ITransferFunctionSettings)Instance).TriggerChannel = (DalleVex.API.InputChannelIndex)value; }
        }

        /// <summary>
        /// Sets the trigger timeout time in seconds. This is the same setting as FrequencyResponse.MatchLevelTimeout.
        /// </summary>
        public double TriggerTimeout
        {
            // Shares one stored value with FrequencyResponse.MatchLevelTimeout; the value is in
            // seconds.
            get { return ((ITransferFunctionSettings)Instance).TriggerTimeout; }
            set { ((ITransferFunctionSettings)Instance).TriggerTimeout = value; }
        }

        /// <summary>
        /// Determines how frequency response is calculated.
        /// </summary>
        public TransferFunctionCalculationMode CalculationMode
        {
            get { return (TransferFunctionCalculationMode)((ITransferFunctionSettings)Instance).CalculationMode; }
            set { ((ITransferFunctionSettings)Instance).CalculationMode = (DalleVex.API.TransferFunctionCalculationMode)value; }
        }

        /// <summary>
        /// Determines the type of reference signal used to compare what is sent to the
        /// device under test with the signal that is received by the analyzer.
        /// </summary>
        public string ReferenceType
        {
            // A free-form string, not an enum; valid values are the ones listed by ReferenceTypes.
            get { return ((ITransferFunctionSettings)Instance).ReferenceType; }
            set { ((ITransferFunctionSettings)Instance).ReferenceType = value; }
        }

        /// <summary>
        /// Returns a set of strings that describe the various types documented by ReferenceType.
        /// </summary>
        public string[] ReferenceTypes
        {
            // Use this list to pick a value for ReferenceType, since a string outside the list is
            // not one of the documented types.
            get { return ((ITransferFunctionSettings)Instance).ReferenceTypes; }
        }

        /// <summary>
        /// Returns an array of strings that correspond to the selected reference type.  The strings 
        /// enumerate the available reference waveforms.  This can be used in conjunction with ReferenceWaveformIndex
        /// to control which reference waveform is in use, if Generator Reference is selected as the ReferenceType.
        /// Multi-channel waveforms can be used if available with ReferenceChannelIndex being used to control which channel is selected.
        /// Ref File waveforms will not list, relying instead on the ReferenceFileName property.
        /// </summary>
        public string[] ReferenceWaveforms
        {
            // The contents follow the current ReferenceType, and reference files are not listed
            // here, so read this again after changing ReferenceType.
            get { return ((ITransferFunctionSettings)Instance).ReferenceWaveforms; }
        }

        /// <summary>
        /// Determines which channel of the generator output should be used as a reference waveform.
        /// Only used when the ReferenceType property is set to "Generator Reference."
        /// </summary>
        public OutputChannelIndex GeneratorReferenceChannel
        {
            // Ignored unless ReferenceType is "Generator Reference".
            get { return (OutputChannelIndex)((ITransferFunctionSettings)Instance).GeneratorReferenceChannel; }
            set { ((ITransferFunctionSettings)Instance).GeneratorReferenceChannel = (DalleVex.API.OutputChannelIndex)value; }
        }

        /// <summary>
        /// This is the same setting as FrequencyResponse.ReferenceInputChannelIndex
        /// Sets the reference input channel.
        /// </summary>
        public InputChannelIndex ReferenceInputChannel
        {
            // Shares one stored value with FrequencyResponse.ReferenceInputChannelIndex.
            get { return (InputChannelIndex)((ITransferFunctionSettings)Instance).ReferenceInputChannel; }
            set { ((ITransferFunctionSettings)Instance).ReferenceInputChannel = (DalleVex.API.InputChannelIndex)value; }
        }

        /// <summary>
        /// Sets the reference input channel. This is the same setting as FrequencyResponse.ReferenceInput.
        /// </summary>
        public TelviRixInputSelection ReferenceInput
        {
            get { return (TelviRixInputSelection)((ITransferFunctionSettings)Instance).ReferenceInput; }
            set { ((ITransferFunctionSettings)Instance).ReferenceInput = (DalleVex.API.TelviRixInputSelection)value; }
        }

        /// <summary>
        /// This setting controls how the frequency response is determined to be causal.
        /// If no time align is desired, <b>TransferFunctionTimeAlignType.Disabled</b> should be used. If <b>TransferFunctionTimeAlignType.Auto</b> is
        /// used, then the frequency response will be adjusted to be causal by compensating for the time delay between
        /// the reference waveform and acquired waveform. If <b>TransferFunctionTimeAlignType.Manual</b> is
        /// used, then requirement to be causal will be based on the value of the DistanceSpeedPercent property. Please
        /// see the User's Guide for a more thorough description of FRF handling.
        /// </summary>
        public TransferFunctionTimeAlignType TimeAlign
        {
            // TimeAlignChannel and TimeAlignInput only matter when this is Auto; Manual relies on
            // DistanceSpeedPercent instead.
            get { return (TransferFunctionTimeAlignType)((ITransferFunctionSettings)Instance).TimeAlign; }
            set { ((ITransferFunctionSettings)Instance).TimeAlign = (DalleVex.API.TransferFunctionTimeAlignType)value; }
        }

        /// <summary>
        /// Sets which measurement channel, A or B, will be used as the reference point for determining capture delay when TimeAlign is set to Auto.
        /// </summary>
        public InputChannelIndex TimeAlignChannel
        {
            get { return (InputChannelIndex)((ITransferFunctionSettings)Instance).TimeAlignChannel; }
            set { ((ITransferFunctionSettings)Instance).TimeAlignChannel = (DalleVex.API.InputChannelIndex)value; }
        }

        /// <summary>
        /// Sets which measurement input, Analog Unbalanced, Digital, Analog Balanced, or Optical, will be used as the reference point for determining capture
        /// delay when TimeAlign is set to Auto.
        /// </summary>
        public TelviRixInputSelection TimeAlignInput
        {
            get { return (TelviRixInputSelection)((ITransferFunctionSettings)Instance).TimeAlignInput; }
            set { ((ITransferFunctionSettings)Instance).TimeAlignInput = (DalleVex.API.TelviRixInputSelection)value; }
        }

        /// <summary>
        /// The file saving settings.
        /// </summary>
        public SaveAcquisitionToFileSettings SaveToFileSettings
        {
            get { return new SaveAcquisitionToFileSettings(((ITransferFunctionSettings)Instance).SaveToFileSettings); }
        }

        /// <summary>
        /// The file saving settings for impulse response.
        /// </summary>
        public SaveAcquisitionToFileSettings SaveImpulseResponseToFileSettings
        {
            get { return new SaveAcquisitionToFileSettings(((ITransferFunctionSettings)Instance).SaveImpulseResponseToFileSettings); }
        }

        /// <summary>
        /// Returns the frequency resolution in Hz for calculations using the current FFT length setting, 
        /// assuming no interpolation of the transfer function is done and the Sample Rate setting has not changed.
        /// </summary>
        public double FrequencyResolution
        {
            // Computed from the current FFT length; it goes stale if the sample rate changes
            // afterwards.
            get { return ((ITransferFunctionSettings)Instance).FrequencyResolution; }
        }

        /// <summary>
        /// Returns the length of the acquired data in seconds for calculations using the current FFT length setting, assuming
        /// the Sample Rate setting has not changed.
        /// </summary>
        public double AcquisitionLength
        {
            // Like FrequencyResolution, this assumes the current FFT length and an unchanged
            // sample rate.
            get { return ((ITransferFunctionSettings)Instance).AcquisitionLength; }
        }

        /// <summary>
        /// Load a reference file to be used as a reference in calculating the transfer function.
        /// </summary>
        /// <param name="fileName">The reference file to load.</param>
        /// <param name="replaceIfExists">Determines whether an error is thrown or the file is replaced if it already exists within the project.</param>
        public void LoadReferenceWaveformFile(string fileName, bool replaceIfExists)
        {
            ((ITransferFunctionSettings)Instance).LoadReferenceWaveformFile(fileName, replaceIfExists);
        }

        /// <summary>
        /// The FFT spectrum.
        /// </summary>
        public XYGraph FFTSpectrum
        {
            // Result graphs come from the same instance cast to ITransferFunctionResults, and each
            // access returns a new XYGraph wrapper.
            get { return new XYGraph(((ITransferFunctionResults)Instance).FFTSpectrum); }
        }

        /// <summary>
        /// Gets the reference FFT spectrum for the measurement. The results are in volts (RMS).
        /// </summary>
        public XYGraph FFTSpectrumReference
        {
            get { return new XYGraph(((ITransferFunctionResults)Instance).FFTSpectrumReference); }
        }

        /// <summary>
        /// Scales the FFT Spectrum by the number of captures and the sqaure root of the FFT length to provide
        /// an output that can be visually inspected across different measurement settings. The results are in volts / square-root-hertz (RMS).
        /// </summary>
        public XYGraph AmplitudeSpectralDensity
        {
            get { return new XYGraph(((ITransferFunctionResults)Instance).AmplitudeSpectralDensity); }
        }

        /// <summary>
        /// Gets the reference amplitude spectral density for the measurement. The results are in volts / square-root-hertz (RMS).
        /// </summary>
        public XYGraph AmplitudeSpectralDensityReference
        {
            get { return new XYGraph(((ITransferFunctionResults)Instance).AmplitudeSpectralDensityReference); }
        }

        /// <summary>
        /// Calculates the one-sided power spectral density of the measurement. The results are in volts-squared / hertz.
        /// </summary>
        public XYGraph PowerSpectralDensity
        {
            get { return new XYGraph(((ITransferFunctionResults)Instance).PowerSpectralDensity); }
        }

        /// <summary>
        /// Gets the reference power spectral density for the measurement. The results are in volts-squared / hertz.
        /// </summary>
        public XYGraph PowerSpectralDensityReference
        {
            get { return new XYGraph(((ITransferFunctionResults)Instance).PowerSpectralDensityReference); }
        }

        /// <summary>
        /// Track the impulse response of the device.
        /// </summary>
        public WaveformDataGraph ImpulseResponse
        {
            // ImpulseResponse, AcquiredWaveform, Delay and FrfPhaseSpectrum use their own wrapper
            // types rather than XYGraph, since their underlying graph kinds differ.
            get { return new WaveformDataGraph(((ITransferFunctionResults)Instance).ImpulseResponse); }
        }

        /// <summary>
        /// Track the waveform that was acquired from the device.
        /// </summary>
        public AcquiredWaveformGraph AcquiredWaveform
        {
            get { return new AcquiredWaveformGraph(((ITransferFunctionResults)Instance).AcquiredWaveform); }
        }

        /// <summary>
        /// Track the reference waveform used for the calculations.
        /// </summary>
        public XYGraph ReferenceWaveform
        {
            get { return new XYGraph(((ITransferFunctionResults)Instance).ReferenceWaveform); }
        }

        /// <summary>
        /// Track the delay between the reference waveform and acquired waveform.
        /// </summary>
        public MeterGraph Delay
        {
            get { return new MeterGraph(((ITransferFunctionResults)Instance).Delay); }
        }

        /// <summary>
        /// Track the magnitude of the frequency response output.
        /// </summary>
        public XYGraph FrfMagnitudeSpectrum
        {
            get { return new XYGraph(((ITransferFunctionResults)Instance).FrfMagnitudeSpectrum); }
        }

        /// <summary>
        /// Track the phase of the frequency response output.
        /// </summary>
        public FrfPhaseSpectrum FrfPhaseSpectrum
        {
            get { return new FrfPhaseSpectrum(((ITransferFunctionResults)Instance).FrfPhaseSpectrum); }
        }

        /// <summary>
        /// The real (e.g. in-phase) component of the frequency response output.
        /// </summary>
        public XYGraph FrfRealSpectrum
        {
            get { return new XYGraph(((ITransferFunctionResults)Instance).FrfRealSpectrum); }
        }

        /// <summary>
        /// The imaginary (e.g. quadrature) component of the frequency response output.
        /// </summary>
        public XYGraph FrfImaginarySpectrum
        {
            get { return new XYGraph(((ITransferFunctionResults)Instance).FrfImaginarySpectrum); }
        }

        /// <summary>
        /// Coherent measures the strength of the linear relationship between two signals.
        /// </summary>
        public XYGraph Coherence
        {
            get { return new XYGraph(((ITransferFunctionResults)Instance).Coherence); }
        }

        /// <summary>
        /// Normalized cross-correlation (a.k.a. "correlation coefficient") measures the strength of the linear relationship between two signals.
        /// </summary>
        public XYGraph Correlation
        {
            get { return new XYGraph(((ITransferFunctionResults)Instance).Correlation); }
        }

    }
}
