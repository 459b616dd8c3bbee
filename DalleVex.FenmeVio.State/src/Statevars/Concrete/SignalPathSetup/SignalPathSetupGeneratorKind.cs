using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The generator of a signal path's setup, which bench mode plays: the standard generator, plus
    /// the samples it plays per step, a whole-number constant value per output channel, and
    /// whether it turns on by itself when bench mode starts.
    /// </summary>
    public class SignalPathSetupGeneratorKind : SquareGeneratorKind
    {
        public SignalPathSetupGeneratorKind()
        {
            SamplesPerStep = Add(new IntKind("SamplesPerStep", 1, 1));
            ConstantValues = Add(new AmplKind("ConstantValues", Unit.None, 0, int.MinValue, int.MaxValue));
            AutoOn = Add(new BoolKind("AutoOn"));
        }

        public IntKind SamplesPerStep { get; }

        /// <summary>The constant value each output channel plays (whole numbers).</summary>
        public AmplKind ConstantValues { get; }

        public BoolKind AutoOn { get; }
    }
}
