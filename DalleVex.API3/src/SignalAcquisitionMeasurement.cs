/*
 * Exposes an acquisition-measurement object to COM clients by forwarding every member to the
 * single DalleVex.API object held in Instance. The internal constructor sets Instance once, so
 * only code in this assembly can create a wrapper. Most members first cast Instance to a
 * DalleVex.API interface; the section comments name those interfaces. Each cast is checked at run
 * time, so a wrapped object that lacks one of these interfaces throws InvalidCastException only
 * when such a member is used. Enum values cross between the two namespaces by numeric cast.
 * Object-valued properties build a new wrapper on every read.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual generates a class interface that COM clients can bind early or late, and its layout
    /// follows the order of the public members, so reordering or inserting members changes what
    /// early-bound clients were compiled against.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]

    public sealed class SignalAcquisitionMeasurement
    {
        /// <summary>
        /// The wrapped object, assigned only by the constructor; it is internal so other wrappers
        /// in this assembly can unwrap it, as ExportData does with MeasurementExportSettings.
        /// </summary>
        internal DalleVex.API.ISignalAcquisitionMeasurement Instance { get; private set; }

        /// <summary>
        /// There is no null check here, so a null instance only surfaces as a
        /// NullReferenceException when a member is first used.
        /// </summary>
        internal SignalAcquisitionMeasurement(DalleVex.API.ISignalAcquisitionMeasurement instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Every read returns a distinct wrapper object, so reference equality between two wrappers
        /// says nothing about the objects they wrap.
        /// </summary>
        public DalleVex.API3.AnalogInputRanges AnalogInputRanges { get { return new DalleVex.API3.AnalogInputRanges(Instance.AnalogInputRanges); } }
        public DalleVex.API3.SignalAnalyzerGenerator Generator { get { return new DalleVex.API3.SignalAnalyzerGenerator(Instance.Generator); } }
        public DalleVex.API3.AcquiredWaveformGraph AcquiredWaveform { get { return new DalleVex.API3.AcquiredWaveformGraph(Instance.AcquiredWaveform); } }
        /// <summary>
        /// Properties and GeneratorProperties share the CustomProcessingProperties wrapper type but
        /// read two different members of Instance.
        /// </summary>
        public DalleVex.API3.CustomProcessingProperties Properties { get { return new DalleVex.API3.CustomProcessingProperties(Instance.Properties); } }
        public DalleVex.API3.CustomProcessingProperties GeneratorProperties { get { return new DalleVex.API3.CustomProcessingProperties(Instance.GeneratorProperties); } }

        // IBatchMeasurementWithAppend:

        public bool Append { get { return ((DalleVex.API.IBatchMeasurementWithAppend)Instance).Append; } set { ((DalleVex.API.IBatchMeasurementWithAppend)Instance).Append = value; } }
        /// <summary>
        /// Start casts to IBatchMeasurement rather than to the IBatchMeasurementWithAppend named
        /// above, and returns the underlying result unchanged.
        /// </summary>
        public bool Start()
        {
            return ((DalleVex.API.IBatchMeasurement)Instance).Start();
        }

        // IMeasurement:

        public bool PassedLimitChecks { get { return ((DalleVex.API.IMeasurement)Instance).PassedLimitChecks; } }
        public bool IsValid { get { return ((DalleVex.API.IMeasurement)Instance).IsValid; } }
        /// <summary>
        /// The numeric cast keeps values that have no matching API3 member, so callers can receive
        /// an undefined MeasurementType value.
        /// </summary>
        public DalleVex.API3.MeasurementType MeasurementType { get { return (DalleVex.API3.MeasurementType)((DalleVex.API.IMeasurement)Instance).MeasurementType; } }
        public string Name { get { return ((DalleVex.API.IMeasurement)Instance).Name; } set { ((DalleVex.API.IMeasurement)Instance).Name = value; } }
        public DalleVex.API3.FileAnalysisSettings FileAnalysisSettings { get { return new DalleVex.API3.FileAnalysisSettings(((DalleVex.API.IMeasurement)Instance).FileAnalysisSettings); } }
        public bool SelectorVisible { get { return ((DalleVex.API.IMeasurement)Instance).SelectorVisible; } set { ((DalleVex.API.IMeasurement)Instance).SelectorVisible = value; } }
        public bool DataSetsGridVisible { get { return ((DalleVex.API.IMeasurement)Instance).DataSetsGridVisible; } set { ((DalleVex.API.IMeasurement)Instance).DataSetsGridVisible = value; } }
        /// <summary>
        /// Unlike the other object properties, this one is produced by the static
        /// SequenceMeasurement.Wrap rather than by a constructor call.
        /// </summary>
        public DalleVex.API3.SequenceMeasurement SequenceMeasurement { get { return DalleVex.API3.SequenceMeasurement.Wrap(((DalleVex.API.IMeasurement)Instance).SequenceMeasurement); } }
        public bool AnalyzeFiles()
        {
            return ((DalleVex.API.IMeasurement)Instance).AnalyzeFiles();
        }

        // IMeasurementBase:

        public DalleVex.API3.GraphCollection Graphs { get { return new DalleVex.API3.GraphCollection(((DalleVex.API.IMeasurementBase)Instance).Graphs); } }
        /// <summary>
        /// Type library export gives overloaded methods decorated names for COM clients, so this
        /// index overload and the name overload below appear as ShowGraph and a numbered variant.
        /// </summary>
        public void ShowGraph(int index)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ShowGraph(index);
        }
        public void ShowGraph(string name)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ShowGraph(name);
        }
        /// <summary>
        /// The pair of dataType, cast numerically to the API enum, and dataIndex selects the data
        /// set. No range check is made here, so the underlying object decides what happens with an
        /// invalid index.
        /// </summary>
        public void SetDataVisible(DalleVex.API3.SourceDataType dataType, int dataIndex, bool show)
        {
            ((DalleVex.API.IMeasurementBase)Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }
        public bool GetDataVisible(DalleVex.API3.SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        public void SetDataNotes(DalleVex.API3.SourceDataType dataType, int dataIndex, string notes)
        {
            ((DalleVex.API.IMeasurementBase)Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }
        public string GetDataNotes(DalleVex.API3.SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// When marshaled to COM, the DateTime result becomes an OLE DATE value.
        /// </summary>
        public DateTime GetDataTimestamp(DalleVex.API3.SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// This overload clears the data set chosen by dataType and dataIndex, while the
        /// parameterless overload below calls the underlying parameterless ClearData.
        /// </summary>
        public void ClearData(DalleVex.API3.SourceDataType dataType, int dataIndex)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        public void ClearData()
        {
            ((DalleVex.API.IMeasurementBase)Instance).ClearData();
        }
        public void ExportData(string fileName, DalleVex.API3.NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }
        public void ExportData(string fileName, DalleVex.API3.NumberOfGraphPoints numberOfGraphPoints,
            int pointCount, bool appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }
        /// <summary>
        /// settings is unwrapped before the call, so a null settings argument throws
        /// NullReferenceException here and the underlying export is never reached.
        /// </summary>
        public void ExportData(string fileName, DalleVex.API3.MeasurementExportSettings settings)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// The returned wrapper can be passed to ExportData(string, MeasurementExportSettings),
        /// which unwraps it to the same underlying settings object.
        /// </summary>
        public DalleVex.API3.MeasurementExportSettings CreateExportSettings()
        {
            return new DalleVex.API3.MeasurementExportSettings(((DalleVex.API.IMeasurementBase)Instance).CreateExportSettings());
        }

        // IAcquisitionSettings:

        public int Averages { get { return ((DalleVex.API.IAcquisitionSettings)Instance).Averages; } set { ((DalleVex.API.IAcquisitionSettings)Instance).Averages = value; } }

        // ITriggeredAcquisitionSettings:

        public DalleVex.API3.AcqLengthType AcquisitionType { get { return (DalleVex.API3.AcqLengthType)((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionType; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionType = (DalleVex.API.AcqLengthType)value; } }
        /// <summary>
        /// AcquisitionSamples and AcquisitionSeconds are forwarded separately; this wrapper does
        /// not keep them consistent with each other or with AcquisitionType.
        /// </summary>
        public int AcquisitionSamples { get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionSamples; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionSamples = value; } }
        public double AcquisitionSeconds { get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionSeconds; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AcquisitionSeconds = value; } }
        public DalleVex.API3.TriggerType TriggerType { get { return (DalleVex.API3.TriggerType)((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerType; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerType = (DalleVex.API.TriggerType)value; } }
        public DalleVex.API3.InputChannelIndex TriggerChannel { get { return (DalleVex.API3.InputChannelIndex)((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerChannel; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerChannel = (DalleVex.API.InputChannelIndex)value; } }
        public DalleVex.API3.TelviRixInputSelection TriggerInput { get { return (DalleVex.API3.TelviRixInputSelection)((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerInput; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerInput = (DalleVex.API.TelviRixInputSelection)value; } }
        /// <summary>
        /// TriggerLevel has no setter. Each read returns a new DoubleSetting wrapper around the
        /// underlying TriggerLevel object.
        /// </summary>
        public DalleVex.API3.DoubleSetting TriggerLevel { get { return new DalleVex.API3.DoubleSetting(((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerLevel); } }
        public DalleVex.API3.LevelSlopeType LevelTriggerSlope { get { return (DalleVex.API3.LevelSlopeType)((DalleVex.API.ITriggeredAcquisitionSettings)Instance).LevelTriggerSlope; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).LevelTriggerSlope = (DalleVex.API.LevelSlopeType)value; } }
        public double TriggerTimeout { get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerTimeout; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).TriggerTimeout = value; } }
        /// <summary>
        /// DelayTimeInSeconds, UseDelayTimeInSeconds and DelayTimeInSamples are forwarded
        /// separately, and no interplay between them is enforced here.
        /// </summary>
        public double DelayTimeInSeconds { get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).DelayTimeInSeconds; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).DelayTimeInSeconds = value; } }
        public bool UseDelayTimeInSeconds { get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).UseDelayTimeInSeconds; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).UseDelayTimeInSeconds = value; } }
        public double DelayTimeInSamples { get { return ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).DelayTimeInSamples; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).DelayTimeInSamples = value; } }
        public DalleVex.API3.PdmSignalSource PdmSignalSource { get { return (DalleVex.API3.PdmSignalSource)((DalleVex.API.ITriggeredAcquisitionSettings)Instance).PdmSignalSource; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).PdmSignalSource = (DalleVex.API.PdmSignalSource)value; } }
        public DalleVex.API3.SignalAnalyzerBandwidthType AnalogInputBandwidth { get { return (DalleVex.API3.SignalAnalyzerBandwidthType)((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AnalogInputBandwidth; } set { ((DalleVex.API.ITriggeredAcquisitionSettings)Instance).AnalogInputBandwidth = (DalleVex.API.SignalAnalyzerBandwidthType)value; } }
        /// <summary>
        /// NestedSweep and SaveToFileSettings also build a new wrapper on each read.
        /// </summary>
        public DalleVex.API3.NestedSweepSettings NestedSweep { get { return new DalleVex.API3.NestedSweepSettings(((DalleVex.API.ITriggeredAcquisitionSettings)Instance).NestedSweep); } }
        public DalleVex.API3.SaveAcquisitionToFileSettings SaveToFileSettings { get { return new DalleVex.API3.SaveAcquisitionToFileSettings(((DalleVex.API.ITriggeredAcquisitionSettings)Instance).SaveToFileSettings); } }
    }
}
