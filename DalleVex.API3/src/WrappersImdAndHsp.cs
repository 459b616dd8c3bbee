/*
 * Exposes IMD sweep measurements, IMD generator settings and HSP sequence steps to COM clients
 * through thin sealed wrappers. Each wrapper holds one inner API object in a read-only Instance
 * property that only an internal constructor sets, and every member forwards straight to that
 * object. Getters that return objects build a new wrapper around the inner value on every read, so
 * two reads give two distinct wrapper objects. Enum values cross between the DalleVex.API3 and
 * DalleVex.API enum types by plain casts. Many members cast Instance to a shared interface such as
 * IGenerator, IMeasurement, IMeasurementBase or ISequenceStep to reach common behaviour.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    #region Generator interface wrappers

    /// <summary>
    /// ClassInterfaceType.AutoDual has COM build a dual class interface from the public members, so
    /// adding, removing or reordering public members changes what early-bound COM clients bind to.
    /// This wrapper exposes the first tone's start and stop frequencies as read-only settings and
    /// the second tone's as writable ones.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class Iec60118ImdFrequencySweepGenerator
    {
        /// <summary>
        /// Returned as DoubleReadOnlySetting rather than DoubleSetting, so COM callers get the
        /// first-tone start and stop values through a type without write access, unlike
        /// StartFrequency2 and StopFrequency2.
        /// </summary>
        public DoubleReadOnlySetting StartFrequency1
        {
            get { return new DoubleReadOnlySetting(Instance.StartFrequency1); }
        }

        public DoubleReadOnlySetting StopFrequency1
        {
            get { return new DoubleReadOnlySetting(Instance.StopFrequency1); }
        }

        public DoubleSetting StartFrequency2
        {
            get { return new DoubleSetting(Instance.StartFrequency2); }
        }

        public DoubleSetting StopFrequency2
        {
            get { return new DoubleSetting(Instance.StopFrequency2); }
        }

        /// <summary>
        /// Each read wraps Instance.SweepParameters anew; the wrapper keeps no copy, so edits
        /// through it act on whatever inner object that read returned.
        /// </summary>
        public FrequencySweepParameters SweepParameters
        {
            get { return new FrequencySweepParameters(Instance.SweepParameters); }
        }

        /// <summary>
        /// Passed straight through with no caching, so a read always returns what the inner
        /// generator currently holds.
        /// </summary>
        public bool Split
        {
            set { Instance.Split = value; }
            get { return Instance.Split; }
        }

        #region Generator level

        /// <summary>
        /// Reached through the IGenerator view of Instance, because levels belong to the common
        /// generator contract shared with the other generator wrappers.
        /// </summary>
        public GeneratorLevels Levels
        {
            get { return new GeneratorLevels(((IGenerator)Instance).Levels); }
        }

        #endregion

        #region Generator channel enable

        /// <summary>
        /// The enum cast carries only the numeric value: an API3 member numbered 1 arrives as
        /// whichever DalleVex.API member is numbered 1. Unmatched numbers are passed on unchecked.
        /// </summary>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            ((IGenerator)Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        /// <summary>
        /// The raw int index goes through unchanged; no range check is made in this wrapper.
        /// </summary>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Mirrors SetChannelEnabled: the same numeric enum cast decides which inner channel is
        /// read.
        /// </summary>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return ((IGenerator)Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        public bool GetChannelEnabled(int ch)
        {
            return ((IGenerator)Instance).GetChannelEnabled(ch);
        }

        #endregion

        /// <summary>
        /// Get-only auto property assigned once in the constructor, so a wrapper never switches to
        /// another inner object. It is internal so COM clients cannot see it, while other wrappers
        /// in this assembly can unwrap it, as ExportData does with settings.Instance.
        /// </summary>
        internal IIec60118ImdFrequencySweepGenerator Instance
        {
            get;
        }

        /// <summary>
        /// Internal, so COM clients obtain this wrapper only through a parent property such as
        /// Iec60118ImdFrequencySweepMeasurement.Generator. The argument is stored without a null
        /// check; a null instance shows up only when a member is first used.
        /// </summary>
        internal Iec60118ImdFrequencySweepGenerator(IIec60118ImdFrequencySweepGenerator instance)
        {
            Instance = instance;
        }
    }


    /// <summary>
    /// Measurement wrapper that combines the sweep-specific members with batch, measurement, graph
    /// and data members reached through casts of Instance to IBatchMeasurementWithAppend,
    /// IBatchMeasurement, IMeasurement and IMeasurementBase.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class Iec60118ImdFrequencySweepMeasurement
    {
        /// <summary>
        /// Each read builds a new generator wrapper around Instance.Generator, so hold one
        /// reference while configuring several settings in a row.
        /// </summary>
        public Iec60118ImdFrequencySweepGenerator Generator
        {
            get { return new Iec60118ImdFrequencySweepGenerator(Instance.Generator); }
        }

        /// <summary>
        /// Wraps the settling collection whose only member, TotalFrequencyDistortionSettlingParams,
        /// applies to the total distortion result.
        /// </summary>
        public Iec60118ImdFrequencySweepSettlingParametersCollection SettlingParams
        {
            get { return new Iec60118ImdFrequencySweepSettlingParametersCollection(Instance.SettlingParams); }
        }

        /// <summary>
        /// Result graphs are wrapped fresh on each read; XYGraph is the generic wrapper, while
        /// DifferenceFrequencyDistortion uses its own graph wrapper type.
        /// </summary>
        public XYGraph TotalDifferenceFrequencyDistortion
        {
            get
            {
                return new XYGraph(Instance.TotalDifferenceFrequencyDistortion);
            }
        }

        public DifferenceFrequencyDistortionXyGraph DifferenceFrequencyDistortion
        {
            get
            {
                return new DifferenceFrequencyDistortionXyGraph(Instance.DifferenceFrequencyDistortion);
            }
        }

        #region Batch Measurement

        /// <summary>
        /// Append lives on IBatchMeasurementWithAppend while Start lives on IBatchMeasurement, so
        /// the two members use different casts of the same Instance.
        /// </summary>
        public bool Append
        {
            get { return ((IBatchMeasurementWithAppend)Instance).Append; }
            set { ((IBatchMeasurementWithAppend)Instance).Append = value; }
        }
        /// <summary>
        /// The bool from the inner Start is returned unchanged; this wrapper adds no waiting, retry
        /// or error translation.
        /// </summary>
        public bool Start()
        {
            return ((IBatchMeasurement)Instance).Start();
        }

        #endregion

        #region Measurements

        /// <summary>
        /// Read-only and taken from IMeasurement each time, so the value reflects the inner
        /// measurement's state at the moment of the call.
        /// </summary>
        public bool PassedLimitChecks
        {
            get
            {
                return ((IMeasurement)Instance).PassedLimitChecks;
            }
        }

        public bool IsValid
        {
            get
            {
                return ((IMeasurement)Instance).IsValid;
            }
        }

        /// <summary>
        /// The inner enum is cast numerically into the API3 MeasurementType; a member with no API3
        /// counterpart still comes through as its bare number.
        /// </summary>
        public MeasurementType MeasurementType
        {
            get
            {
                return (MeasurementType)((IMeasurement)Instance).MeasurementType;
            }
        }

        public string Name
        {
            get { return ((IMeasurement)Instance).Name; }
            set { ((IMeasurement)Instance).Name = value; }
        }

        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
        }

        public bool SelectorVisible
        {
            get { return ((IMeasurement)Instance).SelectorVisible; }
            set { ((IMeasurement)Instance).SelectorVisible = value; }
        }

        public bool DataSetsGridVisible
        {
            get { return ((IMeasurement)Instance).DataSetsGridVisible; }
            set { ((IMeasurement)Instance).DataSetsGridVisible = value; }
        }

        /// <summary>
        /// Built through the static SequenceMeasurement.Wrap factory instead of a constructor,
        /// unlike the other object-returning members here.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
        }

        /// <summary>
        /// Returns the inner AnalyzeFiles result directly; the analysis options are those reachable
        /// through FileAnalysisSettings.
        /// </summary>
        public bool AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
        }

        #endregion

        #region Measurement Graphs

        /// <summary>
        /// A new GraphCollection wrapper per read over the IMeasurementBase graph list.
        /// </summary>
        public GraphCollection Graphs
        {
            get
            {
                return new GraphCollection(((IMeasurementBase)Instance).Graphs);
            }
        }

        /// <summary>
        /// Two overloads pick a graph by position or by name; both forward to IMeasurementBase
        /// without checks.
        /// </summary>
        public void ShowGraph(int index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }

        public void ShowGraph(string name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }

        #endregion

        #region Measurement Data

        /// <summary>
        /// The data methods name one data set by a (dataType, dataIndex) pair; dataType is cast
        /// numerically to the API enum and dataIndex is forwarded unchecked.
        /// </summary>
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

        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Clears the single data set named by the pair, while the parameterless overload below
        /// clears through the inner ClearData with no arguments.
        /// </summary>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }

        /// <summary>
        /// Three ExportData overloads: a point-count mode, the same with an explicit pointCount,
        /// and one taking a MeasurementExportSettings object.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// Unwraps settings through its internal Instance, so settings must be a wrapper made in
        /// this assembly, typically by CreateExportSettings; a null settings throws
        /// NullReferenceException before the inner call.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// Call this first, adjust the returned settings, then pass them to ExportData(fileName,
        /// settings).
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }

        #endregion

        /// <summary>
        /// Same role as the generator's Instance: fixed at construction, used by every member
        /// above, hidden from COM clients.
        /// </summary>
        internal IIec60118ImdFrequencySweepMeasurement Instance
        {
            get;
        }

        internal Iec60118ImdFrequencySweepMeasurement(IIec60118ImdFrequencySweepMeasurement instance)
        {
            Instance = instance;
        }
    }

    /// <summary>
    /// Holds only the total frequency distortion settling parameters; each read wraps the inner
    /// value anew.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class Iec60118ImdFrequencySweepSettlingParametersCollection
    {
        public SettlingParameters TotalFrequencyDistortionSettlingParams
        {
            get
            {
                return new SettlingParameters(Instance.TotalFrequencyDistortionSettlingParams);
            }
        }

        internal IIec60118ImdFrequencySweepSettlingParametersCollection Instance
        {
            get;
        }

        internal Iec60118ImdFrequencySweepSettlingParametersCollection(IIec60118ImdFrequencySweepSettlingParametersCollection instance)
        {
            Instance = instance;
        }
    }


    /// <summary>
    /// Two-tone IMD sweep generator: Frequency1 and Frequency2 are the tone settings,
    /// StartFrequency and StopFrequency bound the sweep, and the ratio and sweep-type enums choose
    /// how the tones are set up.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class IMDFrequencySweepGenerator
    {
        public DoubleSetting Frequency1
        {
            get { return new DoubleSetting(Instance.Frequency1); }
        }

        public DoubleSetting Frequency2
        {
            get { return new DoubleSetting(Instance.Frequency2); }
        }

        public DoubleSetting StartFrequency
        {
            get { return new DoubleSetting(Instance.StartFrequency); }
        }

        public DoubleSetting StopFrequency
        {
            get { return new DoubleSetting(Instance.StopFrequency); }
        }

        /// <summary>
        /// SMPTE and MOD ratios are separate enum properties; each setter and getter converts by
        /// numeric cast between the API3 and API enum types.
        /// </summary>
        public SmpteGeneratorLevelRatio SmpteAmplitudeRatio
        {
            set { Instance.SmpteAmplitudeRatio = (DalleVex.API.SmpteGeneratorLevelRatio)value; }
            get { return (SmpteGeneratorLevelRatio)Instance.SmpteAmplitudeRatio; }
        }

        public ModGeneratorLevelRatio ModAmplitudeRatio
        {
            set { Instance.ModAmplitudeRatio = (DalleVex.API.ModGeneratorLevelRatio)value; }
            get { return (ModGeneratorLevelRatio)Instance.ModAmplitudeRatio; }
        }

        /// <summary>
        /// The sweep type is passed through by numeric enum cast; this wrapper does not tie it to
        /// which frequency settings are used.
        /// </summary>
        public ImdFrequencySweepType SweepType
        {
            set { Instance.SweepType = (DalleVex.API.ImdFrequencySweepType)value; }
            get { return (ImdFrequencySweepType)Instance.SweepType; }
        }

        public FrequencySweepParameters SweepParameters
        {
            get { return new FrequencySweepParameters(Instance.SweepParameters); }
        }

        /// <summary>
        /// Forwarded directly, as in the IEC 60118 generator wrapper.
        /// </summary>
        public bool Split
        {
            set { Instance.Split = value; }
            get { return Instance.Split; }
        }

        #region Generator level

        /// <summary>
        /// Levels and channel enabling repeat the IGenerator forwarding used by the other sweep
        /// generator wrapper.
        /// </summary>
        public GeneratorLevels Levels
        {
            get { return new GeneratorLevels(((IGenerator)Instance).Levels); }
        }

        #endregion

        #region Generator channel enable

        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            ((IGenerator)Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
        }

        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return ((IGenerator)Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        public bool GetChannelEnabled(int ch)
        {
            return ((IGenerator)Instance).GetChannelEnabled(ch);
        }

        #endregion

        /// <summary>
        /// Inner sweep generator, fixed at construction and used by every member of this wrapper.
        /// </summary>
        internal IIMDFrequencySweepGenerator Instance
        {
            get;
        }

        internal IMDFrequencySweepGenerator(IIMDFrequencySweepGenerator instance)
        {
            Instance = instance;
        }
    }

    /// <summary>
    /// IMD frequency sweep measurement wrapper; besides the members shared with the IEC 60118
    /// wrapper it adds IMD type and mode, stepped-sweep input ranges and one IMD ratio graph.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ImdFrequencySweepMeasurement
    {
        /// <summary>
        /// ImdType and MeasurementMode convert by numeric enum cast both ways, so values read back
        /// are the inner object's current state, not cached copies.
        /// </summary>
        public IMDType ImdType
        {
            get { return (IMDType)Instance.ImdType; }
            set { Instance.ImdType = (DalleVex.API.IMDType)value; }
        }

        public IMDMode MeasurementMode
        {
            get { return (IMDMode)Instance.MeasurementMode; }
            set { Instance.MeasurementMode = (DalleVex.API.IMDMode)value; }
        }

        public IMDFrequencySweepGenerator Generator
        {
            get { return new IMDFrequencySweepGenerator(Instance.Generator); }
        }

        /// <summary>
        /// Named Settling here, whereas the IEC 60118 measurement exposes its settling collection
        /// as SettlingParams.
        /// </summary>
        public ImdFrequencySweepSettlingParametersCollection Settling
        {
            get { return new ImdFrequencySweepSettlingParametersCollection(Instance.Settling); }
        }

        public XYGraph ImdRatio
        {
            get
            {
                return new XYGraph(Instance.ImdRatio);
            }
        }

        /// <summary>
        /// Reached through the ISteppedSweepMeasurement view of Instance; the IEC 60118 measurement
        /// wrapper has no such member.
        /// </summary>
        public AnalogInputRanges AnalogInputRanges
        {
            get { return new AnalogInputRanges(((ISteppedSweepMeasurement)Instance).AnalogInputRanges); }
        }

        #region Batch Measurement

        public bool Append
        {
            get { return ((IBatchMeasurementWithAppend)Instance).Append; }
            set { ((IBatchMeasurementWithAppend)Instance).Append = value; }
        }
        /// <summary>
        /// Same batch start as the other measurement wrapper: the inner bool result is returned as
        /// is.
        /// </summary>
        public bool Start()
        {
            return ((IBatchMeasurement)Instance).Start();
        }

        #endregion

        #region Measurements

        /// <summary>
        /// Limit-check and validity results are read live from IMeasurement on each access.
        /// </summary>
        public bool PassedLimitChecks
        {
            get
            {
                return ((IMeasurement)Instance).PassedLimitChecks;
            }
        }

        public bool IsValid
        {
            get
            {
                return ((IMeasurement)Instance).IsValid;
            }
        }

        public MeasurementType MeasurementType
        {
            get
            {
                return (MeasurementType)((IMeasurement)Instance).MeasurementType;
            }
        }

        public string Name
        {
            get { return ((IMeasurement)Instance).Name; }
            set { ((IMeasurement)Instance).Name = value; }
        }

        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
        }

        public bool SelectorVisible
        {
            get { return ((IMeasurement)Instance).SelectorVisible; }
            set { ((IMeasurement)Instance).SelectorVisible = value; }
        }

        public bool DataSetsGridVisible
        {
            get { return ((IMeasurement)Instance).DataSetsGridVisible; }
            set { ((IMeasurement)Instance).DataSetsGridVisible = value; }
        }

        /// <summary>
        /// Wrapped through SequenceMeasurement.Wrap, as in the other measurement wrapper.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
        }

        public bool AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
        }

        #endregion

        #region Measurement Graphs

        /// <summary>
        /// Graph access and data methods below forward to IMeasurementBase exactly as in the IEC
        /// 60118 measurement wrapper.
        /// </summary>
        public GraphCollection Graphs
        {
            get
            {
                return new GraphCollection(((IMeasurementBase)Instance).Graphs);
            }
        }

        public void ShowGraph(int index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }

        public void ShowGraph(string name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }

        #endregion

        #region Measurement Data

        /// <summary>
        /// The (dataType, dataIndex) pair names one data set; the enum goes over by numeric cast
        /// and the index is not checked.
        /// </summary>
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

        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Clears through the parameterless inner ClearData, as opposed to the per-set overload
        /// above.
        /// </summary>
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

        /// <summary>
        /// settings.Instance is read first, so a null settings fails here with
        /// NullReferenceException.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }

        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }

        #endregion

        /// <summary>
        /// Inner IMD sweep measurement, set once by the internal constructor.
        /// </summary>
        internal IImdFrequencySweepMeasurement Instance
        {
            get;
        }

        internal ImdFrequencySweepMeasurement(IImdFrequencySweepMeasurement instance)
        {
            Instance = instance;
        }
    }

    /// <summary>
    /// Holds only the IMD ratio settling parameters, matching the single ImdRatio graph on the
    /// measurement.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ImdFrequencySweepSettlingParametersCollection
    {
        public SettlingParameters ImdRatioSettlingParams
        {
            get
            {
                return new SettlingParameters(Instance.ImdRatioSettlingParams);
            }
        }

        internal IImdFrequencySweepSettlingParametersCollection Instance
        {
            get;
        }

        internal ImdFrequencySweepSettlingParametersCollection(IImdFrequencySweepSettlingParametersCollection instance)
        {
            Instance = instance;
        }
    }

    /// <summary>
    /// IMD generator settings wrapper; unlike the sweep generators it has no Levels or channel
    /// enabling, and routes outputs through IGeneratorChannelAssignments instead.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ImdGeneratorSettings
    {
        public DoubleSetting Frequency1
        {
            get { return new DoubleSetting(Instance.Frequency1); }
        }

        public DoubleSetting Frequency2
        {
            get { return new DoubleSetting(Instance.Frequency2); }
        }

        /// <summary>
        /// Signal type converts by numeric enum cast in both directions.
        /// </summary>
        public ImdGeneratorSignalType SignalType
        {
            set { Instance.SignalType = (DalleVex.API.ImdGeneratorSignalType)value; }
            get { return (ImdGeneratorSignalType)Instance.SignalType; }
        }

        public bool Split
        {
            set { Instance.Split = value; }
            get { return Instance.Split; }
        }

        /// <summary>
        /// A raw double, not a DoubleSetting wrapper, so the value passes through with no unit or
        /// limit handling in this class.
        /// </summary>
        public double Frequency1ToFrequency2AmplitudeRatio
        {
            set { Instance.Frequency1ToFrequency2AmplitudeRatio = value; }
            get { return Instance.Frequency1ToFrequency2AmplitudeRatio; }
        }

        /// <summary>
        /// Two casts in a row: the channel enum goes to the API type, and the API assignment comes
        /// back as the API3 enum by its number.
        /// </summary>
        public OutputChannelAssignment GetOutputChannelAssignment(OutputChannelIndex ch)
        {
            return (OutputChannelAssignment)((IGeneratorChannelAssignments)Instance).GetOutputChannelAssignment((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <summary>
        /// Both arguments are cast numerically to API enums; an unmatched number is passed on as
        /// is.
        /// </summary>
        public void SetOutputChannelAssignment(OutputChannelIndex ch, OutputChannelAssignment assignment)
        {
            ((IGeneratorChannelAssignments)Instance).SetOutputChannelAssignment((DalleVex.API.OutputChannelIndex)ch, (DalleVex.API.OutputChannelAssignment)assignment);
        }

        /// <summary>
        /// Resets every assignment in one call to the preset chosen by the OutputChannelAssignments
        /// value.
        /// </summary>
        public void ResetChannelAssignments(OutputChannelAssignments setting)
        {
            ((IGeneratorChannelAssignments)Instance).ResetChannelAssignments((DalleVex.API.OutputChannelAssignments)setting);
        }

        internal IImdGeneratorSettings Instance
        {
            get;
        }

        internal ImdGeneratorSettings(IImdGeneratorSettings instance)
        {
            Instance = instance;
        }
    }

    #endregion

    #region Hardware interface wrappers

    /// <summary>
    /// AT command sequence step for the audio gateway side. Enabled, ATCommand and Delay go through
    /// the IATCommandStep view, Wait and StepType through the specific interface, and Name and the
    /// step operations through ISequenceStep.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class HspAudioGatewayATCommandStep
    {
        public bool Enabled
        {
            set { ((IATCommandStep)Instance).Enabled = value; }
            get { return ((IATCommandStep)Instance).Enabled; }
        }

        public string ATCommand
        {
            set { ((IATCommandStep)Instance).ATCommand = value; }
            get { return ((IATCommandStep)Instance).ATCommand; }
        }

        /// <summary>
        /// Delay is a plain double forwarded unchanged; this wrapper attaches no unit or range.
        /// </summary>
        public double Delay
        {
            set { ((IATCommandStep)Instance).Delay = value; }
            get { return ((IATCommandStep)Instance).Delay; }
        }

        /// <summary>
        /// Read straight from the specific step interface rather than IATCommandStep, with numeric
        /// enum casts both ways.
        /// </summary>
        public BluetoothAtCommandWait Wait
        {
            set { Instance.Wait = (DalleVex.API.BluetoothAtCommandWait)value; }
            get { return (BluetoothAtCommandWait)Instance.Wait; }
        }

        public string Name
        {
            set { ((ISequenceStep)Instance).Name = value; }
            get { return ((ISequenceStep)Instance).Name; }
        }

        /// <summary>
        /// Read-only; the inner step type is cast numerically into the API3 SequenceStepType.
        /// </summary>
        public SequenceStepType StepType
        {
            get { return (SequenceStepType)Instance.StepType; }
        }

        public bool CanDelete
        {
            get { return ((ISequenceStep)Instance).CanDelete; }
        }

        /// <summary>
        /// Read live, so after MoveTo or after another step is deleted the value is whatever the
        /// inner step reports then.
        /// </summary>
        public int StepIndex
        {
            get { return ((ISequenceStep)Instance).StepIndex; }
        }

        /// <summary>
        /// The wrapper keeps its Instance reference after Delete; nothing here marks it deleted or
        /// blocks later calls.
        /// </summary>
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }

        /// <summary>
        /// The inner bool result is passed back unchanged.
        /// </summary>
        public bool CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }

        /// <summary>
        /// The target index is forwarded without a range check; read StepIndex afterwards to see
        /// where the step ended up.
        /// </summary>
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }

        /// <summary>
        /// Inner AT command step, fixed at construction.
        /// </summary>
        internal IHspAudioGatewayATCommandStep Instance
        {
            get;
        }

        internal HspAudioGatewayATCommandStep(IHspAudioGatewayATCommandStep instance)
        {
            Instance = instance;
        }
    }


    /// <summary>
    /// Live view over the inner gateway AT command step list; Count and the indexer query the inner
    /// collection on each call and nothing is cached here.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class HspAudioGatewayATCommandStepCollection : IEnumerable
    {
        public int Count
        {
            get { return Instance.Count; }
        }

        /// <summary>
        /// Builds a new step wrapper on every access, so two reads of the same index give distinct
        /// wrappers over what the inner indexer returns; the index is not checked here.
        /// </summary>
        public HspAudioGatewayATCommandStep this[int index]
        {
            get { return new HspAudioGatewayATCommandStep(Instance[index]); }
        }

        /// <summary>
        /// Returns a wrapper around the step the inner Add returns, so the caller can set it up
        /// straight away.
        /// </summary>
        public HspAudioGatewayATCommandStep Add()
        {
            return new HspAudioGatewayATCommandStep(Instance.Add());
        }

        /// <summary>
        /// Enumeration goes through the indexer, so the items it yields are the wrappers the
        /// indexer creates.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // Count is re-read on every pass, so a collection that changes size during the loop
            // changes how far it runs: if Count goes from 3 to 4 after index 0 is yielded, index 3
            // is also yielded.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }


        /// <summary>
        /// Inner step collection that every member of this wrapper reads.
        /// </summary>
        internal IHspAudioGatewayATCommandStepCollection Instance
        {
            get;
        }

        internal HspAudioGatewayATCommandStepCollection(IHspAudioGatewayATCommandStepCollection instance)
        {
            Instance = instance;
        }
    }

    /// <summary>
    /// Gateway command step; Enabled and Command come from the specific interface, while Name and
    /// the step operations go through ISequenceStep.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class HspAudioGatewayStep
    {
        public bool Enabled
        {
            set { Instance.Enabled = value; }
            get { return Instance.Enabled; }
        }

        /// <summary>
        /// Command converts by numeric enum cast between the API3 and API BluetoothHspAgCommand
        /// types.
        /// </summary>
        public BluetoothHspAgCommand Command
        {
            set { Instance.Command = (DalleVex.API.BluetoothHspAgCommand)value; }
            get { return (BluetoothHspAgCommand)Instance.Command; }
        }

        public string Name
        {
            set { ((ISequenceStep)Instance).Name = value; }
            get { return ((ISequenceStep)Instance).Name; }
        }

        public SequenceStepType StepType
        {
            get { return (SequenceStepType)Instance.StepType; }
        }

        public bool CanDelete
        {
            get { return ((ISequenceStep)Instance).CanDelete; }
        }

        public int StepIndex
        {
            get { return ((ISequenceStep)Instance).StepIndex; }
        }

        /// <summary>
        /// Delete, CopyToClipboard and MoveTo forward to ISequenceStep exactly as in the AT command
        /// step wrappers.
        /// </summary>
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }

        public bool CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }

        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }

        /// <summary>
        /// Inner gateway step, fixed at construction.
        /// </summary>
        internal IHspAudioGatewayStep Instance
        {
            get;
        }

        internal HspAudioGatewayStep(IHspAudioGatewayStep instance)
        {
            Instance = instance;
        }
    }


    /// <summary>
    /// Live view over the inner gateway step list with the same Count, indexer and Add pattern as
    /// the AT command step collection.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class HspAudioGatewayStepCollection : IEnumerable
    {
        public int Count
        {
            get { return Instance.Count; }
        }

        public HspAudioGatewayStep this[int index]
        {
            // A new HspAudioGatewayStep wrapper per access; the index is forwarded unchecked.
            get { return new HspAudioGatewayStep(Instance[index]); }
        }

        public HspAudioGatewayStep Add()
        {
            return new HspAudioGatewayStep(Instance.Add());
        }

        public IEnumerator GetEnumerator()
        {
            // Lazy loop over the indexer that re-reads Count each pass and yields a fresh wrapper
            // per index.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }


        internal IHspAudioGatewayStepCollection Instance
        {
            get;
        }

        internal HspAudioGatewayStepCollection(IHspAudioGatewayStepCollection instance)
        {
            Instance = instance;
        }
    }

    /// <summary>
    /// Headset-side AT command step with the same forwarding layout as the gateway AT command step:
    /// IATCommandStep for command fields, the specific interface for Wait and StepType,
    /// ISequenceStep for the rest.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class HspHeadsetATCommandStep
    {
        public bool Enabled
        {
            set { ((IATCommandStep)Instance).Enabled = value; }
            get { return ((IATCommandStep)Instance).Enabled; }
        }

        public string ATCommand
        {
            set { ((IATCommandStep)Instance).ATCommand = value; }
            get { return ((IATCommandStep)Instance).ATCommand; }
        }

        public double Delay
        {
            set { ((IATCommandStep)Instance).Delay = value; }
            get { return ((IATCommandStep)Instance).Delay; }
        }

        /// <summary>
        /// Wait converts by numeric enum cast in both directions.
        /// </summary>
        public BluetoothAtCommandWait Wait
        {
            set { Instance.Wait = (DalleVex.API.BluetoothAtCommandWait)value; }
            get { return (BluetoothAtCommandWait)Instance.Wait; }
        }

        public string Name
        {
            set { ((ISequenceStep)Instance).Name = value; }
            get { return ((ISequenceStep)Instance).Name; }
        }

        public SequenceStepType StepType
        {
            get { return (SequenceStepType)Instance.StepType; }
        }

        public bool CanDelete
        {
            get { return ((ISequenceStep)Instance).CanDelete; }
        }

        public int StepIndex
        {
            get { return ((ISequenceStep)Instance).StepIndex; }
        }

        /// <summary>
        /// Step operations forward to ISequenceStep; after Delete this wrapper still holds its
        /// Instance.
        /// </summary>
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }

        public bool CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }

        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }

        internal IHspHeadsetATCommandStep Instance
        {
            get;
        }

        internal HspHeadsetATCommandStep(IHspHeadsetATCommandStep instance)
        {
            Instance = instance;
        }
    }


    /// <summary>
    /// Live view over the inner headset AT command step list; no state is kept beyond Instance.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class HspHeadsetATCommandStepCollection : IEnumerable
    {
        public int Count
        {
            get { return Instance.Count; }
        }

        /// <summary>
        /// Each access builds a new HspHeadsetATCommandStep wrapper over the inner item at that
        /// index.
        /// </summary>
        public HspHeadsetATCommandStep this[int index]
        {
            get { return new HspHeadsetATCommandStep(Instance[index]); }
        }

        public HspHeadsetATCommandStep Add()
        {
            return new HspHeadsetATCommandStep(Instance.Add());
        }

        public IEnumerator GetEnumerator()
        {
            // Count is checked before every yield, so the number of items yielded follows the
            // collection's size as the loop runs.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }


        internal IHspHeadsetATCommandStepCollection Instance
        {
            get;
        }

        internal HspHeadsetATCommandStepCollection(IHspHeadsetATCommandStepCollection instance)
        {
            Instance = instance;
        }
    }

    /// <summary>
    /// Headset command step, the headset counterpart of HspAudioGatewayStep, using
    /// BluetoothHspHsCommand for its command.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class HspHeadsetStep
    {
        public bool Enabled
        {
            set { Instance.Enabled = value; }
            get { return Instance.Enabled; }
        }

        /// <summary>
        /// Command converts by numeric enum cast between the API3 and API BluetoothHspHsCommand
        /// types.
        /// </summary>
        public BluetoothHspHsCommand Command
        {
            set { Instance.Command = (DalleVex.API.BluetoothHspHsCommand)value; }
            get { return (BluetoothHspHsCommand)Instance.Command; }
        }

        public string Name
        {
            set { ((ISequenceStep)Instance).Name = value; }
            get { return ((ISequenceStep)Instance).Name; }
        }

        public SequenceStepType StepType
        {
            get { return (SequenceStepType)Instance.StepType; }
        }

        public bool CanDelete
        {
            get { return ((ISequenceStep)Instance).CanDelete; }
        }

        /// <summary>
        /// StepIndex is read live from ISequenceStep on each access.
        /// </summary>
        public int StepIndex
        {
            get { return ((ISequenceStep)Instance).StepIndex; }
        }

        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }

        public bool CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }

        /// <summary>
        /// The index is forwarded unchecked to the inner MoveTo.
        /// </summary>
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }

        /// <summary>
        /// Inner headset step, fixed at construction.
        /// </summary>
        internal IHspHeadsetStep Instance
        {
            get;
        }

        internal HspHeadsetStep(IHspHeadsetStep instance)
        {
            Instance = instance;
        }
    }


    /// <summary>
    /// A live collection of headset command steps. Enumeration goes through the indexer.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class HspHeadsetStepCollection : IEnumerable
    {
        /// <summary>
        /// Read on each access from the inner collection; the enumerator below relies on this to
        /// stop.
        /// </summary>
        public int Count
        {
            get { return Instance.Count; }
        }

        /// <summary>
        /// A new HspHeadsetStep wrapper is built per access, so keep one reference while changing
        /// several properties of the same step.
        /// </summary>
        public HspHeadsetStep this[int index]
        {
            get { return new HspHeadsetStep(Instance[index]); }
        }

        /// <summary>
        /// Wraps the step created by the inner Add; its position is whatever StepIndex then
        /// reports.
        /// </summary>
        public HspHeadsetStep Add()
        {
            return new HspHeadsetStep(Instance.Add());
        }

        public IEnumerator GetEnumerator()
        {
            // Same lazy index loop as the other step collections: Count is re-read each pass and
            // this[i] wraps each item.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }


        internal IHspHeadsetStepCollection Instance
        {
            get;
        }

        internal HspHeadsetStepCollection(IHspHeadsetStepCollection instance)
        {
            // Stores the inner collection without a null check; Count, the indexer, Add and
            // enumeration then all read it.
            Instance = instance;
        }
    }

    #endregion
}
