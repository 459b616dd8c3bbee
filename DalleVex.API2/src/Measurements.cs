using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    /// <summary>
    /// Type continuous_sweep_measurement_base
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ContinuousSweepMeasurementBase
    {
        internal readonly IContinuousSweepMeasurementBase Instance;

        internal ContinuousSweepMeasurementBase(IContinuousSweepMeasurementBase instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// ranges available for analog inputs 1 and 2.
        /// </summary>
        public AnalogInputRanges AnalogInputRanges
        {
            get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
        }

        /// <summary>
        /// Settings for the generator.
        /// </summary>
        public ContinuousSweepGenerator Generator
        {
            get { return new ContinuousSweepGenerator(Instance.Generator); }
        }

        /// <summary>
        /// If true, measurement data will be appended to existing data
        /// Applicable to measurements which can be run more than once without having to clear previous data.
        /// </summary>
        public bool Append
        {
            get { return ((IBatchMeasurementWithAppend) Instance).Append; }
            set { ((IBatchMeasurementWithAppend) Instance).Append = value; }
        }

        /// <summary>
        /// Runs the measurement. This method is applicable to batch measurements.
        /// </summary>
        public bool Start()
        {
            return ((IBatchMeasurement) Instance).Start();
        }

        /// <summary>
        /// Returns true if the measurement passed all limit checks specified in the Limit Checks settings.
        /// For graph limit checks, CurrentDataSet limit checks must also be enabled for the corresponding graph.
        /// </summary>
        public bool PassedLimitChecks
        {
            get { return ((IMeasurement) Instance).PassedLimitChecks; }
        }

        /// <summary>
        /// Determines if the specified measurement will report
        /// a valid status or not.
        /// </summary>
        public bool IsValid
        {
            get { return ((IMeasurement) Instance).IsValid; }
        }

        /// <summary>
        /// Indicates the type of the measurement.
        /// </summary>
        public MeasurementType MeasurementType
        {
            get { return ((IMeasurement) Instance).MeasurementType; }
        }

        /// <summary>
        /// Name of the measurement to be displayed in the measurements list panel.
        /// </summary>
        public string Name
        {
            get { return ((IMeasurement) Instance).Name; }
            set { ((IMeasurement) Instance).Name = value; }
        }

        /// <summary>
        /// File Analysis Settings
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(((IMeasurement) Instance).FileAnalysisSettings); }
        }

        /// <summary>
        /// Controls if the selection control is displayed in the GUI
        /// </summary>
        public bool SelectorVisible
        {
            get { return ((IMeasurement) Instance).SelectorVisible; }
            set { ((IMeasurement) Instance).SelectorVisible = value; }
        }

        /// <summary>
        /// Controls if the datasets grid view control is displayed in the GUI
        /// </summary>
        public bool DataSetsGridVisible
        {
            get { return ((IMeasurement) Instance).DataSetsGridVisible; }
            set { ((IMeasurement) Instance).DataSetsGridVisible = value; }
        }

        /// <summary>
        /// Returns the sequence measurement instance
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(((IMeasurement) Instance).SequenceMeasurement); }
        }

        /// <summary>
        /// Analyzes data files according to the settings
        /// </summary>
        public bool AnalyzeFiles()
        {
            return ((IMeasurement) Instance).AnalyzeFiles();
        }

        /// <summary>
        /// Returns the collection of graphs created for this measurement.
        /// </summary>
        public GraphCollection Graphs
        {
            get { return new GraphCollection(((IMeasurementBase) Instance).Graphs); }
        }

        /// <summary>
        /// Display selected graph by the graph index.
        /// </summary>
        /// <param name="index">0-based index of the graph</param>
        public void ShowGraph(int index)
        {
            ((IMeasurementBase) Instance).ShowGraph(index);
        }

        /// <summary>
        /// Display selected graph by graph's name.
        /// </summary>
        /// <param name="name">Name of the graph. This string is the same as displayed in GUI editor's graph tab.</param>
        public void ShowGraph(string name)
        {
            ((IMeasurementBase) Instance).ShowGraph(name);
        }

        /// <summary>
        /// Show / hide the specified channel from display
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase) Instance).SetDataVisible(dataType, dataIndex, show);
        }

        /// <summary>
        /// Gets current visibility of the data channel
        /// </summary>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase) Instance).GetDataVisible(dataType, dataIndex);
        }

        /// <summary>
        /// Appends notes to the specified data record.
        /// </summary>
        /// <param name="notes">Notes to be added to the data record</param>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase) Instance).SetDataNotes(dataType, dataIndex, notes);
        }

        /// <summary>
        /// Gets previously appended notes for the specified data record
        /// </summary>
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase) Instance).GetDataNotes(dataType, dataIndex);
        }

        /// <summary>
        /// Gets timestamp for the specified data record
        /// </summary>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase) Instance).GetDataTimestamp(dataType, dataIndex);
        }

        /// <summary>
        /// Clears specified data channel
        /// </summary>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase) Instance).ClearData(dataType, dataIndex);
        }

        /// <summary>
        /// Clears all data items
        /// </summary>
        public void ClearData()
        {
            ((IMeasurementBase) Instance).ClearData();
        }

        /// <summary>
        /// Export data from the measurement. 
        /// </summary>
        /// <param name="fileName">Name of file as string.</param>
        /// <param name="numberOfGraphPoints">Format of file in NumberOfGraphPointsType</param>
        /// <param name="appendIfExists">True to append data to existing file. False to overwrite. </param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase) Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// Export data from the measurement.
        /// </summary>
        /// <param name="fileName">Name of file as string.</param>
        /// <param name="numberOfGraphPoints">Format of file in numberOfGraphPointsType</param>
        /// <param name="pointCount">If NumberOfGraphPoints is Specified: number of points to export.</param>
        /// <param name="appendIfExists">True to append data to existing file. False to overwrite. </param>
        /// <remarks>NumberOfGraphPoints.Specified - number of points to export is determined by the pointCount input </remarks>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase) Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// Export data from the measurement.
        /// </summary>
        /// <param name="fileName">Name of file as string.</param>
        /// <param name="settings">Export Settings</param>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase) Instance).ExportData(fileName, settings.Instance);
        }

        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase) Instance).CreateExportSettings());
        }
    }

    /// <summary>
    /// Type continuous_sweep_measurement_settings
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ContinuousSweepMeasurementSettings
    {
        internal readonly IContinuousSweepMeasurementSettings Instance;

        internal ContinuousSweepMeasurementSettings(IContinuousSweepMeasurementSettings instance)
        {
            Instance = instance;
        }

        public DoubleSetting StartFrequency
        {
            get { return new DoubleSetting(Instance.StartFrequency); }
        }

        public DoubleSetting StopFrequency
        {
            get { return new DoubleSetting(Instance.StopFrequency); }
        }

        public DoubleSetting Duration
        {
            get { return new DoubleSetting(Instance.Duration); }
        }

        public DoubleSetting PreMeasurementDelay
        {
            get { return new DoubleSetting(Instance.PreMeasurementDelay); }
        }
    }

    /// <summary>
    /// Type continuous_sweep_measurement_with_additional_acq_time_base
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ContinuousSweepMeasurementWithAdditionalAcqTimeBase
    {
        internal readonly IContinuousSweepMeasurementWithAdditionalAcqTimeBase Instance;

        internal ContinuousSweepMeasurementWithAdditionalAcqTimeBase(IContinuousSweepMeasurementWithAdditionalAcqTimeBase instance)
        {
            Instance = instance;
        }

        public DoubleSetting AdditionalAcquisitionTime
        {
            get { return new DoubleSetting(Instance.AdditionalAcquisitionTime); }
        }

        /// <summary>
        /// ranges available for analog inputs 1 and 2.
        /// </summary>
        public AnalogInputRanges AnalogInputRanges
        {
            get { return new AnalogInputRanges(((IContinuousSweepMeasurementBase) Instance).AnalogInputRanges); }
        }

        /// <summary>
        /// Settings for the generator.
        /// </summary>
        public ContinuousSweepGenerator Generator
        {
            get { return new ContinuousSweepGenerator(((IContinuousSweepMeasurementBase) Instance).Generator); }
        }

        /// <summary>
        /// If true, measurement data will be appended to existing data
        /// Applicable to measurements which can be run more than once without having to clear previous data.
        /// </summary>
        public bool Append
        {
            get { return ((IBatchMeasurementWithAppend) Instance).Append; }
            set { ((IBatchMeasurementWithAppend) Instance).Append = value; }
        }

        /// <summary>
        /// Runs the measurement. This method is applicable to batch measurements.
        /// </summary>
        public bool Start()
        {
            return ((IBatchMeasurement) Instance).Start();
        }

        /// <summary>
        /// Returns true if the measurement passed all limit checks specified in the Limit Checks settings.
        /// For graph limit checks, CurrentDataSet limit checks must also be enabled for the corresponding graph.
        /// </summary>
        public bool PassedLimitChecks
        {
            get { return ((IMeasurement) Instance).PassedLimitChecks; }
        }

        /// <summary>
        /// Determines if the specified measurement will report
        /// a valid status or not.
        /// </summary>
        public bool IsValid
        {
            get { return ((IMeasurement) Instance).IsValid; }
        }

        /// <summary>
        /// Indicates the type of the measurement.
        /// </summary>
        public MeasurementType MeasurementType
        {
            get { return ((IMeasurement) Instance).MeasurementType; }
        }

        /// <summary>
        /// Name of the measurement to be displayed in the measurements list panel.
        /// </summary>
        public string Name
        {
            get { return ((IMeasurement) Instance).Name; }
            set { ((IMeasurement) Instance).Name = value; }
        }

        /// <summary>
        /// File Analysis Settings
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(((IMeasurement) Instance).FileAnalysisSettings); }
        }

        /// <summary>
        /// Controls if the selection control is displayed in the GUI
        /// </summary>
        public bool SelectorVisible
        {
            get { return ((IMeasurement) Instance).SelectorVisible; }
            set { ((IMeasurement) Instance).SelectorVisible = value; }
        }

        /// <summary>
        /// Controls if the datasets grid view control is displayed in the GUI
        /// </summary>
        public bool DataSetsGridVisible
        {
            get { return ((IMeasurement) Instance).DataSetsGridVisible; }
            set { ((IMeasurement) Instance).DataSetsGridVisible = value; }
        }

        /// <summary>
        /// Returns the sequence measurement instance
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(((IMeasurement) Instance).SequenceMeasurement); }
        }

        /// <summary>
        /// Analyzes data files according to the settings
        /// </summary>
        public bool AnalyzeFiles()
        {
            return ((IMeasurement) Instance).AnalyzeFiles();
        }

        /// <summary>
        /// Returns the collection of graphs created for this measurement.
        /// </summary>
        public GraphCollection Graphs
        {
            get { return new GraphCollection(((IMeasurementBase) Instance).Graphs); }
        }

        /// <summary>
        /// Display selected graph by the graph index.
        /// </summary>
        /// <param name="index">0-based index of the graph</param>
        public void ShowGraph(int index)
        {
            ((IMeasurementBase) Instance).ShowGraph(index);
        }

        /// <summary>
        /// Display selected graph by graph's name.
        /// </summary>
        /// <param name="name">Name of the graph. This string is the same as displayed in GUI editor's graph tab.</param>
        public void ShowGraph(string name)
        {
            ((IMeasurementBase) Instance).ShowGraph(name);
        }

        /// <summary>
        /// Show / hide the specified channel from display
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase) Instance).SetDataVisible(dataType, dataIndex, show);
        }

        /// <summary>
        /// Gets current visibility of the data channel
        /// </summary>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase) Instance).GetDataVisible(dataType, dataIndex);
        }

        /// <summary>
        /// Appends notes to the specified data record.
        /// </summary>
        /// <param name="notes">Notes to be added to the data record</param>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase) Instance).SetDataNotes(dataType, dataIndex, notes);
        }

        /// <summary>
        /// Gets previously appended notes for the specified data record
        /// </summary>
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase) Instance).GetDataNotes(dataType, dataIndex);
        }

        /// <summary>
        /// Gets timestamp for the specified data record
        /// </summary>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase) Instance).GetDataTimestamp(dataType, dataIndex);
        }

        /// <summary>
        /// Clears specified data channel
        /// </summary>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase) Instance).ClearData(dataType, dataIndex);
        }

        /// <summary>
        /// Clears all data items
        /// </summary>
        public void ClearData()
        {
            ((IMeasurementBase) Instance).ClearData();
        }

        /// <summary>
        /// Export data from the measurement. 
        /// </summary>
        /// <param name="fileName">Name of file as string.</param>
        /// <param name="numberOfGraphPoints">Format of file in NumberOfGraphPointsType</param>
        /// <param name="appendIfExists">True to append data to existing file. False to overwrite. </param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase) Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// Export data from the measurement.
        /// </summary>
        /// <param name="fileName">Name of file as string.</param>
        /// <param name="numberOfGraphPoints">Format of file in numberOfGraphPointsType</param>
        /// <param name="pointCount">If NumberOfGraphPoints is Specified: number of points to export.</param>
        /// <param name="appendIfExists">True to append data to existing file. False to overwrite. </param>
        /// <remarks>NumberOfGraphPoints.Specified - number of points to export is determined by the pointCount input </remarks>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase) Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// Export data from the measurement.
        /// </summary>
        /// <param name="fileName">Name of file as string.</param>
        /// <param name="settings">Export Settings</param>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase) Instance).ExportData(fileName, settings.Instance);
        }

        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase) Instance).CreateExportSettings());
        }
    }

    /// <summary>
    /// Type continuous_sweep_pilot_generator
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ContinuousSweepPilotGenerator
    {
        internal readonly IContinuousSweepPilotGenerator Instance;

        internal ContinuousSweepPilotGenerator(IContinuousSweepPilotGenerator instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Number of pilot tone sets
        /// </summary>
        public int Iterations
        {
            get { return Instance.Iterations; }
            set { Instance.Iterations = value; }
        }

        public SaveGeneratorFileSettings SaveWaveformFileSettings
        {
            get { return new SaveGeneratorFileSettings(Instance.SaveWaveformFileSettings); }
        }

        /// <summary>
        /// Pre-filter equalization settings
        /// </summary>
        public GenEqSettings EQSettings
        {
            get { return new GenEqSettings(Instance.EQSettings); }
        }

        public Durations Durations
        {
            get { return new Durations(Instance.Durations); }
        }

        public Frequencies Frequencies
        {
            get { return new Frequencies(Instance.Frequencies); }
        }

        public Levels Levels
        {
            get { return new Levels(Instance.Levels); }
        }

        public AudioFileSettings AudioFileSettings
        {
            get { return new AudioFileSettings(Instance.AudioFileSettings); }
        }

        /// <summary>
        /// Save current waveform in GUI
        /// </summary>
        public void SaveWaveform()
        {
            Instance.SaveWaveform();
        }

        /// <summary>
        /// Save current waveform
        /// </summary>
        public void SaveWaveform(string folder, string filename, FileAudioType audioType, WavExportBitDepth bitdepth, bool replaceexisting)
        {
            Instance.SaveWaveform(folder, filename, audioType, bitdepth, replaceexisting);
        }

        /// <summary>
        /// Enables/disables the specified output channel
        /// </summary>
        /// <param name="ch">1-based channel selector</param>
        /// <param name="enabled">True to enable</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Enables/disables the specified output channel
        /// </summary>
        /// <param name="ch">1-based channel selector</param>
        /// <param name="enabled">True to enable</param>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Returns the enablement status as a boolean
        /// </summary>
        /// <param name="ch">1-based channel selector</param>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return Instance.GetChannelEnabled(ch);
        }

        /// <summary>
        /// Returns the enablement status as a boolean
        /// </summary>
        /// <param name="ch">1-based channel selector</param>
        public bool GetChannelEnabled(int ch)
        {
            return Instance.GetChannelEnabled(ch);
        }
    }

    /// <summary>
    /// Type continuous_sweep_results
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ContinuousSweepResults
    {
        internal readonly IContinuousSweepResults Instance;

        internal ContinuousSweepResults(IContinuousSweepResults instance)
        {
            Instance = instance;
        }

        public XYGraph Level
        {
            get { return new XYGraph(Instance.Level); }
        }

        public XYGraph Gain
        {
            get { return new XYGraph(Instance.Gain); }
        }

        public ImpulseResponseGraph ImpulseResponse
        {
            get { return new ImpulseResponseGraph(Instance.ImpulseResponse); }
        }

        public XYGraph GroupDelay
        {
            get { return new XYGraph(Instance.GroupDelay); }
        }

        public XYGraph ThdLevel
        {
            get { return new XYGraph(Instance.ThdLevel); }
        }

        public NormalizedDistortionRatioXYGraph ThdRatio
        {
            get { return new NormalizedDistortionRatioXYGraph(Instance.ThdRatio); }
        }

        public HarmonicXYGraph DistortionProductLevel
        {
            get { return new HarmonicXYGraph(Instance.DistortionProductLevel); }
        }

        public NormalizedHarmonicRatioXYGraph DistortionProductRatio
        {
            get { return new NormalizedHarmonicRatioXYGraph(Instance.DistortionProductRatio); }
        }

        public XYGraph CrosstalkOneChannelUndriven
        {
            get { return new XYGraph(Instance.CrosstalkOneChannelUndriven); }
        }

        public XYGraph CrosstalkOneChannelDriven
        {
            get { return new XYGraph(Instance.CrosstalkOneChannelDriven); }
        }

        public PhaseXYGraph Phase
        {
            get { return new PhaseXYGraph(Instance.Phase); }
        }

        public AcquiredWaveformGraph AcquiredWaveform
        {
            get { return new AcquiredWaveformGraph(Instance.AcquiredWaveform); }
        }

        public RelativeLevelXYGraph RelativeLevel
        {
            get { return new RelativeLevelXYGraph(Instance.RelativeLevel); }
        }

        public DeviationMeterGraph Deviation
        {
            get { return new DeviationMeterGraph(Instance.Deviation); }
        }

        public TimeDomainWithSourceChannel AcquiredCrosstalkWaveformOneChannelDriven
        {
            get { return new TimeDomainWithSourceChannel(Instance.AcquiredCrosstalkWaveformOneChannelDriven); }
        }

        public TimeDomainXYGraph AcquiredCrosstalkWaveformOneChannelUndriven
        {
            get { return new TimeDomainXYGraph(Instance.AcquiredCrosstalkWaveformOneChannelUndriven); }
        }

        public MeterGraph FrequencyShift
        {
            get { return new MeterGraph(Instance.FrequencyShift); }
        }

        public XYGraph ReferenceWaveform
        {
            get { return new XYGraph(Instance.ReferenceWaveform); }
        }

        public XYGraph CrossCorrelation
        {
            get { return new XYGraph(Instance.CrossCorrelation); }
        }

        public XYGraph ThdNLevel
        {
            get { return new XYGraph(Instance.ThdNLevel); }
        }

        public ThdNRatioXyGraph ThdNRatio
        {
            get { return new ThdNRatioXyGraph(Instance.ThdNRatio); }
        }
    }

    /// <summary>
    /// Type continuous_sweep_settings_with_additional_acq_time_base
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ContinuousSweepSettingsWithAdditionalAcqTimeBase
    {
        internal readonly IContinuousSweepSettingsWithAdditionalAcqTimeBase Instance;

        internal ContinuousSweepSettingsWithAdditionalAcqTimeBase(IContinuousSweepSettingsWithAdditionalAcqTimeBase instance)
        {
            Instance = instance;
        }

        public DoubleSetting AdditionalAcquisitionTime
        {
            get { return new DoubleSetting(Instance.AdditionalAcquisitionTime); }
        }

        public TriggerSettings TriggerSettings
        {
            get { return new TriggerSettings(Instance.TriggerSettings); }
        }

        public ContinuousSweepGenerator Generator
        {
            get { return new ContinuousSweepGenerator(Instance.Generator); }
        }

        /// <summary>
        /// Enables the open loop path
        /// </summary>
        public bool OpenLoop
        {
            get { return Instance.OpenLoop; }
            set { Instance.OpenLoop = value; }
        }

        /// <summary>
        /// Frequency error correction enabled
        /// </summary>
        public bool FrequencyCorrectionEnabled
        {
            get { return Instance.FrequencyCorrectionEnabled; }
            set { Instance.FrequencyCorrectionEnabled = value; }
        }

        public bool HasWarnings
        {
            get { return Instance.HasWarnings; }
        }

        public string Warnings
        {
            get { return Instance.Warnings; }
        }
    }

    /// <summary>
    /// Type continuous_sweep_settings_with_crosstalk
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ContinuousSweepSettingsWithCrosstalk
    {
        internal readonly IContinuousSweepSettingsWithCrosstalk Instance;

        internal ContinuousSweepSettingsWithCrosstalk(IContinuousSweepSettingsWithCrosstalk instance)
        {
            Instance = instance;
        }

        public ChirpCrosstalkType CrosstalkType
        {
            get { return Instance.CrosstalkType; }
            set { Instance.CrosstalkType = value; }
        }

        public DoubleSetting ChannelDelay
        {
            get { return new DoubleSetting(Instance.ChannelDelay); }
        }

        public DoubleSetting AdditionalAcquisitionTime
        {
            get { return new DoubleSetting(((IContinuousSweepSettingsWithAdditionalAcqTimeBase) Instance).AdditionalAcquisitionTime); }
        }

        public TriggerSettings TriggerSettings
        {
            get { return new TriggerSettings(((IContinuousSweepSettingsWithAdditionalAcqTimeBase) Instance).TriggerSettings); }
        }

        public ContinuousSweepGenerator Generator
        {
            get { return new ContinuousSweepGenerator(((IContinuousSweepSettingsWithAdditionalAcqTimeBase) Instance).Generator); }
        }

        /// <summary>
        /// Enables the open loop path
        /// </summary>
        public bool OpenLoop
        {
            get { return ((IContinuousSweepSettingsWithAdditionalAcqTimeBase) Instance).OpenLoop; }
            set { ((IContinuousSweepSettingsWithAdditionalAcqTimeBase) Instance).OpenLoop = value; }
        }

        /// <summary>
        /// Frequency error correction enabled
        /// </summary>
        public bool FrequencyCorrectionEnabled
        {
            get { return ((IContinuousSweepSettingsWithAdditionalAcqTimeBase) Instance).FrequencyCorrectionEnabled; }
            set { ((IContinuousSweepSettingsWithAdditionalAcqTimeBase) Instance).FrequencyCorrectionEnabled = value; }
        }

        public bool HasWarnings
        {
            get { return ((IContinuousSweepSettingsWithAdditionalAcqTimeBase) Instance).HasWarnings; }
        }

        public string Warnings
        {
            get { return ((IContinuousSweepSettingsWithAdditionalAcqTimeBase) Instance).Warnings; }
        }

        /// <summary>
        /// THD plus noise measured and shown as extra data set in frequency response measurement
        /// </summary>
        public bool MeasureThdN
        {
            get { return ((IFastFrequencyThdNSettings) Instance).MeasureThdN; }
            set { ((IFastFrequencyThdNSettings) Instance).MeasureThdN = value; }
        }

        public FastFrequencyResponseSweepType SweepType
        {
            get { return ((IFastFrequencyResponseSettings) Instance).SweepType; }
            set { ((IFastFrequencyResponseSettings) Instance).SweepType = value; }
        }

        public FrequencySweepParameters FastSweepGeneratorSettings
        {
            get { return new FrequencySweepParameters(((IFastFrequencyResponseSettings) Instance).FastSweepGeneratorSettings); }
        }

        public bool AutoDelayCompensation
        {
            get { return ((IFastFrequencyResponseSettings) Instance).AutoDelayCompensation; }
            set { ((IFastFrequencyResponseSettings) Instance).AutoDelayCompensation = value; }
        }

        public TimingDistribution DiscardDistribution
        {
            get { return new TimingDistribution(((IFastFrequencyResponseSettings) Instance).DiscardDistribution); }
        }

        /// <summary>
        /// Transition time distribution
        /// </summary>
        public TimingDistribution TransitionDistribution
        {
            get { return new TimingDistribution(((IFastFrequencyResponseSettings) Instance).TransitionDistribution); }
        }

        /// <summary>
        /// Time distribution for measure time
        /// </summary>
        public TimingDistribution MeasureDistribution
        {
            get { return new TimingDistribution(((IFastFrequencyResponseSettings) Instance).MeasureDistribution); }
        }

        /// <summary>
        /// Controls automatic configuration for discard / transition / measurement durations
        /// </summary>
        public bool FastSweepAutoDuration
        {
            get { return ((IFastFrequencyResponseSettings) Instance).FastSweepAutoDuration; }
            set { ((IFastFrequencyResponseSettings) Instance).FastSweepAutoDuration = value; }
        }
    }

    /// <summary>
    /// Type crosstalk_custom_generator
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class CrosstalkCustomGenerator
    {
        internal readonly ICrosstalkCustomGenerator Instance;

        internal CrosstalkCustomGenerator(ICrosstalkCustomGenerator instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// The configuration of the signal generator.
        /// </summary>
        public GeneratorType Type
        {
            get { return ((ISineWithArbGenerator) Instance).Type; }
        }

        /// <summary>
        /// Generator output frequency. Only applicable in Sine/OptimizedMultitone modes.
        /// </summary>
        public DoubleSetting Frequency
        {
            get { return new DoubleSetting(((ISineGenerator) Instance).Frequency); }
        }

        /// <summary>
        /// Turns the output of the generator on or off.
        /// </summary>
        public bool On
        {
            get { return ((ISineGenerator) Instance).On; }
            set { ((ISineGenerator) Instance).On = value; }
        }

        /// <summary>
        /// Generator output implementation. DiscreteSine/Multitone use a digital signal generator (if availble),
        /// and Flat uses a DAC that can produce flat output levels at a slower sample rate. Only applicable in Sine/OptimizedMultitone modes.
        /// </summary>
        public AnalogSineGeneratorMode AnalogSineMode
        {
            get { return ((ISineGenerator) Instance).AnalogSineMode; }
            set { ((ISineGenerator) Instance).AnalogSineMode = value; }
        }

        /// <summary>
        /// Controls the the frequency tuning algorithm. Only applicable in Sine/OptimizedMultitone modes.
        /// </summary>
        public bool PrecisionTune
        {
            get { return ((ISineGenerator) Instance).PrecisionTune; }
            set { ((ISineGenerator) Instance).PrecisionTune = value; }
        }

        /// <summary>
        /// Output level controls for each channel.
        /// </summary>
        public GeneratorLevels Levels
        {
            get { return new GeneratorLevels(((IGenerator) Instance).Levels); }
        }

        /// <summary>
        /// Enables/disables the specified output channel
        /// </summary>
        /// <param name="ch">1-based channel selector</param>
        /// <param name="enabled">True to enable</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            ((IGenerator) Instance).SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Enables/disables the specified output channel
        /// </summary>
        /// <param name="ch">1-based channel selector</param>
        /// <param name="enabled">True to enable</param>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((IGenerator) Instance).SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Returns the enablement status as a boolean
        /// </summary>
        /// <param name="ch">1-based channel selector</param>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return ((IGenerator) Instance).GetChannelEnabled(ch);
        }

        /// <summary>
        /// Returns the enablement status as a boolean
        /// </summary>
        /// <param name="ch">1-based channel selector</param>
        public bool GetChannelEnabled(int ch)
        {
            return ((IGenerator) Instance).GetChannelEnabled(ch);
        }

        /// <summary>
        /// Settings used by the <see cref="IArbitraryGenerator.LoadWaveformFile"></see>.
        /// Use these settings to customize the behavior of the LoadWaveformFile command.
        /// </summary>
        public WaveformFileSettings WaveformFileSettings
        {
            get { return new WaveformFileSettings(((IArbitraryGenerator) Instance).WaveformFileSettings); }
        }

        /// <summary>
        /// Loads the waveform file specified by the parameter into memory layout table.
        /// </summary>
        /// <param name="fileName">Filename of the waveform. This can be a drive path or UNC path</param>
        public void LoadWaveformFile(string fileName)
        {
            ((IArbitraryGenerator) Instance).LoadWaveformFile(fileName);
        }

        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            ((IArbitraryGenerator) Instance).LoadWaveformFile(fileName, replaceIfExists);
        }

        /// <summary>
        /// Selects a waveform to be played from the layout table. This string is case sensitive.
        /// </summary>
        public string Waveform
        {
            get { return ((IWaveformGenerator) Instance).Waveform; }
            set { ((IWaveformGenerator) Instance).Waveform = value; }
        }

        /// <summary>
        /// Returns array of current waveform names from the layout table
        /// </summary>
        public string[] WaveformNames
        {
            get { return ((IWaveformGenerator) Instance).WaveformNames; }
        }
    }

    /// <summary>
    /// Type crosstalk_custom_measurement
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class CrosstalkCustomMeasurement
    {
        internal readonly ICrosstalkCustomMeasurement Instance;

        internal CrosstalkCustomMeasurement(ICrosstalkCustomMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// ranges available for analog inputs 1 and 2.
        /// </summary>
        public AnalogInputRanges AnalogInputRanges
        {
            get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
        }

        /// <summary>
        /// Settings for the generator.
        /// </summary>
        public CrosstalkCustomGenerator Generator
        {
            get { return new CrosstalkCustomGenerator(Instance.Generator); }
        }

        public MeterGraph Crosstalk
        {
            get { return new MeterGraph(Instance.Crosstalk); }
        }

        public CrosstalkCustomSettlingParametersCollection Settling
        {
            get { return new CrosstalkCustomSettlingParametersCollection(Instance.Settling); }
        }

        /// <summary>
        /// Returns true if the measurement passed all limit checks specified in the Limit Checks settings.
        /// For graph limit checks, CurrentDataSet limit checks must also be enabled for the corresponding graph.
        /// </summary>
        public bool PassedLimitChecks
        {
            get { return ((IMeasurement) Instance).PassedLimitChecks; }
        }

        /// <summary>
        /// Determines if the specified measurement will report
        /// a valid status or not.
        /// </summary>
        public bool IsValid
        {
            get { return ((IMeasurement) Instance).IsValid; }
        }

        /// <summary>
        /// Indicates the type of the measurement.
        /// </summary>
        public MeasurementType MeasurementType
        {
            get { return ((IMeasurement) Instance).MeasurementType; }
        }

        /// <summary>
        /// Name of the measurement to be displayed in the measurements list panel.
        /// </summary>
        public string Name
        {
            get { return ((IMeasurement) Instance).Name; }
            set { ((IMeasurement) Instance).Name = value; }
        }

        /// <summary>
        /// File Analysis Settings
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(((IMeasurement) Instance).FileAnalysisSettings); }
        }

        /// <summary>
        /// Controls if the selection control is displayed in the GUI
        /// </summary>
        public bool SelectorVisible
        {
            get { return ((IMeasurement) Instance).SelectorVisible; }
            set { ((IMeasurement) Instance).SelectorVisible = value; }
        }

        /// <summary>
        /// Controls if the datasets grid view control is displayed in the GUI
        /// </summary>
        public bool DataSetsGridVisible
        {
            get { return ((IMeasurement) Instance).DataSetsGridVisible; }
            set { ((IMeasurement) Instance).DataSetsGridVisible = value; }
        }

        /// <summary>
        /// Returns the sequence measurement instance
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(((IMeasurement) Instance).SequenceMeasurement); }
        }

        /// <summary>
        /// Analyzes data files according to the settings
        /// </summary>
        public bool AnalyzeFiles()
        {
            return ((IMeasurement) Instance).AnalyzeFiles();
        }

        /// <summary>
        /// Returns the collection of graphs created for this measurement.
        /// </summary>
        public GraphCollection Graphs
        {
            get { return new GraphCollection(((IMeasurementBase) Instance).Graphs); }
        }

        /// <summary>
        /// Display selected graph by the graph index.
        /// </summary>
        /// <param name="index">0-based index of the graph</param>
        public void ShowGraph(int index)
        {
            ((IMeasurementBase) Instance).ShowGraph(index);
        }

        /// <summary>
        /// Display selected graph by graph's name.
        /// </summary>
        /// <param name="name">Name of the graph. This string is the same as displayed in GUI editor's graph tab.</param>
        public void ShowGraph(string name)
        {
            ((IMeasurementBase) Instance).ShowGraph(name);
        }

        /// <summary>
        /// Show / hide the specified channel from display
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase) Instance).SetDataVisible(dataType, dataIndex, show);
        }

        /// <summary>
        /// Gets current visibility of the data channel
        /// </summary>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase) Instance).GetDataVisible(dataType, dataIndex);
        }

        /// <summary>
        /// Appends notes to the specified data record.
        /// </summary>
        /// <param name="notes">Notes to be added to the data record</param>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase) Instance).SetDataNotes(dataType, dataIndex, notes);
        }

        /// <summary>
        /// Gets previously appended notes for the specified data record
        /// </summary>
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase) Instance).GetDataNotes(dataType, dataIndex);
        }

        /// <summary>
        /// Gets timestamp for the specified data record
        /// </summary>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase) Instance).GetDataTimestamp(dataType, dataIndex);
        }

        /// <summary>
        /// Clears specified data channel
        /// </summary>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase) Instance).ClearData(dataType, dataIndex);
        }

        /// <summary>
        /// Clears all data items
        /// </summary>
        public void ClearData()
        {
            ((IMeasurementBase) Instance).ClearData();
        }

        /// <summary>
        /// Export data from the measurement. 
        /// </summary>
        /// <param name="fileName">Name of file as string.</param>
        /// <param name="numberOfGraphPoints">Format of file in NumberOfGraphPointsType</param>
        /// <param name="appendIfExists">True to append data to existing file. False to overwrite. </param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase) Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// Export data from the measurement.
        /// </summary>
        /// <param name="fileName">Name of file as string.</param>
        /// <param name="numberOfGraphPoints">Format of file in numberOfGraphPointsType</param>
        /// <param name="pointCount">If NumberOfGraphPoints is Specified: number of points to export.</param>
        /// <param name="appendIfExists">True to append data to existing file. False to overwrite. </param>
        /// <remarks>NumberOfGraphPoints.Specified - number of points to export is determined by the pointCount input </remarks>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase) Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// Export data from the measurement.
        /// </summary>
        /// <param name="fileName">Name of file as string.</param>
        /// <param name="settings">Export Settings</param>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase) Instance).ExportData(fileName, settings.Instance);
        }

        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase) Instance).CreateExportSettings());
        }
    }

    /// <summary>
    /// Type crosstalk_custom_settling_parameters_collection
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class CrosstalkCustomSettlingParametersCollection
    {
        internal readonly ICrosstalkCustomSettlingParametersCollection Instance;

        internal CrosstalkCustomSettlingParametersCollection(ICrosstalkCustomSettlingParametersCollection instance)
        {
            Instance = instance;
        }

        public SettlingParameters Crosstalk
        {
            get { return new SettlingParameters(Instance.Crosstalk); }
        }
    }
}
