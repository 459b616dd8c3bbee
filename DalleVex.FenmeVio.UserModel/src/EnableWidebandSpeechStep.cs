/*
 * Exposes a sequence step's wideband-speech setting to the API as one boolean. The getter and the
 * setter both reach the step's WbsEnabled value through InvokeServices.DoInvoke, and the class
 * declares no fields of its own.
 */
using API = DalleVex.API;

using DalleVex.Common;

using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    internal class EnableWidebandSpeechStep :

        BaseSequenceStep<EnableWidebandSpeechStepKind>,
        API.IEnableWidebandSpeechStep
    {
        public EnableWidebandSpeechStep(EnableWidebandSpeechStepKind stepKind, SequenceStepCollectionKind stepCollection) :
            base(stepKind, stepCollection) { }
        // Start of custom code region

        // API wrappers

        public bool WidebandSpeechEnabled
        {
            get => InvokeServices.DoInvoke(() => Step.WbsEnabled.Value);
            set => InvokeServices.DoInvoke(() => Step.WbsEnabled.Value = value);
        }

        // End of custom code region
    }
}
