/*
 * Batch sine generator that also implements IBatchSineWithArbGenerator. It passes its setup, kind
 * and scalar type straight to BaseSineGenerator and returns null for its dual, variable-phase and
 * burst sub-generators.
 */
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class BatchSineArbGenerator: BaseSineGenerator, IBatchSineWithArbGenerator
    {
        /// <summary>
        /// The internal constructor means only code in this assembly can create instances.
        /// </summary>
        internal BatchSineArbGenerator(SignalPathSetupContext setup, SquareGeneratorKind gen, IScalarKind genType) : base(setup, gen, genType) { }

        public override ISineDualGenerator SineDual => null;

        public override ISineVarPhaseGenerator SineVarPhase => null;

        public override ISineBurstGeneratorSettings SineBurst => null;
    }
}
