using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;

namespace DalleVex.API3 {
    ///<summary>Provides control over the stepped frequency sweep generator settings.</summary>
    ///<remarks>This object is accessed through the <see cref="SteppedFrequencySweepMeasurement.Generator">SteppedFrequencySweepMeasurement.Generator</see> object.</remarks>
    ///<seealso cref="SettlingParameters"/>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SteppedFrequencySweepGenerator {

        /// <summary>
        /// The COM object that every member of this wrapper forwards to; it is set once in the
        /// constructor and never replaced, so all wrappers built over the same object see the same
        /// state.
        /// </summary>
        internal ISteppedFrequencySweepGenerator Instance { get; }

        /// <summary>
        /// Internal so that only this assembly can wrap a generator; scripts reach it through a
        /// measurement's Generator property, which builds a new wrapper on each read.
        /// </summary>
        internal SteppedFrequencySweepGenerator(ISteppedFrequencySweepGenerator instance) {
            // The instance is stored as given, with no null check, so a null here surfaces only
            // when a member is first used.
            Instance = instance;
        }

        /// <summary>
        /// Returns the <see cref="GenEqSettings" /> object associated with the generator signal.
        /// </summary>
        public GenEqSettings EQSettings { get { return new GenEqSettings(Instance.EQSettings); } }

        /// <summary>
        /// Gets or sets a value to indicate whether analog sine generator signal, when
        /// selected, should be from a dedicated 10 kHz master clock (High Performance
        /// mode) or from the flexible variable-rate master clock that can also allow
        /// the generator to run in synchrony at different sample rates.
        /// </summary>
        public AnalogSineGeneratorMode AnalogSineMode {
            // Reads and writes pass straight through, so any range or instrument check happens in
            // the wrapped object and not here.
            get { return (AnalogSineGeneratorMode)Instance.AnalogSineMode; }
            set { Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; }
        }

        ///<summary>Address the uneven response of some TelviRix instruments. Valid for FenmeVio, TelviRix525 and TelviRix585 instruments only.</summary>
        public bool PrecisionTune {
            // No instrument check is made in this wrapper; whether the setting applies on the
            // connected model is decided by the wrapped object.
            get { return Instance.PrecisionTune; }
            set { Instance.PrecisionTune = value; }
        }

        ///<summary>Gets the starting frequency for the sweep.</summary>
        ///<example>
        ///<code lang="cs">
        ///// Set the sweep frequency range.
        ///TelviRix.SteppedFrequencySweep.Generator.StartFrequency.Value = 20;
        ///TelviRix.SteppedFrequencySweep.Generator.StopFrequency.Value = 20000;
        ///// Set Output1 level and enable.
        ///TelviRix.SteppedFrequencySweep.Generator.Levels.Out1.Value = -10;
        ///TelviRix.SteppedFrequencySweep.Generator.SetChannelEnabled(TelviRix.OutputChannelIndex.Out1, true);
        ///// Disable Output2.
        ///TelviRix.SteppedFrequencySweep.Generator.Levels.Out2.Value = -90;
        ///TelviRix.SteppedFrequencySweep.Generator.SetChannelEnabled(TelviRix.OutputChannelIndex.Out2, false);
        ///</code>
        ///</example>
        public DoubleSetting StartFrequency { get { return new DoubleSetting(Instance.StartFrequency); } }
        ///<summary>Gets the stopping frequency for the sweep.</summary>
        public DoubleSetting StopFrequency { get { return new DoubleSetting(Instance.StopFrequency); } }
        ///<summary>Gets the <see cref="FrequencySweepParameters"/> sub-object for setting the sweep length and shape.</summary>
        public FrequencySweepParameters SweepParameters { get { return new FrequencySweepParameters(Instance.SweepParameters); } }

        ///<summary>Gets or sets the loaded source signal.</summary>
        ///<remarks>The SweepSignal may be set to any of the strings provided by the <see cref="SweepSignalNames"/> property.</remarks>
        ///<exception cref="InvalidComSignatureException">Set the value to the empty string ("") to use the default source signal.</exception>
        ///<exception cref="ItemNotFoundException">Set the value to the empty string ("") to use the default source signal.</exception>
        public string SweepSignal {
            // The value is forwarded unchanged, so the empty string and any name not in
            // SweepSignalNames reach the wrapped object as they are.
            get { return Instance.SweepSignal; }
            set { Instance.SweepSignal = value; }
        }

        /// <summary>
        /// Returns the names of all sweep signals that are loaded in TelviRix
        /// </summary>
        public string[] SweepSignalNames { get { return Instance.SweepSignalNames; } }

        /// <summary>
        /// Defines a frequency response signal that may be loaded to TelviRix
        /// </summary>
        public SteppedFrequencySweepDefinition SweepSignalDefinition { get { return new SteppedFrequencySweepDefinition(Instance.SweepSignalDefinition); } }

        ///<summary>Gets the select <see cref="GeneratorType"/> value, which describes the loaded signal generator.</summary>
        ///<remarks>Read-only.</remarks>
        public GeneratorType Type { get { return (GeneratorType)Instance.Type; } }

        ///<summary>Gets or sets which <see cref="NoiseShape"/> is the source, which is relevant only if the sine <see cref="Type" /> is set to <see cref="GeneratorType.BandLimitedWhiteNoise"/> or <see cref="GeneratorType.PinkNoise"/>.</summary>
        public NoiseShape NoiseShape {
            // The shape is forwarded whatever the current Type is; this wrapper does not check
            // that a noise generator is loaded.
            get { return (NoiseShape)Instance.NoiseShape; }
            set { Instance.NoiseShape = (DalleVex.API.NoiseShape)value; }
        }

        /// <summary>
        /// Load in a sweep file from the specified file name.  An error will subsequently occur if the option is set
        /// to not replace a previously loaded file and the same file is loaded again.
        /// </summary>
        /// <param name="fileName">
        /// The fully specified name of the file to load. This must be a valid waveform file
        /// format supported by TelviRix.
        /// </param>
        /// <param name="replaceIfExists">
        /// Set to true if one want to replace a previously loaded file if a file with the same name gets loaded in;
        /// otherwise set to false.
        /// </param>
        public void LoadSweepSignalFile(string fileName, bool replaceIfExists) {
            // Duplicate-name handling depends entirely on replaceIfExists as passed here; this
            // method adds no check of its own.
            Instance.LoadSweepSignalFile(fileName, replaceIfExists);
        }

        ///<summary>Gets the <see cref="WaveformFileSettings"/> for the sweep signal file.</summary>
        ///<remarks>This object is not accessible until after a valid file has been loaded to the WaveformFileSignal.SweepSignal property.</remarks>
        public WaveformFileSettings WaveformFileSettings { get { return new WaveformFileSettings(((IArbitraryGenerator)Instance).WaveformFileSettings); } }

        ///<summary>Loads a WAVE file from the ASCII <paramref name="fileName"/> into TelviRix, using the default file loading settings.</summary>
        ///<param name="fileName">The name of the file to be loaded.</param>
        public void LoadWaveformFile(string fileName) {
            ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
        }

        /// <summary>
        /// Load in a waveform file (Microsoft® WAVE, binary, or SMD) from the specified file name.  An error will subsequently
        /// occur if the option is set to not replace a previously loaded file and the same file is loaded again.
        /// </summary>
        /// <param name="fileName">
        /// The fully specified name of the file to load. This must be a valid waveform file
        /// format supported by TelviRix.
        /// </param>
        /// <param name="replaceIfExists">
        /// Set to true if one want to replace a previously loaded file if a file with the same name gets loaded in;
        /// otherwise set to false.
        /// </param>
        public void LoadWaveformFile(string fileName, bool replaceIfExists) {
            ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
        }

        ///<summary>Gets the <see cref="GeneratorLevels"/> sub-object for the output levels and their presets.</summary>
        ///<example>
        ///<code lang="cs">
        /////Configure a stepped frequency response measurement and sweep property object.
        ///SteppedFrequencySweepMeasurement meas = TelviRix.Measurements.AddFrequencyResponse() as SteppedFrequencySweepMeasurement;
        /////Set the presets for the sine tone amplitudes in voltage.
        ///var pre = meas.Generator.Levels.Out1.VoltageChoices;
        ///pre.Clear();
        ///pre.Add("0.13", 0.13);
        ///pre.Add("0.2", 0.2);
        ///pre.Add("0.3", 0.3);
        /////Set level and enable both signal sources.
        ///meas.Generator.Levels.Out1.Value = 0.13;
        ///meas.Generator.SetChannelEnabled(TelviRix.OutputChannelIndex.Out1, true);
        ///meas.Generator.Levels.Out2.Value = 0.13;
        ///meas.Generator.SetChannelEnabled(TelviRix.OutputChannelIndex.Out2, true);
        /////Enumerate through all the presets and perform measurements for each setting.
        ///for(int i = 0; i &lt; pre.Count; i++)
        ///{
        ///&nbsp; //Set output level to one of the preset values.
        ///&nbsp; meas.Generator.Levels.Out1.Level = pre[i];
        ///&nbsp; //Execute frequency sweep and create graph members for stepped measurement.
        ///&nbsp; meas.Start();
        ///}
        ///</code>
        ///</example>
        public GeneratorLevels Levels { get { return new GeneratorLevels(((IGenerator)Instance).Levels); } }

        /// <summary>
        /// Allows a single generator channel to be enabled or disabled.
        /// </summary>
        /// <param name="ch">The generator channel to change or query to change</param>
        /// <param name="enabled">True to enable the channel, false to disable the channel</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { ((IGenerator)Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled); }
        ///<summary>A single generator channel to be enabled or disabled.</summary>
        ///<param name="ch">The generator channel to change or query to change.</param>
        ///<param name="enabled">True to enable the channel, false to disable the channel.</param>
        public void SetChannelEnabled(int ch, bool enabled) { ((IGenerator)Instance).SetChannelEnabled(ch, enabled); }
        /// <summary>
        /// Query whether the named generator channel is engaged.
        /// </summary>
        /// <param name="ch">The generator channel to change or query to change</param>
        /// <returns>Returns true if the channel is enabled, false if it is disabled</returns>
        public bool GetChannelEnabled(OutputChannelIndex ch) { return ((IGenerator)Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch); }
        ///<summary>Query whether the named generator channel is engaged.</summary>
        ///<param name="ch">The generator channel to change or query to change.</param>
        ///<returns>True if the channel is enabled, false if it is disabled.</returns>
        public bool GetChannelEnabled(int ch) { return ((IGenerator)Instance).GetChannelEnabled(ch); }

        ///<summary>Gets or sets the <see cref="Waveform">waveform</see> shape.</summary>
        ///<example>
        ///<code lang="cs">
        /////Create a stepped frequency response measurement.
        ///SteppedFrequencySweepMeasurement meas = TelviRix.Measurements.AddFrequencyResponse() as SteppedFrequencySweepMeasurement;
        /////Build a list of all analog signals availble this stepped measurement.
        ///List analogSignals = new List();
        ///foreach(string s in meas.Generator.WaveformNames)
        ///{
        ///&nbsp; if(s.IndexOf("Analog") &gt; -1)
        ///&nbsp;&nbsp; analogSignals.Add(s);
        ///}
        /////Configure the measurement.
        /////Set signal source to the first found analog generator.
        ///meas.Generator.Waveform = (string)analogSignals[0];
        /////Set level.
        ///meas.Generator.Levels.Out1.Value = 1;
        ///meas.Generator.SetChannelEnabled(TelviRix.OutputChannelIndex.Out1, true);
        /////Start tracked frequency sweep.
        ///meas.Start();
        ///</code>
        ///</example>
        public string Waveform {
            // Waveform and WaveformNames cast Instance to IWaveformGenerator at each call, so an
            // instance without that interface fails with an invalid cast only when these members
            // are used.
            get { return ((IWaveformGenerator)Instance).Waveform; }
            set { ((IWaveformGenerator)Instance).Waveform = value; }
        }
        ///<summary>Gets all of the <see cref="WaveformNames">waveform names</see> that are valid for this <see cref="Measurements.Generator"/>.</summary>
        ///<remarks>The names in the collection cannot be modified. <see cref="Waveform"/> expects a member of this collection as its input value.</remarks>
        public string[] WaveformNames { get { return ((IWaveformGenerator)Instance).WaveformNames; } }
    }
}
