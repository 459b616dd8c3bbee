using System.Runtime.InteropServices;
using System;
using System.Linq;
using DalleVex.API;

namespace DalleVex.API3 {
    /// <summary>Provides control over the measurements in the stepped frequency response measurement.</summary>
    /// <remarks>This object is accessed through the <see cref="TelviRix.Measurements.AddFrequencyResponse">AddFrequencyResponse</see> and EnumMeasurement public methods.</remarks>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SteppedFrequencySweepMeasurement {

        /// <summary>
        /// The COM measurement object behind this wrapper; other members reach the base, batch,
        /// measurement and filter interfaces by casting it.
        /// </summary>
        internal ISteppedFrequencySweepMeasurement Instance { get; }

        /// <summary>
        /// Internal so that only this assembly can create the wrapper; no null check is made on the
        /// instance.
        /// </summary>
        internal SteppedFrequencySweepMeasurement(ISteppedFrequencySweepMeasurement instance) 
         => Instance = instance;

        #region Graphs
        ///<summary>Gets the level graph object.</summary>
        public XYGraph Level { get { return new XYGraph(Instance.Level); } }
        ///<summary>Gets the RMS (with DC) level graph object.</summary>
        public XYGraph RmsLevelAcPlusDc { get { return new XYGraph(Instance.RmsLevelAcPlusDc); } }
        ///<summary>Gets the THD+N (ratio) graph object.</summary>
        public XYGraph ThdNRatio { get { return new XYGraph(Instance.ThdNRatio); } }
        ///<summary>Gets the THD+N level graph object.</summary>
        public XYGraph ThdNLevel { get { return new XYGraph(Instance.ThdNLevel); } }
        ///<summary>Gets the deviation meter graph object.</summary>
        public DeviationMeterGraph Deviation { get { return new DeviationMeterGraph(Instance.Deviation); } }
        ///<summary>Gets the relative level graph object.</summary>
        public RelativeLevelXYGraph RelativeLevel { get { return new RelativeLevelXYGraph(Instance.RelativeLevel); } }
        ///<summary>Gets the phase graph object.</summary>
        public XYGraph Phase { get { return new XYGraph(Instance.Phase); } }
        ///<summary>Gets the gain (transfer function) graph object.</summary>
        public XYGraph Gain { get { return new XYGraph(Instance.Gain); } }
        ///<summary>Gets the THD (ratio) graph object.</summary>
        public XYGraph ThdRatio { get { return new XYGraph(Instance.ThdRatio); } }
        ///<summary>Gets the THD level graph object.</summary>
        public XYGraph ThdLevel { get { return new XYGraph(Instance.ThdLevel); } }
        ///<summary>Gets the peak level graph object.</summary>
        public XYGraph PeakLevel { get { return new XYGraph(Instance.PeakLevel); } }
        ///<summary>Gets the average jitter level graph object.</summary>
        public XYGraph AvergeJitterLevel { get { return new XYGraph(Instance.AvergeJitterLevel); } }
        ///<summary>Gets the harmonic distortion product level sub-object.</summary>
        public HarmonicXYGraph DistortionProductLevel { get { return new HarmonicXYGraph(Instance.DistortionProductLevel); } }
        ///<summary>Gets the harmonic distortion product ratio sub-object.</summary>
        public HarmonicXYGraph DistortionProductRatio { get { return new HarmonicXYGraph(Instance.DistortionProductRatio); } }
        ///<summary>Gets the SINAD graph object.</summary>
        public XYGraph Sinad { get { return new XYGraph(Instance.Sinad); } }
        ///<summary>Gets the <see cref="SteppedFrequencySweepSettlingParametersCollection"/> sub-object for every measurement in this object.</summary>
        public SteppedFrequencySweepSettlingParametersCollection Settling { get { return new SteppedFrequencySweepSettlingParametersCollection(Instance.Settling); } }

        #endregion

        ///<summary>Gets or sets the channel number of the phase reference channel.</summary>
        ///<remarks>Use this value to normalize the phase measurement data to the left or right channel.</remarks>
        ///<example>
        ///<code lang="cs">
        ///TelviRix.SteppedFrequencySweep.PhaseReferenceChannel = TelviRix.AnalyzerInputChannelIndex.Ain2;
        ///TelviRix.Trace("TelviRix.SteppedFrequencySweep.PhaseReferenceChannel = " + TelviRix.SteppedFrequencySweep.PhaseReferenceChannel);
        /////Pause so the output can be viewed at your convenience.
        ///TelviRix.Pause();
        ///</code>
        ///</example>
        public InputChannelIndex PhaseReferenceChannel { get { return (InputChannelIndex)Instance.PhaseReferenceChannel; } set { Instance.PhaseReferenceChannel = (DalleVex.API.InputChannelIndex)value; } }

        ///<summary>Gets the noise level graph object.</summary>
        public XYGraph NoiseLevel { get { return new XYGraph(Instance.NoiseLevel); } }
        ///<summary>Gets the noise ratio graph object.</summary>
        public XYGraph NoiseRatio { get { return new XYGraph(Instance.NoiseRatio); } 
        }
        ///<summary>Gets the signal generator sub-object.</summary>
        public SteppedFrequencySweepGenerator Generator { get { return new SteppedFrequencySweepGenerator(((ISteppedFrequencySweepMeasurementBase)Instance).Generator); } }

        ///<summary>Gets or sets the loaded source signal.</summary>
        ///<remarks>The SweepSignal may be set to any of the strings provided by the <see cref="SweepSignalNames"/> property.</remarks>
        ///<exception cref="InvalidComSignatureException">Set the value to the empty string ("") to use the default source signal.</exception>
        ///<exception cref="ItemNotFoundException">Set the value to the empty string ("") to use the default source signal.</exception>
        public string SweepSignal {
            // Sweep signal members cast to ISteppedFrequencySweepMeasurementBase at each call, so
            // they rely on the instance also implementing that interface.
            get { return ((ISteppedFrequencySweepMeasurementBase)Instance).SweepSignal; }
            set { ((ISteppedFrequencySweepMeasurementBase)Instance).SweepSignal = value; }
        }

        /// <summary>
        /// Returns the names of all sweep signals that are loaded in TelviRix
        /// </summary>
        public string[] SweepSignalNames { get { return ((ISteppedFrequencySweepMeasurementBase)Instance).SweepSignalNames; } }

        /// <summary>
        /// Defines a frequency response signal that may be loaded to TelviRix
        /// </summary>
        public SteppedFrequencySweepDefinition SweepSignalDefinition { get { return new SteppedFrequencySweepDefinition(((ISteppedFrequencySweepMeasurementBase)Instance).SweepSignalDefinition); } }

        /// <summary>
        /// Get or set the signal to track during the generator sweep operation. 
        /// This applies only to frequency sweeps and RTA level sweeps.
        /// </summary>
        public TrackInputChannelIndex TrackChannel { get { return (TrackInputChannelIndex)((ISteppedFrequencySweepMeasurementBase)Instance).TrackChannel; } set { ((ISteppedFrequencySweepMeasurementBase)Instance).TrackChannel = (DalleVex.API.TrackInputChannelIndex)value; } }

        /// <summary>
        /// Load in a sweep file from the specified file name.  An error will subsequently occur if the option is set
        /// to not replace a previously loaded file and the same file is loaded again.
        /// </summary>
        /// <param name="fileName">
        /// The fully specified name of the file to load. This must be a filter response file
        /// format supported by the software.
        /// </param>
        /// <param name="replaceIfExists">
        /// Set to true if one want to replace a previously loaded file if a file with the same name gets loaded in;
        /// otherwise set to false.
        /// </param>
        public void LoadSweepSignalFile(string fileName, bool replaceIfExists) {
            ((ISteppedFrequencySweepMeasurementBase)Instance).LoadSweepSignalFile(fileName, replaceIfExists);
        }

        /// <summary>Gets a sub-object for controlling the measurement analog input settings.</summary>
        /// <example>
        /// <code lang="cs">
        ///// Setting to autorange the input for a level sweep.
        ///TelviRix.SteppedSweep.AnalogInputRanges.AutoRange = true;
        ///// Setting the input range value manually.
        ///TelviRix.SteppedSweep.AnalogInputRanges.AutoRange = false;
        ///TelviRix.SteppedSweep.AnalogInputRanges.AnalogInputRange = 10;
        /// </code>
        ///</example>
        public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(((ISteppedSweepMeasurement)Instance).AnalogInputRanges); } }

        ///<summary>Gets or sets a value that determines whether the measurement is discarded when the next measurement is taken.</summary>
        ///<example>
        ///<code lang="cs">
        ///TelviRix.SteppedFrequencySweep.Append = true;
        ///TelviRix.SteppedPhaseSweep.Append = true;
        ///</code>
        ///</example>
        public bool Append {
            // Append, Start, the IMeasurement members, graph and data members, and the filter
            // settings each cast Instance to a different interface; an instance missing one of
            // them fails only on that member.
            get { return ((IBatchMeasurementWithAppend)Instance).Append; }
            set { ((IBatchMeasurementWithAppend)Instance).Append = value; }
        }

        ///<summary>Initiates a measurement.</summary>
        ///<returns>True if the measurement completes successfully, otherwise false.</returns>
        ///<remarks><para>Each measurement may be initiated by linking to its Start() routine.</para>
        ///<para>For example in C#:</para>
        ///<code lang="cs">
        ///bool result = TelviRix.AmplitudeSweep.Start();
        ///</code></remarks>
        public bool Start() { return ((IBatchMeasurement)Instance).Start(); }

        ///<summary>True if the measurement passed all defined limits.</summary>
        ///<example>
        ///<code lang="cs">
        ///TelviRix.AmplitudeSweep.Start();
        ///TelviRix.If(TelviRix.AmplitudeSweep.PassedLimitChecks);
        ///TelviRix.Trace("Amplitude sweep passed all limit checks");
        ///TelviRix.Else();
        ///TelviRix.Trace("Amplitude sweep failed limit checks");
        ///TelviRix.EndIf();
        ///</code>
        ///</example>
        public bool PassedLimitChecks { get { return ((IMeasurement)Instance).PassedLimitChecks; } }
        ///<summary>True if the measurement is valid.</summary>
        ///<remarks>Be sure to use IsValid in the appropriate location within a script's control structures.</remarks>
        ///<example>
        ///<code lang="cs">
        ///TelviRix.AmplitudeSweep.Start();
        ///TelviRix.If(!TelviRix.AmplitudeSweep.IsValid);
        ///TelviRix.Trace("Amplitude sweep is invalid");
        ///TelviRix.EndIf();
        ///</code>
        ///</example>
        public bool IsValid { get { return ((IMeasurement)Instance).IsValid; } }
        ///<summary>Gets the type of measurement for this object.</summary>
        ///<example>
        ///<code lang="cs">
        ///Measurement meas = TelviRix.Measurements.AddFrequencyResponse();
        ///TelviRix.Trace("TelviRix.Measurements['" + meas.Name + "'].MeasurementType = " + meas.MeasurementType.ToString());
        ///</code>
        ///</example>
        public MeasurementType MeasurementType { get { return (MeasurementType)((IMeasurement)Instance).MeasurementType; } }
        ///<summary>Gets or sets the measurement name.</summary>
        ///<example>
        ///<code lang="cs">
        ///Measurement meas = TelviRix.Measurements.AddFrequencyResponse();
        ///meas.Name = "This is the Name";
        ///TelviRix.Trace("'" + meas.Name + "' name assigned");
        ///TelviRix.Trace("Waiting 3 seconds...");
        ///TelviRix.Wait(3);
        ///TelviRix.Trace("   Done waiting");
        ///</code>
        ///</example>
        public string Name {
            // The name is forwarded unchanged; uniqueness or empty names are left to the wrapped
            // object.
            get { return ((IMeasurement)Instance).Name; }
            set { ((IMeasurement)Instance).Name = value; }
        }

        /// <summary>
        /// Each read builds a new FileAnalysisSettings wrapper over the object the measurement
        /// returns.
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); } }

        ///<summary>Determines whether the measurement name is visible in the Measurement tree.</summary>
        ///<example>
        ///<code lang="cs">
        ///Measurement meas = TelviRix.Measurements.AddFrequencyResponse();
        ///meas.SelectorVisible = false;
        ///</code>
        ///</example>
        public bool SelectorVisible { get { return ((IMeasurement)Instance).SelectorVisible; } set { ((IMeasurement)Instance).SelectorVisible = value; } }

        ///<summary>Determines the visibility of the data grid that is docked on the right side of the measurement user interface.</summary>
        ///<example>
        ///<code lang="cs">
        ///Measurement meas = TelviRix.Measurements.AddFrequencyResponse();
        ///meas.DataSetsGridVisible = true;
        ///</code>
        ///</example>
        public bool DataSetsGridVisible { get { return ((IMeasurement)Instance).DataSetsGridVisible; } set { ((IMeasurement)Instance).DataSetsGridVisible = value; } }

        ///<summary>Get the measurement's <see cref="SequenceMeasurement">SequenceMeasurement</see> opject.</summary>
        ///<example>
        ///<code lang="cs">
        ///var meas = TelviRix.Measurements.Add(TelviRix.MeasurementType.FrequencyResponse);
        ///var ltlMeas = TelviRix.Measurements.Add(TelviRix.MeasurementType.Ltl);
        ///meas.SequenceMeasurement.Enabled = true;
        ///meas.SequenceMeasurement.TriggerMeasurementOptions.StopCriteria.RunToCompletion = true;
        ///ltlMeas.SequenceMeasurement.Enabled = true;
        ///ltlMeas.SequenceMeasurement.RepetitionDelaySec = 10;
        ///ltlMeas.SequenceMeasurement.ReferenceMeasurementNames.Add(meas.Name);
        ///ltlMeas.SequenceMeasurement.RepetitionCount = 10;
        ///TelviRix.Sequence.Start();
        ///</code>
        ///</example>
        public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); } }

        /// <summary>Computes data using the file analysis settings.</summary>
        /// <returns>True if the analysis completes successfully, otherwise false.</returns>
        public bool AnalyzeFiles() { return ((IMeasurement)Instance).AnalyzeFiles(); }

        /// <summary>Returns the Graphs collection of the measurement.</summary>
        /// <example>
        /// <code lang="cs">
        ///TelviRix.AmplitudeSweep.Graphs[0].GraphDataVisibility = TelviRix.SourceDataType.Trace;
        ///</code>
        ///</example>
        public GraphCollection Graphs { get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); } }

        /// <summary>
        /// Makes the measurement's graph with specified index visible.
        /// </summary>
        /// <param name="index">Graph index.</param>
        /// <example>
        /// <code lang="cs">
        /// TelviRix.AmplitudeSweep.ShowGraph(0);
        /// </code>
        /// </example>
        public void ShowGraph(int index) {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }

        /// <summary>
        /// Makes the measurement's graph with specified name visible.
        /// </summary>
        /// <param name="name">Graph name.</param>
        /// <example>
        /// <code lang="cs">
        /// TelviRix.AmplitudeSweep.ShowGraph("Level");
        /// </code>
        /// </example>
        public void ShowGraph(string name) {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }

        /// <summary>
        /// Sets the visibility.
        /// </summary>
        /// <param name="dataType">Determines which data type the visibility change will be applied to.</param>
        /// <param name="dataIndex">Determines the data index that the data visibiltiy will change for (starts with 0 {the earliest}
        /// for all data types).  For example, the earliest two traces have a dataIndex of 0 and 1 for <see cref="SourceDataType.Trace"/>.</param>
        /// <param name="show">True to show the data, false to hide the data.</param>
        /// <example>
        /// <code lang="cs">
        /// TelviRix.AmplitudeSweep.SetDataVisible(TelviRix.SourceDataType.Reference, 0, true);
        /// </code>
        /// </example>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) {
            ((IMeasurementBase)Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        /// <summary>
        /// Gets the current data visibility.
        /// </summary>
        /// <param name="dataType">Determines which data type is requested.</param>
        /// <param name="dataIndex">Determines the data index that the data visibiltiy will change for (starts with 0 {the earliest}
        /// for all data types).  For example, the earliest two traces have a dataIndex of 0 and 1 for <see cref="SourceDataType.Trace"/>.</param>
        /// <returns>True if visible, otherwise false.</returns>
        /// <example>In C#:
        /// <code lang="cs">
        /// bool flag = TelviRix.AmplitudeSweep.GetDataVisible(TelviRix.SourceDataType.Reference, 0);
        /// </code>
        /// </example>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) {
            // dataIndex counts from 0 at the earliest data set of the given type and is passed on
            // without a range check.
            return ((IMeasurementBase)Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Sets the notes.
        /// </summary>
        /// <param name="dataType">Determines which data type the notes change will be applied to.</param>
        /// <param name="dataIndex">Determines the data index that the notes will change for (starts with 0 {the earliest}
        /// for all data types).  For example, the earliest two traces have a dataIndex of 0 and 1 for <see cref="SourceDataType.Trace"/>.</param>
        /// <param name="notes">Determines the notes string.  The notes string may contain CR LF in which case separate lines
        /// appear in the annotations dialog in TelviRix.</param>
        /// <example>
        /// <code lang="cs">
        /// TelviRix.AmplitudeSweep.SetDataNotes(TelviRix.SourceDataType.Reference, 0, "This measurement was created as an example.");
        /// </code>
        /// </example>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) {
            ((IMeasurementBase)Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        /// <summary>
        /// Gets the notes.
        /// </summary>
        /// <param name="dataType">Determines which data type notes are to be queried.</param>
        /// <param name="dataIndex">Determines the data index that the notes will be queried for (starts with 0 {the earliest}
        /// for all data types).  For example, the earliest two traces have a dataIndex of 0 and 1 for <see cref="SourceDataType.Trace"/>.</param>
        /// <returns>The notes string contained in the specified source data.  A multi-line notes text string may have
        /// contained CR LF characters which will be retained by this method.  The resulting text string then will
        /// have separate lines.</returns>
        /// <example>In C#:
        /// <code lang="cs">
        /// string notes = TelviRix.AmplitudeSweep.GetDataNotes(TelviRix.SourceDataType.Reference, 0);
        /// </code>
        /// </example>
        public string GetDataNotes(SourceDataType dataType, int dataIndex) {
            // Notes come back as stored, so CR LF pairs stay in the returned string.
            return ((IMeasurementBase)Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Gets the timestamp.
        /// </summary>
        /// <param name="dataType">Determines which data type the timestamp shall be queried for.</param>
        /// <param name="dataIndex">Determines the data index that the timestamp will be queried for (starts with 0 {the earliest}
        /// for all data types).  For example, the earliest two traces have a dataIndex of 0 and 1 for <see cref="SourceDataType.Trace"/>.</param>
        /// <returns>The date and time of the specified source data.</returns>
        /// <example>In C#:
        /// <code lang="cs">
        /// DateTime time = TelviRix.AmplitudeSweep.GetDataTimestamp(TelviRix.SourceDataType.Reference, 0);
        /// </code>
        /// </example>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) {
            // The index is forwarded unchecked; an index past the last data set is handled by the
            // wrapped object.
            return ((IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Removes the specified measurement data.
        /// </summary>
        /// <param name="dataType">Determines which data type is requested to be removed.</param>
        /// <param name="dataIndex">Determines the data index that the data which to be removed (starts with 0 {the earliest}
        /// for all data types).  For example, the earliest two traces have a dataIndex of 0 and 1 for <see cref="SourceDataType.Trace"/>.</param>
        /// <example>
        /// <code lang="cs">
        /// TelviRix.AmplitudeSweep.ClearData(TelviRix.SourceDataType.Reference, 0);
        /// </code>
        /// </example>
        public void ClearData(SourceDataType dataType, int dataIndex) {
            ((IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Removes all of the measurement data.
        /// </summary>
        /// <example>
        /// <code lang="cs">
        /// TelviRix.AmplitudeSweep.ClearData();
        /// </code>
        /// </example>
        public void ClearData() {
            ((IMeasurementBase)Instance).ClearData();
        }

        /// <summary>
        /// Exports the mesurement data to a file
        /// </summary>
        /// <param name="fileName">The file name to export to (may include a .csv extension)</param>
        /// <param name="numberOfGraphPoints">Specifies which points on the graph to export</param>
        /// <param name="appendIfExists">True if exported values are to be appended to an existing file, otherwise existing files are overwritten</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// Exports the mesurement data to a file
        /// </summary>
        /// <param name="fileName">The file name to export to (may include a .csv extension)</param>
        /// <param name="numberOfGraphPoints">Specifies which points on the graph to export</param>
        /// <param name="pointCount">Specifies a fixed number of points to export.  Only used when numberOfGraphPoints is set to export the selected number of points.</param>
        /// <param name="appendIfExists">True if exported values are to be appended to an existing file, otherwise existing files are overwritten</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// Exports the mesurement data to a file
        /// </summary>
        /// <param name="fileName">The file name to export to (may include a .csv extension)</param>
        /// <param name="settings"><see cref="MeasurementExportSettings" /> object specifying the export options</param>
        public void ExportData(string fileName, MeasurementExportSettings settings) {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// Creates a measurement export setting object, used to determine which data and views are exported during a ExportData call.
        /// </summary>
        /// <returns>A new measurement export settings object with no data or views selected for export.</returns>
        public MeasurementExportSettings CreateExportSettings() {
            // Each call wraps a new settings object from the measurement; the result can be passed
            // to ExportData, which forwards its Instance.
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }

        ///<summary>Sets the appropriate noise weighting filter to be used at the input to measurements requiring noise data.</summary>
        ///<remarks>A weighting filter affects, for example, displayed frequency response graphs, noise level, and linear spectrum analysis.</remarks>
        ///<example>
        ///<code lang="cs">
        ///TelviRix.BatchManager.Active.NoiseWeighting = TelviRix.WeightingFilterType.AWeighting;
        ///</code>
        ///</example>
        public WeightingFilterType NoiseWeighting { get { return (WeightingFilterType)((INoiseWeightingMeasurement)Instance).NoiseWeighting; } set { ((INoiseWeightingMeasurement)Instance).NoiseWeighting = (DalleVex.API.WeightingFilterType)value; } 
        }

        ///<summary>Gets the low-pass frequency.</summary>
        public DoubleSetting LowpassFilterFrequency { get { return new DoubleSetting(((ILowpassFilterMeasurement)Instance).LowpassFilterFrequency); } 
        }
        ///<summary>Gets or sets the <see cref="MeasurementLowpassFilterType">LowpassFilterType</see>, which constrains the spectrum of the measurement by filtering its source signal to its right.</summary>
        public MeasurementLowpassFilterType LowpassFilterType { get { return (MeasurementLowpassFilterType)((ILowpassFilterMeasurement)Instance).LowpassFilterType; } set { ((ILowpassFilterMeasurement)Instance).LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value; } 
        }

        ///<summary>Gets the high-pass frequency.</summary>
        public DoubleSetting HighpassFilterFrequency { get { return new DoubleSetting(((IHighpassFilterMeasurement)Instance).HighpassFilterFrequency); } 
        }
        ///<summary>Gets or sets the <see cref="MeasurementHighpassFilterType">HighpassFilterType</see>, which constrains the spectrum of the measurement by filtering its source signal to its left.</summary>
        public MeasurementHighpassFilterType HighpassFilterType { get { return (MeasurementHighpassFilterType)((IHighpassFilterMeasurement)Instance).HighpassFilterType; } set { ((IHighpassFilterMeasurement)Instance).HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value; } 
        }
    }
}
