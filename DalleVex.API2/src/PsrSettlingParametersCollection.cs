namespace DalleVex.API {
    using DalleVex.API;
    using System.Diagnostics.CodeAnalysis;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class PsrSettlingParametersCollection {
        internal readonly IPsrSettlingParametersCollection Instance;
        
        internal PsrSettlingParametersCollection(IPsrSettlingParametersCollection instance) {
            this.Instance = instance;
        }
        public SettlingParameters Psr {
            get {
                return new SettlingParameters(this.Instance.Psr);
            }
        }
    }
}
