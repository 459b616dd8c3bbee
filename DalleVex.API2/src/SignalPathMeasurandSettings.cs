namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    using System.Windows.Forms;
    using DalleVex.API;
    
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SignalPathMeasurandSettings
    {
        
        internal readonly ISignalPathMeasurandSettings Instance;

        internal SignalPathMeasurandSettings(ISignalPathMeasurandSettings instance)
        {
            Instance = instance;
        }

        public bool AutoChannels
        {
            get
            {
                return Instance.AutoChannels;
            }
            set
            {
                Instance.AutoChannels = value;
            }
        }

        public MeasurandType Measure
        {
            get
            {
                return Instance.Measure;
            }
            set
            {
                Instance.Measure = value;
            }
        }

        public SignalPathMeasurandChannelCollection Channels
        {
            get
            {
                return new SignalPathMeasurandChannelCollection(Instance.Channels);
            }
        }

        public TedsCalibration TedsCalibration
        {
            get
            {
                return new TedsCalibration(Instance.TedsCalibration);
            }
        }
    }
}
