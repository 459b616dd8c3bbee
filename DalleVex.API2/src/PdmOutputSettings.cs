using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>
    /// Digital output settings for Pdm base mode.
    /// </summary>
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class PdmOutputSettings
    {
        internal readonly IPdmOutputSettings Instance;

        internal PdmOutputSettings(IPdmOutputSettings instance)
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
        /// Interpolation ratio.
        /// </summary>
        public PdmInterpolationRatio Interpolation
        {
            get
            {
                return Instance.Interpolation;
            }
            set
            {
                Instance.Interpolation = value;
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
        /// PDM2.8 does not use this, but rather PDM 2.8 output settings uses this.
        /// </summary>
        public PdmModulatorOrder ModulatorOrder
        {
            get
            {
                return Instance.ModulatorOrder;
            }
            set
            {
                Instance.ModulatorOrder = value;
            }
        }

        /// <summary>
        /// PDM2.8 does not use this, but rather PDM 2.8 output settings uses this.
        /// </summary>
        public PdmModulatorOsr ModulatorOsr
        {
            get
            {
                return Instance.ModulatorOsr;
            }
            set
            {
                Instance.ModulatorOsr = value;
            }
        }

        /// <summary>
        /// Frequency scaling.
        /// </summary>
        public ScalePdmOutputFreqBy ScaleFreqBy
        {
            get
            {
                return Instance.ScaleFreqBy;
            }
            set
            {
                Instance.ScaleFreqBy = value;
            }
        }

        public DoubleSetting FixedRate
        {
            get
            {
                return new DoubleSetting(Instance.FixedRate);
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
        /// Limit output logic level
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
    }
}
