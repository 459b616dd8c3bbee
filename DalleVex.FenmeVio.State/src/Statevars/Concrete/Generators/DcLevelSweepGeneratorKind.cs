using DalleVex.Core;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The generator of a DC level sweep: a DC output stepped linearly, by default from -0.1 V to 0.1 V in 31 points.</summary>
    [KindTag("DcLevelSweepGenerator")]
    public class DcLevelSweepGeneratorKind : GeneratorKind
    {
        public DcLevelSweepGeneratorKind(string name = "Generator")
            : base(name)
        {
            SweepParams = Add(new ValueSweepParams("SweepParams", Unit.VoltDc, -0.1, 0.1, 31));
        }

        public ValueSweepParams SweepParams { get; }
    }
}
