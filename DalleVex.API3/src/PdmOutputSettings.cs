/*
 * Exposes a core PDM output settings object to COM clients by forwarding every property to the
 * wrapped interface held in Instance. Enum properties convert between this library's enums and the
 * core enums with a cast on each get and set. Numeric settings come back as newly built
 * DoubleSetting wrappers, and the bool and double members pass straight through.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// PDM output settings; unlike the input, it has interpolation and modulator settings, and
    /// ScaleFreqBy uses its own ScalePdmOutputFreqBy type.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class PdmOutputSettings
    {
        internal DalleVex.API.IPdmOutputSettings Instance { get; }

        /// <summary>
        /// The instance is stored without a null check, so a null argument only fails later, with
        /// NullReferenceException on the first member access.
        /// </summary>
        internal PdmOutputSettings(DalleVex.API.IPdmOutputSettings instance)
        {
            Instance = instance;
        }

        public ClockDirection BitClkDir
        {
            // The enum casts map by underlying numeric value, not by member name, and do not
            // reject values outside the defined members.
            get { return (ClockDirection)Instance.BitClkDir; }
            set { Instance.BitClkDir = (DalleVex.API.ClockDirection)value; }
        }

        public PdmDataEdge DataEdge
        {
            get { return (PdmDataEdge)Instance.DataEdge; }
            set { Instance.DataEdge = (DalleVex.API.PdmDataEdge)value; }
        }

        public PdmInterpolationRatio Interpolation
        {
            get { return (PdmInterpolationRatio)Instance.Interpolation; }
            set { Instance.Interpolation = (DalleVex.API.PdmInterpolationRatio)value; }
        }

        public DoubleSetting DecimatedRate
        {
            // There is no setter, and each read builds a new wrapper over the core setting, so two
            // reads are never the same reference.
            get { return new DoubleSetting(Instance.DecimatedRate); }
        }

        public PdmModulatorOrder ModulatorOrder
        {
            get { return (PdmModulatorOrder)Instance.ModulatorOrder; }
            set { Instance.ModulatorOrder = (DalleVex.API.PdmModulatorOrder)value; }
        }

        public PdmModulatorOsr ModulatorOsr
        {
            get { return (PdmModulatorOsr)Instance.ModulatorOsr; }
            set { Instance.ModulatorOsr = (DalleVex.API.PdmModulatorOsr)value; }
        }

        /// <summary>
        /// Goes to the core output interface directly, not through ICommonDigitalInputSettings, and
        /// takes a different enum type.
        /// </summary>
        public ScalePdmOutputFreqBy ScaleFreqBy
        {
            get { return (ScalePdmOutputFreqBy)Instance.ScaleFreqBy; }
            set { Instance.ScaleFreqBy = (DalleVex.API.ScalePdmOutputFreqBy)value; }
        }

        /// <summary>
        /// A DoubleSetting wrapper, whereas the inputs use a plain double FixedInputSampleRate.
        /// </summary>
        public DoubleSetting FixedRate
        {
            get { return new DoubleSetting(Instance.FixedRate); }
        }

        public DoubleSetting LogicLevel
        {
            get { return new DoubleSetting(Instance.LogicLevel); }
        }

        public DoubleSetting VddLevel
        {
            get { return new DoubleSetting(Instance.VddLevel); }
        }

        public bool LimitLogicLevel
        {
            get { return Instance.LimitLogicLevel; }
            set { Instance.LimitLogicLevel = value; }
        }

        public bool VddOn
        {
            get { return Instance.VddOn; }
            set { Instance.VddOn = value; }
        }

        /// <summary>
        /// Read-only; the core object derives it.
        /// </summary>
        public double BitClockRate
        {
            get { return Instance.BitClockRate; }
        }

        /// <summary>
        /// Forwarded without any check against VddOn or LogicLevel; any dependency between them is
        /// left to the core object.
        /// </summary>
        public bool EnableOutputs
        {
            get { return Instance.EnableOutputs; }
            set { Instance.EnableOutputs = value; }
        }
    }
}
