namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    /// <summary>
    /// Settling parameters.
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AnsiS322ImdFrequencySweepSettlingParametersCollection
    {
        internal readonly IAnsiS322ImdFrequencySweepSettlingParametersCollection Instance;
        internal AnsiS322ImdFrequencySweepSettlingParametersCollection(IAnsiS322ImdFrequencySweepSettlingParametersCollection instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Gets settling parameters for the TotalFrequencyDistortion.
        /// </summary>
        /// <returns>A SettlingParameters object</returns>
        public SettlingParameters TotalFrequencyDistortionSettlingParams
        {
            get
            {
                return new SettlingParameters(this.Instance.TotalFrequencyDistortionSettlingParams);
            }
        }

    }
}
