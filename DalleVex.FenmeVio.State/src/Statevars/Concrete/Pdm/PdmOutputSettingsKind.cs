using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The PDM output: the device under test drives the bit clock by default; interpolation, the
    /// modulator's order and oversampling, and how the output's frequencies are scaled (by a fixed
    /// rate, 48 kHz unless set).
    /// </summary>
    public class PdmOutputSettingsKind : PdmSettingsKind
    {
        public PdmOutputSettingsKind()
            : base("PdmOutputSettings", ClockDirection.In)
        {
            EnableOutputs = Add(new BoolKind("EnableOutputs", true));
            InterpolationRatio = Add(new EnumKind<PdmInterpolationRatio>("InterpolationRatio"));
            ModulatorOrder = Add(new EnumKind<PdmModulatorOrder>("ModulatorOrder"));
            ModulatorOsr = Add(new EnumKind<PdmModulatorOsr>("ModulatorOsr", PdmModulatorOsr.OsrAuto));
            FreqScaling = Add(new EnumKind<ScalePdmOutputFreqBy>("FreqScaling", ScalePdmOutputFreqBy.FixedRate));
            FixedRate = Add(new DoubleKind("FixedRate", Unit.Hertz, 48000, Add(new EnumKind<Unit>("FixedRateDisplayUnit", Unit.Hertz)), 0));
        }

        public BoolKind EnableOutputs { get; }

        public EnumKind<PdmInterpolationRatio> InterpolationRatio { get; }

        public EnumKind<PdmModulatorOrder> ModulatorOrder { get; }

        public EnumKind<PdmModulatorOsr> ModulatorOsr { get; }

        public EnumKind<ScalePdmOutputFreqBy> FreqScaling { get; }

        public DoubleKind FixedRate { get; }
    }
}
