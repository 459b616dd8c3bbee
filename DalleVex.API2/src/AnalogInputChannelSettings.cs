namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AnalogInputChannelSettings
    {
        internal readonly IAnalogInputChannelSettings Instance;

        internal AnalogInputChannelSettings(IAnalogInputChannelSettings instance)
        {
            Instance = instance;
        }

        public int ChannelCount
        {
            get { return Instance.ChannelCount; }
            set { Instance.ChannelCount = value; }
        }


        public SingleInputChannelIndex SingleInputChannel
        {
            get { return Instance.SingleInputChannel; }
            set { Instance.SingleInputChannel = value; }
        }


        public bool GetDcCoupled(InputChannelIndex ch)
        {
            return Instance.GetDcCoupled(ch);
        }

        public void SetDcCoupled(InputChannelIndex ch, bool dcCoupled)
        {
            Instance.SetDcCoupled(ch, dcCoupled);
        }

        public bool GetDcCoupled(int ch)
        {
            return Instance.GetDcCoupled(ch);
        }

        public void SetDcCoupled(int ch, bool dcCoupled)
        {
            Instance.SetDcCoupled(ch, dcCoupled);
        }
    }
}
