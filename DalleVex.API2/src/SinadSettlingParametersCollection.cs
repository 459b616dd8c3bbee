namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    
    // Generated code. Do not modify.
    /// <summary>SINAD settling parameters</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SinadSettlingParametersCollection
    {
    
        internal readonly ISinadSettlingParametersCollection Instance;
    
        internal SinadSettlingParametersCollection(ISinadSettlingParametersCollection instance)
        {
            this.Instance = instance;
        }

        /// <summary>SINAD settling parameters</summary>
        public SettlingParameters Sinad
        {
            get
            {
                return new SettlingParameters(this.Instance.Sinad);
            }
        }
    }
}
