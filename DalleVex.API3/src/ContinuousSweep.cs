/*
 * Exposes one continuous-sweep measurement to COM clients as a single flat object, forwarding
 * every member to an internal measurement. The same wrapped object is viewed through several
 * interfaces: its own for EQ, nested sweep, generators and Generate, then settings views for
 * crosstalk, acquisition timing and fast frequency response. Further views cover the result
 * graphs, bench-mode running and error state, and base measurement data handling and export.
 * Nested settings and graphs come back as new wrapper objects on each read, and enums cross
 * between the API3 and API types by numeric cast. No state is held here beyond the wrapped object.
 */
using System;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class ContinuousSweep
    {
        internal DalleVex.API.IContinuousSweep Instance { get; private set; }
        /// <summary>
        /// Only code in this assembly can build one, so COM clients obtain it from other objects
        /// rather than creating it. Every member depends on the object passed in here, which is
        /// never replaced.
        /// </summary>
        internal ContinuousSweep(DalleVex.API.IContinuousSweep instance) { this.Instance = instance; }
        /// <summary>
        /// Getters like this one create a new wrapper on every read. The wrapper forwards to the
        /// returned object, so changes made through it act on that object and not on any field of
        /// this class.
        /// </summary>
        public GenEqSettings EQSettings { get { return new GenEqSettings(this.Instance.EQSettings); } }
        public NestedSweepSettings NestedSweep { get { return new NestedSweepSettings(this.Instance.NestedSweep); } }
        public ContinuousSweepPilotGenerator GeneratorWithPilot { get { return new ContinuousSweepPilotGenerator(this.Instance.GeneratorWithPilot); } }
        public void Generate() { this.Instance.Generate(); }
        /// <summary>
        /// CrosstalkType and ChannelDelay come from the crosstalk settings view. The enum is
        /// converted numerically both ways, so undefined values are neither rejected nor remapped
        /// here.
        /// </summary>
        public ChirpCrosstalkType CrosstalkType {
            get { return (ChirpCrosstalkType)((DalleVex.API.IContinuousSweepSettingsWithCrosstalk)this.Instance).CrosstalkType;}
            set { ((DalleVex.API.IContinuousSweepSettingsWithCrosstalk)this.Instance).CrosstalkType = (DalleVex.API.ChirpCrosstalkType)value;}
        }
        public DoubleSetting ChannelDelay { get { return new DoubleSetting(((DalleVex.API.IContinuousSweepSettingsWithCrosstalk)this.Instance).ChannelDelay); } }
        /// <summary>
        /// AdditionalAcquisitionTime, TriggerSettings, OpenLoop, FrequencyCorrectionEnabled and
        /// both warning members use the additional-acquisition-time settings view, cast on each
        /// call.
        /// </summary>
        public DoubleSetting AdditionalAcquisitionTime { get { return new DoubleSetting(((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).AdditionalAcquisitionTime); } }
        public TriggerSettings TriggerSettings { get { return new TriggerSettings(((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).TriggerSettings); } }
        /// <summary>
        /// Generator is read from the wrapped measurement's own interface rather than from a cast
        /// view, and it is wrapped as a ContinuousSweepGenerator.
        /// </summary>
        public ContinuousSweepGenerator Generator { get { return new ContinuousSweepGenerator(this.Instance.Generator); } }
        public bool OpenLoop {
            get { return ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).OpenLoop;}
            set { ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).OpenLoop = value;}
        }
        public bool FrequencyCorrectionEnabled {
            get { return ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).FrequencyCorrectionEnabled;}
            set { ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).FrequencyCorrectionEnabled = value;}
        }
        /// <summary>
        /// HasWarnings and Warnings are read-only and forwarded on every read. Nothing is cached
        /// here.
        /// </summary>
        public bool HasWarnings { get { return ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).HasWarnings; } }
        public string Warnings { get { return ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase)this.Instance).Warnings; } }
        /// <summary>
        /// MeasureThdN is the only member that uses the IFastFrequencyThdNSettings view.
        /// </summary>
        public bool MeasureThdN {
            get { return ((DalleVex.API.IFastFrequencyThdNSettings)this.Instance).MeasureThdN;}
            set { ((DalleVex.API.IFastFrequencyThdNSettings)this.Instance).MeasureThdN = value;}
        }
        /// <summary>
        /// SweepType, FastSweepGeneratorSettings, AutoDelayCompensation, the three timing
        /// distributions and FastSweepAutoDuration share the fast-frequency-response settings view.
        /// SweepType converts its enum numerically in both directions.
        /// </summary>
        public FastFrequencyResponseSweepType SweepType {
            get { return (FastFrequencyResponseSweepType)((DalleVex.API.IFastFrequencyResponseSettings)this.Instance).SweepType;}
            set { ((DalleVex.API.IFastFrequencyResponseSettings)this.Instance).SweepType = (DalleVex.API.FastFrequencyResponseSweepType)value;}
        }
        public FrequencySweepParameters FastSweepGeneratorSettings { get { return new FrequencySweepParameters(((DalleVex.API.IFastFrequencyResponseSettings)this.Instance).FastSweepGeneratorSettings); } }
        public bool AutoDelayCompensation {
            get { return ((DalleVex.API.IFastFrequencyResponseSettings)this.Instance).AutoDelayCompensation;}
            set { ((DalleVex.API.IFastFrequencyResponseSettings)this.Instance).AutoDelayCompensation = value;}
        }
        /// <summary>
        /// DiscardDistribution, TransitionDistribution and MeasureDistribution each wrap a separate
        /// property of that view in a new TimingDistribution on every read.
        /// </summary>
        public TimingDistribution DiscardDistribution { get { return new TimingDistribution(((DalleVex.API.IFastFrequencyResponseSettings)this.Instance).DiscardDistribution); } }
        public TimingDistribution TransitionDistribution { get { return new TimingDistribution(((DalleVex.API.IFastFrequencyResponseSettings)this.Instance).TransitionDistribution); } }
        public TimingDistribution MeasureDistribution { get { return new TimingDistribution(((DalleVex.API.IFastFrequencyResponseSettings)this.Instance).MeasureDistribution); } }
        public bool FastSweepAutoDuration {
            get { return ((DalleVex.API.IFastFrequencyResponseSettings)this.Instance).FastSweepAutoDuration;}
            set { ((DalleVex.API.IFastFrequencyResponseSettings)this.Instance).FastSweepAutoDuration = value;}
        }

        /// <summary>
        /// The result graphs below are all read-only and all come from the results view. Each read
        /// creates a new wrapper of the graph type that matches that result.
        /// </summary>
        public XYGraph Level { get { return new XYGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).Level); } }
        public XYGraph Gain { get { return new XYGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).Gain); } }
        public ImpulseResponseGraph ImpulseResponse { get { return new ImpulseResponseGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).ImpulseResponse); } }
        public XYGraph GroupDelay { get { return new XYGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).GroupDelay); } }
        public XYGraph ThdLevel { get { return new XYGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).ThdLevel); } }
        public NormalizedDistortionRatioXYGraph ThdRatio { get { return new NormalizedDistortionRatioXYGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).ThdRatio); } }
        public HarmonicXYGraph DistortionProductLevel { get { return new HarmonicXYGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).DistortionProductLevel); } }
        public NormalizedHarmonicRatioXYGraph DistortionProductRatio { get { return new NormalizedHarmonicRatioXYGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).DistortionProductRatio); } }
        public XYGraph CrosstalkOneChannelUndriven { get { return new XYGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).CrosstalkOneChannelUndriven); } }
        public XYGraph CrosstalkOneChannelDriven { get { return new XYGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).CrosstalkOneChannelDriven); } }
        public PhaseXYGraph Phase { get { return new PhaseXYGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).Phase); } }
        public AcquiredWaveformGraph AcquiredWaveform { get { return new AcquiredWaveformGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).AcquiredWaveform); } }
        public RelativeLevelXYGraph RelativeLevel { get { return new RelativeLevelXYGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).RelativeLevel); } }
        public DeviationMeterGraph Deviation { get { return new DeviationMeterGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).Deviation); } }
        /// <summary>
        /// The driven and undriven crosstalk waveforms use different wrapper types:
        /// TimeDomainWithSourceChannel for the driven one and TimeDomainXYGraph for the undriven
        /// one.
        /// </summary>
        public TimeDomainWithSourceChannel AcquiredCrosstalkWaveformOneChannelDriven { get { return new TimeDomainWithSourceChannel(((DalleVex.API.IContinuousSweepResults)this.Instance).AcquiredCrosstalkWaveformOneChannelDriven); } }
        public TimeDomainXYGraph AcquiredCrosstalkWaveformOneChannelUndriven { get { return new TimeDomainXYGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).AcquiredCrosstalkWaveformOneChannelUndriven); } }
        public MeterGraph FrequencyShift { get { return new MeterGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).FrequencyShift); } }
        public XYGraph ReferenceWaveform { get { return new XYGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).ReferenceWaveform); } }
        public XYGraph CrossCorrelation { get { return new XYGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).CrossCorrelation); } }
        public XYGraph ThdNLevel { get { return new XYGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).ThdNLevel); } }
        public ThdNRatioXyGraph ThdNRatio { get { return new ThdNRatioXyGraph(((DalleVex.API.IContinuousSweepResults)this.Instance).ThdNRatio); } }

        /// <summary>
        /// These four settings come from the measurement-settings view. ContinuousSweepGenerator
        /// exposes members with the same names, but each class reads them from its own wrapped
        /// object.
        /// </summary>
        public DoubleSetting StartFrequency { get { return new DoubleSetting(((DalleVex.API.IContinuousSweepMeasurementSettings)this.Instance).StartFrequency); } }
        public DoubleSetting StopFrequency { get { return new DoubleSetting(((DalleVex.API.IContinuousSweepMeasurementSettings)this.Instance).StopFrequency); } }
        public DoubleSetting Duration { get { return new DoubleSetting(((DalleVex.API.IContinuousSweepMeasurementSettings)this.Instance).Duration); } }
        public DoubleSetting PreMeasurementDelay { get { return new DoubleSetting(((DalleVex.API.IContinuousSweepMeasurementSettings)this.Instance).PreMeasurementDelay); } }
        /// <summary>
        /// Append and Repeat are writable flags on the bench-mode view, while IsStarted, HasError,
        /// LastErrorCode, LastErrorMessage and Function are read-only. LastErrorCode is returned as
        /// the API-namespace APError, not converted to an API3 enum like the others.
        /// </summary>
        public bool Append { get { return ((DalleVex.API.IBenchModeMeasurement)this.Instance).Append; } set { ((DalleVex.API.IBenchModeMeasurement)this.Instance).Append = value; } }
        public bool Repeat { get { return ((DalleVex.API.IBenchModeMeasurement)this.Instance).Repeat; } set { ((DalleVex.API.IBenchModeMeasurement)this.Instance).Repeat = value; } }
        public bool IsStarted { get { return ((DalleVex.API.IBenchModeMeasurement)this.Instance).IsStarted; } }
        public bool HasError { get { return ((DalleVex.API.IBenchModeMeasurement)this.Instance).HasError; } }
        public DalleVex.API.APError LastErrorCode { get { return ((DalleVex.API.IBenchModeMeasurement)this.Instance).LastErrorCode; } }
        public string LastErrorMessage { get { return ((DalleVex.API.IBenchModeMeasurement)this.Instance).LastErrorMessage; } }
        public BenchTestFunction Function { get { return (BenchTestFunction)((DalleVex.API.IBenchModeMeasurement)this.Instance).Function; } }
        /// <summary>
        /// Start, Analyze, Stop and Show forward directly to the wrapped object. This class imposes
        /// no call order and keeps no running state of its own, and IsStarted is read from the
        /// wrapped object.
        /// </summary>
        public void Start() { ((DalleVex.API.IBenchModeMeasurement)this.Instance).Start(); }
        public void Analyze() { ((DalleVex.API.IBenchModeMeasurement)this.Instance).Analyze(); }
        public void Stop() { ((DalleVex.API.IBenchModeMeasurement)this.Instance).Stop(); }
        public void Show() { ((DalleVex.API.IBenchModeMeasurement)this.Instance).Show(); }

        /// <summary>
        /// Graphs, ShowGraph and the data members below use the base measurement view. ShowGraph
        /// can pick a graph either by position or by name.
        /// </summary>
        public GraphCollection Graphs { get { return new GraphCollection(((DalleVex.API.IMeasurementBase)this.Instance).Graphs); } }
        public void ShowGraph(int index) { ((DalleVex.API.IMeasurementBase)this.Instance).ShowGraph(index); }
        public void ShowGraph(string name) { ((DalleVex.API.IMeasurementBase)this.Instance).ShowGraph(name); }
        /// <summary>
        /// Each data member addresses one data set by a SourceDataType, converted numerically, plus
        /// an index. The ClearData overload with no arguments forwards to the parameterless
        /// overload instead.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { ((DalleVex.API.IMeasurementBase)this.Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show); }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return ((DalleVex.API.IMeasurementBase)this.Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { ((DalleVex.API.IMeasurementBase)this.Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes); }
        public string GetDataNotes(SourceDataType dataType, int dataIndex) { return ((DalleVex.API.IMeasurementBase)this.Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return ((DalleVex.API.IMeasurementBase)this.Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ClearData(SourceDataType dataType, int dataIndex) { ((DalleVex.API.IMeasurementBase)this.Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ClearData() { ((DalleVex.API.IMeasurementBase)this.Instance).ClearData(); }
        /// <summary>
        /// The first two ExportData overloads differ only in the extra pointCount argument, and
        /// NumberOfGraphPoints is converted numerically.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { ((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists); }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { ((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists); }
        /// <summary>
        /// settings is unwrapped to its Instance, so a null settings throws NullReferenceException
        /// here, before any call reaches the wrapped measurement. Build one with
        /// CreateExportSettings, adjust it, then pass it in.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings) { ((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, settings.Instance); }
        /// <summary>
        /// Returns a new wrapper around the export-settings object that the wrapped measurement
        /// creates, ready for the ExportData overload above.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(((DalleVex.API.IMeasurementBase)this.Instance).CreateExportSettings()); }
    }
}
