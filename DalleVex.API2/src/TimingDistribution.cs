using Telvirix = DalleVex.API;

namespace DalleVex.API {
    using CodeDom = System.CodeDom.Compiler;

    [CodeDom.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class TimingDistribution {

        internal readonly Telvirix.ITimingDistribution Instance;

        internal TimingDistribution(Telvirix.ITimingDistribution instance) { this.Instance = instance; }

        public DoubleSetting Cycles
        {
            get
            {
                return new DoubleSetting(this.Instance.Cycles);
            }
        }

        public DoubleSetting Time
        {
            get
            {
                return new DoubleSetting(this.Instance.Time);
            }
        }

        public DoubleReadOnlySetting CrossOverFreq
        {
            get
            {
                return new DoubleReadOnlySetting(this.Instance.CrossOverFreq);
            }
        }

    }

}
