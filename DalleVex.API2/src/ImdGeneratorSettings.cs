namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class ImdGeneratorSettings
    {
        internal readonly IImdGeneratorSettings Instance;
        internal ImdGeneratorSettings(IImdGeneratorSettings instance) : base() 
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

        public ImdGeneratorSignalType SignalType
        {
            get
            {
                return Instance.SignalType;
            }
            set
            {
                Instance.SignalType = value;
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

        public double Frequency1ToFrequency2AmplitudeRatio
        {
            get
            {
                return Instance.Frequency1ToFrequency2AmplitudeRatio;
            }
            set
            {
                Instance.Frequency1ToFrequency2AmplitudeRatio = value;
            }
        }

        public OutputChannelAssignment GetOutputChannelAssignment(OutputChannelIndex ch)
        {
            return Instance.GetOutputChannelAssignment(ch);
        }
        public void SetOutputChannelAssignment(OutputChannelIndex ch, OutputChannelAssignment assignment)
        {
            Instance.SetOutputChannelAssignment(ch, assignment);
        }

        public void ResetChannelAssignments(OutputChannelAssignments setting)
        {
            Instance.ResetChannelAssignments(setting);
        }
    }
}
