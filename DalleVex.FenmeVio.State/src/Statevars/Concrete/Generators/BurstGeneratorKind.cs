using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The generator of a burst maximum output measurement: a standard tone burst (1 kHz or 50 Hz, 20 dB).</summary>
    public class BurstGeneratorKind : GeneratorKind
    {
        public BurstGeneratorKind(string name = "Generator")
            : base(name)
        {
            BurstSignalType = Add(new EnumKind<BurstSignalType>("BurstSignalType", API.BurstSignalType.Burst1kHz_20dB));
        }

        public EnumKind<BurstSignalType> BurstSignalType { get; }
    }
}
