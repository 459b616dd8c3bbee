namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    using System.Windows.Forms;
    using DalleVex.API;
    
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SignalPathMeasurandChannel
    {
        
        internal readonly ISignalPathMeasurandChannel Instance;

        internal SignalPathMeasurandChannel(ISignalPathMeasurandChannel instance)
        {
            Instance = instance;
        }

        public InputChannelIndex Channel
        {
            get
            {
                return Instance.Channel;
            }
        }

        public InputChannelIndex Source
        {
            get
            {
                return Instance.Source;
            }
            set
            {
                Instance.Source = value;
            }
        }

        public DoubleSetting Gain
        {
            get
            {
                return new DoubleSetting(Instance.Gain);
            }
        }

        public DoubleSetting Sensitivity
        {
            get
            {
                return new DoubleSetting(Instance.Sensitivity);
            }
        }

        public DoubleSetting SensitivityTolerance
        {
            get
            {
                return new DoubleSetting(Instance.SensitivityTolerance);
            }
        }

        public DoubleSetting ExpectedSensitivity
        {
            get
            {
                return new DoubleSetting(Instance.ExpectedSensitivity);
            }
        }

        public string SerialNumber
        {
            get
            {
                return Instance.SerialNumber;
            }
            set
            {
                Instance.SerialNumber = value;
            }
        }

        public string Name
        {
            get
            {
                return Instance.Name;
            }
            set
            {
                Instance.Name = value;
            }
        }

        public void Calibrate()
        {
            Instance.Calibrate();
        }
    }
}
