namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class FrequencySettlingParametersCollection
    {
        internal readonly DalleVex.API.IFrequencySettlingParametersCollection Instance;
        internal FrequencySettlingParametersCollection(DalleVex.API.IFrequencySettlingParametersCollection instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Settling parameters for the frequency meter
        /// </summary>
        public SettlingParameters Frequency
        {
            get { return new SettlingParameters(Instance.Frequency); }
        }
    }
}
