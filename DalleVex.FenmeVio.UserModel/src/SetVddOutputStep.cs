/*
 * Exposes a VDD output step to the API: whether VDD is on, its level, and which module it applies
 * to. Each property reads or writes the matching step value inside InvokeServices.DoInvoke, with
 * no conversion between the API and step types.
 */
using API = DalleVex.API;

using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    internal class SetVddOutputStep :

        BaseSequenceStep<SetVddOutputStepKind>,
        API.ISetVddOutputStep
    {
        public SetVddOutputStep(SetVddOutputStepKind stepKind, SequenceStepCollectionKind stepCollection) : 
            base(stepKind, stepCollection) { }
        // Start of custom code region

        // API wrappers

        public bool VddOn
        {
            get => InvokeServices.DoInvoke(() => Step.VddOn.Value);
            set => InvokeServices.DoInvoke(() => Step.VddOn.Value = value);
        }

        public double VddLevel
        {
            // The level passes through unchanged, and this class checks no range or units.
            get => InvokeServices.DoInvoke(() => Step.VddLevel.Value);
            set => InvokeServices.DoInvoke(() => Step.VddLevel.Value = value);
        }

        public API.PdmVddSelection Module
        {
            get => InvokeServices.DoInvoke(() => Step.ModuleSelection.Value);
            set => InvokeServices.DoInvoke(() => Step.ModuleSelection.Value = value);
        }

        // End of custom code region
    }
}
