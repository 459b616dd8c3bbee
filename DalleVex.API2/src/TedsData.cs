namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class TedsData
    {
        internal readonly ITedsData Instance;

        internal TedsData(ITedsData instance)
        {
            Instance = instance;
        }

        public string SerialNumber => Instance.SerialNumber;

        public double Sensitivity => Instance.Sensitivity;

        public double Frequency => Instance.Frequency;

        public int PropertyCount => Instance.PropertyCount;

        public string[] PropertyNames => Instance.PropertyNames;

        public string[] PropertyValues => Instance.PropertyValues;
    }
}
