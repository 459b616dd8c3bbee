namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class IMDFrequencySweepGenerator
    {
        internal readonly IIMDFrequencySweepGenerator Instance;
        internal IMDFrequencySweepGenerator(IIMDFrequencySweepGenerator instance) : base()
        {
            Instance = instance;
        }
        public DoubleSetting Frequency1
        {
            get
            {
                return new DoubleSetting(Instance.Frequency1);
            }
        }

        public DoubleSetting Frequency2
        {
            get
            {
                return new DoubleSetting(Instance.Frequency2);
            }
        }

        public DoubleSetting StartFrequency
        {
            get
            {
                return new DoubleSetting(Instance.StartFrequency);
            }
        }

        public DoubleSetting StopFrequency
        {
            get
            {
                return new DoubleSetting(Instance.StopFrequency);
            }
        }

        public SmpteGeneratorLevelRatio SmpteAmplitudeRatio
        {
            get
            {
                return Instance.SmpteAmplitudeRatio;
            }
            set
            {
                Instance.SmpteAmplitudeRatio = value;
            }
        }

        public ModGeneratorLevelRatio ModAmplitudeRatio
        {
            get
            {
                return Instance.ModAmplitudeRatio;
            }
            set
            {
                Instance.ModAmplitudeRatio = value;
            }
        }

        public ImdFrequencySweepType SweepType
        {
            get
            {
                return Instance.SweepType;
            }
            set
            {
                Instance.SweepType = value;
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
