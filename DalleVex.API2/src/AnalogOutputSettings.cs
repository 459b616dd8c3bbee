namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AnalogOutputSettings
    {
        internal readonly IAnalogOutputSettings Instance;

        internal AnalogOutputSettings(IAnalogOutputSettings instance)
        {
            Instance = instance;
        }

        public int ChannelCount
        {
            get { return Instance.ChannelCount; }
            set { Instance.ChannelCount = value; }
        }


        public AnalogBalancedSourceImpedance BalancedSourceImpedance
        {
            get { return Instance.BalancedSourceImpedance; }
            set { Instance.BalancedSourceImpedance = value; }
        }


        public AnalogUnbalancedSourceImpedance UnbalancedSourceImpedance
        {
            get { return Instance.UnbalancedSourceImpedance; }
            set { Instance.UnbalancedSourceImpedance = value; }
        }


        public AnalogBalancedOutputConfigurationType CommonModeConfiguration
        {
            get { return Instance.CommonModeConfiguration; }
            set { Instance.CommonModeConfiguration = value; }
        }


        public double[] AnalogOutputRanges
        {
            get { return Instance.AnalogOutputRanges; }
        }


        public AdvancedAnalogOutputSettings AdvancedAnalogOutput
        {
            get { return new AdvancedAnalogOutputSettings(Instance.AdvancedAnalogOutput); }
        }


        public AnalogOutputRanges OutputRanges
        {
            get { return new AnalogOutputRanges(Instance.OutputRanges); }
        }
    }
}
