/*
 * Batch sine generator built on BaseSineGenerator. It reports IsBitExact as false and returns null
 * for its dual, variable-phase and burst sub-generators.
 */
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class BatchSineGenerator : BaseSineGenerator, IBatchSineGenerator
    {
        /// <summary>
        /// The internal constructor limits creation to code in this assembly, and all arguments go
        /// unchanged to the base.
        /// </summary>
        internal BatchSineGenerator(SignalPathSetupContext setup, SquareGeneratorKind gen, IScalarKind genType) : base(setup, gen, genType) { }
        
        protected override bool IsBitExact => false;

        public override ISineDualGenerator SineDual => null;

        public override ISineVarPhaseGenerator SineVarPhase => null;

        public override ISineBurstGeneratorSettings SineBurst => null;
    }
}
