/*
 * Lets an ATCommandStep serve as an IHspHeadsetATCommandStep with an HspHsATStepKind kind; the
 * constructor passes both arguments to the base and adds nothing.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel
{
    internal class HspHeadsetAtCommandStep : ATCommandStep, IHspHeadsetATCommandStep
    {
        public HspHeadsetAtCommandStep(HspHsATStepKind stepKind, SequenceStepCollectionKind stepCollection) : base(stepKind, stepCollection)
        {

        }
    }
}
