/*
 * Exposes the transducer output step's two amplifier switches as properties that read and write
 * the step kind's state variables through DoInvoke.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Om.Services;
using static DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel
{
    internal class SetTransducerOutputStep : BaseSequenceStep<SetTransducerOutputStepKind>, ISetTransducerOutputStep
    {
        public SetTransducerOutputStep(SetTransducerOutputStepKind stepKind, SequenceStepCollectionKind stepCollection)
            : base(stepKind, stepCollection)
        {
        }

        /// <summary>
        /// Amplifier1 and Amplifier2 are stored in the AmpA and AmpB state variables respectively.
        /// </summary>
        public bool Amplifier1 
        {
            get => DoInvoke(() => Step.AmpA.Value);
            set => DoInvoke(() => Step.AmpA.Value = value);
        }

        public bool Amplifier2 
        {
            get => DoInvoke(() => Step.AmpB.Value);
            set => DoInvoke(() => Step.AmpB.Value = value);
        }
    }
}
