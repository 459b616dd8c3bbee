namespace DalleVex.API {
    using DalleVex.API;
    using System.Diagnostics.CodeAnalysis;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class QpeakNoiseGenerator {
        internal readonly IQpeakNoiseGenerator Instance;
        
        internal QpeakNoiseGenerator(IQpeakNoiseGenerator instance) {
            this.Instance = instance;
        }
        public NoiseShape NoiseShape {
            get {
                return this.Instance.NoiseShape;
            }
            set {
                this.Instance.NoiseShape = value;
            }
        }
        
        public bool On {
            get {
                return this.Instance.On;
            }
            set {
                this.Instance.On = value;
            }
        }
        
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
        
        public string Waveform {
            get {
                return this.Instance.Waveform;
            }
            set {
                this.Instance.Waveform = value;
            }
        }
        
        public string[] WaveformNames {
            get {
                return this.Instance.WaveformNames;
            }
        }
    }
}
