namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    
    // Generated code. Do not modify.
    /// <summary>Signal to noise settling parameters</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SignalToNoiseSettlingParametersCollection
    {
    
        internal readonly ISignalToNoiseSettlingParametersCollection Instance;
    
        internal SignalToNoiseSettlingParametersCollection(ISignalToNoiseSettlingParametersCollection instance)
        {
            this.Instance = instance;
        }

        /// <summary>Noise settling parameters</summary>
        public SettlingParameters Noise
        {
            get
            {
                return new SettlingParameters(this.Instance.Noise);
            }
        }
    
        /// <summary>Signal settling parameters</summary>
        public SettlingParameters Signal
        {
            get
            {
                return new SettlingParameters(this.Instance.Signal);
            }
        }
    }
}
