using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>A step that waits for the digital input to lock, and then waits its delay, in seconds.</summary>
    public class DigitalSyncDelayStepKind : SequenceStepKind
    {
        public DigitalSyncDelayStepKind()
        {
            Delay = Add(new DoubleKind("Delay", Unit.Seconds, 0, null, 0));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.DigitalSyncDelay; }
        }

        /// <summary>The time the step waits once the input is locked, in seconds.</summary>
        public DoubleKind Delay { get; }
    }
}
