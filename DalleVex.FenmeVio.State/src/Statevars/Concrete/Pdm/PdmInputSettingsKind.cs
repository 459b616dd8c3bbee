using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The PDM input: the analyzer drives the bit clock by default; the decimation ratio and whether its clock outputs are on.</summary>
    public class PdmInputSettingsKind : PdmSettingsKind
    {
        public PdmInputSettingsKind()
            : base("PdmInputSettings", ClockDirection.Out)
        {
            EnableOutputs = Add(new BoolKind("EnableOutputs", true));
            DecimationRatio = Add(new EnumKind<PdmDecimationRatio>("DecimationRatio"));
        }

        public BoolKind EnableOutputs { get; }

        public EnumKind<PdmDecimationRatio> DecimationRatio { get; }
    }
}
