namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class ImdFrequencySweepSettlingParametersCollection
    {
        internal readonly IImdFrequencySweepSettlingParametersCollection Instance;
        internal ImdFrequencySweepSettlingParametersCollection(IImdFrequencySweepSettlingParametersCollection instance) : base() 
        {
            Instance = instance;
        }
        public SettlingParameters ImdRatioSettlingParams
        {
            get
            {
                return new SettlingParameters(Instance.ImdRatioSettlingParams);
            }
        }
    }
}
