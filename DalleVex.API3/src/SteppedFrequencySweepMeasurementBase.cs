using System.Runtime.InteropServices;
using System;
using System.Linq;
using DalleVex.API;
namespace DalleVex.API3 {
    ///<summary>Common members of stepped frequency response measurements.   Typically, scripts do not use this class; instead use
    ///<see cref="SteppedFrequencySweepMeasurement">SteppedFrequencySweepMeasurement</see>.
    ///</summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SteppedFrequencySweepMeasurementBase {

        /// <summary>
        /// The COM object behind this wrapper; the same casts to the batch, measurement and sweep
        /// interfaces are made here as in SteppedFrequencySweepMeasurement.
        /// </summary>
        internal ISteppedFrequencySweepMeasurementBase Instance { get; }

        /// <summary>
        /// Internal so that only this assembly can build the wrapper; the instance is stored
        /// without a null check.
        /// </summary>
        internal SteppedFrequencySweepMeasurementBase(ISteppedFrequencySweepMeasurementBase instance) 
         => Instance = instance;

        ///<summary>Gets the signal generator sub-object.</summary>
        public SteppedFrequencySweepGenerator Generator { get { return new SteppedFrequencySweepGenerator(Instance.Generator); } }

        ///<summary>Gets or sets the loaded source signal.</summary>
        ///<remarks>The SweepSignal may be set to any of the strings provided by the <see cref="SweepSignalNames"/> property.</remarks>
        ///<exception cref="InvalidComSignatureException">Set the value to the empty string ("") to use the default source signal.</exception>
        ///<exception cref="ItemNotFoundException">Set the value to the empty string ("") to use the default source signal.</exception>
        public string SweepSignal {
            // The value goes through unchanged, so validating it against SweepSignalNames is left
            // to the wrapped object.
            get { return Instance.SweepSignal; }
            set { Instance.SweepSignal = value; }
        }

        /// <summary>
        /// Returns the names of all sweep signals that are loaded in TelviRix
        /// </summary>
        public string[] SweepSignalNames { get { return Instance.SweepSignalNames; } }

        /// <summary>
        /// Defines a frequency response signal that may be loaded to TelviRix
        /// </summary>
        public SteppedFrequencySweepDefinition SweepSignalDefinition { get { return new SteppedFrequencySweepDefinition(Instance.SweepSignalDefinition); } }

        /// <summary>
        /// Get or set the signal to track during the generator sweep operation. 
        /// This applies only to frequency sweeps and RTA level sweeps.
        /// </summary>
        public TrackInputChannelIndex TrackChannel { get { return (TrackInputChannelIndex)Instance.TrackChannel; } set { Instance.TrackChannel = (DalleVex.API.TrackInputChannelIndex)value; } }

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
            // Whether a file with an existing name is replaced or raises an error depends only on
            // replaceIfExists.
            Instance.LoadSweepSignalFile(fileName, replaceIfExists);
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
            // Each Append access casts to IBatchMeasurementWithAppend, so it fails with an invalid
            // cast if the instance lacks that interface.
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
            // Forwarded unchanged through IMeasurement, as in SteppedFrequencySweepMeasurement.
            get { return ((IMeasurement)Instance).Name; }
            set { ((IMeasurement)Instance).Name = value; }
        }

        /// <summary>
        /// Each read returns a new wrapper, so two reads are two distinct objects over the settings
        /// the measurement returns.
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
            // The index counts from 0 at the earliest data set of each type and is not
            // range-checked here.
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
            // CR LF pairs in the stored notes come back unchanged.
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
            // The timestamp comes from the wrapped object for the given type and index; no range
            // check is made here.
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
            // Each call returns a new settings object, so settings from one call are not shared
            // with another.
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }
    }
}
