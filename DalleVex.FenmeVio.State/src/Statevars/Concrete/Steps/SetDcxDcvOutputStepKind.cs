using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Sets one DC voltage output of the DCX: its level and whether it is on; shows a message,
    /// and then waits its delay.
    /// </summary>
    public class SetDcxDcvOutputStepKind : DelayStepKind
    {
        public SetDcxDcvOutputStepKind()
            : base(0)
        {
            Port = Add(new EnumKind<DcxDcvChannel>("Port"));
            Level = Add(new DoubleKind("Level", Unit.VoltDc));
            Enable = Add(new BoolKind("Enable", true));
            Message = Add(new StringKind("Message"));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.SetDcxDcvOutput; }
        }

        /// <summary>The output the step sets.</summary>
        public EnumKind<DcxDcvChannel> Port { get; }

        /// <summary>The output's level, in volts DC.</summary>
        public DoubleKind Level { get; }

        /// <summary>Whether the output is on.</summary>
        public BoolKind Enable { get; }

        /// <summary>A message shown while the step runs.</summary>
        public StringKind Message { get; }
    }
}
