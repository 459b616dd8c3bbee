/*
 * Presents a measurement to COM clients, forwarding acquisition, trigger, averaging and window
 * settings, the result graphs, start/stop/analyze control, per-data-set visibility, notes,
 * timestamps and export to an inner DalleVex.API analyzer. Enum arguments and values are cast by
 * number between the wrapper and inner enum types. Sub-objects such as the trigger level, the
 * nested sweep, the save-to-file settings, the graphs and the export settings are wrapped anew on
 * each access. The only shared state is the inner reference, set once by the internal constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class FftAnalyzer
    {
        /// <summary>
        /// Internal so that other wrappers in this assembly can unwrap an FftAnalyzer and pass the
        /// inner object on, as ExportData does with MeasurementExportSettings.
        /// </summary>
        internal DalleVex.API.IFftAnalyzer Instance { get; }

        /// <summary>
        /// Internal, so COM clients cannot create an analyzer themselves and only receive one from
        /// code in this assembly.
        /// </summary>
        internal FftAnalyzer(DalleVex.API.IFftAnalyzer instance)
        {
            Instance = instance;
        }

        #region IFftSettings Member

        /// <summary>
        /// Reads cast the inner enum to the wrapper enum and writes cast back. Only the numeric
        /// value carries over, so a value set from COM that has no named member on the inner side
        /// is passed on unchanged.
        /// </summary>
        public AveragingType AveragingType
        {
            get => (AveragingType)Instance.AveragingType;
            set => Instance.AveragingType = (DalleVex.API.AveragingType)value;
        }

        public FFTLength FFTLength
        {
            get => (FFTLength)Instance.FFTLength;
            set => Instance.FFTLength = (DalleVex.API.FFTLength)value;
        }

        /// <summary>
        /// Forwarded on its own alongside FFTLength. Any link between the two settings lives in the
        /// inner instance and not in this wrapper.
        /// </summary>
        public int FFTLengthSamples
        {
            get => Instance.FFTLengthSamples;
            set => Instance.FFTLengthSamples = value;
        }

        public int Averages
        {
            get => Instance.Averages;
            set => Instance.Averages = value;
        }

        public WindowType WindowType
        {
            get => (WindowType)Instance.WindowType;
            set => Instance.WindowType = (DalleVex.API.WindowType)value;
        }

        #endregion

        #region DalleVex.API.ITriggeredAcquisitionSettings Member

        public AcqLengthType AcquisitionType
        {
            get => (AcqLengthType)Instance.AcquisitionType;
            set => Instance.AcquisitionType = (DalleVex.API.AcqLengthType)value;
        }

        public int AcquisitionSamples
        {
            get => Instance.AcquisitionSamples;
            set => Instance.AcquisitionSamples = value;
        }

        public double AcquisitionSeconds
        {
            get => Instance.AcquisitionSeconds;
            set => Instance.AcquisitionSeconds = value;
        }

        public TriggerType TriggerType
        {
            get => (TriggerType)Instance.TriggerType;
            set => Instance.TriggerType = (DalleVex.API.TriggerType)value;
        }

        public InputChannelIndex TriggerChannel
        {
            get => (InputChannelIndex)Instance.TriggerChannel;
            set => Instance.TriggerChannel = (DalleVex.API.InputChannelIndex)value;
        }

        public TelviRixInputSelection TriggerInput
        {
            get => (TelviRixInputSelection)Instance.TriggerInput;
            set => Instance.TriggerInput = (DalleVex.API.TelviRixInputSelection)value;
        }

        /// <summary>
        /// Returns a new DoubleSetting each time, so the trigger level is changed through the
        /// returned object rather than by assigning this property.
        /// </summary>
        public DoubleSetting TriggerLevel => new DoubleSetting(Instance.TriggerLevel);

        public LevelSlopeType LevelTriggerSlope
        {
            get => (LevelSlopeType)Instance.LevelTriggerSlope;
            set => Instance.LevelTriggerSlope = (DalleVex.API.LevelSlopeType)value;
        }

        public double TriggerTimeout
        {
            get => Instance.TriggerTimeout;
            set => Instance.TriggerTimeout = value;
        }

        public double DelayTimeInSeconds
        {
            get => Instance.DelayTimeInSeconds;
            set => Instance.DelayTimeInSeconds = value;
        }

        public bool UseDelayTimeInSeconds
        {
            get => Instance.UseDelayTimeInSeconds;
            set => Instance.UseDelayTimeInSeconds = value;
        }

        public double DelayTimeInSamples
        {
            get => Instance.DelayTimeInSamples;
            set => Instance.DelayTimeInSamples = value;
        }

        public PdmSignalSource PdmSignalSource
        {
            get => (PdmSignalSource)Instance.PdmSignalSource;
            set => Instance.PdmSignalSource = (DalleVex.API.PdmSignalSource)value;
        }

        public SignalAnalyzerBandwidthType AnalogInputBandwidth
        {
            get => (SignalAnalyzerBandwidthType)Instance.AnalogInputBandwidth;
            set => Instance.AnalogInputBandwidth = (DalleVex.API.SignalAnalyzerBandwidthType)value;
        }

        /// <summary>
        /// Both the nested sweep and the save-to-file settings are wrapped freshly on every read,
        /// and each wrapper refers to whatever object the inner analyzer returns at that moment.
        /// </summary>
        public NestedSweepSettings NestedSweep => new NestedSweepSettings(Instance.NestedSweep);

        public SaveAcquisitionToFileSettings SaveToFileSettings => new SaveAcquisitionToFileSettings(Instance.SaveToFileSettings);

        #endregion

        #region DalleVex.API.IFftResults Member

        /// <summary>
        /// Each graph getter wraps the inner graph in a new object. Scope uses a time-domain graph
        /// type, and the three spectrum graphs use XYGraph.
        /// </summary>
        public TimeDomainXYGraph Scope => new TimeDomainXYGraph(Instance.Scope);

        public XYGraph FFTSpectrum => new XYGraph(Instance.FFTSpectrum);

        public XYGraph AmplitudeSpectralDensity => new XYGraph(Instance.AmplitudeSpectralDensity);

        public XYGraph PowerSpectralDensity => new XYGraph(Instance.PowerSpectralDensity);

        #endregion

        #region IBenchModeMeasurement Member

        public bool Append
        {
            get => Instance.Append;
            set => Instance.Append = value;
        }

        public bool Repeat
        {
            get => Instance.Repeat;
            set => Instance.Repeat = value;
        }

        public bool IsStarted => Instance.IsStarted;

        public bool HasError => Instance.HasError;

        /// <summary>
        /// Returned as the inner DalleVex.API.APError type without conversion, unlike the other
        /// enums in this class.
        /// </summary>
        public DalleVex.API.APError LastErrorCode => Instance.LastErrorCode;

        public string LastErrorMessage => Instance.LastErrorMessage;

        public BenchTestFunction Function => (BenchTestFunction)Instance.Function;

        /// <summary>
        /// Start, Analyze, Stop and Show each make one inner call. Any required order, such as
        /// calling Start before Analyze, is enforced by the inner instance, not here.
        /// </summary>
        public void Start()
        {
            Instance.Start();
        }

        public void Analyze()
        {
            Instance.Analyze();
        }

        public void Stop()
        {
            Instance.Stop();
        }

        public void Show()
        {
            Instance.Show();
        }

        #endregion

        #region IMeasurementBase Member

        public GraphCollection Graphs => new GraphCollection(Instance.Graphs);

        /// <summary>
        /// Two overloads select a graph either by position or by name, and each passes its argument
        /// to the matching inner overload unchanged.
        /// </summary>
        public void ShowGraph(int index)
        {
            Instance.ShowGraph(index);
        }

        public void ShowGraph(string name)
        {
            Instance.ShowGraph(name);
        }

        /// <summary>
        /// The data type is cast by number to the inner enum, while the index and flag are passed
        /// as given. The get, notes, timestamp and clear members use the same pattern.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// The overload without arguments clears without naming a data type or index, whereas the
        /// one above targets a single data set.
        /// </summary>
        public void ClearData()
        {
            Instance.ClearData();
        }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// Like the three-argument overload, but an explicit point count is passed along with the
        /// point-count mode.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// Unwraps the settings through their internal Instance. A null settings argument throws
        /// NullReferenceException here, before the inner call is made.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            Instance.ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// Returns a new wrapper around a settings object created by the inner analyzer, which can
        /// then be passed to ExportData(string, MeasurementExportSettings).
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }

        #endregion
    }
}
