namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class BandpassSettlingParametersCollection
    {

        internal readonly IBandpassSettlingParametersCollection Instance;

        internal BandpassSettlingParametersCollection(IBandpassSettlingParametersCollection instance)
        {
            Instance = instance;
        }

        #region Properties

        public SettlingParameters Level
        {
            get { return new SettlingParameters(Instance.Level); }
        }

        #endregion
    }
}
