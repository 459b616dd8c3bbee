namespace DalleVex.API {
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class Hdmi2ArcInputSettings {
        internal readonly IHdmi2ArcInputSettings Instance;
        internal Hdmi2ArcInputSettings(IHdmi2ArcInputSettings instance) { this.Instance = instance; }

        #region IHdmi2ArcInputSettings
        public int BitDepth {
            get { return this.Instance.BitDepth; }
            set {this.Instance.BitDepth = value; }
        }
        public void SendCec(CecCommandTypeEnum command) {
            this.Instance.SendCec(command);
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
