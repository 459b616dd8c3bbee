/*
 * Exposes a step that sets DCX control outputs: a delay, a message, the chosen DcxPort and a state
 * for each pin of that port's PortControl. All access runs inside InvokeServices.DoInvoke. Pin
 * access uses the same CheckRange bounds, 0 and 7, as the auxiliary output step, and the pin
 * states use the same AuxControlState type.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel
{
    internal class SetDcxControlOutputStep : BaseSequenceStep<SetDcxControlOutputStepKind>, ISetDcxControlOutputStep
    {
        public SetDcxControlOutputStep(SetDcxControlOutputStepKind stepKind, SequenceStepCollectionKind stepCollection) :
            base(stepKind, stepCollection)
        { }

        #region ISetDcxControlOutputStep

        public double Delay
        {
            // The cast to DelayStepKind requires the step kind object to derive from it; otherwise
            // the cast throws.
            get => InvokeServices.DoInvoke(() => ((DelayStepKind)Step).Delay.Value);
            set => InvokeServices.DoInvoke(() => ((DelayStepKind)Step).Delay.Value = value);
        }

        public string Message
        {
            get => InvokeServices.DoInvoke(() => Step.Message.Value);
            set => InvokeServices.DoInvoke(() => Step.Message.Value = value);
        }
        
        /// <summary>
        /// Selects the port that PortControl refers to.
        /// </summary>
        public DcxPort Port
        {
            get => InvokeServices.DoInvoke(() => Step.Port.Value);
            set => InvokeServices.DoInvoke(() => Step.Port.Value = value);
        }


        public AuxControlState GetPinState(int pin)
        {
            return InvokeServices.DoInvoke(() =>
            {
                // Rejects, through CheckRange, any pin outside the bounds 0 and 7 before
                // PortControl is indexed.
                UserModelUtils.CheckRange(pin, 0, 7);

                return Step.PortControl[pin].Value;
            });
        }

        public void SetPinState(int pin, AuxControlState pinState)
        {
            InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRange(pin, 0, 7);

                // Stores the state for one pin only; the other pins keep their values.
                Step.PortControl[pin].Value = pinState;
            });
        }

        #endregion
    }
}
