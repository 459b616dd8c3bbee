using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Provides for and interface for measuring the performance of devices at defined frequencies as defined by a frequency sweep file.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class BandpassFrequencySweepMeasurement
    {
        internal IBandpassFrequencySweepMeasurement Instance { get; }

        internal BandpassFrequencySweepMeasurement(IBandpassFrequencySweepMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets the Level graph of a Stepped Frequency Sweep measurement
        /// </summary>
        public XYGraph Level => new XYGraph(Instance.Level);

        public XYGraph Gain => new XYGraph(Instance.Gain);

        public RelativeLevelXYGraph RelativeLevel => new RelativeLevelXYGraph(Instance.RelativeLevel);

        public DeviationMeterGraph Deviation => new DeviationMeterGraph(Instance.Deviation);

        public BandpassSweepSelectivityType Selectivity
        {
            get => (BandpassSweepSelectivityType)Instance.Selectivity;
            set => Instance.Selectivity = (DalleVex.API.BandpassSweepSelectivityType)value;
        }

        public BandpassFrequencySweepSettlingParametersCollection Settling => new BandpassFrequencySweepSettlingParametersCollection(Instance.Settling);

        public XYGraph PeakLevel => new XYGraph(Instance.PeakLevel);

        public XYGraph AvergeJitterLevel => new XYGraph(Instance.AvergeJitterLevel);

        public SteppedFrequencySweepGenerator Generator => new SteppedFrequencySweepGenerator(((ISteppedFrequencySweepMeasurementBase)Instance).Generator);

        /// <summary>
        /// Gets/Sets the Sweep Signal (A frequency sweep file) to use.  This essentially changes the SweepSignalDefinition when you specify a new one.
        /// NOTE: If you make this use a custom frequency sweep (via LoadSweepSignalFile) then the file's settings will overwrite any settings (i.e. channels) you changed in the generator, when running your measurement.
        /// </summary>
        public string SweepSignal
        {
            get => ((ISteppedFrequencySweepMeasurementBase)Instance).SweepSignal;
            set => ((ISteppedFrequencySweepMeasurementBase)Instance).SweepSignal = value;
        }

        /// <summary>
        /// Gets the names of the sweep signals available.
        /// </summary>
        public string[] SweepSignalNames => ((ISteppedFrequencySweepMeasurementBase)Instance).SweepSignalNames;

        /// <summary>
        /// Gets the SweepSignalDefinition to use the measurement's settings, such as WaveformFileSettings.
        /// If you change this definition's name to a different existing frequency sweep file via this API (not recommended), your changes to the 
        /// definition will not take effect unless you call the definition object's ApplyChanges.
        /// </summary>
        public SteppedFrequencySweepDefinition SweepSignalDefinition => new SteppedFrequencySweepDefinition(((ISteppedFrequencySweepMeasurementBase)Instance).SweepSignalDefinition);

        public TrackInputChannelIndex TrackChannel
        {
            get => (TrackInputChannelIndex)((ISteppedFrequencySweepMeasurementBase)Instance).TrackChannel;
            set => ((ISteppedFrequencySweepMeasurementBase)Instance).TrackChannel = (DalleVex.API.TrackInputChannelIndex)value;
        }

        /// <summary>
        /// Loads the Sweep Signal file synchronously.  The SweepSignal will be set to the filename.
        /// </summary>
        public void LoadSweepSignalFile(string fileName, bool replaceIfExists)
        {
            ((ISteppedFrequencySweepMeasurementBase)Instance).LoadSweepSignalFile(fileName, replaceIfExists);
        }

        public AnalogInputRanges AnalogInputRanges => new AnalogInputRanges(((ISteppedSweepMeasurement)Instance).AnalogInputRanges);

        /// <summary>
        /// Gets/Sets the measurement behavior to override saved data.
        /// </summary>
        public bool Append
        {
            get => ((IBatchMeasurementWithAppend)Instance).Append;
            set => ((IBatchMeasurementWithAppend)Instance).Append = value;
        }

        /// <summary>
        /// Starts the measurement synchronously
        /// </summary>
        /// <returns>returns true if the measurement completed successfully</returns>
        public bool Start()
        {
            return ((IBatchMeasurement)Instance).Start();
        }

        public bool PassedLimitChecks => ((IMeasurement)Instance).PassedLimitChecks;

        public bool IsValid => ((IMeasurement)Instance).IsValid;

        public MeasurementType MeasurementType => (MeasurementType)((IMeasurement)Instance).MeasurementType;

        /// <summary>
        /// Gets/Sets the name of the measurement. This will be the name shown in the selector instrument and required in any APIs in which the measurement is specified by name.
        /// </summary>
        public string Name
        {
            get => ((IMeasurement)Instance).Name;
            set => ((IMeasurement)Instance).Name = value;
        }

        /// <summary>
        /// Gets the file analysis settings
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings => new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings);

        /// <summary>
        /// Gets/Sets. If true, the measurement appears alongside the other measurements in the left-hand selector. Othewise, the measurement does not appear there.
        /// </summary>
        public bool SelectorVisible 
        {
            get => ((IMeasurement)Instance).SelectorVisible;
            set => ((IMeasurement)Instance).SelectorVisible = value;
        }

        /// <summary>
        /// Gets/Sets. If true, and SelectorVisible is also true, the measurement appears underneath the data sets grid in the left-hand selector.
        /// </summary>
        public bool DataSetsGridVisible
        {
            get => ((IMeasurement)Instance).DataSetsGridVisible;
            set => ((IMeasurement)Instance).DataSetsGridVisible = value;
        }

        /// <summary>
        /// Gets the parent SequenceMeasurement, if this measurement is a child of a sweep (SweepMeasurement or bandpass sweep measurement).
        /// </summary>
        public SequenceMeasurement SequenceMeasurement => SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement);

        public bool AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
        }

        public GraphCollection Graphs => new GraphCollection(((IMeasurementBase)Instance).Graphs);

        public void ShowGraph(int index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }

        public void ShowGraph(string name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }

        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase)Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase)Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public System.DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }

        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }
    }
}
