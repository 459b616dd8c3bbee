namespace DalleVex.API {
    using System;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class NoiseRecorderGenerator {
        
        internal readonly INoiseRecorderGenerator Instance;
        
        #region Constructors
        internal NoiseRecorderGenerator(INoiseRecorderGenerator instance) {
            Instance = instance;
        }
        #endregion Constructors
        
        #region Methods
        #endregion Methods
        #region Properties
        public bool On {
            get {
                return this.Instance.On;
            }
            set {
                this.Instance.On = value;
            }
        }
        /* Type of noise generated */
        public NoiseShape NoiseShape {
            get {
                return this.Instance.NoiseShape;
            }
            set {
                this.Instance.NoiseShape = value;
            }
        }
        /* Returns the settings for the loaded waveform file */
        public WaveformFileSettings WaveformFileSettings {
            get {
                return new WaveformFileSettings(this.Instance.WaveformFileSettings);
            }
        }
        public void LoadWaveformFile(string fileName) {
            this.Instance.LoadWaveformFile(fileName);
        }
        public void LoadWaveformFile(string fileName, bool replaceIfExists) {
            this.Instance.LoadWaveformFile(fileName, replaceIfExists);
        }
        #endregion Properties
        #region IGenerator
        public GeneratorLevels Levels {
            get {
                return new GeneratorLevels(this.Instance.Levels);
            }
        }
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) {
            this.Instance.SetChannelEnabled(ch, enabled);
        }
        public void SetChannelEnabled(int ch, bool enabled) {
            this.Instance.SetChannelEnabled(ch, enabled);
        }
        public bool GetChannelEnabled(OutputChannelIndex ch) {
            return this.Instance.GetChannelEnabled(ch);
        }
        public bool GetChannelEnabled(int ch) {
            return this.Instance.GetChannelEnabled(ch);
        }
        #endregion IGenerator

        #region IWaveformGenerator
        public string Waveform {
            get {
                return this.Instance.Waveform;
            }
            set {
                this.Instance.Waveform = value;
            }
        }
        /* Returns the available waveform names */
        public string[] WaveformNames {
            get {
                return this.Instance.WaveformNames;
            }
        }
        #endregion IWaveformGenerator
    }
}
