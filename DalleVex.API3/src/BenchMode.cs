using System;
using System.Collections.Generic;
using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a bench mode.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class BenchMode
    {
        /// <summary>
        /// Every child accessor below builds a new wrapper on each read. Two reads of the same
        /// property give distinct objects that share one underlying instance, so clients should not
        /// compare them by reference.
        /// </summary>
        internal IBenchMode Instance { get; }

        /// <summary>
        /// The constructor is internal. The underlying bench mode object is stored without
        /// validation.
        /// </summary>
        internal BenchMode(IBenchMode instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets or sets the active type of the measurement.
        /// </summary>
        /// <value>The type of the active measurement.</value>
        public BenchModeMeasurementType ActiveMeasurement { get => (BenchModeMeasurementType)Instance.ActiveMeasurement; set => Instance.ActiveMeasurement = (DalleVex.API.BenchModeMeasurementType)value; }

        /// <summary>
        /// Returns an object with settings for the signal path.
        /// </summary>
        /// <value>The setup.</value>
        public BenchModeSignalPathSettings Setup => new BenchModeSignalPathSettings(Instance.Setup);

        /// <summary>
        /// Returns an object with settings for both analog input ranges.
        /// </summary>
        /// <value>The analog input ranges.</value>
        public AnalogInputRanges AnalogInputRanges => new AnalogInputRanges(Instance.AnalogInputRanges);

        /// <summary>
        /// Shows or hides the signal path dialog for the UI.
        /// </summary>
        /// <value><c>true</c> if signal path settings are visible; otherwise, <c>false</c>.</value>
        public bool SignalPathSettingsVisible { get => Instance.SignalPathSettingsVisible; set => Instance.SignalPathSettingsVisible = value; }

        /// <summary>
        /// Shows or hides the generator and analyzer settings for the UI.
        /// </summary>
        /// <value><c>true</c> if generator and analyzer settings are visible; otherwise, <c>false</c>.</value>
        public bool GeneratorAnalyzerSettingsVisible { get => Instance.GeneratorAnalyzerSettingsVisible; set => Instance.GeneratorAnalyzerSettingsVisible = value; }

        /// <summary>
        /// Returns an object with settings for the generator.
        /// </summary>
        /// <value>The generator.</value>
        public BenchModeGenerator Generator => new BenchModeGenerator(Instance.Generator);

        /// <summary>
        /// Returns an object with settings for the analyzer.
        /// </summary>
        /// <value>The analyser.</value>
        public BenchModeAnalyzer Analyzer => new BenchModeAnalyzer(Instance.Analyzer);

        /// <summary>
        /// Returns an object that represents a collection of bench mode measurements.
        /// </summary>
        public BenchModeMeasurementCollection Measurements => new BenchModeMeasurementCollection(Instance.Measurements);

        /// <summary>
        /// Returns an object that represents a collection of bench mode meters.
        /// </summary>
        public BenchModeMeterCollection Meters => new BenchModeMeterCollection(Instance.Meters);

        /// <summary>
        /// Returns an object that represents a collection of bench mode monitors.
        /// </summary>
        public BenchModeMonitorCollection Monitors => new BenchModeMonitorCollection(Instance.Monitors);

        /// <summary>
        /// Gets the meter setting for the specified meter type.
        /// </summary>
        /// <param name="meterType">The meter type to get the measurement for.</param>
        /// <returns>The settled meter reading.</returns>
        public SettledResult GetSettledMeterReading(SettlingMeterType meterType)
        {
            // This single-meter form is built on the batch query by passing a one-element array.
            // The result is then looked up by the requested meter type, so the collection indexer
            // must be able to find that type among the returned readings.
            var readings = new SettledResultCollection(Instance.GetSettledMeterReadings(new DalleVex.API.SettlingMeterType[] { (DalleVex.API.SettlingMeterType)meterType }));
            return readings[meterType];
        }

        /// <summary>
        /// Gets the meter settings for the specified meter types.
        /// </summary>
        /// <param name="meterType">The meter type to get the measurement for.</param>
        /// <returns>An array of settled meter readings.</returns>
        public SettledResultCollection GetSettledMeterReadings([In] ref SettlingMeterType[] meterType)
        {
            // The caller's array is copied element by element into a new list. The array that goes
            // to the underlying query is therefore never the caller's own. A null array throws
            // when the foreach loop starts. An empty array produces an empty request.
            var types = new List<DalleVex.API.SettlingMeterType>();

            // Duplicates and order are kept as given. No filtering is done in this wrapper.
            foreach (var type in meterType)
            {
                types.Add((DalleVex.API.SettlingMeterType)type);
            }

            // The copy is passed as a fresh array. Any change the underlying call makes to it
            // stays inside this call and does not reach the caller's array.
            return new SettledResultCollection(Instance.GetSettledMeterReadings(types.ToArray()));
        }

        /// <summary>
        /// Creates a default settling configuration.
        /// </summary>
        /// <returns>A meter settling configuration with default values.</returns>
        public MeterSettlingConfiguration CreateSettlingConfiguration()
        {
            // This returns the default configuration from the underlying object, wrapped so it can
            // later be passed back to the configuration overload of GetSettledMeterReadings.
            return new MeterSettlingConfiguration(Instance.CreateSettlingConfiguration());
        }

        /// <summary>
        /// Gets the meter setting for the meter types in the configuration.
        /// </summary>
        /// <param name="configuration">The meter settling configuration to get the meter readings for.</param>
        /// <returns>An array of settled meter readings.</returns>
        public SettledResultCollection GetSettledMeterReadings(MeterSettlingConfiguration configuration)
        {
            // This unwraps the configuration through its internal Instance. A null configuration
            // throws a NullReferenceException here before the underlying object is reached.
            return new SettledResultCollection(Instance.GetSettledMeterReadings(configuration.Instance));
        }
    }

    /// <summary>
    /// Represents a bench mode analyzer.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class BenchModeAnalyzer
    {
        /// <summary>
        /// This wrapper forwards each analyzer setting to the underlying bench mode analyzer.
        /// Setting objects are rebuilt on every read.
        /// </summary>
        internal IBenchModeAnalyzer Instance { get; }

        /// <summary>
        /// The constructor is internal. The argument is stored as given.
        /// </summary>
        internal BenchModeAnalyzer(IBenchModeAnalyzer instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets or sets the THD+N weighting filter for the analyzer.
        /// </summary>
        /// <value>THD+N weighting filter.</value>
        public SignalPathWeightingFilterType ThdNWeighting { get => (SignalPathWeightingFilterType)Instance.ThdNWeighting; set => Instance.ThdNWeighting = (DalleVex.API.SignalPathWeightingFilterType)value; }

        /// <summary>
        /// Gets or sets the bandpass filter tuning mode for the analyzer.
        /// </summary>
        /// <value>The bandpass filter tuning.</value>
        public FilterTuningType BandpassFilterTuning { get => (FilterTuningType)Instance.BandpassFilterTuning; set => Instance.BandpassFilterTuning = (DalleVex.API.FilterTuningType)value; }

        /// <summary>
        /// Returns an object with settings for the bandpass filter fixed frequency for the analyzer.
        /// </summary>
        /// <value>The bandpass fixed filter frequency.</value>
        public DoubleSetting BandpassFixedFilterFrequency => new DoubleSetting(Instance.BandpassFixedFilterFrequency);

        /// <summary>
        /// Gets or sets the bandpass filter bandwidth of the analyzer.
        /// </summary>
        /// <value>The bandpass filter bandwidth.</value>
        public NthOctave BandpassFilterBandwidth { get => (NthOctave)Instance.BandpassFilterBandwidth; set => Instance.BandpassFilterBandwidth = (DalleVex.API.NthOctave)value; }

        /// <summary>
        /// Gets or sets the notch filter tuning.
        /// </summary>
        /// <value>The notch filter tuning.</value>
        public FilterTuningType NotchFilterTuning { get => (FilterTuningType)Instance.NotchFilterTuning; set => Instance.NotchFilterTuning = (DalleVex.API.FilterTuningType)value; }

        /// <summary>
        /// Returns an object with settings for the notch filter frequency for the analyzer.
        /// </summary>
        /// <value>The notch filter frequency.</value>
        public DoubleSetting NotchFilterFrequency => new DoubleSetting(Instance.NotchFilterFrequency);

        /// <summary>
        /// Gets or sets the type of the IMD meter.
        /// </summary>
        /// <value>The type of the IMD meter.</value>
        public ImdAnalysisType ImdMeterType { get => (ImdAnalysisType)Instance.ImdMeterType; set => Instance.ImdMeterType = (DalleVex.API.ImdAnalysisType)value; }

        /// <summary>
        /// Returns an object with module type collection settings for analysis settling.
        /// </summary>
        /// <value>The settling.</value>
        public SettlingParametersExCollection Settling => new SettlingParametersExCollection(Instance.Settling);

        /// <summary>
        /// Returns an object with settings for the analyzer's regulation.
        /// </summary>
        /// <value>The regulation.</value>
        public AnalyzerRegulationSettings Regulation => new AnalyzerRegulationSettings(Instance.Regulation);

        /// <summary>
        /// Gets the reference channel for a specific analyzer inputs.
        /// </summary>
        /// <param name="input">The input to get the reference channel for.</param>
        /// <returns>The input channel index to use as reference for the input.</returns>
        public InputChannelIndex GetReferenceChannelForInput(TelviRixInputSelection input)
        {
            // The input selection is forwarded unchanged. The wrapper does not check which inputs
            // have a reference channel.
            return (InputChannelIndex)Instance.GetReferenceChannelForInput((DalleVex.API.TelviRixInputSelection)input);
        }

        /// <summary>
        /// Sets the reference channel for a specific analyzer inputs.
        /// </summary>
        /// <param name="input">The input to set the reference channel for.</param>
        /// <param name="ch">The input channel index. Use <see cref="InputChannelIndex"/> for representation.</param>
        public void SetReferenceChannelForInput(TelviRixInputSelection input, InputChannelIndex ch)
        {
            // Values are written straight through. A channel that is invalid for the input is
            // rejected, if at all, by the underlying object.
            Instance.SetReferenceChannelForInput((DalleVex.API.TelviRixInputSelection)input, (DalleVex.API.InputChannelIndex)ch);
        }

        /// <summary>
        /// Returns an object with module type specific analysis settling for a specific analyzer input.
        /// </summary>
        /// <param name="input">The input to get settling for.</param>
        /// <returns>An set of settling parameters that affect the analyzer when analyzing for the given input.</returns>
        public SettlingParametersExCollection SettlingForInput(TelviRixInputSelection input)
        {
            // This returns settling for one input only, wrapped fresh on each call. It is separate
            // from the Settling property.
            return new SettlingParametersExCollection(Instance.SettlingForInput((DalleVex.API.TelviRixInputSelection)input));
        }
    }

    /// <summary>
    /// Represents an Dcx port and bit settings.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class BenchModeDcxSettings
    {
        /// <summary>
        /// The underlying object is stored under its bench mode interface. Every port, level and
        /// enable member casts it to IDcxSettings, so the stored object must also implement
        /// IDcxSettings. If it does not, each of those calls throws InvalidCastException.
        /// </summary>
        internal IBenchModeDcxSettings Instance { get; }

        /// <summary>
        /// The constructor is internal. No check is made here that the object supports
        /// IDcxSettings; a missing implementation shows up only when a member is first used.
        /// </summary>
        internal BenchModeDcxSettings(IBenchModeDcxSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets the Dmm with enable, level and filter settings for a DCX.
        /// </summary>
        public Dmm Dmm => new Dmm(Instance.Dmm);

        /// <summary>
        /// Gets the state of a specific bit on a DCX Port Bus.
        /// </summary>
        /// <param name="port">Index to specify which port to read a bit from.</param>
        /// <param name="bit">Index to specify which bit should be returned from the port.</param>
        /// <returns>Returns if the specified port bit is set to 0 or 1.</returns>
        public AuxControlState GetState(DcxPort port, byte bit)
        {
            // The explicit cast throws at once if the interface is missing, instead of producing
            // null. The bit index is forwarded without a range check.
            return (AuxControlState)((IDcxSettings)Instance).GetState((DalleVex.API.DcxPort)port, bit);
        }

        /// <summary>
        /// Gets the state of a DCX Port Bus
        /// </summary>
        /// <param name="port">Index to specify which port return the bus value from.</param>
        /// <returns>Returns the eight bit Bus in bin mode.</returns>
        public byte GetState(DcxPort port)
        {
            // This returns the whole port as one byte: eight bits, one per port bit.
            return ((IDcxSettings)Instance).GetState((DalleVex.API.DcxPort)port);
        }

        /// <summary>
        /// Sets the state of a single bit on a DCX port.
        /// </summary>
        /// <param name="port">Index to specify which port to read a bit from.</param>
        /// <param name="bit">Index to specify which bit should be returned from the port.</param>
        /// <param name="state">The State of 0 or 1.</param>
        public void SetState(DcxPort port, byte bit, AuxControlState state)
        {
            ((IDcxSettings)Instance).SetState((DalleVex.API.DcxPort)port, bit, (DalleVex.API.AuxControlState)state);
        }

        /// <summary>
        /// Sets the state of a DCX Port Bus
        /// </summary>
        /// <param name="port">Index to specify which port return the bus value from.</param>
        /// <param name="value">Value to write eight bit Bus in bin mode.</param>
        public void SetState(DcxPort port, byte value)
        {
            ((IDcxSettings)Instance).SetState((DalleVex.API.DcxPort)port, value);
        }

        /// <summary>
        /// Sets the active level for the given channel.
        /// </summary>
        /// <param name="channel">The channel to set the level for.</param>
        /// <param name="level">The level.</param>
        public void SetLevel(DcxDcvChannel channel, double level)
        {
            ((IDcxSettings)Instance).SetLevel((DalleVex.API.DcxDcvChannel)channel, level);
        }

        /// <summary>
        /// Gets the active level for the given channel.
        /// </summary>
        /// <param name="channel">The channel to get the level for.</param>
        /// <returns>The active level.</returns>        
        public double GetLevel(DcxDcvChannel channel)
        {
            // This is a live read of the channel's active level through the IDcxSettings cast.
            return ((IDcxSettings)Instance).GetLevel((DalleVex.API.DcxDcvChannel)channel);
        }

        /// <summary>
        /// Sets whether the channel is active.
        /// </summary>
        /// <param name="channel">The channel to set enable for.</param>
        /// <param name="state">true to enable and false to disable.</param>
        public void SetEnable(DcxDcvChannel channel, bool state)
        {
            ((IDcxSettings)Instance).SetEnable((DalleVex.API.DcxDcvChannel)channel, state);
        }

        /// <summary>
        /// Returns whether the given channel is enabled.
        /// </summary>
        /// <param name="channel">The channel to get the state for.</param>
        /// <returns><c>true</c> if enabled; otherwise, <c>false</c>.</returns>
        public bool GetEnable(DcxDcvChannel channel)
        {
            // The enable state is read through the same cast as the other DCX members.
            return ((IDcxSettings)Instance).GetEnable((DalleVex.API.DcxDcvChannel)channel);
        }
    }

    /// <summary>
    /// Represents a bench mode generator.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class BenchModeGenerator
    {
        /// <summary>
        /// The generator members use the "as" cast to reach ISineGenerator,
        /// ISplitSineWithArbGenerator, IWaveformGenerator, ISplitSineGenerator or
        /// ISineBurstGenerator. If the underlying object lacks one of these interfaces, "as" yields
        /// null and that member throws NullReferenceException rather than InvalidCastException.
        /// </summary>
        internal IBenchModeGenerator Instance { get; }

        /// <summary>
        /// The constructor is internal. The underlying generator is stored without validation.
        /// </summary>
        internal BenchModeGenerator(IBenchModeGenerator instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets IMD generator settings.
        /// </summary>
        /// <value>The imd.</value>
        public ImdGeneratorSettings Imd => new ImdGeneratorSettings(Instance.Imd);

        /// <summary>
        /// Specifies whether automatic level setting is On or Off. 
        /// </summary>
        /// <value><c>true</c> if automatic is on; otherwise, <c>false</c>.</value>
        public bool AutoOn { get => Instance.AutoOn; set => Instance.AutoOn = value; }

        /// <summary>
        /// Gets or sets a value indicating whether to loop waveform.
        /// </summary>
        /// <value><c>true</c> if loop waveform; otherwise, <c>false</c>.</value>
        public bool LoopWaveform { get => Instance.LoopWaveform; set => Instance.LoopWaveform = value; }

        /// <summary>
        /// Gets or sets the repeat waveform count.
        /// </summary>
        /// <value>The repeat waveform count.</value>
        public int RepeatWaveformCount { get => Instance.RepeatWaveformCount; set => Instance.RepeatWaveformCount = value; }

        /// <summary>
        /// Gets or sets the type of the noise filter.
        /// </summary>
        /// <value>The type of the noise filter.</value>
        public NoiseShape NoiseShape { get => (NoiseShape)Instance.NoiseShape; set => Instance.NoiseShape = (DalleVex.API.NoiseShape)value; }

        /// <summary>
        /// Gets the constant values.
        /// </summary>
        /// <value>The constant values.</value>
        public ConstantValues ConstantValues => new ConstantValues(Instance.ConstantValues);

        /// <summary>
        /// Gets or sets the steps.
        /// </summary>
        /// <value>The steps.</value>
        public int SamplesPerStep { get => Instance.SamplesPerStep; set => Instance.SamplesPerStep = value; }

        /// <summary>
        /// Gets or sets a value indicating whether [on].
        /// </summary>
        /// <value><c>true</c> if on; otherwise, <c>false</c>.</value>
        public bool On { get => (Instance as ISineGenerator).On; set => (Instance as ISineGenerator).On = value; }

        /// <summary>        
        /// Gets the type of the <see cref="SplitSineWithFileGeneratorType"/> property.
        /// </summary>
        /// <value>The type.</value>
        public SplitSineWithFileGeneratorType Type => (SplitSineWithFileGeneratorType)(Instance as ISplitSineWithArbGenerator).Type;

        /// <summary>
        /// Returns an object with settings and ranges for the frequency.
        /// </summary>
        /// <value>The frequency.</value>
        public DoubleSetting Frequency => new DoubleSetting((Instance as ISineGenerator).Frequency);

        /// <summary>
        /// Describes what type of Analog Sinewave should be created on the Generator's Analog Output connector.
        /// </summary>
        /// <value>The analog sine mode.</value>
        public AnalogSineGeneratorMode AnalogSineMode { get => (AnalogSineGeneratorMode)(Instance as ISineGenerator).AnalogSineMode; set => (Instance as ISineGenerator).AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; }

        /// <summary>
        /// Specifies whether to use several more digital signals to finely tune the sources left and right levels differences.
        /// </summary>
        /// <value><c>true</c> if precision tune; otherwise, <c>false</c>.</value>
        public bool PrecisionTune { get => (Instance as ISineGenerator).PrecisionTune; set => (Instance as ISineGenerator).PrecisionTune = value; }

        /// <summary>
        /// Returns an object with settings and ranges for the generator level. There is one item for each generator channel.
        /// </summary>
        /// <value>The levels.</value>
        public GeneratorLevels Levels => new GeneratorLevels(Instance.Levels);

        /// <summary>
        /// Enables or disables a generator output channel using representation <see cref="OutputChannelIndex"/>.
        /// </summary>
        /// <param name="ch">The channel. Use <see cref="OutputChannelIndex"/> for representation.</param>
        /// <param name="enabled">true if enabled, false otherwise.</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            // The enumeration overload is called directly on the bench generator interface; no
            // cast is needed here.
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        /// <summary>
        /// Enables or disables a generator output channel. For this method the first channel is represented by 0.
        /// </summary>
        /// <param name="ch">The channel. For this method the first channel is represented by 0.</param>
        /// <param name="enabled">true if enabled, false otherwise.</param>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            // The integer index is zero-based and is not checked in this wrapper.
            Instance.SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Seturns the state of an generator output channel using representation <see cref="OutputChannelIndex"/>.
        /// </summary>
        /// <param name="ch">The channel. Use <see cref="OutputChannelIndex"/> for representation.</param>
        /// <returns><c>true</c> if the channel is enabled, <c>false</c> otherwise.</returns>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            // This is a live read from the underlying object.
            return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <summary>
        /// Returns the state of an generator output channel. For this method the first channel is represented by 0.
        /// </summary>
        /// <param name="ch">The channel. For this method the first channel is represented by 0.</param>
        /// <returns><c>true</c> if the channel is enabled, <c>false</c> otherwise.</returns>
        public bool GetChannelEnabled(int ch)
        {
            // The integer index is zero-based and matches SetChannelEnabled(int, bool).
            return Instance.GetChannelEnabled(ch);
        }

        /// <summary>
        /// Returns an object with settings used when an digital output device is in use.
        /// </summary>
        /// <value>The waveform file settings.</value>
        public WaveformFileSettings WaveformFileSettings { get => new WaveformFileSettings(Instance.WaveformFileSettings); }

        /// <summary>
        /// Loads the waveform file <paramref name="fileName"/> as a new file to the user file storage.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public void LoadWaveformFile(string fileName)
        {
            // Load without a replace flag. Duplicate handling belongs to the underlying object.
            Instance.LoadWaveformFile(fileName);
        }

        /// <summary>
        /// Loads the waveform file <paramref name="fileName"/> to the user file storage.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="replaceIfExists"><c>true</c> if the timestamp of the file is updated if it exists in the file storage, otherwise false.</param>
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            // The arguments are forwarded as given.
            Instance.LoadWaveformFile(fileName, replaceIfExists);
        }

        /// <summary>
        /// Gets or sets the waveform for the Waveform.
        /// </summary>
        /// <value>The waveform.</value>
        public string Waveform { get => (Instance as IWaveformGenerator).Waveform; set => (Instance as IWaveformGenerator).Waveform = value; }

        /// <summary>
        /// Returns the names of the waveforms previously uploaded to the TelviRix memory.
        /// </summary>
        /// <value>The waveform names.</value>
        public string[] WaveformNames => (Instance as IWaveformGenerator).WaveformNames;

        /// <summary>
        /// Returns an object with settings for the dual sine waves.
        /// </summary>
        /// <value>The sine dual.</value>
        public SineDualGenerator SineDual => new SineDualGenerator((Instance as ISplitSineGenerator).SineDual);

        /// <summary>
        /// Returns an object with settings for the sine with variable phase waves.
        /// </summary>
        /// <value>The sine variable phase.</value>
        public SineVarPhaseGenerator SineVarPhase => new SineVarPhaseGenerator((Instance as ISplitSineGenerator).SineVarPhase);

        /// <summary>
        /// Gets the sine burst generator settings.
        /// </summary>
        /// <value>The sine burst.</value>
        public SineBurstGeneratorSettings SineBurst => new SineBurstGeneratorSettings((Instance as ISineBurstGenerator).SineBurst);
    }

    
    /// <summary>
    /// Represents a bench mode measurement.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class BenchModeMeasurement
    {
        /// <summary>
        /// This wrapper forwards measurement control and data access. IsStarted, HasError and the
        /// last error members are read live on every access.
        /// </summary>
        internal IBenchModeMeasurement Instance { get; }

        /// <summary>
        /// The constructor is internal. The underlying measurement is stored as given.
        /// </summary>
        internal BenchModeMeasurement(IBenchModeMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Specifies whether data from the measurement should be appended.
        /// </summary>
        /// <value><c>true</c> if append; otherwise, <c>false</c>.</value>
        public bool Append { get => Instance.Append; set => Instance.Append = value; }

        /// <summary>
        /// Specifies whether the measurement should be repeated after a run.
        /// </summary>
        /// <value><c>true</c> if repeat; otherwise, <c>false</c>.</value>
        public bool Repeat { get => Instance.Repeat; set => Instance.Repeat = value; }

        /// <summary>
        /// Returns true when the measurement has started and has not yet finished.
        /// </summary>
        /// <value><c>true</c> when the measurement has started and has not yet finished; otherwise, <c>false</c>.</value>
        public bool IsStarted => Instance.IsStarted;

        /// <summary>
        /// Returns true when the measurement has finished with an error.
        /// </summary>
        /// <value><c>true</c> when the measurement has finished with an error; otherwise, <c>false</c>.</value>
        public bool HasError => Instance.HasError;

        /// <summary>
        /// Returns the TelviRix error code from the most recently finished measurement.
        /// </summary>
        /// <value>The last error code.</value>
        public APError LastErrorCode => Instance.LastErrorCode;

        /// <summary>
        /// Returns the comma-separated list of TelviRix error messages from the most recently finished measurement.
        /// </summary>
        /// <value>The last error message.</value>
        public string LastErrorMessage => Instance.LastErrorMessage;

        /// <summary>
        /// Specifies the function of the measurement.
        /// </summary>
        /// <value>The function.</value>
        public BenchTestFunction Function => (BenchTestFunction)Instance.Function;

        /// <summary>
        /// Starts the measurement.
        /// </summary>
        public void Start()
        {
            // Start only forwards the call. Nothing here waits for completion; poll IsStarted to
            // see when the measurement is still running.
            Instance.Start();
        }

        /// <summary>
        /// Analyzes all measurements that have been measured since last call to BenchModeMeasurement.Analyze().
        /// </summary>
        public void Analyze()
        {
            // The scope of the analysis is set by the underlying object. This wrapper calls it
            // with no argument.
            Instance.Analyze();
        }

        /// <summary>
        /// Stops the active measurement
        /// </summary>
        public void Stop()
        {
            // Stop forwards the call with no precondition.
            Instance.Stop();
        }

        /// <summary>
        /// Show the measurement in the TelviRix user interface.
        /// </summary>
        public void Show()
        {
            // This call affects only the user interface of the instrument software.
            Instance.Show();
        }

        /// <summary>
        /// Returns an object with a collection of tabbed pages.
        /// </summary>
        /// <value>The graphs.</value>
        public GraphCollection Graphs => new GraphCollection(Instance.Graphs);

        /// <summary>
        /// Shows the specifed graph.
        /// </summary>
        /// <param name="index">The index of the graph in the <see cref="Graphs"/> collection.</param>
        public void ShowGraph(int index)
        {
            // The index refers to the Graphs collection. It is not checked here.
            Instance.ShowGraph(index);
        }

        /// <summary>
        /// Shows the specifed graph.
        /// </summary>
        /// <param name="name">The name of the graph to show.</param>
        public void ShowGraph(string name)
        {
            // Graph lookup by name happens in the underlying object. An unknown name is handled
            // there.
            Instance.ShowGraph(name);
        }

        /// <summary>
        /// Specifies if a given data point is enabled.
        /// </summary>
        /// <param name="dataType">The data type.</param>
        /// <param name="dataIndex">Index of the data.</param>
        /// <param name="show">if set to <c>true</c> the data will be enabled.</param>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            // The dataType and dataIndex pair identifies one data set. Both values are forwarded
            // without validation.
            Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        /// <summary>
        /// Determines whether a given data point is enabled.
        /// </summary>
        /// <param name="dataType">The data type.</param>
        /// <param name="dataIndex">Index of the data.</param>
        /// <returns><c>true</c> if enabled; otherwise, <c>false</c>.</returns>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            // This uses the same pair identification as SetDataVisible.
            return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Sets the custom user data notes.
        /// </summary>
        /// <param name="dataType">The data type.</param>
        /// <param name="dataIndex">Index of the data.</param>
        /// <param name="notes">The notes.</param>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            // Notes are stored unchanged. A null string is passed through as is.
            Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        /// <summary>
        /// Gets the custom user data notes.
        /// </summary>
        /// <param name="dataType">The data type.</param>
        /// <param name="dataIndex">Index of the data.</param>
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            // This reads back the notes written with SetDataNotes for the same pair.
            return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Gets the timestamp for the data point.
        /// </summary>
        /// <param name="dataType">The data type.</param>
        /// <param name="dataIndex">Index of the data.</param>
        /// <returns>The date and time at which the data was acquired.</returns>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            // The timestamp comes from the underlying object as a DateTime, marshalled to COM
            // clients as a date value.
            return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Clears the specific data in the data set. 
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="dataIndex">Index of the data.</param>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            // This clears only the data set named by the pair. The parameterless overload below
            // clears everything.
            Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Clears all data in the data set. 
        /// </summary>
        public void ClearData()
        {
            // This removes every data set of the measurement.
            Instance.ClearData();
        }

        /// <summary>
        /// Exports the data to the specified file.
        /// </summary>
        /// <param name="fileName">Name of the file to save the data in. If the filename is 'null', then a Save Window will pop-up.</param>
        /// <param name="numberOfGraphPoints">The amount of datapoints.</param>
        /// <param name="appendIfExists"><c>true</c> exisiting file will be appended; otherwise, <c>false</c>.</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            // The point count is taken from the enumeration alone. Use the overload with
            // pointCount for a custom number of points.
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// Exports the data to the specified file.
        /// </summary>
        /// <param name="fileName">Name of the file to save the data in. If the filename is 'null', then a Save Window will pop-up.</param>
        /// <param name="numberOfGraphPoints">The amount of datapoints.</param>
        /// <param name="pointCount">The specific number of points. Only valid if <paramref name="numberOfGraphPoints"/> is Custom</param>
        /// <param name="appendIfExists"><c>true</c> exisiting file will be appended; otherwise, <c>false</c>.</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            // pointCount is forwarded even when numberOfGraphPoints is not Custom. Whether it is
            // then ignored is decided by the underlying object.
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// Exports the data to the specified file using the given export settings.
        /// </summary>
        /// <param name="fileName">The destination file path.</param>
        /// <param name="settings">The export settings to use.</param>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            // This unwraps the settings through their internal Instance. A null settings argument
            // throws here before the export starts.
            Instance.ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// Create a measurement export settings object with default values.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            // This pairs with ExportData(string, MeasurementExportSettings): create the settings
            // object here, adjust it, then pass it back in.
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }
    }

    /// <summary>
    /// Represents a collection of bench mode measurements.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class BenchModeMeasurementCollection
    {
        /// <summary>
        /// Each measurement property builds a fresh wrapper around the matching child of the
        /// underlying collection on every read.
        /// </summary>
        internal IBenchModeMeasurementCollection Instance { get; }

        /// <summary>
        /// The constructor is internal. The underlying collection is stored as given.
        /// </summary>
        internal BenchModeMeasurementCollection(IBenchModeMeasurementCollection instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Returns an object with the FFT analyzer measurement settings.
        /// </summary>
        /// <value>The FFT.</value>
        public FftAnalyzer Fft => new FftAnalyzer(Instance.Fft);

        /// <summary>
        /// Returns an object with the stepped sweep measurement settings.
        /// </summary>
        /// <value>The stepped sweep.</value>
        public SteppedSweep SteppedSweep => new SteppedSweep(Instance.SteppedSweep);

        /// <summary>
        /// Returns an object with the continuous sweep measurement settings.
        /// </summary>
        /// <value>The continuous sweep.</value>
        public ContinuousSweep ContinuousSweep => new ContinuousSweep(Instance.ContinuousSweep);

        /// <summary>
        /// Returns an object with the acoustic response measurement settings.
        /// </summary>
        /// <value>The acoustic response.</value>
        public AcousticResponse AcousticResponse => new AcousticResponse(Instance.AcousticResponse);

        /// <summary>
        /// Returns an object with the recorder measurement settings.
        /// </summary>
        /// <value>The recorder.</value>
        public RecorderSettings Recorder => new RecorderSettings(Instance.Recorder);

        /// <summary>
        /// Returns an object with the transfer function measurement settings.
        /// </summary>
        /// <value>The transfer function.</value>
        public TransferFunction TransferFunction => new TransferFunction(Instance.TransferFunction);
    }
}
