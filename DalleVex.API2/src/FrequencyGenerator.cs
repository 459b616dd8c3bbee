namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class FrequencyGenerator
    {
        internal readonly DalleVex.API.IFrequencyGenerator Instance;
        internal FrequencyGenerator(DalleVex.API.IFrequencyGenerator instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Simple sine or special squarewave type
        /// </summary>
        public SquarewaveGeneratorType Type
        {
            get { return ((DalleVex.API.ISquareWithArbGenerator)Instance).Type; }
        }

        /// <summary>
        /// Sine tone frequency
        /// </summary>
        public DoubleSetting Frequency
        {
            get { return new DoubleSetting(((DalleVex.API.ISineGenerator)Instance).Frequency); }
        }

        /// <summary>
        /// Turns sine generation on or off
        /// </summary>
        public bool On
        {
            get { return ((DalleVex.API.ISineGenerator)Instance).On; }
            set { ((DalleVex.API.ISineGenerator)Instance).On = value; }
        }

        /// <summary>
        /// Analog or digital generation when True
        /// </summary>
        public AnalogSineGeneratorMode AnalogSineMode
        {
            get { return ((DalleVex.API.ISineGenerator)Instance).AnalogSineMode; }
            set { ((DalleVex.API.ISineGenerator)Instance).AnalogSineMode = value; }
        }

        /// <summary>
        /// Enables sample rate adjustment to more precisely tune the tone
        /// </summary>
        public bool PrecisionTune
        {
            get { return ((DalleVex.API.ISineGenerator)Instance).PrecisionTune; }
            set { ((DalleVex.API.ISineGenerator)Instance).PrecisionTune = value; }
        }

        /// <summary>
        /// The generator level settings
        /// </summary>
        public GeneratorLevels Levels
        {
            get { return new GeneratorLevels(((DalleVex.API.IGenerator)Instance).Levels); }
        }

        /// <summary>
        /// Specifies whether a generator channel is enabled
        /// </summary>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            ((DalleVex.API.IGenerator)Instance).SetChannelEnabled(ch, enabled);
        }

        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((DalleVex.API.IGenerator)Instance).SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Gets whether a generator channel is enabled
        /// </summary>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return ((DalleVex.API.IGenerator)Instance).GetChannelEnabled(ch);
        }

        public bool GetChannelEnabled(int ch)
        {
            return ((DalleVex.API.IGenerator)Instance).GetChannelEnabled(ch);
        }

        /// <summary>
        /// Waveform file settings
        /// </summary>
        public WaveformFileSettings WaveformFileSettings
        {
            get { return new WaveformFileSettings(((DalleVex.API.IArbitraryGenerator)Instance).WaveformFileSettings); }
        }

        /// <summary>
        /// Loads a new waveform file into the analyzer
        /// </summary>
        /// <param name="fileName">Full path of the file to load</param>
        public void LoadWaveformFile(string fileName)
        {
            ((DalleVex.API.IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
        }

        /// <summary>
        /// Loads a new waveform file into the analyzer
        /// </summary>
        /// <param name="fileName">Full path of the file to load</param>
        /// <param name="replaceIfExists">Replace a file in the system with the same name, or use the existing file</param>
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            ((DalleVex.API.IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
        }

        /// <summary>
        /// Get or set the name of current waveform
        /// </summary>
        public string Waveform
        {
            get { return ((DalleVex.API.IWaveformGenerator)Instance).Waveform; }
            set { ((DalleVex.API.IWaveformGenerator)Instance).Waveform = value; }
        }

        /// <summary>
        /// List of waveform names in library
        /// </summary>
        public string[] WaveformNames
        {
            get { return ((DalleVex.API.IWaveformGenerator)Instance).WaveformNames; }
        }

        /// <summary>
        /// Dual tone settings
        /// </summary>
        public SineDualGenerator SineDual
        {
            get { return new SineDualGenerator(((DalleVex.API.ISplitSineGenerator)Instance).SineDual); }
        }

        /// <summary>
        /// Variable phase tone settings
        /// </summary>
        public SineVarPhaseGenerator SineVarPhase
        {
            get { return new SineVarPhaseGenerator(((DalleVex.API.ISplitSineGenerator)Instance).SineVarPhase); }
        }
    }
}
