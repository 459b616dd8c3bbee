namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class InputConnector
    {
        internal readonly IInputConnector Instance;
        internal InputConnector(IInputConnector instance) { this.Instance = instance; }

        public string Name
        {
            get
            {
                return Instance.Name;
            }
        }

        public InputConnectorType Type { get { return Instance.Type; } set { Instance.Type = value; } }

        public bool IsAnalog
        {
            get
            {
                return Instance.IsAnalog;
            }
        }
    }
}
