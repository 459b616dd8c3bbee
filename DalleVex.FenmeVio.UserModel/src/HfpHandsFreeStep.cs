/*
 * Lets an ATCommandStep serve as an IHfpHandsFreeStep with an HfpHfATStepKind kind; the
 * constructor passes both arguments to the base and adds nothing.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel
{
    internal class HfpHandsFreeStep : ATCommandStep , IHfpHandsFreeStep
    {
        public HfpHandsFreeStep(HfpHfATStepKind stepKind, SequenceStepCollectionKind stepCollection) : base(stepKind, stepCollection)
        {
            
        }
    }
}
