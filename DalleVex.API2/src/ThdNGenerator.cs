using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API {

    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ThdNGenerator {
        internal readonly IThdNGenerator Instance;
        internal ThdNGenerator(IThdNGenerator instance) {
            this.Instance = instance;
        }

        /// <summary>
        /// Gets the type of generator. 
        /// </summary>
        public SplitSineWithFileGeneratorType Type { get { return ((ISplitSineWithArbGenerator)Instance).Type; } }
        /// <summary>
        /// Gets the sine generator frequency setting. 
        /// </summary>
        public DoubleSetting Frequency { get { return new DoubleSetting(((ISineGenerator)Instance).Frequency); } }
        /// <summary>
        /// Turns the sine tone on (true) or off (false). 
        /// </summary>
        public bool On { get { return ((ISineGenerator)Instance).On; } set { ((ISineGenerator)Instance).On = value; } }
        /// <summary>
        /// Selects whether the sine tone has frequency steps of fine or coarse. 
        /// </summary>
        public AnalogSineGeneratorMode AnalogSineMode { get { return ((ISineGenerator)Instance).AnalogSineMode; } set { ((ISineGenerator)Instance).AnalogSineMode = value; } }
        /// <summary>
        /// Enables adjusting the frequency in small increments around the current target sine frequency. In an Lpn measurement, Precision Tune is actually a mechanism for maintaining phase synchronization between the DUT and its delayed measurement by the Analyzer. The change in sine frequency can impact the processing of the fundamental rejection filter. 
        /// </summary>
        public bool PrecisionTune { get { return ((ISineGenerator)Instance).PrecisionTune; } set { ((ISineGenerator)Instance).PrecisionTune = value; } }
        /// <summary>
        /// Gets the generator's output levels. 
        /// </summary>
        public GeneratorLevels Levels { get { return new GeneratorLevels(((IGenerator)Instance).Levels); } }
        /// <summary>
        /// Enables or disables the specified output channels. 
        /// </summary>
        /// <param name="ch">Channel</param>
        /// <param name="enabled">If true, enabled, otherwise false.</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) {
            ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Enables or disables the specified output channels. 
        /// </summary>
        /// <param name="ch">Channel</param>
        /// <param name="enabled">If true, enabled, otherwise false.</param>
        public void SetChannelEnabled(int ch, bool enabled) {
            ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Returns whether the specified channels enabled or disabled. 
        /// </summary>
        /// <param name="ch">Channel</param>
        public bool GetChannelEnabled(OutputChannelIndex ch) {
            return ((IGenerator)Instance).GetChannelEnabled(ch); }

        /// <summary>
        /// Returns whether the specified channels enabled or disabled. 
        /// </summary>
        /// <param name="ch">Channel</param>
        public bool GetChannelEnabled(int ch) {
            return ((IGenerator)Instance).GetChannelEnabled(ch); }

        /// <summary>
        /// Specifies waveform file selection for Arb and ThdN generators in Audio Measurement applications. 
        /// </summary>
        public WaveformFileSettings WaveformFileSettings { get { return new WaveformFileSettings(((IArbitraryGenerator)Instance).WaveformFileSettings); } }
        /// <summary>
        /// Loads/replaces a new waveform file. 
        /// </summary>
        /// <param name="fileName">Path to file.</param>
        public void LoadWaveformFile(string fileName) {
            ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
        }

        /// <summary>
        /// Loads/replaces a new waveform file. 
        /// </summary>
        /// <param name="fileName">Path to file.</param>
        /// <param name="replaceIfExists">Replace file if already exists.</param>
        public void LoadWaveformFile(string fileName, bool replaceIfExists) {
            ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
        }

        /// <summary>
        /// Gets or sets the generator's output waveform. 
        /// </summary>
        public string Waveform { get { return ((IWaveformGenerator)Instance).Waveform; } set { ((IWaveformGenerator)Instance).Waveform = value; } }
        /// <summary>
        /// Returns an array of strings containing the names of all the available output waveforms for the generator as shown in the user interface of the software. 
        /// </summary>
        public string[] WaveformNames { get { return ((IWaveformGenerator)Instance).WaveformNames; } }
        /// <summary>
        /// Gets a Sine with Dual Generator interface for accessing/configuring values. 
        /// </summary>
        public SineDualGenerator SineDual { get { return new SineDualGenerator(((ISplitSineGenerator)Instance).SineDual); } }
        /// <summary>
        /// Gets a Sine with Variable Phase Generator interface for accessing/configuring values. 
        /// </summary>
        public SineVarPhaseGenerator SineVarPhase { get { return new SineVarPhaseGenerator(((ISplitSineGenerator)Instance).SineVarPhase); } }
    }
}
