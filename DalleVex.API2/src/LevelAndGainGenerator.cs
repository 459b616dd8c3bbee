namespace DalleVex.API {
    using System;
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class LevelAndGainGenerator {
        
        internal readonly ILevelAndGainGenerator Instance;
        
        internal LevelAndGainGenerator(ILevelAndGainGenerator instance) {
            this.Instance = instance;
        }
        
        /// <summary>
        /// Gets the squarewave generator type.
        /// </summary>
        public SquarewaveGeneratorType Type {
            get {
                return ((ISquareWithArbGenerator)(this.Instance)).Type;
            }
        }
        
        /// <summary>
        /// Gets reference to the generator sine frequency setting
        /// </summary>
        public DoubleSetting Frequency {
            get {
                return new DoubleSetting(((ISineGenerator)(this.Instance)).Frequency);
            }
        }
        
        /// <summary>
        /// Gets or sets whether sine is on.
        /// </summary>
        public bool On {
            get {
                return ((ISineGenerator)(this.Instance)).On;
            }
            set {
                ((ISineGenerator)(this.Instance)).On = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the analog sine mode.
        /// </summary>
        public AnalogSineGeneratorMode AnalogSineMode {
            get {
                return ((ISineGenerator)(this.Instance)).AnalogSineMode;
            }
            set {
                ((ISineGenerator)(this.Instance)).AnalogSineMode = value;
            }
        }
        
        /// <summary>
        /// Gets or sets PrecisionTune on/off
        /// </summary>
        public bool PrecisionTune {
            get {
                return ((ISineGenerator)(this.Instance)).PrecisionTune;
            }
            set {
                ((ISineGenerator)(this.Instance)).PrecisionTune = value;
            }
        }
        
        /// <summary>
        /// Provides access to the output levels settings.
        /// </summary>
        public GeneratorLevels Levels {
            get {
                return new GeneratorLevels(((IGenerator)(this.Instance)).Levels);
            }
        }
        
        /// <summary>
        /// Enables/disables a SPK/LINE output channel.
        /// </summary>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) {
            ((IGenerator)(this.Instance)).SetChannelEnabled(ch, enabled);
        }
        
        /// <summary>
        /// Enables/disables a SPK/LINE output channel.
        /// </summary>
        public void SetChannelEnabled(int ch, bool enabled) {
            ((IGenerator)(this.Instance)).SetChannelEnabled(ch, enabled);
        }
        
        /// <summary>
        /// Gets the enabled/disabled state of a SPK/LINE output channel.
        /// </summary>
        public bool GetChannelEnabled(OutputChannelIndex ch) {
            return ((IGenerator)(this.Instance)).GetChannelEnabled(ch);
        }
        
        /// <summary>
        /// Gets the enabled/disabled state of a SPK/LINE output channel.
        /// </summary>
        public bool GetChannelEnabled(int ch) {
            return ((IGenerator)(this.Instance)).GetChannelEnabled(ch);
        }
        
        /// <summary>
        /// Accesses the parameters that define how the ideal sine wave is converted to the digital waveform.
        /// </summary>
        public WaveformFileSettings WaveformFileSettings {
            get {
                return new WaveformFileSettings(((IArbitraryGenerator)(this.Instance)).WaveformFileSettings);
            }
        }
        
        /// <summary>
        /// Loads an arbitrary waveform file.
        /// </summary>
        /// <param name="fileName">The fully qualified path and filename.</param>
        public void LoadWaveformFile(string fileName) {
            ((IArbitraryGenerator)(this.Instance)).LoadWaveformFile(fileName);
        }
        
        /// <summary>
        /// Loads an arbitrary waveform file.
        /// </summary>
        /// <param name="fileName">The fully qualified path and filename.</param>
        /// <param name="replaceIfExists">If set to true, an existing waveform file of the same will be replaced.</param>
        public void LoadWaveformFile(string fileName, bool replaceIfExists) {
            ((IArbitraryGenerator)(this.Instance)).LoadWaveformFile(fileName, replaceIfExists);
        }
        
        /// <summary>
        /// Manages the waveform that is currently selected.
        /// </summary>
        public string Waveform {
            get {
                return ((IWaveformGenerator)(this.Instance)).Waveform;
            }
            set {
                ((IWaveformGenerator)(this.Instance)).Waveform = value;
            }
        }
        
        /// <summary>
        /// A list of the loaded waveforms.
        /// </summary>
        public string[] WaveformNames {
            get {
                return ((IWaveformGenerator)(this.Instance)).WaveformNames;
            }
        }
        
        /// <summary>
        /// Provides access to the Sine Dual generator.
        /// </summary>
        public SineDualGenerator SineDual {
            get {
                return new SineDualGenerator(((ISplitSineGenerator)(this.Instance)).SineDual);
            }
        }
        
        /// <summary>
        /// Provides access to the Sine Var Phase generator.
        /// </summary>
        public SineVarPhaseGenerator SineVarPhase {
            get {
                return new SineVarPhaseGenerator(((ISplitSineGenerator)(this.Instance)).SineVarPhase);
            }
        }
    }
}
