/*
 * Exposes the transducer input step's microphone selections, current sense setting and two power
 * switches as properties. Each property reads or writes one state variable on the step kind
 * through DoInvoke.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Om.Services;
using static DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel
{
    internal class SetTransducerInputStep : BaseSequenceStep<SetTransducerInputStepKind>, ISetTransducerInputStep
    {
        public SetTransducerInputStep(SetTransducerInputStepKind stepKind, SequenceStepCollectionKind stepCollection)
            : base(stepKind, stepCollection)
        {
        }

        public TransducerMic1 Mic1 
        {
            get => DoInvoke(() => Step.Mic1.Value);
            set => DoInvoke(() => Step.Mic1.Value = value);
        }
        
        public TransducerMic2 Mic2 
        {
            get => DoInvoke(() => Step.Mic2.Value);
            set => DoInvoke(() => Step.Mic2.Value = value);
        }
        
        /// <summary>
        /// The current sense setting is backed by the Sense state variable.
        /// </summary>
        public CurrentSense CurrentSense 
        {
            get => DoInvoke(() => Step.Sense.Value);
            set => DoInvoke(() => Step.Sense.Value = value);
        }
        
        /// <summary>
        /// PhantomPower maps to the MicPower state variable, while CcpPower below keeps its stored
        /// name.
        /// </summary>
        public bool PhantomPower 
        {
            get => DoInvoke(() => Step.MicPower.Value);
            set => DoInvoke(() => Step.MicPower.Value = value);
        }
        
        public bool CcpPower 
        {
            get => DoInvoke(() => Step.CcpPower.Value);
            set => DoInvoke(() => Step.CcpPower.Value = value);
        }
    }
}
