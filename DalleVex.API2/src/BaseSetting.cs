namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class BaseSetting
    {

        internal readonly IBaseSetting Instance;

        internal BaseSetting(IBaseSetting instance)
        {
            Instance = instance;
        }

        #region Properties

        public string[] Values
        {
            get { return Instance.Values; }
        }

        public bool Active
        {
            get { return Instance.Active; }
        }

        public bool IsEnabled
        {
            get { return Instance.IsEnabled; }
        }

        #endregion
    }
}
