namespace DalleVex.API {
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class Hdmi2ArcOutputSettings {
        internal readonly IHdmi2ArcOutputSettings Instance;
        internal Hdmi2ArcOutputSettings(IHdmi2ArcOutputSettings instance) { this.Instance = instance; }

        #region IHdmi2ArcOutputSettings
        public ArcTransmitterNegotiation TransmitterNegotiation {
            get { return this.Instance.TransmitterNegotiation; }
            set {this.Instance.TransmitterNegotiation = value; }
        }
        public void SendCec(CecCommandTypeEnum command) {
            this.Instance.SendCec(command);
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
