namespace DalleVex.API {
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class LevelAndGainSettlingParametersCollection {
        
        internal readonly ILevelAndGainSettlingParametersCollection Instance;
        
        internal LevelAndGainSettlingParametersCollection(ILevelAndGainSettlingParametersCollection instance) {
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
        /// Get reference to the RmsLevelAcPlusDc settling parameters
        /// </summary>
        public SettlingParameters RmsLevelAcPlusDc {
            get {
                return new SettlingParameters(this.Instance.RmsLevelAcPlusDc);
            }
        }
    }
}
