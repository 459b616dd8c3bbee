/*
 * Binds a LoadCustomDataStepKind step to the API refresh-defined-results interface and adds
 * nothing beyond passing its arguments to the base constructor.
 */
using API = DalleVex.API;

using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    internal class LoadCustomDataStep :
        BaseSequenceStep<LoadCustomDataStepKind>,
        API.IRefreshDefinedResultsStep
    {
        public LoadCustomDataStep(LoadCustomDataStepKind stepKind, SequenceStepCollectionKind stepCollection) :
            base(stepKind, stepCollection) { }
    }
}
