namespace DalleVex.API {
    using DalleVex.API;
    using System.Diagnostics.CodeAnalysis;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class PsrSweepGenerator {
        internal readonly IPsrSweepGenerator Instance;
        
        internal PsrSweepGenerator(IPsrSweepGenerator instance) {
            this.Instance = instance;
        }
        public DoubleSetting VddLevel {
            get {
                return new DoubleSetting(this.Instance.VddLevel);
            }
        }
        
        public DoubleSetting AcLevel {
            get {
                return new DoubleSetting(this.Instance.AcLevel);
            }
        }
        
        public DoubleSetting StartFrequency {
            get {
                return new DoubleSetting(this.Instance.StartFrequency);
            }
        }
        
        public DoubleSetting StopFrequency {
            get {
                return new DoubleSetting(this.Instance.StopFrequency);
            }
        }
        
        public SweepParameters SweepParameters {
            get {
                return new SweepParameters(this.Instance.SweepParameters);
            }
        }
    }
}
