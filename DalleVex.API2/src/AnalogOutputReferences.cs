namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AnalogOutputReferences
    {
        internal readonly IAnalogOutputReferences Instance;

        internal AnalogOutputReferences(IAnalogOutputReferences instance)
        {
            Instance = instance;
        }

        public DoubleSetting dBrG
        {
            get { return new DoubleSetting(Instance.dBrG); }
        }


        public DoubleSetting dBm
        {
            get { return new DoubleSetting(Instance.dBm); }
        }


        public DoubleSetting Watts
        {
            get { return new DoubleSetting(Instance.Watts); }
        }
    }
}
