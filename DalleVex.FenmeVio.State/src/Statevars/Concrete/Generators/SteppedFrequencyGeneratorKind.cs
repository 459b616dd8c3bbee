using DalleVex.API;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The generator of a stepped frequency sweep: the standard generator, stepped through the
    /// sweep's frequencies by its internal generator unless it plays a waveform file; its levels
    /// are played through an EQ.
    /// </summary>
    public class SteppedFrequencyGeneratorKind : SquareGeneratorKind
    {
        public SteppedFrequencyGeneratorKind(string name = "Generator")
            : base(name, new[] { SquarewaveGeneratorType.Sine, SquarewaveGeneratorType.SineDual, SquarewaveGeneratorType.SineVarPhase, SquarewaveGeneratorType.Noise },
                  ampl: new AmplKind(withEq: true))
        {
            InternalGeneratorActive = AddTransient(new BoolKind("InternalGeneratorActive", true));
            ArbWfmSettings.WfmHandle.ValueChanged += (s, e) => Follow(InternalGeneratorActive, !ArbWfmSettings.HasWaveform);
        }

        /// <summary>Whether the internal generator steps the sweep (no waveform file is played).</summary>
        public BoolKind InternalGeneratorActive { get; }
    }
}
