namespace DalleVex.API {
	using System;
	using System.CodeDom.Compiler;
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class AcousticResponse {
		internal readonly IAcousticResponse Instance;
		internal AcousticResponse(IAcousticResponse instance) {
			Instance = instance;
		}
		public GenEqSettings EQSettings {
			get {
				return new GenEqSettings(Instance.EQSettings);
			}
		}
		public NestedSweepSettings NestedSweep {
			get {
				return new NestedSweepSettings(Instance.NestedSweep);
			}
		}
		public ContinuousSweepPilotGenerator GeneratorWithPilot {
			get {
				return new ContinuousSweepPilotGenerator(Instance.GeneratorWithPilot);
			}
		}
		public void Generate() {
			Instance.Generate();
		}
		public int Averages {
			get {
				return ((IAcousticResponseSettings)(Instance)).Averages;
			}
			set {
				((IAcousticResponseSettings)(Instance)).Averages = value;
			}
		}
		public DoubleSetting AdditionalAcquisitionTime {
			get {
				return new DoubleSetting(((IContinuousSweepSettingsWithAdditionalAcqTimeBase)(Instance)).AdditionalAcquisitionTime);
			}
		}
		public TriggerSettings TriggerSettings {
			get {
				return new TriggerSettings(((IContinuousSweepSettingsWithAdditionalAcqTimeBase)(Instance)).TriggerSettings);
			}
		}
		public ContinuousSweepGenerator Generator {
			get {
				return new ContinuousSweepGenerator(Instance.Generator);
			}
		}
		public bool OpenLoop {
			get {
				return ((IContinuousSweepSettingsWithAdditionalAcqTimeBase)(Instance)).OpenLoop;
			}
			set {
				((IContinuousSweepSettingsWithAdditionalAcqTimeBase)(Instance)).OpenLoop = value;
			}
		}
		public bool FrequencyCorrectionEnabled {
			get {
				return ((IContinuousSweepSettingsWithAdditionalAcqTimeBase)(Instance)).FrequencyCorrectionEnabled;
			}
			set {
				((IContinuousSweepSettingsWithAdditionalAcqTimeBase)(Instance)).FrequencyCorrectionEnabled = value;
			}
		}
		public bool HasWarnings {
			get {
				return ((IContinuousSweepSettingsWithAdditionalAcqTimeBase)(Instance)).HasWarnings;
			}
		}
		public string Warnings {
			get {
				return ((IContinuousSweepSettingsWithAdditionalAcqTimeBase)(Instance)).Warnings;
			}
		}
		public bool MeasureThdN {
			get {
				return ((IFastFrequencyThdNSettings)(Instance)).MeasureThdN;
			}
			set {
				((IFastFrequencyThdNSettings)(Instance)).MeasureThdN = value;
			}
		}
		public FastFrequencyResponseSweepType SweepType {
			get {
				return ((IFastFrequencyResponseSettings)(Instance)).SweepType;
			}
			set {
				((IFastFrequencyResponseSettings)(Instance)).SweepType = value;
			}
		}
		public FrequencySweepParameters FastSweepGeneratorSettings {
			get {
				return new FrequencySweepParameters(((IFastFrequencyResponseSettings)(Instance)).FastSweepGeneratorSettings);
			}
		}
		public bool AutoDelayCompensation {
			get {
				return ((IFastFrequencyResponseSettings)(Instance)).AutoDelayCompensation;
			}
			set {
				((IFastFrequencyResponseSettings)(Instance)).AutoDelayCompensation = value;
			}
		}
		public TimingDistribution DiscardDistribution {
			get {
				return new TimingDistribution(((IFastFrequencyResponseSettings)(Instance)).DiscardDistribution);
			}
		}
		public TimingDistribution TransitionDistribution {
			get {
				return new TimingDistribution(((IFastFrequencyResponseSettings)(Instance)).TransitionDistribution);
			}
		}
		public TimingDistribution MeasureDistribution {
			get {
				return new TimingDistribution(((IFastFrequencyResponseSettings)(Instance)).MeasureDistribution);
			}
		}
		public bool FastSweepAutoDuration {
			get {
				return ((IFastFrequencyResponseSettings)(Instance)).FastSweepAutoDuration;
			}
			set {
				((IFastFrequencyResponseSettings)(Instance)).FastSweepAutoDuration = value;
			}
		}
		public DoubleSetting StartFrequency {
			get {
				return new DoubleSetting(((IContinuousSweepMeasurementSettings)(Instance)).StartFrequency);
			}
		}
		public DoubleSetting StopFrequency {
			get {
				return new DoubleSetting(((IContinuousSweepMeasurementSettings)(Instance)).StopFrequency);
			}
		}
		public DoubleSetting Duration {
			get {
				return new DoubleSetting(((IContinuousSweepMeasurementSettings)(Instance)).Duration);
			}
		}
		public DoubleSetting PreMeasurementDelay {
			get {
				return new DoubleSetting(((IContinuousSweepMeasurementSettings)(Instance)).PreMeasurementDelay);
			}
		}
		public TimeDomainWithWindowXYGraph EnergyTimeCurve {
			get {
				return new TimeDomainWithWindowXYGraph(((IAcousticResponseResults)(Instance)).EnergyTimeCurve);
			}
		}
		public ImpulseResponseWithWindowGraph ImpulseResponse {
			get {
				return new ImpulseResponseWithWindowGraph(((IAcousticResponseResults)(Instance)).ImpulseResponse);
			}
		}
		public XYGraph Level {
			get {
				return new XYGraph(((IAcousticResponseResults)(Instance)).Level);
			}
		}
		public RelativeLevelXYGraph RelativeLevel {
			get {
				return new RelativeLevelXYGraph(((IAcousticResponseResults)(Instance)).RelativeLevel);
			}
		}
		public DeviationMeterWithSmoothingGraph Deviation {
			get {
				return new DeviationMeterWithSmoothingGraph(((IAcousticResponseResults)(Instance)).Deviation);
			}
		}
		public PhaseXYGraph Phase {
			get {
				return new PhaseXYGraph(((IAcousticResponseResults)(Instance)).Phase);
			}
		}
		public XYGraph ThdLevel {
			get {
				return new XYGraph(((IAcousticResponseResults)(Instance)).ThdLevel);
			}
		}
		public NormalizedDistortionRatioXYGraph ThdRatio {
			get {
				return new NormalizedDistortionRatioXYGraph(((IAcousticResponseResults)(Instance)).ThdRatio);
			}
		}
		public HarmonicXYGraph DistortionProductLevel {
			get {
				return new HarmonicXYGraph(((IAcousticResponseResults)(Instance)).DistortionProductLevel);
			}
		}
		public NormalizedHarmonicRatioXYGraph DistortionProductRatio {
			get {
				return new NormalizedHarmonicRatioXYGraph(((IAcousticResponseResults)(Instance)).DistortionProductRatio);
			}
		}
		public XYGraph GroupDelay {
			get {
				return new XYGraph(((IAcousticResponseResults)(Instance)).GroupDelay);
			}
		}
		public AcquiredWaveformGraph AcquiredWaveform {
			get {
				return new AcquiredWaveformGraph(((IAcousticResponseResults)(Instance)).AcquiredWaveform);
			}
		}
		public XYDistortionGraph LevelAndDistortion {
			get {
				return new XYDistortionGraph(((IAcousticResponseResults)(Instance)).LevelAndDistortion);
			}
		}
		public MeterGraph Delay {
			get {
				return new MeterGraph(((IAcousticResponseResults)(Instance)).Delay);
			}
		}
		public RubAndBuzzGraph RubAndBuzz {
			get {
				return new RubAndBuzzGraph(((IAcousticResponseResults)(Instance)).RubAndBuzz);
			}
		}
		public RubAndBuzzGraph RubAndBuzzPeakRatio {
			get {
				return new RubAndBuzzGraph(((IAcousticResponseResults)(Instance)).RubAndBuzzPeakRatio);
			}
		}
		public RubAndBuzzGraph RubAndBuzzCrestFactor {
			get {
				return new RubAndBuzzGraph(((IAcousticResponseResults)(Instance)).RubAndBuzzCrestFactor);
			}
		}
		public XYGraph RubAndBuzzLoudness {
			get {
				return new XYGraph(((IAcousticResponseResults)(Instance)).RubAndBuzzLoudness);
			}
		}
		public MeterGraph FrequencyShift {
			get {
				return new MeterGraph(((IAcousticResponseResults)(Instance)).FrequencyShift);
			}
		}
		public SoneTracRubAndBuzzGraph SoneTracRubAndBuzz {
			get {
				return new SoneTracRubAndBuzzGraph(((IAcousticResponseResults)(Instance)).SoneTracRubAndBuzz);
			}
		}
		public SoneTracResidualGraph SoneTracResidualWaveform {
			get {
				return new SoneTracResidualGraph(((IAcousticResponseResults)(Instance)).SoneTracResidualWaveform);
			}
		}
		public XYGraph ReferenceWaveform {
			get {
				return new XYGraph(((IAcousticResponseResults)(Instance)).ReferenceWaveform);
			}
		}
		public XYGraph CrossCorrelation {
			get {
				return new XYGraph(((IAcousticResponseResults)(Instance)).CrossCorrelation);
			}
		}
		public XYGraph ThdNLevel {
			get {
				return new XYGraph(((IAcousticResponseResults)(Instance)).ThdNLevel);
			}
		}
		public ThdNRatioXyGraph ThdNRatio {
			get {
				return new ThdNRatioXyGraph(((IAcousticResponseResults)(Instance)).ThdNRatio);
			}
		}
		public bool Append {
			get {
				return ((IBenchModeMeasurement)(Instance)).Append;
			}
			set {
				((IBenchModeMeasurement)(Instance)).Append = value;
			}
		}
		public bool Repeat {
			get {
				return ((IBenchModeMeasurement)(Instance)).Repeat;
			}
			set {
				((IBenchModeMeasurement)(Instance)).Repeat = value;
			}
		}
		public bool IsStarted {
			get {
				return ((IBenchModeMeasurement)(Instance)).IsStarted;
			}
		}
		public bool HasError {
			get {
				return ((IBenchModeMeasurement)(Instance)).HasError;
			}
		}
		public APError LastErrorCode {
			get {
				return ((IBenchModeMeasurement)(Instance)).LastErrorCode;
			}
		}
		public string LastErrorMessage {
			get {
				return ((IBenchModeMeasurement)(Instance)).LastErrorMessage;
			}
		}
		public BenchTestFunction Function {
			get {
				return ((IBenchModeMeasurement)(Instance)).Function;
			}
		}
		public void Start() {
			((IBenchModeMeasurement)(Instance)).Start();
		}
		public void Analyze() {
			((IBenchModeMeasurement)(Instance)).Analyze();
		}
		public void Stop() {
			((IBenchModeMeasurement)(Instance)).Stop();
		}
		public void Show() {
			((IBenchModeMeasurement)(Instance)).Show();
		}
		public GraphCollection Graphs {
			get {
				return new GraphCollection(((IMeasurementBase)(Instance)).Graphs);
			}
		}
		public void ShowGraph(int index) {
			((IMeasurementBase)(Instance)).ShowGraph(index);
		}
		public void ShowGraph(string name) {
			((IMeasurementBase)(Instance)).ShowGraph(name);
		}
		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) {
			((IMeasurementBase)(Instance)).SetDataVisible(dataType, dataIndex, show);
		}
		public bool GetDataVisible(SourceDataType dataType, int dataIndex) {
			return ((IMeasurementBase)(Instance)).GetDataVisible(dataType, dataIndex);
		}
		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) {
			((IMeasurementBase)(Instance)).SetDataNotes(dataType, dataIndex, notes);
		}
		public string GetDataNotes(SourceDataType dataType, int dataIndex) {
			return ((IMeasurementBase)(Instance)).GetDataNotes(dataType, dataIndex);
		}
		public System.DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) {
			return ((IMeasurementBase)(Instance)).GetDataTimestamp(dataType, dataIndex);
		}
		public void ClearData(SourceDataType dataType, int dataIndex) {
			((IMeasurementBase)(Instance)).ClearData(dataType, dataIndex);
		}
		public void ClearData() {
			((IMeasurementBase)(Instance)).ClearData();
		}
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) {
			((IMeasurementBase)(Instance)).ExportData(fileName, numberOfGraphPoints, appendIfExists);
		}
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) {
			((IMeasurementBase)(Instance)).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
		}
		public void ExportData(string fileName, MeasurementExportSettings settings) {
			((IMeasurementBase)(Instance)).ExportData(fileName, settings.Instance);
		}
		public MeasurementExportSettings CreateExportSettings() {
			return new MeasurementExportSettings(((IMeasurementBase)(Instance)).CreateExportSettings());
		}
	}
}
