namespace DalleVex.API {
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class LevelRatioSettlingParametersCollection {
        
        internal readonly ILevelRatioSettlingParametersCollection Instance;
        
        internal LevelRatioSettlingParametersCollection(ILevelRatioSettlingParametersCollection instance) {
            this.Instance = instance;
        }
        
        /// <summary>
        /// Get reference to the LevelRatio settling parameters
        /// </summary>
        public SettlingParameters LevelRatio {
            get {
                return new SettlingParameters(this.Instance.LevelRatio);
            }
        }
    }
}
