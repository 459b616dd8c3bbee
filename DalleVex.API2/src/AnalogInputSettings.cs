namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AnalogInputSettings
    {
        internal readonly IAnalogInputSettings Instance;

        internal AnalogInputSettings(IAnalogInputSettings instance)
        {
            Instance = instance;
        }

        public bool UseHighPerformanceSineAnalyzer
        {
            get { return Instance.UseHighPerformanceSineAnalyzer; }
            set { Instance.UseHighPerformanceSineAnalyzer = value; }
        }


        public bool ResidualOnly
        {
            get { return Instance.ResidualOnly; }
            set { Instance.ResidualOnly = value; }
        }


        public TedsCalibration TedsCalibration
        {
            get { return new TedsCalibration(Instance.TedsCalibration); }
        }


        public TedsSysCheck TedsSysCheck
        {
            get { return new TedsSysCheck(Instance.TedsSysCheck); }
        }


        public bool IsLoopbackValid(InputChannelIndex ch)
        {
            return Instance.IsLoopbackValid(ch);
        }

        public bool IsLoopbackValid(int ch)
        {
            return Instance.IsLoopbackValid(ch);
        }

        public AnalogConnectorType GetConnectorType(InputChannelIndex ch)
        {
            return Instance.GetConnectorType(ch);
        }

        public void SetConnectorType(InputChannelIndex ch, AnalogConnectorType connectorType)
        {
            Instance.SetConnectorType(ch, connectorType);
        }

        public AnalogConnectorType GetConnectorType(int ch)
        {
            return Instance.GetConnectorType(ch);
        }

        public void SetConnectorType(int ch, AnalogConnectorType connectorType)
        {
            Instance.SetConnectorType(ch, connectorType);
        }

        public AnalogInputTermination GetTermination(InputChannelIndex ch)
        {
            return Instance.GetTermination(ch);
        }

        public void SetTermination(InputChannelIndex ch, AnalogInputTermination termination)
        {
            Instance.SetTermination(ch, termination);
        }

        public AnalogInputTermination GetTermination(int ch)
        {
            return Instance.GetTermination(ch);
        }

        public void SetTermination(int ch, AnalogInputTermination termination)
        {
            Instance.SetTermination(ch, termination);
        }

        public int ChannelCount
        {
            get { return ((IAnalogInputChannelSettings)Instance).ChannelCount; }
            set { ((IAnalogInputChannelSettings)Instance).ChannelCount = value; }
        }


        public SingleInputChannelIndex SingleInputChannel
        {
            get { return ((IAnalogInputChannelSettings)Instance).SingleInputChannel; }
            set { ((IAnalogInputChannelSettings)Instance).SingleInputChannel = value; }
        }


        public bool GetDcCoupled(InputChannelIndex ch)
        {
            return ((IAnalogInputChannelSettings)Instance).GetDcCoupled(ch);
        }

        public void SetDcCoupled(InputChannelIndex ch, bool dcCoupled)
        {
            ((IAnalogInputChannelSettings)Instance).SetDcCoupled(ch, dcCoupled);
        }

        public bool GetDcCoupled(int ch)
        {
            return ((IAnalogInputChannelSettings)Instance).GetDcCoupled(ch);
        }

        public void SetDcCoupled(int ch, bool dcCoupled)
        {
            ((IAnalogInputChannelSettings)Instance).SetDcCoupled(ch, dcCoupled);
        }
    }
}
