namespace DalleVex.API {
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class Hdmi2EArcOutputSettings {
        internal readonly IHdmi2EArcOutputSettings Instance;
        internal Hdmi2EArcOutputSettings(IHdmi2EArcOutputSettings instance) { this.Instance = instance; }

        #region IHdmi2EArcOutputSettings
        public EArcAudioFormat AudioFormat {
            get { return this.Instance.AudioFormat; }
            set {this.Instance.AudioFormat = value; }
        }
        public bool SaveCds(string fileName) {
            return this.Instance.SaveCds(fileName);
        }
        #endregion

        #region IDigitalOutputSettings
        public DoubleSetting SampleRate {
            get { return new DoubleSetting(((IDigitalOutputSettings) this.Instance).SampleRate); }
        }
        public int BitDepth {
            get { return ((IDigitalOutputSettings) this.Instance).BitDepth; }
            set {((IDigitalOutputSettings) this.Instance).BitDepth = value; }
        }
        public bool Dither {
            get { return ((IDigitalOutputSettings) this.Instance).Dither; }
            set {((IDigitalOutputSettings) this.Instance).Dither = value; }
        }
        public ValidityBitType GetValidityBit(ValidityBitSide side) {
            return ((IDigitalOutputSettings) this.Instance).GetValidityBit(side);
        }
        public void SetValidityBit(ValidityBitSide side, ValidityBitType txValid) {
            ((IDigitalOutputSettings) this.Instance).SetValidityBit(side, txValid);
        }
        #endregion
    } }
