using System;

namespace DalleVex.API3
{
	/// <summary>
	/// Continuous Sweep measurement.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class ContinuousSweepMeasurement
	{
		// ++++++++++++++++++++++++++++++++++++++++++++++++++
		// Non-Public Methods

		internal DalleVex.API.IContinuousSweepMeasurement Instance { get; }

		/// <summary>
		/// Only code inside this assembly can build the wrapper, so COM clients always receive it
		/// from another object rather than creating it themselves. The argument is stored without a
		/// null check, so a null instance only fails later, on the first member call.
		/// </summary>
		internal ContinuousSweepMeasurement(DalleVex.API.IContinuousSweepMeasurement instance)
		{
			// This is the only assignment to Instance, and the property has no setter, so the
			// wrapper stays bound to the same underlying measurement for its whole life.
			Instance = instance;
		}
		// ++++++++++++++++++++++++++++++++++++++++++++++++++

		/// <summary>
		/// The acquisition A/D analog input ranges.
		/// </summary>
        public AnalogInputRanges AnalogInputRanges
		{
			// Each read builds a new wrapper around the current underlying object. Two reads give
			// two different wrapper objects that drive the same settings, so clients should not
			// compare them by reference.
			get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
		}

        /// <summary>
		/// Set up nested frequency sweep.  Use this feature to sweep one parameter as an outer loop with this sweep as the inner loop.
        /// </summary>
		public NestedSweepSettings NestedSweep
		{
			// Like the other settings groups, this returns a new wrapper on every read. Changes
			// made through it reach the underlying nested-sweep settings directly, so there is
			// nothing to write back.
			get { return new NestedSweepSettings(Instance.NestedSweep); }
		}

		/// <summary>
		/// Access generator pilot tone settings.
        /// </summary>
		public ContinuousSweepPilotGenerator GeneratorWithPilot
		{
			// The pilot generator is wrapped separately from Generator below. The two properties
			// read different members of the underlying measurement.
			get { return new ContinuousSweepPilotGenerator(Instance.GeneratorWithPilot); }
		}

		/// <summary>
		/// Generates the stimulus output waveform(s) consistent with the current measurement settings.
		/// </summary>
        public void Generate()
        {
			// This passes straight through with no state kept here. Whether it may run before
			// Analyze, or needs a prior Start, is decided by the underlying measurement.
			Instance.Generate();
        }

        /// <summary>
        /// Analyzes the acquired signal consistent with the current measurement settings.
        /// </summary>
		public void Analyze()
		{
			// This is a pass-through like Generate. It returns nothing, so clients check IsValid
			// or HasWarnings afterwards to see the outcome.
			Instance.Analyze();
		}

		/// <summary>
		/// The type of crosstalk measurement to perform.
		/// </summary>
        public ChirpCrosstalkType CrosstalkType
		{
			get { return (ChirpCrosstalkType)Instance.CrosstalkType; }
		    // The value goes to the underlying measurement as is, with no range check or
		    // conversion on this side.
		    set { Instance.CrosstalkType = (DalleVex.API.ChirpCrosstalkType)value; }
		}

		/// <summary>
		/// The delay between the channel waveforms for crosstalk measurements.
		/// </summary>
        public DoubleSetting ChannelDelay
        {
			// This wrapper holds no copy of the delay. Values set through it go straight to the
			// underlying setting.
			get { return new DoubleSetting(Instance.ChannelDelay); }
		}

		/// <summary>
		/// This is the additional acquisition time to be added after the generator has stopped generating the waveform. 
		/// </summary>
		public DoubleSetting AdditionalAcquisitionTime
        {
			get { return new DoubleSetting(Instance.AdditionalAcquisitionTime); }
		}

		/// <summary>
		/// Access generator trigger settings.
		/// </summary>
		public TriggerSettings TriggerSettings
		{
			get { return new TriggerSettings(Instance.TriggerSettings); }
		}

		/// <summary>
		/// Continuous sweep generator settings.
        /// </summary>
		public ContinuousSweepGenerator Generator
		{
			get { return new ContinuousSweepGenerator(Instance.Generator); }
		}

		/// <summary>
		/// Set for open loop measurement mode.
		/// </summary>
		public bool OpenLoop
		{
			get { return Instance.OpenLoop; }
			set { Instance.OpenLoop = value; }
		}

		/// <summary>
		/// Enables frequency correction during the sweep.
		/// </summary>
		public bool FrequencyCorrectionEnabled
		{
			get { return Instance.FrequencyCorrectionEnabled; }
			set { Instance.FrequencyCorrectionEnabled = value; }
		}

		/// <summary>
		/// Flag that is true when there are warnings for the current settings.
		/// </summary>
		public bool HasWarnings
		{
			// This is read-only and is not cached, so every read asks the underlying measurement
			// again. The result can change after any setter call.
			get { return Instance.HasWarnings; }
		}

		/// <summary>
		/// Warnings for the current settings will be reported here.
		/// </summary>
		public string Warnings
		{
			// This string is passed through unchanged. Clients should check HasWarnings rather
			// than rely on the string's contents when there are no warnings.
			get { return Instance.Warnings; }
		}

		/// <summary>
		/// Include THD+N measurement in the same sweep.
		/// </summary>
		public bool MeasureThdN
		{
			get { return Instance.MeasureThdN; }
		    set { Instance.MeasureThdN = value; }
        }

		/// <summary>
		/// The sweep type of the fast frequency response.
		/// </summary>
		public FastFrequencyResponseSweepType SweepType
		{
			get { return (FastFrequencyResponseSweepType)Instance.SweepType; }
		    set { Instance.SweepType = (DalleVex.API.FastFrequencyResponseSweepType)value; }
        }

		/// <summary>
		/// The generator sweep parameters of the fast sweep.
		/// </summary>
		public FrequencySweepParameters FastSweepGeneratorSettings
        {
			// This gives the sweep parameters for the fast sweep. They are separate from the
			// Generator settings, and FastSweepAutoDuration decides whether the duration follows
			// the generator.
			get { return new FrequencySweepParameters(Instance.FastSweepGeneratorSettings); }
		}

		/// <summary>
		/// Use automatic delay compensation, or a fixed delay time instead if value is set to False.
		/// </summary>
		public bool AutoDelayCompensation
		{
			get { return Instance.AutoDelayCompensation; }
		    // When this is false, the fixed delay time held by the underlying measurement is used
		    // instead of automatic compensation.
		    set { Instance.AutoDelayCompensation = value; }
        }

		/// <summary>
		/// The discard timing distribution settings.
		/// </summary>
		public TimingDistribution DiscardDistribution
        {
			// The discard, transition and measure distributions are three separate underlying
			// objects. Each read wraps a new one.
			get { return new TimingDistribution(Instance.DiscardDistribution); }
		}

		/// <summary>
		/// The generator will be in transit from one frequency to the next
		/// </summary>
		public TimingDistribution TransitionDistribution
        {
			get { return new TimingDistribution(Instance.TransitionDistribution); }
		}

		/// <summary>
		/// The measurement will be made during these time slots.
		/// </summary>
		public TimingDistribution MeasureDistribution
        {
			get { return new TimingDistribution(Instance.MeasureDistribution); }
		}

		/// <summary>
		/// Fast sweep duration follows generator sweep duration automatically when set to True.
		/// </summary>
		public bool FastSweepAutoDuration
		{
			get { return Instance.FastSweepAutoDuration; }
		    set { Instance.FastSweepAutoDuration = value; }
        }

		/// <summary>
		/// Results for Level versus frequency.
		/// </summary>
		public XYGraph Level
		{
			// Result graphs are wrapped again on every read. Hold the returned graph only while
			// the underlying results stay the same, because a new measurement may replace them.
			get { return new XYGraph(Instance.Level); }
		}

		/// <summary>
		/// Results for Gain versus frequency.
		/// </summary>
		public XYGraph Gain
		{
			get { return new XYGraph(Instance.Gain); }
		}

		/// <summary>
        /// Result object for the time-domain graph of the Impulse response result.
		/// </summary>
		public ImpulseResponseGraph ImpulseResponse
		{
			get { return new ImpulseResponseGraph(Instance.ImpulseResponse); }
		}

		/// <summary>
		/// Results for Group Delay.
		/// </summary>
		public XYGraph GroupDelay
		{
			get { return new XYGraph(Instance.GroupDelay); }
		}

		/// <summary>
		/// Results for THD level over frequency.
		/// </summary>
		public XYGraph ThdLevel
		{
			get { return new XYGraph(Instance.ThdLevel); }
		}

		/// <summary>
		/// Results for THD ratio.
		/// </summary>
        public NormalizedDistortionRatioXYGraph ThdRatio
		{
			get { return new NormalizedDistortionRatioXYGraph(Instance.ThdRatio); }
		}

		/// <summary>
		/// Results for Distortion Product levels versus frequency.
		/// </summary>
        public HarmonicXYGraph DistortionProductLevel
		{
			get { return new HarmonicXYGraph(Instance.DistortionProductLevel); }
		}

		/// <summary>
		/// Results for Distortion Product ratios versus frequency.
		/// </summary>
        public NormalizedHarmonicRatioXYGraph DistortionProductRatio
		{
			get { return new NormalizedHarmonicRatioXYGraph(Instance.DistortionProductRatio); }
		}

		/// <summary>
		/// Results for crosstalk response with one channel undriven
		/// </summary>
		public XYGraph CrosstalkOneChannelUndriven
		{
			get { return new XYGraph(Instance.CrosstalkOneChannelUndriven); }
		}
		/// <summary>
		/// Results for crosstalk response with one channel driven
		/// </summary>
		public XYGraph CrosstalkOneChannelDriven
		{
			get { return new XYGraph(Instance.CrosstalkOneChannelDriven); }
		}

		/// <summary>
		/// Results for Phase over Frequency.
		/// </summary>
		public PhaseXYGraph Phase
		{
			get { return new PhaseXYGraph(Instance.Phase); }
		}

		/// <summary>
        /// Result object for the time-domain graph of the Acquired Waveform result.
		/// </summary>
		public AcquiredWaveformGraph AcquiredWaveform
		{
			get { return new AcquiredWaveformGraph(Instance.AcquiredWaveform); }
		}

		/// <summary>
		/// Results for Relative Level over Frequency.
		/// </summary>
		public RelativeLevelXYGraph RelativeLevel
		{
			get { return new RelativeLevelXYGraph(Instance.RelativeLevel); }
		}

		/// <summary>
		/// Results for Deviation.
		/// </summary>
		public DeviationMeterGraph Deviation
		{
			get { return new DeviationMeterGraph(Instance.Deviation); }
		}

		/// <summary>
		/// The acquired crosstalk waveform when one channel is driven. 
		/// </summary>
		public TimeDomainWithSourceChannel AcquiredCrosstalkWaveformOneChannelDriven
        {
			// The driven and undriven crosstalk waveforms use different wrapper types. The driven
			// one also carries the source channel.
			get { return new TimeDomainWithSourceChannel(Instance.AcquiredCrosstalkWaveformOneChannelDriven); }
		}

		/// <summary>
		/// The acquired crosstalk waveform when one channel is undriven. 
		/// </summary>
        public TimeDomainXYGraph AcquiredCrosstalkWaveformOneChannelUndriven
        {
			get { return new TimeDomainXYGraph(Instance.AcquiredCrosstalkWaveformOneChannelUndriven); }
		}

		/// <summary>
        /// Results for Frequency Shift.
		/// </summary>
		public MeterGraph FrequencyShift
		{
			get { return new MeterGraph(Instance.FrequencyShift); }
		}

		/// <summary>
		/// Results for Reference Waveform.
		/// </summary>
		public XYGraph ReferenceWaveform
		{
			get { return new XYGraph(Instance.ReferenceWaveform); }
		}

		/// <summary>
		/// Results for Cross-Correlation.
		/// </summary>
		public XYGraph CrossCorrelation
		{
			get { return new XYGraph(Instance.CrossCorrelation); }
		}


		/// <summary>
		/// Results for THD Plus Noise level.
		/// </summary>
		public XYGraph ThdNLevel
		{
			get { return new XYGraph(Instance.ThdNLevel); }
		}

		/// <summary>
		/// Results for THD Plus Noise ratio. 
		/// </summary>
		public ThdNRatioXyGraph ThdNRatio
		{
			get { return new ThdNRatioXyGraph(Instance.ThdNRatio); }
		}

		/// <summary>
		/// Enables appending new measurement data to the existing data.
		/// </summary>
		public bool Append
		{
			get { return Instance.Append; }
		    // When this is true, new results are added to the existing data sets instead of
		    // replacing them, and this changes which dataIndex values exist afterwards.
		    set { Instance.Append = value; }
        }
		/// <summary>
		/// Starts the measurement and returns when it is completed.
		/// </summary>
        public bool Start() 
		{ 
			// This call blocks until the measurement finishes. The returned bool comes from the
			// underlying call and is not changed here.
			return Instance.Start();
		}	
		/// <summary>
		/// Success/failure of limit checks at last measurement.  False indicates failure in one or more limit checks, True all passes.
		/// </summary>
		public bool PassedLimitChecks
		{
			// This reflects only the last measurement that ran. A false value means at least one
			// limit check failed.
			get { return Instance.PassedLimitChecks; }
		}

		/// <summary>
		/// Flag indicating whether the measurement results are valid.
		/// </summary>
		public bool IsValid
		{
			get { return Instance.IsValid; }
		}

		/// <summary>
		/// The measurement type.
		/// </summary>
		public MeasurementType MeasurementType
		{
			get { return (MeasurementType)Instance.MeasurementType; }
		}

		/// <summary>
		/// The name of this measurement.
		/// </summary>
		public string Name
		{
			get { return Instance.Name; }
		    set { Instance.Name = value; }
        }

		/// <summary>
		/// The file analysis settings of this measurement.
		/// </summary>
		public FileAnalysisSettings FileAnalysisSettings
		{
			get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); }
		}

		/// <summary>
		/// Set this property to False to hide the measurement selector.
		/// </summary>
		public bool SelectorVisible
		{
			get { return Instance.SelectorVisible; }
		    set { Instance.SelectorVisible = value; }
        }

		/// <summary>
		/// Set this value to false to hide the data sets grid.
		/// </summary>
		public bool DataSetsGridVisible
		{
			get { return Instance.DataSetsGridVisible; }
		    set { Instance.DataSetsGridVisible = value; }
        }

		/// <summary>
        /// The sequence settings of this measurement.
		/// </summary>
		public SequenceMeasurement SequenceMeasurement
		{
			get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); }
		}

		/// <summary>
        /// Analyzes the files selected in the file analysis settings.
		/// </summary>
		public bool AnalyzeFiles()
		{
			// This runs on the files chosen in FileAnalysisSettings, not on a live acquisition.
			// The return value is passed through unchanged.
			return Instance.AnalyzeFiles();
		}

		/// <summary>
		/// The graphs of this measurement.
		/// </summary>
		public GraphCollection Graphs
		{
			get { return new GraphCollection(Instance.Graphs); }
		}

		/// <summary>
		/// Display the graph with the given index. (First one is zero.)
		/// </summary>
		public void ShowGraph(int index)
		{
			// The index is zero-based and is passed on unchecked. Any out-of-range handling is
			// left to the underlying call.
			Instance.ShowGraph(index);
		}

		/// <summary>
		/// Display the graph with the given name.
		/// </summary>
		public void ShowGraph(string name)
		{
			Instance.ShowGraph(name);
		}

		/// <summary>
		/// Displays/hides a particular set of data on the graphs.
		/// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
			// The pair of dataType and dataIndex identifies one data set. The same pair is used by
			// all the per-data-set methods below.
			Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
		}

		/// <summary>
		/// Gets whether a particular set of data is displayed on the graphs.
		/// </summary>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
			return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Set the notes field for a particular data set.
		/// </summary>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
			Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
		}

		/// <summary>
		/// Get the notes field for a particular data set.
		/// </summary>
		public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
			return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

        /// <summary>
        /// Get the timestamp for a particular data set.
        /// </summary>
		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
			return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Clear a particular data set.
		/// </summary>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
			// This clears just one data set, while the overload without arguments clears all of
			// them. The indexes of the remaining sets depend on the underlying data store.
			Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>
		/// Clear all data sets.
		/// </summary>
		public void ClearData()
        {
			Instance.ClearData();
		}

		/// <summary>Export the measurement data.</summary>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
			// appendIfExists decides whether an existing file is extended or replaced. The file is
			// handled entirely by the underlying call.
			Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
		}

        /// <summary>Export the measurement data.</summary>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
			// This is the same as the overload above, but it also passes an explicit point count.
			Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
		}

        /// <summary>Export the measurement data.</summary>
		public void ExportData(string fileName, MeasurementExportSettings settings)
        {
			// settings is dereferenced here, so a null argument throws NullReferenceException
			// before anything is exported. Settings from CreateExportSettings are the intended
			// input.
			Instance.ExportData(fileName, settings.Instance);
		}

		/// <summary>
		/// Create a settings object for exporting the measurement data.
		/// </summary>
		public MeasurementExportSettings CreateExportSettings()
        {
			// Each call makes a new underlying settings object, so changes to one returned object
			// do not affect another.
			return new MeasurementExportSettings(Instance.CreateExportSettings());
		}

        /// <summary>
 		/// The weighting filter applied to the measured noise.
		/// </summary>
		public WeightingFilterType NoiseWeighting
		{
			get { return (WeightingFilterType)Instance.NoiseWeighting; }
		    set { Instance.NoiseWeighting = (DalleVex.API.WeightingFilterType)value; }
        }

		/// <summary>
		/// The lowpass filter removes frequencies above the frequency setting.
		/// </summary>
        public DoubleSetting LowpassFilterFrequency
        {
			// The cutoff frequency is a separate setting from LowpassFilterType. Both are passed
			// through without checking one against the other.
			get { return new DoubleSetting(Instance.LowpassFilterFrequency); }
		}

		/// <summary>
		/// Type of lowpass filter used in measurements.
		/// </summary>
		public MeasurementLowpassFilterType LowpassFilterType
		{
			get { return (MeasurementLowpassFilterType)Instance.LowpassFilterType; }
		    set { Instance.LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value; }
        }

		/// <summary>
		/// The highpass filter removes frequencies below the frequency setting.
		/// </summary>
        public DoubleSetting HighpassFilterFrequency
        {
			// The cutoff frequency is a separate setting from HighpassFilterType, as with the
			// lowpass filter above.
			get { return new DoubleSetting(Instance.HighpassFilterFrequency); }
		}

		/// <summary>
		/// Type of highpass filter used in measurements.
		/// </summary>
		public MeasurementHighpassFilterType HighpassFilterType
		{
			get { return (MeasurementHighpassFilterType)Instance.HighpassFilterType; }
		    set { Instance.HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value; }
        }

    }
}
