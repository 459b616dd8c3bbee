namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SwitcherSweepSettings
    {
        internal readonly ISwitcherSweepSettings Instance;

        internal SwitcherSweepSettings(ISwitcherSweepSettings instance)
        {
            Instance = instance;
        }

        public SwitcherSweepType SwitcherType
        {
            get => Instance.SwitcherType;
            set => Instance.SwitcherType = value;
        }

        public SwitcherSweepChannelType Channel
        {
            get => Instance.Channel;
            set => Instance.Channel = value;
        }

        public int ChannelOffset
        {
            get => Instance.ChannelOffset;
            set => Instance.ChannelOffset = value;
        }

        public int StartAddress
        {
            get => Instance.StartAddress;
            set => Instance.StartAddress = value;
        }

        public int StopAddress
        {
            get => Instance.StopAddress;
            set => Instance.StopAddress = value;
        }

        public int StepSize
        {
            get => Instance.StepSize;
            set => Instance.StepSize = value;
        }

        public bool ResetState
        {
            get => Instance.ResetState;
            set => Instance.ResetState = value;
        }
    }
}
