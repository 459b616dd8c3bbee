/*
 * Lets an ATCommandStep serve as an IHfpAudioGatewayATCommandStep with an HfpAgATStepKind kind;
 * the constructor passes both arguments to the base and adds nothing.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel
{
    internal class HfpAgAtCommandStep : ATCommandStep, IHfpAudioGatewayATCommandStep
    {
        public HfpAgAtCommandStep(HfpAgATStepKind stepKind, SequenceStepCollectionKind stepCollection) : base(stepKind, stepCollection)
        {
           
        }
    }
}
