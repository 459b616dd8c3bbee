/*
 * Exposes a loudspeaker production test measurement to COM clients by forwarding every member to
 * the inner API object held in Instance. Each property that returns a graph, setting or collection
 * builds a new wrapper around the inner object's value on every read. Each enum property or
 * parameter is converted between the two namespaces by casting its numeric value. Members grouped
 * under the interface regions first cast Instance to that interface, so the inner object must
 * implement all of them. Instance is the only state, and it is set once in the constructor.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual makes COM generate a class interface from the public members, so adding, removing
    /// or reordering members changes the layout that early-bound COM clients see.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class LoudspeakerProductionTestMeasurement
    {
        /// <summary>
        /// Read-only and assigned only in the constructor, so a wrapper stays tied to one inner
        /// measurement for its whole life; other wrappers in this namespace read it to pass the
        /// inner object back to the API.
        /// </summary>
        internal DalleVex.API.ILoudspeakerProductionTestMeasurement Instance { get; }
        /// <summary>
        /// Internal, so only code in this assembly can create the wrapper, and the argument is
        /// stored without a null check; a null instance fails on the first member access instead.
        /// </summary>
        internal LoudspeakerProductionTestMeasurement(DalleVex.API.ILoudspeakerProductionTestMeasurement instance)
        {
            Instance = instance;
        }
        #region ILoudspeakerProductionTestMeasurement
        public XYGraph Level
        {
            // A new XYGraph is built on every read, so two reads of Level return different objects
            // over the same inner graph, and comparing them by reference is false.
            get { return new XYGraph(Instance.Level); }
        }
        public NormalizedDistortionRatioXYGraph ThdRatio
        {
            get { return new NormalizedDistortionRatioXYGraph(Instance.ThdRatio); }
        }
        public HighOrderHarmonicDistortionXyGraph HOHD
        {
            // The wrapper type name spells "Xy" where others spell "XY"; the name is used exactly
            // as the class is declared.
            get { return new HighOrderHarmonicDistortionXyGraph(Instance.HOHD); }
        }
        public XYGraph ThdLevel
        {
            get { return new XYGraph(Instance.ThdLevel); }
        }
        public RelativeLevelXYGraph RelativeLevel
        {
            get { return new RelativeLevelXYGraph(Instance.RelativeLevel); }
        }
        public PhaseXYGraph Phase
        {
            get { return new PhaseXYGraph(Instance.Phase); }
        }
        public HarmonicXYGraph DistortionProductLevel
        {
            get { return new HarmonicXYGraph(Instance.DistortionProductLevel); }
        }
        public NormalizedHarmonicRatioXYGraph DistortionProductRatio
        {
            get { return new NormalizedHarmonicRatioXYGraph(Instance.DistortionProductRatio); }
        }
        public XYDistortionGraph LevelAndDistortion
        {
            get { return new XYDistortionGraph(Instance.LevelAndDistortion); }
        }
        public RubAndBuzzGraph RubAndBuzz
        {
            // RubAndBuzz, RubAndBuzzPeakRatio and RubAndBuzzCrestFactor all come back as
            // RubAndBuzzGraph, so callers cannot tell them apart by wrapper type.
            get { return new RubAndBuzzGraph(Instance.RubAndBuzz); }
        }
        public ImpedanceXYGraph ImpedanceMagnitude
        {
            get { return new ImpedanceXYGraph(Instance.ImpedanceMagnitude); }
        }
        public ImpedanceXYGraph ImpedancePhase
        {
            // Phase is returned through the same ImpedanceXYGraph type as magnitude, not through
            // PhaseXYGraph.
            get { return new ImpedanceXYGraph(Instance.ImpedancePhase); }
        }
        public ThieleSmallResult ThieleSmall
        {
            get { return new ThieleSmallResult(Instance.ThieleSmall); }
        }
        public ImpulseResponseGraph ImpulseResponse
        {
            get { return new ImpulseResponseGraph(Instance.ImpulseResponse); }
        }
        public XYGraph RubAndBuzzLoudness
        {
            get { return new XYGraph(Instance.RubAndBuzzLoudness); }
        }
        public XYGraph ThdNLevel
        {
            get { return new XYGraph(Instance.ThdNLevel); }
        }
        public ThdNRatioXyGraph ThdNRatio
        {
            get { return new ThdNRatioXyGraph(Instance.ThdNRatio); }
        }
        public SoneTracRubAndBuzzGraph SoneTracRubAndBuzz
        {
            get { return new SoneTracRubAndBuzzGraph(Instance.SoneTracRubAndBuzz); }
        }
        public SoneTracResidualGraph SoneTracResidualWaveform
        {
            get { return new SoneTracResidualGraph(Instance.SoneTracResidualWaveform); }
        }
        public LoudspeakerTestMeasurementType Measure
        {
            // The cast keeps the numeric value and does no range check, so it depends on the two
            // LoudspeakerTestMeasurementType enums having matching values. An unmatched value
            // passes through unchanged in either direction.
            get => (LoudspeakerTestMeasurementType)Instance.Measure;
            set => Instance.Measure = (DalleVex.API.LoudspeakerTestMeasurementType)value;
        }
        public DoubleSetting AmplifierGain
        {
            // DoubleSetting is returned instead of a double, so callers read or change the gain
            // through that object, not by assigning this property.
            get { return new DoubleSetting(Instance.AmplifierGain); }
        }
        public string AmplifierCorrectionCurve
        {
            get => Instance.AmplifierCorrectionCurve;
            // The curve name is passed straight through, and this class does no check against
            // AmplifierCorrectionCurves.
            set => Instance.AmplifierCorrectionCurve = value;
        }
        public string[] AmplifierCorrectionCurves
        {
            // Returns the array from the inner object as is, with no copy made here.
            get => Instance.AmplifierCorrectionCurves;
        }
        public void LoadAmplifierCorrectionCurveFromFile(string fileName, bool replaceIfExists)
        {
            // Forwards the file name and replace flag unchanged; this class does no file or
            // duplicate-name checks.
            Instance.LoadAmplifierCorrectionCurveFromFile(fileName, replaceIfExists);
        }
        public void ExportAmplifierCorrectionCurve(string fileName, string xUnit, string gainUnit, string phaseUnit)
        {
            Instance.ExportAmplifierCorrectionCurve(fileName, xUnit, gainUnit, phaseUnit);
        }
        public InputChannelIndex VdrvrChannel
        {
            get => (InputChannelIndex)Instance.VdrvrChannel;
            // Same numeric cast as Measure, here for the drive-voltage input channel;
            // VsenseChannel below follows the same pattern.
            set => Instance.VdrvrChannel = (DalleVex.API.InputChannelIndex)value;
        }
        public InputChannelIndex VsenseChannel
        {
            get => (InputChannelIndex)Instance.VsenseChannel;
            set => Instance.VsenseChannel = (DalleVex.API.InputChannelIndex)value;
        }
        public double ExternalSenseResistance
        {
            get => Instance.ExternalSenseResistance;
            // A plain double passed straight through with no range check in this class.
            set => Instance.ExternalSenseResistance = value;
        }
        public DoubleSetting TimeWindow
        {
            get { return new DoubleSetting(Instance.TimeWindow); }
        }
        public ThieleSmallModelFit ModelFit
        {
            get => (ThieleSmallModelFit)Instance.ModelFit;
            set => Instance.ModelFit = (DalleVex.API.ThieleSmallModelFit)value;
        }
        public bool CalculateTsParameters
        {
            get => Instance.CalculateTsParameters;
            set => Instance.CalculateTsParameters = value;
        }
        public CurveFitRangeType FitRangeType
        {
            // The fit range type is set here, while the limits come from FitMinimumFrequency and
            // FitMaximumFrequency as DoubleSetting objects.
            get => (CurveFitRangeType)Instance.FitRangeType;
            set => Instance.FitRangeType = (DalleVex.API.CurveFitRangeType)value;
        }
        public DoubleSetting FitMinimumFrequency
        {
            get { return new DoubleSetting(Instance.FitMinimumFrequency); }
        }
        public DoubleSetting FitMaximumFrequency
        {
            get { return new DoubleSetting(Instance.FitMaximumFrequency); }
        }
        public RubAndBuzzGraph RubAndBuzzPeakRatio
        {
            get { return new RubAndBuzzGraph(Instance.RubAndBuzzPeakRatio); }
        }
        public RubAndBuzzGraph RubAndBuzzCrestFactor
        {
            get { return new RubAndBuzzGraph(Instance.RubAndBuzzCrestFactor); }
        }
        public XYGraph ReferenceWaveform
        {
            get { return new XYGraph(Instance.ReferenceWaveform); }
        }
        public AcquiredWaveformGraph AcquiredWaveform
        {
            get { return new AcquiredWaveformGraph(Instance.AcquiredWaveform); }
        }
        public XYGraph Correlation
        {
            get { return new XYGraph(Instance.Correlation); }
        }
        public DriverCollection Drivers
        {
            // Builds a new DriverCollection over the inner driver collection on each read.
            get { return new DriverCollection(Instance.Drivers); }
        }
        public string GetChannelName(InputChannelIndex ch)
        {
            // The channel is cast to the API enum by numeric value before the name lookup.
            return Instance.GetChannelName((DalleVex.API.InputChannelIndex)ch);
        }
        #endregion
        #region IContinuousSweepMeasurement
        public DoubleSetting AdditionalAcquisitionTime
        {
            // The explicit cast throws InvalidCastException if the inner object does not implement
            // this interface. The same holds for every cast in the regions below.
            get { return new DoubleSetting(((IContinuousSweepMeasurementWithAdditionalAcqTimeBase)Instance).AdditionalAcquisitionTime); }
        }
        public AnalogInputRanges AnalogInputRanges
        {
            get { return new AnalogInputRanges(((IContinuousSweepMeasurementBase)Instance).AnalogInputRanges); }
        }
        public ContinuousSweepGenerator Generator
        {
            // Each read returns a new ContinuousSweepGenerator around the inner generator.
            get { return new ContinuousSweepGenerator(((IContinuousSweepMeasurementBase)Instance).Generator); }
        }
        #endregion
        #region IBatchMeasurement
        public bool Append
        {
            get { return ((IBatchMeasurementWithAppend)Instance).Append; }
            // The flag is stored on the inner object through IBatchMeasurementWithAppend, not
            // IBatchMeasurement, which Start uses.
            set { ((IBatchMeasurementWithAppend)Instance).Append = value; }
        }
        public bool Start()
        {
            // The inner call's bool result is returned unchanged.
            return ((IBatchMeasurement)Instance).Start();
        }
        #endregion
        #region IMeasurement
        public bool PassedLimitChecks
        {
            get { return ((IMeasurement)Instance).PassedLimitChecks; }
        }
        public bool IsValid
        {
            get { return ((IMeasurement)Instance).IsValid; }
        }
        public MeasurementType MeasurementType
        {
            // Numeric cast from the API MeasurementType to this namespace's enum, with no check.
            get { return (MeasurementType)((IMeasurement)Instance).MeasurementType; }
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
        public SequenceMeasurement SequenceMeasurement
        {
            // Wrapped through the static SequenceMeasurement.Wrap factory instead of a
            // constructor, unlike the other wrapped members.
            get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
        }
        public bool AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
        }
        #endregion
        #region IMeasurementBase
        public GraphCollection Graphs
        {
            get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
        }
        /// <summary>
        /// Two overloads select the graph by position or by name, and both forward to the inner
        /// ShowGraph.
        /// </summary>
        public void ShowGraph(int index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }
        public void ShowGraph(string name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }
        /// <summary>
        /// The dataType and dataIndex pair selects one data set. The same pair is used by the get
        /// and set visibility, notes, timestamp and ClearData members below.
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
        /// The overload with no arguments forwards to the inner ClearData that takes none, not to
        /// the per-data-set overload.
        /// </summary>
        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }
        /// <summary>
        /// Three ExportData overloads forward to the inner overload with the same shape. This one
        /// lets the NumberOfGraphPoints choice alone set the point count.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }
        /// <summary>
        /// Adds an explicit pointCount next to the NumberOfGraphPoints choice and passes both
        /// unchanged.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }
        /// <summary>
        /// settings.Instance is read here, so a null settings argument throws
        /// NullReferenceException before the inner call is made.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }
        public MeasurementExportSettings CreateExportSettings()
        {
            // Creates a MeasurementExportSettings that can be filled in and passed to the
            // ExportData overload above.
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }
        #endregion
        #region IFastFrequencyThdNSettings
        public bool MeasureThdN
        {
            get { return ((IFastFrequencyThdNSettings)Instance).MeasureThdN; }
            // Set through IFastFrequencyThdNSettings, a separate interface from the
            // fast-frequency-response settings below.
            set { ((IFastFrequencyThdNSettings)Instance).MeasureThdN = value; }
        }
        #endregion
        #region IFastFrequencyResponseSettings
        public FastFrequencyResponseSweepType SweepType
        {
            get { return (FastFrequencyResponseSweepType)((IFastFrequencyResponseSettings)Instance).SweepType; }
            set { ((IFastFrequencyResponseSettings)Instance).SweepType = (DalleVex.API.FastFrequencyResponseSweepType)value; }
        }
        public FrequencySweepParameters FastSweepGeneratorSettings
        {
            // Each read returns a new FrequencySweepParameters around the inner sweep settings.
            get { return new FrequencySweepParameters(((IFastFrequencyResponseSettings)Instance).FastSweepGeneratorSettings); }
        }
        public bool AutoDelayCompensation
        {
            get { return ((IFastFrequencyResponseSettings)Instance).AutoDelayCompensation; }
            set { ((IFastFrequencyResponseSettings)Instance).AutoDelayCompensation = value; }
        }
        public TimingDistribution DiscardDistribution
        {
            // Discard, transition and measure each return their own TimingDistribution, read
            // through the same interface cast.
            get { return new TimingDistribution(((IFastFrequencyResponseSettings)Instance).DiscardDistribution); }
        }
        public TimingDistribution TransitionDistribution
        {
            get { return new TimingDistribution(((IFastFrequencyResponseSettings)Instance).TransitionDistribution); }
        }
        public TimingDistribution MeasureDistribution
        {
            get { return new TimingDistribution(((IFastFrequencyResponseSettings)Instance).MeasureDistribution); }
        }
        public bool FastSweepAutoDuration
        {
            get => ((IFastFrequencyResponseSettings)Instance).FastSweepAutoDuration;
            set => ((IFastFrequencyResponseSettings)Instance).FastSweepAutoDuration = value;
        }
        #endregion
        #region INoiseWeightingMeasurement
        public WeightingFilterType NoiseWeighting
        {
            get => (WeightingFilterType)((INoiseWeightingMeasurement)Instance).NoiseWeighting;
            // Numeric cast between the two WeightingFilterType enums in both directions, with no
            // check.
            set => ((INoiseWeightingMeasurement)Instance).NoiseWeighting = (DalleVex.API.WeightingFilterType)value;
        }
        #endregion
        #region ILowpassFilterMeasurement
        public DoubleSetting LowpassFilterFrequency
        {
            // The same frequency and type pair is exposed by LowpassFilterMeasurement; here it is
            // reached by casting Instance to ILowpassFilterMeasurement.
            get { return new DoubleSetting(((ILowpassFilterMeasurement)Instance).LowpassFilterFrequency); }
        }
        public MeasurementLowpassFilterType LowpassFilterType
        {
            get => (MeasurementLowpassFilterType)((ILowpassFilterMeasurement)Instance).LowpassFilterType;
            set => ((ILowpassFilterMeasurement)Instance).LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value;
        }
        #endregion
        #region IHighpassFilterMeasurement
        public DoubleSetting HighpassFilterFrequency
        {
            // Same pattern as the lowpass region, through IHighpassFilterMeasurement.
            get { return new DoubleSetting(((IHighpassFilterMeasurement)Instance).HighpassFilterFrequency); }
        }
        public MeasurementHighpassFilterType HighpassFilterType
        {
            get => (MeasurementHighpassFilterType)((IHighpassFilterMeasurement)Instance).HighpassFilterType;
            set => ((IHighpassFilterMeasurement)Instance).HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value;
        }
        #endregion
    }
}
