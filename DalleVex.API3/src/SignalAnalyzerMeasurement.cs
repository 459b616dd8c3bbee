/*
 * Forwards each public member to one wrapped signal analyzer measurement, casting it first to the
 * interface that declares that member: batch run, measurement, measurement base, FFT results, FFT
 * settings or triggered acquisition. Scalar values and strings pass through unchanged. Enum values
 * are converted by numeric cast between the API3 and API namespaces. Object results come back
 * inside new API3 wrapper objects. The wrapped reference is the only shared state, and this class
 * imposes no order of calls of its own, so any sequencing rules are those of the wrapped object.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// COM-visible wrapper over the signal analyzer measurement; like the acquisition wrapper,
    /// AutoDual ties late-bound callers to member order.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]

    public sealed class SignalAnalyzerMeasurement
    {
        /// <summary>
        /// Wrapped measurement that all members forward to; no state is kept here.
        /// </summary>
        internal DalleVex.API.ISignalAnalyzerMeasurement Instance { get; private set; }

        /// <summary>
        /// No null check, so a null instance surfaces only when a member is first used.
        /// </summary>
        internal SignalAnalyzerMeasurement(DalleVex.API.ISignalAnalyzerMeasurement instance)
        {
            // Only this constructor assigns Instance, and the private setter keeps it that way, so
            // a wrapper stays bound to the same measurement for its whole life.
            this.Instance = instance;
        }

        /// <summary>
        /// New wrapper per read, so reference comparison of results is never true across two reads.
        /// </summary>
        public DalleVex.API3.AnalogInputRanges AnalogInputRanges { get { return new DalleVex.API3.AnalogInputRanges(Instance.AnalogInputRanges); } }
        /// <summary>
        /// Generator and AnalogInputRanges are read straight through the wrapped interface type
        /// with no cast, so unlike the members below they cannot raise InvalidCastException.
        /// </summary>
        public DalleVex.API3.SignalAnalyzerGenerator Generator { get { return new DalleVex.API3.SignalAnalyzerGenerator(Instance.Generator); } }

        // IBatchMeasurementWithAppend:

        public bool Append { get { return ((DalleVex.API.IBatchMeasurementWithAppend)Instance).Append; } set { ((DalleVex.API.IBatchMeasurementWithAppend)Instance).Append = value; } }
        /// <summary>
        /// Casts to the batch interface on each call; a wrapped object lacking it throws
        /// InvalidCastException, as with every cast below.
        /// </summary>
        public bool Start()
        {
            // The bool from the wrapped Start is returned as is; this wrapper gives true or false
            // no meaning of its own. Append is read by the wrapped object, not here.
            return ((DalleVex.API.IBatchMeasurement)Instance).Start();
        }

        // IMeasurement:

        public bool PassedLimitChecks { get { return ((DalleVex.API.IMeasurement)Instance).PassedLimitChecks; } }
        /// <summary>
        /// Both PassedLimitChecks and IsValid are get-only here, so scripts can read the results
        /// but cannot set them through this wrapper.
        /// </summary>
        public bool IsValid { get { return ((DalleVex.API.IMeasurement)Instance).IsValid; } }
        /// <summary>
        /// Enum converted by numeric cast, so the two namespaces' enums must keep equal values.
        /// </summary>
        public DalleVex.API3.MeasurementType MeasurementType { get { return (DalleVex.API3.MeasurementType)((DalleVex.API.IMeasurement)Instance).MeasurementType; } }
        /// <summary>
        /// Name is a plain read-write pass-through; null or empty strings reach the wrapped object
        /// unchecked.
        /// </summary>
        public string Name { get { return ((DalleVex.API.IMeasurement)Instance).Name; } set { ((DalleVex.API.IMeasurement)Instance).Name = value; } }
        /// <summary>
        /// A new FileAnalysisSettings wrapper is built around whatever object the wrapped
        /// measurement returns at the time of the read.
        /// </summary>
        public DalleVex.API3.FileAnalysisSettings FileAnalysisSettings { get { return new DalleVex.API3.FileAnalysisSettings(((DalleVex.API.IMeasurement)Instance).FileAnalysisSettings); } }
        /// <summary>
        /// Visibility flags forward in both directions with no caching, so a read always reflects
        /// the wrapped object's current value.
        /// </summary>
        public bool SelectorVisible { get { return ((DalleVex.API.IMeasurement)Instance).SelectorVisible; } set { ((DalleVex.API.IMeasurement)Instance).SelectorVisible = value; } }
        public bool DataSetsGridVisible { get { return ((DalleVex.API.IMeasurement)Instance).DataSetsGridVisible; } set { ((DalleVex.API.IMeasurement)Instance).DataSetsGridVisible = value; } }
        /// <summary>
        /// Unlike the other object getters, this one goes through SequenceMeasurement.Wrap instead
        /// of a constructor, so the result for any source value, null included, is decided by Wrap.
        /// </summary>
        public DalleVex.API3.SequenceMeasurement SequenceMeasurement { get { return DalleVex.API3.SequenceMeasurement.Wrap(((DalleVex.API.IMeasurement)Instance).SequenceMeasurement); } }
        public bool AnalyzeFiles()
        {
            // The result of the wrapped AnalyzeFiles is returned unchanged.
            return ((DalleVex.API.IMeasurement)Instance).AnalyzeFiles();
        }

        // IMeasurementBase:

        public DalleVex.API3.GraphCollection Graphs { get { return new DalleVex.API3.GraphCollection(((DalleVex.API.IMeasurementBase)Instance).Graphs); } }
        /// <summary>
        /// COM interop exports overloaded methods under decorated names, such as ShowGraph_2 for
        /// the second, in declaration order, so late-bound callers pick an overload by name and
        /// reordering these changes which one they reach.
        /// </summary>
        public void ShowGraph(int index)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ShowGraph(index);
        }
        /// <summary>
        /// The name is forwarded without a null or existence check; lookup and failure handling
        /// belong to the wrapped ShowGraph.
        /// </summary>
        public void ShowGraph(string name)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ShowGraph(name);
        }
        /// <summary>
        /// The dataType value is cast numerically and dataIndex is passed with no range check, so
        /// an out-of-range index is handled, or rejected, by the wrapped object.
        /// </summary>
        public void SetDataVisible(DalleVex.API3.SourceDataType dataType, int dataIndex, bool show)
        {
            ((DalleVex.API.IMeasurementBase)Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }
        public bool GetDataVisible(DalleVex.API3.SourceDataType dataType, int dataIndex)
        {
            // Returns the wrapped visibility flag for the same dataType and dataIndex pair that
            // SetDataVisible takes.
            return ((DalleVex.API.IMeasurementBase)Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// Notes are forwarded as given, with no trimming or null replacement.
        /// </summary>
        public void SetDataNotes(DalleVex.API3.SourceDataType dataType, int dataIndex, string notes)
        {
            ((DalleVex.API.IMeasurementBase)Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }
        public string GetDataNotes(DalleVex.API3.SourceDataType dataType, int dataIndex)
        {
            // The string is returned exactly as the wrapped object supplies it, null included.
            return ((DalleVex.API.IMeasurementBase)Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        public DateTime GetDataTimestamp(DalleVex.API3.SourceDataType dataType, int dataIndex)
        {
            // The DateTime is returned unchanged; through COM a DateTime is marshalled as an OLE
            // Automation DATE.
            return ((DalleVex.API.IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// Clears one item chosen by type and index. The parameterless overload below forwards to
        /// the wrapped parameterless ClearData, so what it clears is defined there.
        /// </summary>
        public void ClearData(DalleVex.API3.SourceDataType dataType, int dataIndex)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// Exposed to late-bound callers under a decorated overload name, as with ShowGraph.
        /// </summary>
        public void ClearData()
        {
            ((DalleVex.API.IMeasurementBase)Instance).ClearData();
        }
        /// <summary>
        /// Both numberOfGraphPoints and appendIfExists go to the wrapped export unchanged, apart
        /// from the numeric enum cast; the file name is not checked here.
        /// </summary>
        public void ExportData(string fileName, DalleVex.API3.NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }
        /// <summary>
        /// Adds pointCount, forwarded as is; how it interacts with numberOfGraphPoints is decided
        /// by the wrapped ExportData.
        /// </summary>
        public void ExportData(string fileName, DalleVex.API3.NumberOfGraphPoints numberOfGraphPoints,
            int pointCount, bool appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }
        /// <summary>
        /// A null settings throws NullReferenceException here when settings.Instance is read.
        /// </summary>
        public void ExportData(string fileName, DalleVex.API3.MeasurementExportSettings settings)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// Gives settings suited to ExportData(string, MeasurementExportSettings).
        /// </summary>
        public DalleVex.API3.MeasurementExportSettings CreateExportSettings()
        {
            // Each call asks the wrapped measurement for new settings and wraps them, so two calls
            // give two separate settings wrappers.
            return new DalleVex.API3.MeasurementExportSettings(((DalleVex.API.IMeasurementBase)Instance).CreateExportSettings());
        }

        // IFftResults:

        public DalleVex.API3.TimeDomainXYGraph Scope { get { return new DalleVex.API3.TimeDomainXYGraph(((DalleVex.API.IFftResults)Instance).Scope); } }
        /// <summary>
        /// Each result graph getter makes a fresh XYGraph wrapper on every read.
        /// </summary>
        public DalleVex.API3.XYGraph FFTSpectrum { get { return new DalleVex.API3.XYGraph(((DalleVex.API.IFftResults)Instance).FFTSpectrum); } }
        /// <summary>
        /// Same pattern as FFTSpectrum; AmplitudeSpectralDensity and PowerSpectralDensity each
        /// forward to their own wrapped graph.
        /// </summary>
        public DalleVex.API3.XYGraph AmplitudeSpectralDensity { get { return new DalleVex.API3.XYGraph(((DalleVex.API.IFftResults)Instance).AmplitudeSpectralDensity); } }
        /// <summary>
        /// Getters only: results cannot be replaced through this class, only read through new
        /// wrappers.
        /// </summary>
        public DalleVex.API3.XYGraph PowerSpectralDensity { get { return new DalleVex.API3.XYGraph(((DalleVex.API.IFftResults)Instance).PowerSpectralDensity); } }

        // IFftSettings:

        public DalleVex.API3.AveragingType AveragingType { get { return (DalleVex.API3.AveragingType)((DalleVex.API.IFftSettings)Instance).AveragingType; } set { ((DalleVex.API.IFftSettings)Instance).AveragingType = (DalleVex.API.AveragingType)value; } }
        /// <summary>
        /// FFTLength and FFTLengthSamples are both forwarded as separate settings; neither is
        /// converted into the other in this class.
        /// </summary>
        public DalleVex.API3.FFTLength FFTLength { get { return (DalleVex.API3.FFTLength)((DalleVex.API.IFftSettings)Instance).FFTLength; } set { ((DalleVex.API.IFftSettings)Instance).FFTLength = (DalleVex.API.FFTLength)value; } }
        /// <summary>
        /// An int forwarded as is, with no check against the FFTLength enum value above.
        /// </summary>
        public int FFTLengthSamples { get { return ((DalleVex.API.IFftSettings)Instance).FFTLengthSamples; } set { ((DalleVex.API.IFftSettings)Instance).FFTLengthSamples = value; } }
        /// <summary>
        /// Averages here forwards to the FFT settings interface, unlike the acquisition-settings
        /// Averages in SignalAcquisitionMeasurement.
        /// </summary>
        public int Averages { get { return ((DalleVex.API.IFftSettings)Instance).Averages; } set { ((DalleVex.API.IFftSettings)Instance).Averages = value; } }
        /// <summary>
        /// WindowType converts in both directions by numeric cast, so both WindowType enums must
        /// keep equal underlying values.
        /// </summary>
        public DalleVex.API3.WindowType WindowType { get { return (DalleVex.API3.WindowType)((DalleVex.API.IFftSettings)Instance).WindowType; } set { ((DalleVex.API.IFftSettings)Instance).WindowType = (DalleVex.API.WindowType)value; } }

        // ITriggeredAcquisitionSettings:

        public DalleVex.API3.AcqLengthType AcquisitionType { get { return (DalleVex.API3.AcqLengthType)((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionType; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionType = (DalleVex.API.AcqLengthType)value; } }
        /// <summary>
        /// AcquisitionType selects which length setting applies; the samples and seconds values are
        /// forwarded independently.
        /// </summary>
        public int AcquisitionSamples { get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionSamples; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionSamples = value; } }
        /// <summary>
        /// A double in seconds, forwarded in both directions without conversion or range check.
        /// </summary>
        public double AcquisitionSeconds { get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionSeconds; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionSeconds = value; } }
        /// <summary>
        /// Getter and setter each cast the enum numerically in opposite directions, so a round trip
        /// only works while both enums match.
        /// </summary>
        public DalleVex.API3.TriggerType TriggerType { get { return (DalleVex.API3.TriggerType)((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerType; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerType = (DalleVex.API.TriggerType)value; } }
        /// <summary>
        /// Channel index is an enum cast, not an int, so values outside the API3 enum still pass
        /// through as their numbers.
        /// </summary>
        public DalleVex.API3.InputChannelIndex TriggerChannel { get { return (DalleVex.API3.InputChannelIndex)((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerChannel; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerChannel = (DalleVex.API.InputChannelIndex)value; } }
        /// <summary>
        /// Same numeric cast pattern as TriggerChannel, applied to the input selection enum.
        /// </summary>
        public DalleVex.API3.TelviRixInputSelection TriggerInput { get { return (DalleVex.API3.TelviRixInputSelection)((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerInput; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerInput = (DalleVex.API.TelviRixInputSelection)value; } }
        /// <summary>
        /// Read-only; change the trigger level through the returned DoubleSetting.
        /// </summary>
        public DalleVex.API3.DoubleSetting TriggerLevel { get { return new DalleVex.API3.DoubleSetting(((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerLevel); } }
        /// <summary>
        /// Slope forwards by numeric enum cast in both directions.
        /// </summary>
        public DalleVex.API3.LevelSlopeType LevelTriggerSlope { get { return (DalleVex.API3.LevelSlopeType)((DalleVex.API.ITriggeredAcquisitionSettings)Instance).LevelTriggerSlope; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).LevelTriggerSlope = (DalleVex.API.LevelSlopeType)value; } }
        /// <summary>
        /// Timeout value forwarded unchanged; units and limits are those of the wrapped setting.
        /// </summary>
        public double TriggerTimeout { get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerTimeout; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerTimeout = value; } }
        /// <summary>
        /// Seconds form of the trigger delay; DelayTimeInSamples below holds the samples form.
        /// </summary>
        public double DelayTimeInSeconds { get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).DelayTimeInSeconds; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).DelayTimeInSeconds = value; } }
        /// <summary>
        /// Flag kept separate from the two delay values, which are forwarded unchanged.
        /// </summary>
        public bool UseDelayTimeInSeconds { get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).UseDelayTimeInSeconds; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).UseDelayTimeInSeconds = value; } }
        /// <summary>
        /// A double although it counts samples; this class passes it through with no rounding.
        /// </summary>
        public double DelayTimeInSamples { get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).DelayTimeInSamples; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).DelayTimeInSamples = value; } }
        /// <summary>
        /// PdmSignalSource forwards by numeric enum cast in both directions.
        /// </summary>
        public DalleVex.API3.PdmSignalSource PdmSignalSource { get { return (DalleVex.API3.PdmSignalSource)((DalleVex.API.ITriggeredAcquisitionSettings)Instance).PdmSignalSource; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).PdmSignalSource = (DalleVex.API.PdmSignalSource)value; } }
        /// <summary>
        /// Bandwidth enum crosses namespaces by numeric cast in both directions.
        /// </summary>
        public DalleVex.API3.SignalAnalyzerBandwidthType AnalogInputBandwidth { get { return (DalleVex.API3.SignalAnalyzerBandwidthType)((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AnalogInputBandwidth; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AnalogInputBandwidth = (DalleVex.API.SignalAnalyzerBandwidthType)value; } }
        /// <summary>
        /// Returns a new NestedSweepSettings wrapper around the wrapped object's nested sweep
        /// settings.
        /// </summary>
        public DalleVex.API3.NestedSweepSettings NestedSweep { get { return new DalleVex.API3.NestedSweepSettings(((DalleVex.API.ITriggeredAcquisitionSettings)Instance).NestedSweep); } }
        /// <summary>
        /// Read-only reference; settings change through the returned wrapper, which is rebuilt on
        /// each read.
        /// </summary>
        public DalleVex.API3.SaveAcquisitionToFileSettings SaveToFileSettings { get { return new DalleVex.API3.SaveAcquisitionToFileSettings(((DalleVex.API.ITriggeredAcquisitionSettings)Instance).SaveToFileSettings); } }
    }
}
