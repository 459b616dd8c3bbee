namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class Iec60118ImdFrequencySweepGenerator
    {
        internal readonly IIec60118ImdFrequencySweepGenerator Instance;
        internal Iec60118ImdFrequencySweepGenerator(IIec60118ImdFrequencySweepGenerator instance) : base()
        {
            Instance = instance;
        }

        public DoubleReadOnlySetting StartFrequency1
        {
            get
            {
                return new DoubleReadOnlySetting(Instance.StartFrequency1);
            }
        }

        public DoubleReadOnlySetting StopFrequency1
        {
            get
            {
                return new DoubleReadOnlySetting(Instance.StopFrequency1);
            }
        }

        public DoubleSetting StartFrequency2
        {
            get
            {
                return new DoubleSetting(Instance.StartFrequency2);
            }
        }

        public DoubleSetting StopFrequency2
        {
            get
            {
                return new DoubleSetting(Instance.StopFrequency2);
            }
        }

        public FrequencySweepParameters SweepParameters
        {
            get
            {
                return new FrequencySweepParameters(Instance.SweepParameters);
            }
        }

        public bool Split
        {
            get
            {
                return Instance.Split;
            }
            set
            {
                Instance.Split = value;
            }
        }

        public GeneratorLevels Levels
        {
            get
            {
                return new GeneratorLevels(Instance.Levels);
            }
        }

        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }

        public void SetChannelEnabled(int ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }

        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return Instance.GetChannelEnabled(ch);
        }

        public bool GetChannelEnabled(int ch)
        {
            return Instance.GetChannelEnabled(ch);
        }
    }
}
