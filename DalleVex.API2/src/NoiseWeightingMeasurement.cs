namespace DalleVex.API {
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class NoiseWeightingMeasurement {
        
        internal readonly INoiseWeightingMeasurement Instance;
        
        #region Constructors
        internal NoiseWeightingMeasurement(INoiseWeightingMeasurement instance) {
            Instance = instance;
        }
        #endregion Constructors
        
        #region Methods
        #endregion Methods
        #region Properties
        public WeightingFilterType NoiseWeighting {
            get {
                return this.Instance.NoiseWeighting;
            }
            set {
                this.Instance.NoiseWeighting = value;
            }
        }
        #endregion Properties
    }
}
