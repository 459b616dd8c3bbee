namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    using System.Windows.Forms;
    using DalleVex.API;
    
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SignalPathInputSettings
    {
        
        internal readonly ISignalPathInputSettings Instance;

        internal SignalPathInputSettings(ISignalPathInputSettings instance)
        {
            Instance = instance;
        }

        public TelviRixInputSelection Input
        {
            get
            {
                return Instance.Input;
            }
        }

        public bool IsApplicable
        {
            get
            {
                return Instance.IsApplicable;
            }
        }

        public InputConnector InputConnector
        {
            get
            {
                return new InputConnector(Instance.InputConnector);
            }
        }

        public HighpassFilterMode HighpassFilter
        {
            get
            {
                return Instance.HighpassFilter;
            }
            set
            {
                Instance.HighpassFilter = value;
            }
        }

        public double HighpassFilterFrequency
        {
            get
            {
                return Instance.HighpassFilterFrequency;
            }
            set
            {
                Instance.HighpassFilterFrequency = value;
            }
        }

        public LowpassFilterModeAnalog LowpassFilterAnalog
        {
            get
            {
                return Instance.LowpassFilterAnalog;
            }
            set
            {
                Instance.LowpassFilterAnalog = value;
            }
        }

        public double LowpassFilterFrequencyAnalog
        {
            get
            {
                return Instance.LowpassFilterFrequencyAnalog;
            }
            set
            {
                Instance.LowpassFilterFrequencyAnalog = value;
            }
        }

        public AdcBandwidth LowpassFilterAnalogBandwidth
        {
            get
            {
                return Instance.LowpassFilterAnalogBandwidth;
            }
            set
            {
                Instance.LowpassFilterAnalogBandwidth = value;
            }
        }

        public LowpassFilterModeDigital LowpassFilterDigital
        {
            get
            {
                return Instance.LowpassFilterDigital;
            }
            set
            {
                Instance.LowpassFilterDigital = value;
            }
        }

        public double LowpassFilterFrequencyDigital
        {
            get
            {
                return Instance.LowpassFilterFrequencyDigital;
            }
            set
            {
                Instance.LowpassFilterFrequencyDigital = value;
            }
        }

        public SignalPathWeightingFilterType WeightingFilter
        {
            get
            {
                return Instance.WeightingFilter;
            }
            set
            {
                Instance.WeightingFilter = value;
            }
        }

        public int InputChannelCount
        {
            get
            {
                return Instance.InputChannelCount;
            }
        }

        public InputEqSettingsCollection InputEqChannels
        {
            get
            {
                return new InputEqSettingsCollection(Instance.InputEqChannels);
            }
        }

        public bool AutoChannels
        {
            get
            {
                return ((ISignalPathMeasurandSettings)Instance).AutoChannels;
            }
            set
            {
                ((ISignalPathMeasurandSettings)Instance).AutoChannels = value;
            }
        }

        public MeasurandType Measure
        {
            get
            {
                return ((ISignalPathMeasurandSettings)Instance).Measure;
            }
            set
            {
                ((ISignalPathMeasurandSettings)Instance).Measure = value;
            }
        }

        public SignalPathMeasurandChannelCollection Channels
        {
            get
            {
                return new SignalPathMeasurandChannelCollection(((ISignalPathMeasurandSettings)Instance).Channels);
            }
        }

        public TedsCalibration TedsCalibration
        {
            get
            {
                return new TedsCalibration(((ISignalPathMeasurandSettings)Instance).TedsCalibration);
            }
        }
    }
}
