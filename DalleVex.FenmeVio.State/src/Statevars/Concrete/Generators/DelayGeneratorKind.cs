using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The generator of a delay measurement's stimulus: its levels, channels and noise shape.</summary>
    public class DelayGeneratorKind : GeneratorKind
    {
        public DelayGeneratorKind(string name = "Generator")
            : base(name)
        {
            NoiseShape = Add(new EnumKind<NoiseShape>("NoiseShape", API.NoiseShape.White));
        }

        public EnumKind<NoiseShape> NoiseShape { get; }
    }
}
