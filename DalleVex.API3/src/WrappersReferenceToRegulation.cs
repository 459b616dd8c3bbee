/*
 * Exposes COM-visible wrapper classes that each hold one inner object from the DalleVex.API
 * namespace and forward every member to it. A COM client reads a property or calls a method on a
 * wrapper. The wrapper calls the same member on Instance, and any inner object that comes back is
 * wrapped in a fresh wrapper from this namespace. A few properties hand inner types such as
 * TelviRixInputSelection and InputChannelIndex straight through. Enum values cross between the two
 * namespaces either by numeric casts or by conversion helpers such as ToEnum and ToAP. No wrapper
 * keeps state beyond Instance, so every setting lives in the inner objects.
 */
namespace DalleVex.API3
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// AutoDual builds a dual class interface from the public members, so COM clients can bind
    /// early through the type library or late by name; adding, removing or reordering public
    /// members changes that interface for existing clients.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ReferenceLevelsThdNMeterGraph
    {
        // Constructor
        internal ReferenceLevelsThdNMeterGraph(DalleVex.API.IReferenceLevelsThdNMeterGraph instance)
        {
            // The wrapper keeps the instance exactly as given and reaches it on every member call,
            // so it must be a live inner graph before any member is used.
            this.Instance = instance;
            return;
        }

        /// <summary>
        /// Internal, so COM clients never see the inner object, while other code in this assembly
        /// can still reach it, as RegulatedFrequencySweepMeasurement.ExportData does with
        /// MeasurementExportSettings.Instance.
        /// </summary>
        internal DalleVex.API.IReferenceLevelsThdNMeterGraph Instance { get; }

        // Properties
        public DoubleSetting TargetDistortion { get { return new DoubleSetting(this.Instance.TargetDistortion); } }
        /// <summary>
        /// Each read builds a new wrapper around what the inner property returns, so two reads of
        /// Axis give two distinct wrapper objects even when they wrap the same inner one; compare
        /// them by content, not by reference.
        /// </summary>
        public GraphAxis Axis { get { return new GraphAxis(this.Instance.Axis); } }
        public MeterLimits Limits { get { return new MeterLimits(this.Instance.Limits); } }
        public int ChannelCount { get { return this.Instance.ChannelCount; } }
        public string[] ChannelNames { get { return this.Instance.ChannelNames; } }

        // Methods
        public double[] GetValues() { return this.Instance.GetValues(); }
        /// <summary>
        /// The unit string is forwarded untouched, so the wrapper does not check or convert it;
        /// GetValues() without a unit leaves the choice of unit to the inner graph.
        /// </summary>
        public double[] GetValues(string Unit) { return this.Instance.GetValues(Unit); }
        public string[] GetText() { return this.Instance.GetText(); }
        public string[] GetText(string Unit) { return this.Instance.GetText(Unit); }
        public void ExportData(string fileName, string unit) { this.Instance.ExportData(fileName, unit); }
        /// <summary>
        /// The parameter is declared ref with [In] for COM marshaling, but the array is passed on
        /// by value without ref, so the wrapper never replaces the caller's array reference; the
        /// append overload below adds only the append flag.
        /// </summary>
        public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels) { this.Instance.ExportData(fileName, unit, selectedChannels); }
        public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels, bool append) { this.Instance.ExportData(fileName, unit, selectedChannels, append); }
        /// <summary>
        /// traceIndex goes through with no range check here, so any limit on it is set by the inner
        /// graph.
        /// </summary>
        public string GetTraceName(int traceIndex) { return this.Instance.GetTraceName(traceIndex); }
        public void SetTraceName(int traceIndex, string name) { this.Instance.SetTraceName(traceIndex, name); return; }
        /// <summary>
        /// Colors are converted in both directions, ToAP on reads and ToColor on writes, so reading
        /// a color and writing it back passes through both helpers.
        /// </summary>
        public APColor GetTraceColor(int traceIndex) { return this.Instance.GetTraceColor(traceIndex).ToAP(); }
        public void SetTraceColor(int traceIndex, APColor color) { this.Instance.SetTraceColor(traceIndex, color.ToColor()); return; }
        public void ResetTraceStyle(int traceIndex) { this.Instance.ResetTraceStyle(traceIndex); return; }
        public void FitDataToView() { this.Instance.FitDataToView(); return; }

        // Properties
        public bool IsVisible { get { return this.Instance.IsVisible; } }
        public GraphTitle Title { get { return new GraphTitle(this.Instance.Title); } }
        public DynamicResultGraph Result { get { return new DynamicResultGraph(this.Instance.Result); } }
        public DalleVex.API.TelviRixInputSelection Input { get { return this.Instance.Input; } }
        /// <summary>
        /// Rebuilt on every read by converting each inner result type with ToEnum into a new array;
        /// an empty inner array gives an empty array, and a null one makes the foreach throw
        /// NullReferenceException.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                List<MeasurementResultTypeEnum> results = new List<MeasurementResultTypeEnum>();
                // Order is kept: the item at inner position 0 becomes element 0 of the returned
                // array, and so on.
                foreach (var item in this.Instance.DerivedResultTypes) results.Add(item.ToEnum());
                return results.ToArray();
            }
        }
        public string[] DerivedResultTypeNames { get { return this.Instance.DerivedResultTypeNames; } }
        public DateTime TimeStamp { get { return this.Instance.TimeStamp; } }
        public string Message { get { return this.Instance.Message; } }

        // Methods
        public void Show() { this.Instance.Show(); return; }
        /// <summary>
        /// The cast maps GraphImageType to the inner enum by underlying number with no validation,
        /// so both enums must give matching members the same numbers, and an undefined value is
        /// passed on unchanged.
        /// </summary>
        public void Save(string filename, GraphImageType type) { this.Instance.Save(filename, (DalleVex.API.GraphImageType)type); return; }
        public void Save(string filename, GraphImageType type, int width, int height) { this.Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height); return; }
        public void SaveReport(string fileName, ReportExportFormat format) { this.Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format); return; }
        public void CopyToClipboard() { this.Instance.CopyToClipboard(); return; }
        /// <summary>
        /// Either overload returns a new Graph wrapper around whatever derived result the inner
        /// graph adds; the enum form first converts the value with ToMeasurementResultType, the
        /// string form passes the name as given.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) { return new Graph(this.Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType())); }
        public Graph AddDerivedResult(string derivedResultTypeName) { return new Graph(this.Instance.AddDerivedResult(derivedResultTypeName)); }
        public void SetZoomPanToOriginal() { this.Instance.SetZoomPanToOriginal(); return; }

        // Properties
        public string Name { get { return this.Instance.Name; } set { this.Instance.Name = value; } }
        public bool IsValid { get { return this.Instance.IsValid; } }
        /// <summary>
        /// Converted with the same ToEnum helper as DerivedResultTypes, so both report result types
        /// in the same MeasurementResultTypeEnum values.
        /// </summary>
        public MeasurementResultTypeEnum ViewType { get { return this.Instance.ViewType.ToEnum(); } }
        public bool Checked { get { return this.Instance.Checked; } set { this.Instance.Checked = value; } }
        public bool IsSource { get { return this.Instance.IsSource; } }
        public bool IsDerived { get { return this.Instance.IsDerived; } }
        public bool IsDocked { get { return this.Instance.IsDocked; } }

        // Methods
        public void Dock() { this.Instance.Dock(); return; }
        public void Undock() { this.Instance.Undock(); return; }
    }

    /// <summary>
    /// Groups the output, input and generator-level reference settings behind one object; like the
    /// other wrappers, each property read builds a fresh wrapper around the inner group.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class References
    {
        // Constructor
        internal References(DalleVex.API.IReferences instance)
        {
            this.Instance = instance;
            return;
        }

        internal DalleVex.API.IReferences Instance { get; }

        // Properties
        public AnalogOutputReferences AnalogOutputReferences { get { return new AnalogOutputReferences(this.Instance.AnalogOutputReferences); } }
        public AcousticOutputReferences AcousticOutputReferences { get { return new AcousticOutputReferences(this.Instance.AcousticOutputReferences); } }
        public AnalogInputReferences AnalogInputReferences { get { return new AnalogInputReferences(this.Instance.AnalogInputReferences); } }
        public DigitalOutputReferences DigitalOutputReferences { get { return new DigitalOutputReferences(this.Instance.DigitalOutputReferences); } }
        public DigitalInputReferences DigitalInputReferences { get { return new DigitalInputReferences(this.Instance.DigitalInputReferences); } }
        public DoubleSetting Frequency { get { return new DoubleSetting(this.Instance.Frequency); } }
        public CurrentOutputReferences CurrentOutputReferences { get { return new CurrentOutputReferences(this.Instance.CurrentOutputReferences); } }
        /// <summary>
        /// The property name differs from the wrapper type it returns; the inner AutoGeneratorLevel
        /// object is wrapped in ReferenceLevelsAutoGeneratorLevelSetter.
        /// </summary>
        public ReferenceLevelsAutoGeneratorLevelSetter AutoGeneratorLevel { get { return new ReferenceLevelsAutoGeneratorLevelSetter(this.Instance.AutoGeneratorLevel); } }
        public AcousticRegulationSettings AcousticOutputLevelRegulation { get { return new AcousticRegulationSettings(this.Instance.AcousticOutputLevelRegulation); } }
    }

    /// <summary>
    /// Wraps one step of a sequence; it caches nothing, so StepIndex, CanDelete and Name are always
    /// read from the inner step, including after MoveTo or Delete.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class RefreshDefinedResultsStep
    {
        // Constructor
        internal RefreshDefinedResultsStep(DalleVex.API.IRefreshDefinedResultsStep instance)
        {
            this.Instance = instance;
            return;
        }

        internal DalleVex.API.IRefreshDefinedResultsStep Instance { get; }

        // Properties
        public bool Enabled { get { return this.Instance.Enabled; } set { this.Instance.Enabled = value; } }
        public string Name { get { return this.Instance.Name; } set { this.Instance.Name = value; } }
        /// <summary>
        /// StepType is cast by number from the inner enum to SequenceStepType, so the two enums
        /// must agree member by member.
        /// </summary>
        public SequenceStepType StepType { get { return (SequenceStepType)this.Instance.StepType; } }
        public bool CanDelete { get { return this.Instance.CanDelete; } }
        public int StepIndex { get { return this.Instance.StepIndex; } }

        // Methods
        public void Delete() { this.Instance.Delete(); return; }
        public bool CopyToClipboard() { return this.Instance.CopyToClipboard(); }
        /// <summary>
        /// The target index goes through unchecked, so the allowed range is set by the inner step.
        /// </summary>
        public void MoveTo(int index) { this.Instance.MoveTo(index); return; }
    }

    /// <summary>
    /// Indexed access and enumeration both yield RefreshDefinedResultsStep wrappers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class RefreshDefinedResultsStepCollection : System.Collections.IEnumerable
    {
        // Constructor
        internal RefreshDefinedResultsStepCollection(DalleVex.API.IRefreshDefinedResultsStepCollection instance)
        {
            this.Instance = instance;
            return;
        }

        internal DalleVex.API.IRefreshDefinedResultsStepCollection Instance { get; }

        // Properties
        public int Count { get { return this.Instance.Count; } }
        /// <summary>
        /// Each indexer read wraps the inner element anew. GetEnumerator is a lazy iterator: it
        /// runs nothing until the first MoveNext, then re-reads Count before every step and yields
        /// this[i]. With Count 3 it yields wrappers for items 0, 1 and 2; with Count 0 it yields
        /// nothing. If the inner count changes during enumeration, the loop follows the new count.
        /// </summary>
        public RefreshDefinedResultsStep this[int index] { get { return new RefreshDefinedResultsStep(this.Instance[index]); } }

        // Methods
        public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }

    /// <summary>
    /// Generator settings for a regulated frequency sweep: start and stop frequency, sweep
    /// parameters, sine mode and per-channel enable and offset values.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class RegulatedFrequencySweepGenerator
    {
        // Constructor
        internal RegulatedFrequencySweepGenerator(DalleVex.API.IRegulatedFrequencySweepGenerator instance)
        {
            this.Instance = instance;
            return;
        }

        internal DalleVex.API.IRegulatedFrequencySweepGenerator Instance { get; }

        // Properties
        public DoubleSetting StartFrequency { get { return new DoubleSetting(this.Instance.StartFrequency); } }
        public DoubleSetting StopFrequency { get { return new DoubleSetting(this.Instance.StopFrequency); } }
        public FrequencySweepParameters SweepParameters { get { return new FrequencySweepParameters(this.Instance.SweepParameters); } }
        /// <summary>
        /// Read and write both cast by underlying number between the wrapper and inner
        /// AnalogSineGeneratorMode enums, so an undefined numeric value is passed through rather
        /// than rejected.
        /// </summary>
        public AnalogSineGeneratorMode AnalogSineMode { get { return (AnalogSineGeneratorMode)this.Instance.AnalogSineMode; } set { this.Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; } }
        public bool PrecisionTune { get { return this.Instance.PrecisionTune; } set { this.Instance.PrecisionTune = value; } }
        public string OffsetUnit { get { return this.Instance.OffsetUnit; } set { this.Instance.OffsetUnit = value; } }
        public string[] OffsetUnitList { get { return this.Instance.OffsetUnitList; } }

        // Methods
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { this.Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled); return; }
        /// <summary>
        /// The int overloads pass the channel number straight through, while the OutputChannelIndex
        /// overloads cast the enum first; both reach the same inner channel only if the enum's
        /// numbers match the inner channel numbering.
        /// </summary>
        public void SetChannelEnabled(int ch, bool enabled) { this.Instance.SetChannelEnabled(ch, enabled); return; }
        public bool GetChannelEnabled(OutputChannelIndex ch) { return this.Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch); }
        public bool GetChannelEnabled(int ch) { return this.Instance.GetChannelEnabled(ch); }
        public void SetOffsetValue(OutputChannelIndex ch, double offset) { this.Instance.SetOffsetValue((DalleVex.API.OutputChannelIndex)ch, offset); return; }
        /// <summary>
        /// Both the double and the string form are forwarded as given; the wrapper does no parsing
        /// or unit conversion of the offset.
        /// </summary>
        public void SetOffsetValue(OutputChannelIndex ch, string offset) { this.Instance.SetOffsetValue((DalleVex.API.OutputChannelIndex)ch, offset); return; }
        public double GetOffsetValue(OutputChannelIndex ch, string unit) { return this.Instance.GetOffsetValue((DalleVex.API.OutputChannelIndex)ch, unit); }
        /// <summary>
        /// Without a unit argument the inner generator picks the unit, which OffsetUnit, settable
        /// from OffsetUnitList, appears to set; pass an explicit unit when the result must not
        /// depend on that setting.
        /// </summary>
        public double GetOffsetValue(OutputChannelIndex ch) { return this.Instance.GetOffsetValue((DalleVex.API.OutputChannelIndex)ch); }
        public string GetOffsetText(OutputChannelIndex ch, string unit) { return this.Instance.GetOffsetText((DalleVex.API.OutputChannelIndex)ch, unit); }
        public string GetOffsetText(OutputChannelIndex ch) { return this.Instance.GetOffsetText((DalleVex.API.OutputChannelIndex)ch); }
    }

    /// <summary>
    /// Exposes one regulated frequency sweep measurement: its generator, result graphs, settling
    /// and regulation settings, input ranges, filters, data management and export, all forwarded to
    /// the inner measurement.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class RegulatedFrequencySweepMeasurement
    {
        // Constructor
        internal RegulatedFrequencySweepMeasurement(DalleVex.API.IRegulatedFrequencySweepMeasurement instance)
        {
            this.Instance = instance;
            return;
        }

        internal DalleVex.API.IRegulatedFrequencySweepMeasurement Instance { get; }

        // Properties
        public RegulatedFrequencySweepGenerator Generator { get { return new RegulatedFrequencySweepGenerator(this.Instance.Generator); } }
        /// <summary>
        /// Each of these graph properties returns a new XYGraph wrapper on every read.
        /// </summary>
        public XYGraph Level { get { return new XYGraph(this.Instance.Level); } }
        public XYGraph RmsLevelAcPlusDc { get { return new XYGraph(this.Instance.RmsLevelAcPlusDc); } }
        public XYGraph ThdNLevel { get { return new XYGraph(this.Instance.ThdNLevel); } }
        public XYGraph ThdNRatio { get { return new XYGraph(this.Instance.ThdNRatio); } }
        public XYGraph GeneratorLevel { get { return new XYGraph(this.Instance.GeneratorLevel); } }
        /// <summary>
        /// Settling settings come back as a named group of three SettlingParameters rather than an
        /// enumerable collection.
        /// </summary>
        public RegulatedFrequencySweepSettlingParametersCollection Settling { get { return new RegulatedFrequencySweepSettlingParametersCollection(this.Instance.Settling); } }
        public RegulatedFrequencySweepRegulationSettings RegulationSettings { get { return new RegulatedFrequencySweepRegulationSettings(this.Instance.RegulationSettings); } }
        public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(this.Instance.AnalogInputRanges); } }
        /// <summary>
        /// Append is only stored on the inner measurement; the wrapper does not act on it when
        /// Start is called.
        /// </summary>
        public bool Append { get { return this.Instance.Append; } set { this.Instance.Append = value; } }

        // Methods
        public bool Start() { return this.Instance.Start(); }

        // Properties
        public bool PassedLimitChecks { get { return this.Instance.PassedLimitChecks; } }
        /// <summary>
        /// IsValid and PassedLimitChecks are read live from the inner measurement on each access,
        /// so read them after Start returns to see that run's outcome.
        /// </summary>
        public bool IsValid { get { return this.Instance.IsValid; } }
        public MeasurementType MeasurementType { get { return (MeasurementType)this.Instance.MeasurementType; } }
        public string Name { get { return this.Instance.Name; } set { this.Instance.Name = value; } }
        public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(this.Instance.FileAnalysisSettings); } }
        public bool SelectorVisible { get { return this.Instance.SelectorVisible; } set { this.Instance.SelectorVisible = value; } }
        public bool DataSetsGridVisible { get { return this.Instance.DataSetsGridVisible; } set { this.Instance.DataSetsGridVisible = value; } }
        /// <summary>
        /// Unlike the other wrapped members, this one goes through SequenceMeasurement.Wrap instead
        /// of a constructor call.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(this.Instance.SequenceMeasurement); } }

        // Methods
        public bool AnalyzeFiles() { return this.Instance.AnalyzeFiles(); }
        /// <summary>
        /// A property placed among the methods; like the others, it returns a new GraphCollection
        /// wrapper on each read.
        /// </summary>
        public GraphCollection Graphs { get { return new GraphCollection(this.Instance.Graphs); } }
        public void ShowGraph(int index) { this.Instance.ShowGraph(index); return; }
        public void ShowGraph(string name) { this.Instance.ShowGraph(name); return; }
        /// <summary>
        /// dataType is cast by number to the inner SourceDataType and dataIndex goes through
        /// unchecked; the same pair identifies the data set in the visibility, notes, timestamp and
        /// ClearData calls that follow.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { this.Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show); return; }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return this.Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { this.Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes); return; }
        public string GetDataNotes(SourceDataType dataType, int dataIndex) { return this.Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return this.Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ClearData(SourceDataType dataType, int dataIndex) { this.Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex); return; }
        /// <summary>
        /// The parameterless form forwards to the inner ClearData() overload rather than looping
        /// over data sets here.
        /// </summary>
        public void ClearData() { this.Instance.ClearData(); return; }
        /// <summary>
        /// numberOfGraphPoints is cast by number to the inner enum; the second overload adds
        /// pointCount, passed through unchanged.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { this.Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists); return; }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { this.Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists); return; }
        /// <summary>
        /// Passes the settings' inner object, so a null settings argument throws
        /// NullReferenceException here before any inner call.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings) { this.Instance.ExportData(fileName, settings.Instance); return; }
        /// <summary>
        /// Pairs with the ExportData overload above: get settings here, adjust them, then pass the
        /// same object back.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(this.Instance.CreateExportSettings()); }

        // Properties
        public WeightingFilterType NoiseWeighting { get { return (WeightingFilterType)this.Instance.NoiseWeighting; } set { this.Instance.NoiseWeighting = (DalleVex.API.WeightingFilterType)value; } }
        /// <summary>
        /// The filter frequencies come back as new DoubleSetting wrappers, while the filter types
        /// and noise weighting are enums cast by number in both directions.
        /// </summary>
        public DoubleSetting LowpassFilterFrequency { get { return new DoubleSetting(this.Instance.LowpassFilterFrequency); } }
        public MeasurementLowpassFilterType LowpassFilterType { get { return (MeasurementLowpassFilterType)this.Instance.LowpassFilterType; } set { this.Instance.LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value; } }
        public DoubleSetting HighpassFilterFrequency { get { return new DoubleSetting(this.Instance.HighpassFilterFrequency); } }
        public MeasurementHighpassFilterType HighpassFilterType { get { return (MeasurementHighpassFilterType)this.Instance.HighpassFilterType; } set { this.Instance.HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value; } }
    }

    /// <summary>
    /// Regulation settings for the regulated sweep; it matches RegulationSettings below except that
    /// it adds MeasureAllChannels and lacks TargetChannelType and TargetValueType.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class RegulatedFrequencySweepRegulationSettings
    {
        // Constructor
        internal RegulatedFrequencySweepRegulationSettings(DalleVex.API.IRegulatedFrequencySweepRegulationSettings instance)
        {
            this.Instance = instance;
            return;
        }

        internal DalleVex.API.IRegulatedFrequencySweepRegulationSettings Instance { get; }

        // Properties
        public bool MeasureAllChannels { get { return this.Instance.MeasureAllChannels; } set { this.Instance.MeasureAllChannels = value; } }
        /// <summary>
        /// TargetType and AdjustSource cast by underlying number in both directions, so values not
        /// defined in the inner enums go through unchanged.
        /// </summary>
        public RegulationTarget TargetType { get { return (RegulationTarget)this.Instance.TargetType; } set { this.Instance.TargetType = (DalleVex.API.RegulationTarget)value; } }
        public DoubleSetting TargetValue { get { return new DoubleSetting(this.Instance.TargetValue); } }
        public RegulationSource AdjustSource { get { return (RegulationSource)this.Instance.AdjustSource; } set { this.Instance.AdjustSource = (DalleVex.API.RegulationSource)value; } }
        public DoubleSetting StartValue { get { return new DoubleSetting(this.Instance.StartValue); } }
        public DoubleSetting StopValue { get { return new DoubleSetting(this.Instance.StopValue); } }
        /// <summary>
        /// TargetChannel and RegulationInput use the inner API types directly, so callers must pass
        /// DalleVex.API values here, not wrapper enums.
        /// </summary>
        public DalleVex.API.InputChannelIndex TargetChannel { get { return this.Instance.TargetChannel; } set { this.Instance.TargetChannel = value; } }
        /// <summary>
        /// InitialSteps is forwarded without a range check; zero or negative values reach the inner
        /// settings as given.
        /// </summary>
        public int InitialSteps { get { return this.Instance.InitialSteps; } set { this.Instance.InitialSteps = value; } }
        public DalleVex.API.TelviRixInputSelection RegulationInput { get { return this.Instance.RegulationInput; } set { this.Instance.RegulationInput = value; } }
    }

    /// <summary>
    /// Holds exactly three named settling groups, Level, RmsLevelAcPlusDc and ThdN, each returned
    /// as a new SettlingParameters wrapper on every read.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class RegulatedFrequencySweepSettlingParametersCollection
    {
        // Constructor
        internal RegulatedFrequencySweepSettlingParametersCollection(DalleVex.API.IRegulatedFrequencySweepSettlingParametersCollection instance)
        {
            this.Instance = instance;
            return;
        }

        internal DalleVex.API.IRegulatedFrequencySweepSettlingParametersCollection Instance { get; }

        // Properties
        public SettlingParameters Level { get { return new SettlingParameters(this.Instance.Level); } }
        public SettlingParameters RmsLevelAcPlusDc { get { return new SettlingParameters(this.Instance.RmsLevelAcPlusDc); } }
        public SettlingParameters ThdN { get { return new SettlingParameters(this.Instance.ThdN); } }
    }

    /// <summary>
    /// General regulation settings; besides the target, adjust source, start and stop values, it
    /// adds the kind of target channel and the kind of target value.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class RegulationSettings
    {
        // Constructor
        internal RegulationSettings(DalleVex.API.IRegulationSettings instance)
        {
            this.Instance = instance;
            return;
        }

        internal DalleVex.API.IRegulationSettings Instance { get; }

        // Properties
        public RegulationTargetChannel TargetChannelType { get { return (RegulationTargetChannel)this.Instance.TargetChannelType; } set { this.Instance.TargetChannelType = (DalleVex.API.RegulationTargetChannel)value; } }
        public RegulationTargetValueType TargetValueType { get { return (RegulationTargetValueType)this.Instance.TargetValueType; } set { this.Instance.TargetValueType = (DalleVex.API.RegulationTargetValueType)value; } }
        public RegulationTarget TargetType { get { return (RegulationTarget)this.Instance.TargetType; } set { this.Instance.TargetType = (DalleVex.API.RegulationTarget)value; } }
        /// <summary>
        /// TargetValue, StartValue and StopValue each return a new DoubleSetting wrapper per read,
        /// so changes go through that wrapper to the inner setting.
        /// </summary>
        public DoubleSetting TargetValue { get { return new DoubleSetting(this.Instance.TargetValue); } }
        public RegulationSource AdjustSource { get { return (RegulationSource)this.Instance.AdjustSource; } set { this.Instance.AdjustSource = (DalleVex.API.RegulationSource)value; } }
        public DoubleSetting StartValue { get { return new DoubleSetting(this.Instance.StartValue); } }
        public DoubleSetting StopValue { get { return new DoubleSetting(this.Instance.StopValue); } }
        /// <summary>
        /// As in the sweep settings, TargetChannel and RegulationInput use the inner API types
        /// directly rather than wrapper enums.
        /// </summary>
        public DalleVex.API.InputChannelIndex TargetChannel { get { return this.Instance.TargetChannel; } set { this.Instance.TargetChannel = value; } }
        public int InitialSteps { get { return this.Instance.InitialSteps; } set { this.Instance.InitialSteps = value; } }
        public DalleVex.API.TelviRixInputSelection RegulationInput { get { return this.Instance.RegulationInput; } set { this.Instance.RegulationInput = value; } }
    }
}
