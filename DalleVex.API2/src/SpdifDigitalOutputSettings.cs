using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SpdifDigitalOutputSettings
    {
        internal readonly ISpdifDigitalOutputSettings Instance;
        
        internal SpdifDigitalOutputSettings(ISpdifDigitalOutputSettings instance)
        {
            this.Instance = instance;
        }
        public bool ProfessionalMode
        {
            get { return Instance.ProfessionalMode; }
            set { Instance.ProfessionalMode = value; }
        }
        public SpdifOutputMetadata Metadata
        {
            get { return new SpdifOutputMetadata(Instance.Metadata); }
        }
        public ScaleDigitalOutputFreqBy ScaleFreqBy
        {
            get { return Instance.ScaleFreqBy; }
            set { Instance.ScaleFreqBy = value; }
        }
        public double ScaleFreqByFixedRate
        {
            get { return Instance.ScaleFreqByFixedRate; }
            set { Instance.ScaleFreqByFixedRate = value; }
        }
        public DoubleSetting SampleRate
        {
            get { return new DoubleSetting(((IDigitalOutputSettings)Instance).SampleRate); }
        }
        public int BitDepth
        {
            get { return ((IDigitalOutputSettings)Instance).BitDepth; }
            set { ((IDigitalOutputSettings)Instance).BitDepth = value; }
        }
        public bool Dither
        {
            get { return ((IDigitalOutputSettings)Instance).Dither; }
            set { ((IDigitalOutputSettings)Instance).Dither = value; }
        }
        public ValidityBitType GetValidityBit(ValidityBitSide side)
        {
            return ((IDigitalOutputSettings)Instance).GetValidityBit(side);
        }
        public void SetValidityBit(ValidityBitSide side, ValidityBitType txValid)
        {
            ((IDigitalOutputSettings)Instance).SetValidityBit(side, txValid);
        }
    }
}
