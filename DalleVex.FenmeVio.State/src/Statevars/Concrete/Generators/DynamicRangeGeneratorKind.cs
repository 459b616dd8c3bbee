using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The generator of a dynamic range measurement: a sine whose level, for the noise reading, drops by <see cref="LevelRatio"/> (-60 dB).</summary>
    [KindTag("DynamicRangeGenerator")]
    public class DynamicRangeGeneratorKind : SquareGeneratorKind
    {
        public DynamicRangeGeneratorKind(string name = "Generator")
            : base(name)
        {
            LevelRatio = Add(new DoubleKind("LevelRatio", Unit.dB, -60, null, null, 0));
        }

        /// <summary>The level of the low-level signal against the full one, in dB.</summary>
        public DoubleKind LevelRatio { get; }
    }
}
