using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>
    /// Digital input settings for the Pdm base mode.
    /// </summary>
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class PdmInputSettings
    {
        internal readonly IPdmInputSettings Instance;

        internal PdmInputSettings(IPdmInputSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Clock direction.
        /// </summary>
        public ClockDirection BitClkDir
        {
            get
            {
                return Instance.BitClkDir;
            }
            set
            {
                Instance.BitClkDir = value;
            }
        }

        /// <summary>
        /// Data edge.
        /// </summary>
        public PdmDataEdge DataEdge
        {
            get
            {
                return Instance.DataEdge;
            }
            set
            {
                Instance.DataEdge = value;
            }
        }

        /// <summary>
        /// Decimation ratio.
        /// </summary>
        public PdmDecimationRatio Decimation
        {
            get
            {
                return Instance.Decimation;
            }
            set
            {
                Instance.Decimation = value;
            }
        }

        public DoubleSetting DecimatedRate
        {
            get
            {
                return new DoubleSetting(Instance.DecimatedRate);
            }
        }

        /// <summary>
        /// Logic level.
        /// </summary>
        public DoubleSetting LogicLevel
        {
            get
            {
                return new DoubleSetting(Instance.LogicLevel);
            }
        }

        /// <summary>
        /// Vdd level.
        /// </summary>
        public DoubleSetting VddLevel
        {
            get
            {
                return new DoubleSetting(Instance.VddLevel);
            }
        }

        /// <summary>
        /// Limit input logic level
        /// </summary>
        public bool LimitLogicLevel
        {
            get
            {
                return Instance.LimitLogicLevel;
            }
            set
            {
                Instance.LimitLogicLevel = value;
            }
        }

        /// <summary>
        /// Vdd on/off.
        /// </summary>
        public bool VddOn
        {
            get
            {
                return Instance.VddOn;
            }
            set
            {
                Instance.VddOn = value;
            }
        }

        /// <summary>
        /// Gets the bit clock rate.
        /// </summary>
        /// <remarks>This property cannot be set but can be used in equations.</remarks>
        public double BitClockRate
        {
            get { return Instance.BitClockRate; }
        }

        /// <summary>
        /// The input signal used for jitter measurements.
        /// </summary>
        public MeasureJitterInputSignal MeasureInputSignalType
        {
            get
            {
                return Instance.MeasureInputSignalType;
            }
            set
            {
                Instance.MeasureInputSignalType = value;
            }
        }

        /// <summary>
        /// Enable outputs.
        /// </summary>
        public bool EnableOutputs
        {
            get
            {
                return Instance.EnableOutputs;
            }
            set
            {
                Instance.EnableOutputs = value;
            }
        }

        /// <summary>
        /// Applies to receiving digital audio sent from an external sample rate converter which reports longer sample values than expected. When using a fixed sample rate failsafe mode, conversion restarts whenever there is a noticeable change in the digital audio sample clock input.
        /// </summary>
        public InputFrequencyScalingType ScaleFreqBy
        {
            get
            {
                return ((ICommonDigitalInputSettings)Instance).ScaleFreqBy;
            }
            set
            {
                ((ICommonDigitalInputSettings)Instance).ScaleFreqBy = value;
            }
        }

        /// <summary>
        /// Sample rate used when fixed frequency conversion mode is enabled [20..352800]
        /// </summary>
        public double FixedInputSampleRate
        {
            get
            {
                return ((ICommonDigitalInputSettings)Instance).FixedInputSampleRate;
            }
            set
            {
                ((ICommonDigitalInputSettings)Instance).FixedInputSampleRate = value;
            }
        }
    }
}
