/*
 * Exposes a step that drives a DCX DCV output: a delay, a message, the chosen channel, a level and
 * an on or off state. Each property reads or writes one of the step's state variables inside
 * InvokeServices.DoInvoke.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel
{
    internal class SetDcxDcvOutputStep : BaseSequenceStep<SetDcxDcvOutputStepKind>, ISetDcxDcvOutputStep
    {
        public SetDcxDcvOutputStep(SetDcxDcvOutputStepKind stepKind, SequenceStepCollectionKind stepCollection) :
            base(stepKind, stepCollection)
        { }

        #region ISetDcxDcvOutputStep

        public double Delay
        {
            // Delay comes from casting Step to DelayStepKind, so the step kind must derive from it
            // or the cast throws.
            get => InvokeServices.DoInvoke(() => ((DelayStepKind)Step).Delay.Value);
            set => InvokeServices.DoInvoke(() => ((DelayStepKind)Step).Delay.Value = value);
        }

        public string Message
        {
            get => InvokeServices.DoInvoke(() => Step.Message.Value);
            set => InvokeServices.DoInvoke(() => Step.Message.Value = value);
        }

        /// <summary>
        /// Although it is named Port, the value is a DcxDcvChannel.
        /// </summary>
        public DcxDcvChannel Port
        {
            get => InvokeServices.DoInvoke(() => Step.Port.Value);
            set => InvokeServices.DoInvoke(() => Step.Port.Value = value);
        }

        /// <summary>
        /// Reads and writes the Level variable as a double, with no range check here.
        /// </summary>
        public double Level
        {
            get => InvokeServices.DoInvoke(() => Step.Level.Value);
            set => InvokeServices.DoInvoke(() => Step.Level.Value = value);
        }

        /// <summary>
        /// VoltState maps straight to the step's Enable variable.
        /// </summary>
        public bool VoltState
        {
            get => InvokeServices.DoInvoke(() => Step.Enable.Value);
            set => InvokeServices.DoInvoke(() => Step.Enable.Value = value);
        }

        #endregion
    }
}
