/*
 * Exposes the delay of a digital sync delay step as a read-write property. Every read and write of
 * the step's Delay value goes through InvokeServices.DoInvoke.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel
{
    class DigitalSyncDelayStep : BaseSequenceStep<DigitalSyncDelayStepKind>, IDigitalSyncDelayStep
    {
        public DigitalSyncDelayStep(DigitalSyncDelayStepKind stepKind, SequenceStepCollectionKind stepCollection)
            : base(stepKind, stepCollection)
        { }

        public double Delay
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return Step.Delay.Value;
                });
            }
            set
            {
                // The assignment expression yields the new value, so the lambda returns it; the
                // setter discards that result and keeps only the write.
                InvokeServices.DoInvoke(() =>
                {
                    return Step.Delay.Value = value;
                });
            }
        }
    }
}
