/*
 * Exposes one measurement object to COM and script clients by forwarding every member to a single
 * wrapped IMeasurementRecorderMeasurement. Plain bools, doubles and strings pass through
 * unchanged, while enums are cast by their numeric value between the DalleVex.API3 and
 * DalleVex.API types. Object-valued members, such as settings, input ranges, graphs and export
 * settings, come back inside wrapper objects that are newly built on each read. The only state is
 * the wrapped instance, set in the constructor, so every read and write acts on the underlying
 * measurement at once and no order of calls is imposed here. Unlike the generic Measurement
 * wrapper, the graph, data and export members call Instance directly instead of casting it.
 */
using System;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM-visible wrapper over IMeasurementRecorderMeasurement; AutoDual exposes an early-bound
    /// dual interface, so reordering or removing public members changes the layout seen by
    /// already-compiled COM clients.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class MeasurementRecorderMeasurement
    {
        /// <summary>
        /// The wrapped instrument object; every member forwards to it, and this class itself holds
        /// no other state.
        /// </summary>
        internal IMeasurementRecorderMeasurement Instance { get; }
        /// <summary>
        /// Internal so that COM and script clients can only obtain this wrapper from another
        /// wrapper, never create one directly.
        /// </summary>
        internal MeasurementRecorderMeasurement(IMeasurementRecorderMeasurement instance)
        {
            // The argument is stored without a null check, so a null instance surfaces as a
            // NullReferenceException on the first member access rather than here.
            Instance = instance;
        }
        
        /// <summary>
        /// Each read builds a new wrapper around the current underlying object, so two reads never
        /// return the same reference even when they wrap the same instance.
        /// </summary>
        public MeasurementRecorderGenerator Generator
        {
            get
            {
                return new MeasurementRecorderGenerator(Instance.Generator);
            }
        }
        public AnalogInputRanges AnalogInputRanges
        {
            get
            {
                // Like Generator, this builds a new AnalogInputRanges around whatever object the
                // underlying property returns at the moment of the read.
                return new AnalogInputRanges(Instance.AnalogInputRanges);
            }
        }
        /// <summary>
        /// DoubleSetting wraps the setting object itself rather than a copied number, so changes go
        /// through the returned wrapper and not through this property.
        /// </summary>
        public DoubleSetting SweepTime
        {
            get
            {
                return new DoubleSetting(Instance.SweepTime);
            }
        }
        /// <summary>
        /// Plain values and enums pass straight through; any range or validity check happens only
        /// in the underlying interface.
        /// </summary>
        public MeasurementRecorderReadingRate ReadingRate
        {
            get
            {
                // A C# enum cast converts by underlying number and never checks that the value is
                // defined. A ReadingRate whose number has no named counterpart therefore still
                // passes through in both directions.
                return (MeasurementRecorderReadingRate)Instance.ReadingRate;
            }
            set
            {
                // The setter applies the same numeric cast in reverse, so the two enum types must
                // keep matching values for a setting to mean the same thing on both sides.
                Instance.ReadingRate = (DalleVex.API.MeasurementRecorderReadingRate)value;
            }
        }
        public FilterTuningType NotchTuningMode
        {
            get
            {
                // NotchTuningMode and BandpassFilterTuning share the FilterTuningType enum but
                // read and write separate underlying properties.
                return (FilterTuningType)Instance.NotchTuningMode;
            }
            set
            {
                Instance.NotchTuningMode = (DalleVex.API.FilterTuningType)value;
            }
        }
        public DoubleSetting NotchFilterFrequency
        {
            get
            {
                // Returns a live setting wrapper, so the notch frequency is changed through the
                // DoubleSetting and not by assigning this read-only property.
                return new DoubleSetting(Instance.NotchFilterFrequency);
            }
        }
        /// <summary>
        /// Each graph property returns a fresh XYGraph wrapper on every read; scripts that compare
        /// these by reference will see different objects.
        /// </summary>
        public XYGraph LevelVsTime
        {
            get
            {
                // Only the graph object is wrapped here; its data is not read or copied when the
                // property is accessed.
                return new XYGraph(Instance.LevelVsTime);
            }
        }
        public XYGraph RmsLevelAcPlusDcVsTime
        {
            get
            {
                return new XYGraph(Instance.RmsLevelAcPlusDcVsTime);
            }
        }
        public XYGraph ThdNLevelVsTime
        {
            get
            {
                return new XYGraph(Instance.ThdNLevelVsTime);
            }
        }
        public XYGraph ThdNRatioVsTime
        {
            get
            {
                return new XYGraph(Instance.ThdNRatioVsTime);
            }
        }
        public XYGraph ThdLevelVsTime
        {
            get
            {
                return new XYGraph(Instance.ThdLevelVsTime);
            }
        }
        public XYGraph ThdRatioVsTime
        {
            get
            {
                return new XYGraph(Instance.ThdRatioVsTime);
            }
        }
        public XYGraph DcLevelVsTime
        {
            get
            {
                return new XYGraph(Instance.DcLevelVsTime);
            }
        }
        public XYGraph GainVsTime
        {
            get
            {
                return new XYGraph(Instance.GainVsTime);
            }
        }
        public XYGraph PhaseVsTime
        {
            get
            {
                return new XYGraph(Instance.PhaseVsTime);
            }
        }
        public XYGraph FrequencyVsTime
        {
            get
            {
                return new XYGraph(Instance.FrequencyVsTime);
            }
        }
        public XYGraph BandpassLevelVsTime
        {
            get
            {
                return new XYGraph(Instance.BandpassLevelVsTime);
            }
        }
        public XYGraph SinadRatioVsTime
        {
            get
            {
                return new XYGraph(Instance.SinadRatioVsTime);
            }
        }
        public SignalAnalyzerBandwidthType AnalogInputBandwidth
        {
            get
            {
                // The bandwidth enum is cast in the same numeric way as the other enum properties,
                // with no local validation.
                return (SignalAnalyzerBandwidthType)Instance.AnalogInputBandwidth;
            }
            set
            {
                Instance.AnalogInputBandwidth = (DalleVex.API.SignalAnalyzerBandwidthType)value;
            }
        }
        public FilterTuningType BandpassFilterTuning
        {
            get
            {
                return (FilterTuningType)Instance.BandpassFilterTuning;
            }
            set
            {
                Instance.BandpassFilterTuning = (DalleVex.API.FilterTuningType)value;
            }
        }
        public BandpassSelectivityType BandpassSelectivity
        {
            get
            {
                return (BandpassSelectivityType)Instance.BandpassSelectivity;
            }
            set
            {
                Instance.BandpassSelectivity = (DalleVex.API.BandpassSelectivityType)value;
            }
        }
        public DoubleSetting BandpassFixedFilterFrequency
        {
            get
            {
                // The fixed frequency and the two rectangular band edges below are three separate
                // DoubleSetting wrappers.
                return new DoubleSetting(Instance.BandpassFixedFilterFrequency);
            }
        }
        public DoubleSetting BandpassRectangularBandMinFrequency
        {
            get
            {
                // No comparison of the minimum with the maximum happens in this class, so any
                // ordering rule between the two band edges is left to the underlying settings.
                return new DoubleSetting(Instance.BandpassRectangularBandMinFrequency);
            }
        }
        public DoubleSetting BandpassRectangularBandMaxFrequency
        {
            get
            {
                return new DoubleSetting(Instance.BandpassRectangularBandMaxFrequency);
            }
        }
        public bool StopOnUnlock
        {
            get
            {
                return Instance.StopOnUnlock;
            }
            set
            {
                // The flag is forwarded as is; whatever stopping behaviour it controls lives
                // entirely in the underlying measurement.
                Instance.StopOnUnlock = value;
            }
        }
        public XYGraph PeakLevel
        {
            get
            {
                return new XYGraph(Instance.PeakLevel);
            }
        }
        /// <summary>
        /// The misspelled name mirrors the underlying member and is part of the public COM surface,
        /// so renaming it breaks existing scripts.
        /// </summary>
        public XYGraph AvergeJitterLevel
        {
            get
            {
                return new XYGraph(Instance.AvergeJitterLevel);
            }
        }
        public TriggerType TriggerType
        {
            get
            {
                return (TriggerType)Instance.TriggerType;
            }
            set
            {
                Instance.TriggerType = (DalleVex.API.TriggerType)value;
            }
        }
        public InputChannelIndex TriggerChannel
        {
            get
            {
                // TriggerChannel uses the same InputChannelIndex enum as the phase reference
                // methods, so both take the same set of channel values.
                return (InputChannelIndex)Instance.TriggerChannel;
            }
            set
            {
                Instance.TriggerChannel = (DalleVex.API.InputChannelIndex)value;
            }
        }
        public TelviRixInputSelection TriggerInput
        {
            get
            {
                // TriggerInput uses TelviRixInputSelection, the same type that keys the phase
                // reference entries further down.
                return (TelviRixInputSelection)Instance.TriggerInput;
            }
            set
            {
                Instance.TriggerInput = (DalleVex.API.TelviRixInputSelection)value;
            }
        }
        public DoubleSetting TriggerLevel
        {
            get
            {
                // Unlike TriggerTimeout, the trigger level is exposed as a DoubleSetting wrapper
                // rather than a bare double.
                return new DoubleSetting(Instance.TriggerLevel);
            }
        }
        public LevelSlopeType LevelTriggerSlope
        {
            get
            {
                return (LevelSlopeType)Instance.LevelTriggerSlope;
            }
            set
            {
                Instance.LevelTriggerSlope = (DalleVex.API.LevelSlopeType)value;
            }
        }
        public double TriggerTimeout
        {
            get
            {
                // A plain double that is passed through with no unit conversion or range check in
                // this wrapper.
                return Instance.TriggerTimeout;
            }
            set
            {
                Instance.TriggerTimeout = value;
            }
        }

        /// <summary>
        /// Phase reference channels are stored per input selection, so the get and set calls must
        /// use the same TelviRixInputSelection value to refer to the same entry.
        /// </summary>
        public InputChannelIndex GetPhaseReferenceChannelForInput(TelviRixInputSelection input)
        {
            // The input is cast to the DalleVex.API enum on the way in and the returned channel is
            // cast back to the DalleVex.API3 enum on the way out.
            return (InputChannelIndex)Instance.GetPhaseReferenceChannelForInput((DalleVex.API.TelviRixInputSelection)input);
        }
        
        public void SetPhaseReferenceChannelForInput(TelviRixInputSelection input, InputChannelIndex ch)
        {
            // Both enums are cast by number before the call, so an undefined value for either one
            // reaches the underlying setter unchanged.
            Instance.SetPhaseReferenceChannelForInput((DalleVex.API.TelviRixInputSelection)input, (DalleVex.API.InputChannelIndex)ch);
        }

        public bool Append
        {
            get
            {
                // Append is a plain flag forwarded both ways; this class does not link it to the
                // appendIfExists argument of ExportData.
                return Instance.Append;
            }
            set
            {
                Instance.Append = value;
            }
        }
        /// <summary>
        /// The returned flag comes directly from the underlying Start call; this method adds no
        /// meaning of its own to it.
        /// </summary>
        public bool Start()
        {
            return Instance.Start();
        }
        public bool PassedLimitChecks
        {
            get
            {
                // Read-only pass-through; the wrapper caches nothing, so each read asks the
                // underlying measurement again.
                return Instance.PassedLimitChecks;
            }
        }
        public bool IsValid
        {
            get
            {
                return Instance.IsValid;
            }
        }
        public MeasurementType MeasurementType
        {
            get
            {
                // The measurement kind is cast from the DalleVex.API enum by number, in the same
                // way as the settable enums.
                return (MeasurementType)Instance.MeasurementType;
            }
        }
        public string Name
        {
            get
            {
                return Instance.Name;
            }
            set
            {
                Instance.Name = value;
            }
        }
        public FileAnalysisSettings FileAnalysisSettings
        {
            get
            {
                // A new FileAnalysisSettings wrapper is built on each read, around the current
                // settings object.
                return new FileAnalysisSettings(Instance.FileAnalysisSettings);
            }
        }
        public bool SelectorVisible
        {
            get
            {
                return Instance.SelectorVisible;
            }
            set
            {
                Instance.SelectorVisible = value;
            }
        }
        public bool DataSetsGridVisible
        {
            get
            {
                return Instance.DataSetsGridVisible;
            }
            set
            {
                Instance.DataSetsGridVisible = value;
            }
        }
        public SequenceMeasurement SequenceMeasurement
        {
            get
            {
                // Unlike the other object-valued members, this one goes through the static
                // SequenceMeasurement.Wrap factory instead of a constructor.
                return SequenceMeasurement.Wrap(Instance.SequenceMeasurement);
            }
        }
        public bool AnalyzeFiles()
        {
            // Returns the underlying result directly, with no extra handling of a false return.
            return Instance.AnalyzeFiles();
        }
        public GraphCollection Graphs
        {
            get
            {
                // Graphs is read straight from Instance with no cast, so the InvalidCastException
                // path of the generic Measurement wrapper does not arise here.
                return new GraphCollection(Instance.Graphs);
            }
        }
        public void ShowGraph(int index)
        {
            // The index is forwarded unchecked, so its valid range and its out-of-range behaviour
            // are set by the underlying measurement.
            Instance.ShowGraph(index);
        }
        public void ShowGraph(string name)
        {
            // The name is forwarded as given; matching rules and the handling of unknown or null
            // names belong to the underlying measurement.
            Instance.ShowGraph(name);
        }
        /// <summary>
        /// dataType together with dataIndex names one data set; this and the other data members
        /// below pass both through without checking them.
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
            // The timestamp comes from the underlying data set named by dataType and dataIndex,
            // with no time-zone conversion here.
            return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            // Clears only the one data set chosen by dataType and dataIndex, whereas the overload
            // below is called with no arguments.
            Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        public void ClearData()
        {
            Instance.ClearData();
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            // The numberOfGraphPoints enum is cast by number; appendIfExists is passed on
            // unchanged.
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            // Like the overload above, but it also forwards pointCount without checking its range
            // or sign.
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }
        /// <summary>
        /// settings.Instance is dereferenced directly, so passing null throws
        /// NullReferenceException here before the instrument is called.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            Instance.ExportData(fileName, settings.Instance);
        }
        /// <summary>
        /// Builds a settings object that is then passed back to the ExportData overload that takes
        /// MeasurementExportSettings.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }
        public bool SaveAcquisitionToFile
        {
            get
            {
                // Plain flag forwarded in both directions; the saved-acquisition properties below
                // are separate pass-throughs that this class does not check against each other.
                return Instance.SaveAcquisitionToFile;
            }
            set
            {
                Instance.SaveAcquisitionToFile = value;
            }
        }
        public RecordedAudioType SavedAcquisitionAudioType
        {
            get
            {
                // The audio type enum is converted by number in both directions, like the other
                // enum properties.
                return (RecordedAudioType)Instance.SavedAcquisitionAudioType;
            }
            set
            {
                Instance.SavedAcquisitionAudioType = (DalleVex.API.RecordedAudioType)value;
            }
        }
        public bool ReplaceSavedFile
        {
            get
            {
                return Instance.ReplaceSavedFile;
            }
            set
            {
                Instance.ReplaceSavedFile = value;
            }
        }
        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
        {
            get
            {
                // The bit depth enum is converted in the same way, with no local check of which
                // values are defined.
                return (SavedAcquisitionBitDepthType)Instance.SavedAcquisitionBitDepth;
            }
            set
            {
                Instance.SavedAcquisitionBitDepth = (DalleVex.API.SavedAcquisitionBitDepthType)value;
            }
        }
        public string SavedAcquisitionFolderName
        {
            get
            {
                return Instance.SavedAcquisitionFolderName;
            }
            set
            {
                // The folder name is forwarded as given, with no path validation, trimming or null
                // handling in this wrapper.
                Instance.SavedAcquisitionFolderName = value;
            }
        }
        public string SavedAcquisitionFileName
        {
            get
            {
                return Instance.SavedAcquisitionFileName;
            }
            set
            {
                // The file name is forwarded unchanged, in the same way as the folder name.
                Instance.SavedAcquisitionFileName = value;
            }
        }
        public DoubleSetting LowpassFilterFrequency
        {
            get
            {
                // As with the other DoubleSetting members, the returned wrapper is the way to
                // change the lowpass frequency.
                return new DoubleSetting(Instance.LowpassFilterFrequency);
            }
        }
        public MeasurementLowpassFilterType LowpassFilterType
        {
            get
            {
                return (MeasurementLowpassFilterType)Instance.LowpassFilterType;
            }
            set
            {
                Instance.LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value;
            }
        }
        public WeightingFilterType NoiseWeighting
        {
            get
            {
                return (WeightingFilterType)Instance.NoiseWeighting;
            }
            set
            {
                // The weighting enum is cast by number, in the same way as the filter type enums
                // around it.
                Instance.NoiseWeighting = (DalleVex.API.WeightingFilterType)value;
            }
        }
        public DoubleSetting HighpassFilterFrequency
        {
            get
            {
                // A live wrapper around the highpass frequency setting; this property itself is
                // read-only.
                return new DoubleSetting(Instance.HighpassFilterFrequency);
            }
        }
        public MeasurementHighpassFilterType HighpassFilterType
        {
            get
            {
                return (MeasurementHighpassFilterType)Instance.HighpassFilterType;
            }
            set
            {
                // The highpass type is cast by number before it is stored, so an undefined value
                // is not rejected here.
                Instance.HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value;
            }
        }
    }
}
