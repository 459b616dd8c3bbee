namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AnalogOutputMonitorSettings
    {
        internal readonly IAnalogOutputMonitorSettings Instance;

        internal AnalogOutputMonitorSettings(IAnalogOutputMonitorSettings instance)
        {
            Instance = instance;
        }

        public OutputConnectorType Connector
        {
            get { return Instance.Connector; }
            set { Instance.Connector = value; }
        }


        public DoubleSetting Frequency
        {
            get { return new DoubleSetting(Instance.Frequency); }
        }


        public bool TrackFirstChannel
        {
            get { return Instance.TrackFirstChannel; }
            set { Instance.TrackFirstChannel = value; }
        }


        public int ChannelCount
        {
            get { return Instance.ChannelCount; }
        }


        public string Unit
        {
            get { return Instance.Unit; }
            set { Instance.Unit = value; }
        }


        public string[] UnitList
        {
            get { return Instance.UnitList; }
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


        public AdcTestSettings AdcTest
        {
            get { return new AdcTestSettings(Instance.AdcTest); }
        }


        public AdvancedAnalogOutputSettings AdvancedAnalogOutput
        {
            get { return new AdvancedAnalogOutputSettings(Instance.AdvancedAnalogOutput); }
        }


        public bool PrecisionTune
        {
            get { return Instance.PrecisionTune; }
            set { Instance.PrecisionTune = value; }
        }


        public bool Ch1Enabled
        {
            get { return Instance.Ch1Enabled; }
            set { Instance.Ch1Enabled = value; }
        }


        public bool Ch2Enabled
        {
            get { return Instance.Ch2Enabled; }
            set { Instance.Ch2Enabled = value; }
        }


        public void SetLevel(OutputChannelIndex ch, double level)
        {
            Instance.SetLevel(ch, level);
        }

        public void SetLevel(OutputChannelIndex ch, string level)
        {
            Instance.SetLevel(ch, level);
        }

        public double GetLevel(OutputChannelIndex ch, string unit)
        {
            return Instance.GetLevel(ch, unit);
        }

        public double GetLevel(OutputChannelIndex ch)
        {
            return Instance.GetLevel(ch);
        }

        public string GetText(OutputChannelIndex ch, string unit)
        {
            return Instance.GetText(ch, unit);
        }

        public string GetText(OutputChannelIndex ch)
        {
            return Instance.GetText(ch);
        }
    }
}
