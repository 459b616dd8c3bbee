namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class Iec60118ImdFrequencySweepSettlingParametersCollection
    {
        internal readonly IIec60118ImdFrequencySweepSettlingParametersCollection Instance;
        internal Iec60118ImdFrequencySweepSettlingParametersCollection(IIec60118ImdFrequencySweepSettlingParametersCollection instance) : base() 
        {
            Instance = instance;
        }
        public SettlingParameters TotalFrequencyDistortionSettlingParams
        {
            get
            {
                return new SettlingParameters(Instance.TotalFrequencyDistortionSettlingParams);
            }
        }
    }
}
