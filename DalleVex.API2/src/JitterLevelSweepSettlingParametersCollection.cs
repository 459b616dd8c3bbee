namespace DalleVex.API {
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class JitterLevelSweepSettlingParametersCollection {
        
        internal readonly IJitterLevelSweepSettlingParametersCollection Instance;
        
        internal JitterLevelSweepSettlingParametersCollection(IJitterLevelSweepSettlingParametersCollection instance) {
            this.Instance = instance;
        }
        
        /// <summary>
        /// Get reference to the Level settling parameters
        /// </summary>
        public SettlingParameters Level {
            get {
                return new SettlingParameters(this.Instance.Level);
            }
        }
        
        /// <summary>
        /// Get reference to the ThdN settling parameters
        /// </summary>
        public SettlingParameters ThdN {
            get {
                return new SettlingParameters(this.Instance.ThdN);
            }
        }
    }
}
