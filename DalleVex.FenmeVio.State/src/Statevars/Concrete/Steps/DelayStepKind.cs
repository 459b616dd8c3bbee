using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A step that waits before the sequence goes on. The steps that set control outputs derive
    /// from it: they wait after setting the lines. The delay is in milliseconds, from 0 to
    /// <see cref="MaxDelay"/>.
    /// </summary>
    public class DelayStepKind : SequenceStepKind
    {
        /// <summary>The longest delay a step takes, in milliseconds (one hour).</summary>
        public const double MaxDelayMilliseconds = 3600000;

        public DelayStepKind()
            : this(1000)
        {
        }

        protected DelayStepKind(double defaultDelay)
        {
            Delay = Add(new DoubleKind("Delay", Unit.Milliseconds, defaultDelay, null, 0, MaxDelayMilliseconds));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.Delay; }
        }

        /// <summary>The time the step waits, in milliseconds.</summary>
        public DoubleKind Delay { get; }

        /// <summary>The longest delay the step takes, in milliseconds.</summary>
        public double MaxDelay
        {
            get { return MaxDelayMilliseconds; }
        }
    }
}
