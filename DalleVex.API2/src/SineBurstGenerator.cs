namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    
    // Generated code. Do not modify.
    /// <summary>Sine burst generator</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SineBurstGenerator
    {
    
        internal readonly ISineBurstGenerator Instance;
    
        internal SineBurstGenerator(ISineBurstGenerator instance)
        {
            this.Instance = instance;
        }

        /// <value><see cref="SineBurstGeneratorSettings">Burst generator settings</see></value>
        public SineBurstGeneratorSettings SineBurst
        {
            get
            {
                return new SineBurstGeneratorSettings(this.Instance.SineBurst);
            }
        }
    }
}
