/*
 * Exposes a transfer-function measurement to COM clients by wrapping an APAPI.ITransferFunction
 * and forwarding every property read, property write and method call to it unchanged. Plain values
 * and enums pass straight through. Sub-objects such as the generator, nested sweep, trigger level,
 * save settings and each result graph come back inside a new wrapper built on every property read.
 * The class keeps no state beyond the wrapped instance, so all settings, results, run state and
 * error information live in the underlying object. Members are grouped by the API interfaces they
 * mirror: settings, results, bench-mode control and general data handling.
 */
using System;
using System.Runtime.InteropServices;
using APAPI = DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// ComVisible with an AutoDual class interface makes COM generate a dual interface from the
    /// public members. Their order and signatures are what early-bound COM callers bind to, so
    /// adding, removing or reordering public members changes that interface.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TransferFunction
    {
        /// <summary>
        /// The wrapped API object. It is internal, so it stays out of the COM interface, and
        /// read-only, so a wrapper stays tied to one instance for its whole life.
        /// </summary>
        internal APAPI.ITransferFunction Instance { get; }

        /// <summary>
        /// Internal, and there is no public parameterless constructor, so COM clients cannot create
        /// this class and only code in this assembly can wrap an instance. The argument is stored
        /// without a null check; with null, every later member access throws
        /// NullReferenceException.
        /// </summary>
        internal TransferFunction(APAPI.ITransferFunction instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Each read builds a new TransferFunctionGenerator around whatever the instance returns.
        /// Two reads therefore give distinct wrapper objects, so callers should not compare them by
        /// reference. NestedSweep and the other wrapper-returning properties behave the same way.
        /// </summary>
        public TransferFunctionGenerator Generator
        {
            get { return new TransferFunctionGenerator(this.Instance.Generator); }
        }

        public NestedSweepSettings NestedSweep
        {
            get { return new NestedSweepSettings(this.Instance.NestedSweep); }
        }

        /// <summary>
        /// Forwards directly with no try/catch, so any exception from the instance reaches the
        /// caller unchanged.
        /// </summary>
        public void Generate()
        {
            this.Instance.Generate();
        }

        #region ITransferFunctionSettings

        /// <summary>
        /// None of the settings below check ranges or values here. Any validation or rejection of,
        /// for example, Averages or MatchTimeout comes from the wrapped object.
        /// </summary>
        public APAPI.FFTLength FFTLength
        {
            get { return this.Instance.FFTLength; }
            set { this.Instance.FFTLength = value; }
        }

        public int Averages
        {
            get { return this.Instance.Averages; }
            set { this.Instance.Averages = value; }
        }

        public APAPI.TransferFunctionOverlapPercent OverlapPercent
        {
            get { return this.Instance.OverlapPercent; }
            set { this.Instance.OverlapPercent = value; }
        }

        public APAPI.WindowType WindowType
        {
            get { return this.Instance.WindowType; }
            set { this.Instance.WindowType = value; }
        }

        public APAPI.InputChannelIndex MatchChannel
        {
            get { return this.Instance.MatchChannel; }
            set { this.Instance.MatchChannel = value; }
        }

        public APAPI.TelviRixInputSelection MatchInput
        {
            get { return this.Instance.MatchInput; }
            set { this.Instance.MatchInput = value; }
        }

        public APAPI.TransferFunctionSignalMatchConfidence Match
        {
            get { return this.Instance.Match; }
            set { this.Instance.Match = value; }
        }

        public double MatchTimeout
        {
            get { return this.Instance.MatchTimeout; }
            set { this.Instance.MatchTimeout = value; }
        }

        public APAPI.TransferFunctionTriggerType Trigger
        {
            get { return this.Instance.Trigger; }
            set { this.Instance.Trigger = value; }
        }

        public APAPI.TelviRixInputSelection TriggerInput
        {
            get { return this.Instance.TriggerInput; }
            set { this.Instance.TriggerInput = value; }
        }

        /// <summary>
        /// Unlike the neighbouring trigger settings, this has no setter. The level is reachable
        /// only through a DoubleSetting built around the instance's TriggerLevel, created anew on
        /// each read.
        /// </summary>
        public DoubleSetting TriggerLevel
        {
            get { return new DoubleSetting(this.Instance.TriggerLevel); }
        }

        public APAPI.LevelSlopeType LevelTriggerSlope
        {
            get { return this.Instance.LevelTriggerSlope; }
            set { this.Instance.LevelTriggerSlope = value; }
        }

        public APAPI.InputChannelIndex TriggerChannel
        {
            get { return this.Instance.TriggerChannel; }
            set { this.Instance.TriggerChannel = value; }
        }

        public double TriggerTimeout
        {
            get { return this.Instance.TriggerTimeout; }
            set { this.Instance.TriggerTimeout = value; }
        }

        public APAPI.TransferFunctionCalculationMode CalculationMode
        {
            get { return this.Instance.CalculationMode; }
            set { this.Instance.CalculationMode = value; }
        }

        /// <summary>
        /// A free string rather than an enum. ReferenceTypes lists the names the instance reports,
        /// but the setter passes any string through without checking it against that list.
        /// </summary>
        public string ReferenceType
        {
            get { return this.Instance.ReferenceType; }
            set { this.Instance.ReferenceType = value; }
        }

        /// <summary>
        /// Both arrays are returned exactly as the instance supplies them; this class neither
        /// copies nor filters them.
        /// </summary>
        public string[] ReferenceTypes
        {
            get { return this.Instance.ReferenceTypes; }
        }

        public string[] ReferenceWaveforms
        {
            get { return this.Instance.ReferenceWaveforms; }
        }

        public APAPI.OutputChannelIndex GeneratorReferenceChannel
        {
            get { return this.Instance.GeneratorReferenceChannel; }
            set { this.Instance.GeneratorReferenceChannel = value; }
        }

        public APAPI.InputChannelIndex ReferenceInputChannel
        {
            get { return this.Instance.ReferenceInputChannel; }
            set { this.Instance.ReferenceInputChannel = value; }
        }

        public APAPI.TelviRixInputSelection ReferenceInput
        {
            get { return this.Instance.ReferenceInput; }
            set { this.Instance.ReferenceInput = value; }
        }

        public APAPI.TransferFunctionTimeAlignType TimeAlign
        {
            get { return this.Instance.TimeAlign; }
            set { this.Instance.TimeAlign = value; }
        }

        public APAPI.InputChannelIndex TimeAlignChannel
        {
            get { return this.Instance.TimeAlignChannel; }
            set { this.Instance.TimeAlignChannel = value; }
        }

        public APAPI.TelviRixInputSelection TimeAlignInput
        {
            get { return this.Instance.TimeAlignInput; }
            set { this.Instance.TimeAlignInput = value; }
        }

        /// <summary>
        /// Two separate save-settings objects: this one for the acquisition and the next one for
        /// the impulse response. Each is wrapped anew on every read.
        /// </summary>
        public SaveAcquisitionToFileSettings SaveToFileSettings
        {
            get { return new SaveAcquisitionToFileSettings(this.Instance.SaveToFileSettings); }
        }

        public SaveAcquisitionToFileSettings SaveImpulseResponseToFileSettings
        {
            get { return new SaveAcquisitionToFileSettings(this.Instance.SaveImpulseResponseToFileSettings); }
        }

        /// <summary>
        /// FrequencyResolution and AcquisitionLength have no setters and are not computed in this
        /// class. Each read asks the instance again.
        /// </summary>
        public double FrequencyResolution
        {
            get { return this.Instance.FrequencyResolution; }
        }

        public double AcquisitionLength
        {
            get { return this.Instance.AcquisitionLength; }
        }

        /// <summary>
        /// Both arguments are passed through unchanged. What replaceIfExists replaces, and how a
        /// missing file is reported, is decided by the instance.
        /// </summary>
        public void LoadReferenceWaveformFile(string fileName, bool replaceIfExists)
        {
            this.Instance.LoadReferenceWaveformFile(fileName, replaceIfExists);
        }

        #endregion

        #region ITransferFunctionResults

        /// <summary>
        /// Every result property wraps the instance's graph in a new object per read. Delay uses
        /// MeterGraph, ImpulseResponse a WaveformDataGraph, AcquiredWaveform an
        /// AcquiredWaveformGraph, FrfPhaseSpectrum its own type, and the rest XYGraph.
        /// </summary>
        public XYGraph FFTSpectrum
        {
            get { return new XYGraph(this.Instance.FFTSpectrum); }
        }

        public XYGraph FFTSpectrumReference
        {
            get { return new XYGraph(this.Instance.FFTSpectrumReference); }
        }

        public XYGraph AmplitudeSpectralDensity
        {
            get { return new XYGraph(this.Instance.AmplitudeSpectralDensity); }
        }

        public XYGraph AmplitudeSpectralDensityReference
        {
            get { return new XYGraph(this.Instance.AmplitudeSpectralDensityReference); }
        }

        public XYGraph PowerSpectralDensity
        {
            get { return new XYGraph(this.Instance.PowerSpectralDensity); }
        }

        public XYGraph PowerSpectralDensityReference
        {
            get { return new XYGraph(this.Instance.PowerSpectralDensityReference); }
        }

        public WaveformDataGraph ImpulseResponse
        {
            get { return new WaveformDataGraph(this.Instance.ImpulseResponse); }
        }

        public AcquiredWaveformGraph AcquiredWaveform
        {
            get { return new AcquiredWaveformGraph(this.Instance.AcquiredWaveform); }
        }

        /// <summary>
        /// Returns a graph. It is distinct from ReferenceWaveforms in the settings region, which
        /// returns names as strings.
        /// </summary>
        public XYGraph ReferenceWaveform
        {
            get { return new XYGraph(this.Instance.ReferenceWaveform); }
        }

        public MeterGraph Delay
        {
            get { return new MeterGraph(this.Instance.Delay); }
        }

        public XYGraph FrfMagnitudeSpectrum
        {
            get { return new XYGraph(this.Instance.FrfMagnitudeSpectrum); }
        }

        public FrfPhaseSpectrum FrfPhaseSpectrum
        {
            get { return new FrfPhaseSpectrum(this.Instance.FrfPhaseSpectrum); }
        }

        public XYGraph FrfRealSpectrum
        {
            get { return new XYGraph(this.Instance.FrfRealSpectrum); }
        }

        public XYGraph FrfImaginarySpectrum
        {
            get { return new XYGraph(this.Instance.FrfImaginarySpectrum); }
        }

        public XYGraph Coherence
        {
            get { return new XYGraph(this.Instance.Coherence); }
        }

        public XYGraph Correlation
        {
            get { return new XYGraph(this.Instance.Correlation); }
        }

        #endregion

        #region IBenchModeMeasurement

        public bool Append
        {
            get { return this.Instance.Append; }
            set { this.Instance.Append = value; }
        }

        public bool Repeat
        {
            get { return this.Instance.Repeat; }
            set { this.Instance.Repeat = value; }
        }

        /// <summary>
        /// IsStarted, HasError, LastErrorCode and LastErrorMessage are read-only pass-throughs.
        /// Because this class keeps no status of its own, they are the only view of the instance's
        /// run and error state.
        /// </summary>
        public bool IsStarted
        {
            get { return this.Instance.IsStarted; }
        }

        public bool HasError
        {
            get { return this.Instance.HasError; }
        }

        public APAPI.APError LastErrorCode
        {
            get { return this.Instance.LastErrorCode; }
        }

        public string LastErrorMessage
        {
            get { return this.Instance.LastErrorMessage; }
        }

        public APAPI.BenchTestFunction Function
        {
            get { return this.Instance.Function; }
        }

        /// <summary>
        /// No order between Start, Analyze and Stop is enforced here. Each call goes straight to
        /// the instance, which decides what an out-of-order call does.
        /// </summary>
        public void Start()
        {
            this.Instance.Start();
        }

        public void Analyze()
        {
            this.Instance.Analyze();
        }

        public void Stop()
        {
            this.Instance.Stop();
        }

        public void Show()
        {
            this.Instance.Show();
        }

        #endregion

        #region IMeasurementBase

        public GraphCollection Graphs
        {
            get { return new GraphCollection(this.Instance.Graphs); }
        }

        /// <summary>
        /// One overload selects a graph by position and the other by name. Both forward unchanged,
        /// so an out-of-range index or unknown name is handled by the instance.
        /// </summary>
        public void ShowGraph(int index)
        {
            this.Instance.ShowGraph(index);
        }

        public void ShowGraph(string name)
        {
            this.Instance.ShowGraph(name);
        }

        /// <summary>
        /// The Set/Get visibility, notes, timestamp and single-set ClearData members all address
        /// one data set by the same (dataType, dataIndex) pair, passed through unchanged.
        /// </summary>
        public void SetDataVisible(APAPI.SourceDataType dataType, int dataIndex, bool show)
        {
            this.Instance.SetDataVisible(dataType, dataIndex, show);
        }

        public bool GetDataVisible(APAPI.SourceDataType dataType, int dataIndex)
        {
            return this.Instance.GetDataVisible(dataType, dataIndex);
        }

        public void SetDataNotes(APAPI.SourceDataType dataType, int dataIndex, string notes)
        {
            this.Instance.SetDataNotes(dataType, dataIndex, notes);
        }

        public string GetDataNotes(APAPI.SourceDataType dataType, int dataIndex)
        {
            return this.Instance.GetDataNotes(dataType, dataIndex);
        }

        public DateTime GetDataTimestamp(APAPI.SourceDataType dataType, int dataIndex)
        {
            return this.Instance.GetDataTimestamp(dataType, dataIndex);
        }

        public void ClearData(APAPI.SourceDataType dataType, int dataIndex)
        {
            this.Instance.ClearData(dataType, dataIndex);
        }

        /// <summary>
        /// Unlike the overload above, this one names no data set.
        /// </summary>
        public void ClearData()
        {
            this.Instance.ClearData();
        }

        public void ExportData(string fileName, APAPI.NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            this.Instance.ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// Same as the previous overload, but passes an explicit pointCount alongside
        /// numberOfGraphPoints.
        /// </summary>
        public void ExportData(string fileName, APAPI.NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            this.Instance.ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// Unwraps settings to its internal Instance before forwarding. The settings argument must
        /// therefore be a non-null wrapper from this assembly; a null throws NullReferenceException
        /// here before the instance is reached.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            this.Instance.ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// Wraps what the instance's CreateExportSettings returns. The result is the kind of object
        /// the ExportData overload above expects.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(this.Instance.CreateExportSettings());
        }

        #endregion
    }
}
