namespace DalleVex.API {
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class Hdmi2eArcInputSettings {
        internal readonly IHdmi2eArcInputSettings Instance;
        internal Hdmi2eArcInputSettings(IHdmi2eArcInputSettings instance) { this.Instance = instance; }

        #region IHdmi2eArcInputSettings
        public int BitDepth {
            get { return this.Instance.BitDepth; }
            set {this.Instance.BitDepth = value; }
        }
        public string SelectedCapabilityDataStructure {
            get { return this.Instance.SelectedCapabilityDataStructure; }
            set {this.Instance.SelectedCapabilityDataStructure = value; }
        }
        public string[] AvailableCapabilityDataStructures {
            get { return this.Instance.AvailableCapabilityDataStructures; }
        }
        public void LoadCapabilityDataStructure(string filename, bool replaceIfExists) {
            this.Instance.LoadCapabilityDataStructure(filename, replaceIfExists);
        }
        #endregion

        #region ICommonDigitalInputSettings
        public InputFrequencyScalingType ScaleFreqBy {
            get { return ((ICommonDigitalInputSettings) this.Instance).ScaleFreqBy; }
            set {((ICommonDigitalInputSettings) this.Instance).ScaleFreqBy = value; }
        }
        public double FixedInputSampleRate {
            get { return ((ICommonDigitalInputSettings) this.Instance).FixedInputSampleRate; }
            set {((ICommonDigitalInputSettings) this.Instance).FixedInputSampleRate = value; }
        }
        #endregion
    } }
