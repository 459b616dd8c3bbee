/*
 * Lets an ATCommandStep serve as an IHspAudioGatewayATCommandStep with an HspAgATStepKind kind;
 * the constructor passes both arguments to the base and adds nothing.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel
{ 
    internal class HspAgAtCommandStep : ATCommandStep, IHspAudioGatewayATCommandStep 
    {
    public HspAgAtCommandStep(HspAgATStepKind stepKind, SequenceStepCollectionKind stepCollection) : base(stepKind, stepCollection)
    {
            
    }
        
    }
}
