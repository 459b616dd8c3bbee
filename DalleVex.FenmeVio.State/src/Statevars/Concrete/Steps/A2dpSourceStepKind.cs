using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>As A2DP source, starts or stops streaming audio to the sink under test.</summary>
    public class A2dpSourceStepKind : BluetoothStepKind
    {
        public A2dpSourceStepKind()
        {
            StartStreaming = Add(new BoolKind("StartStreaming", true));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.A2dpSource; }
        }

        /// <summary>True: the step starts streaming; false: it stops.</summary>
        public BoolKind StartStreaming { get; }
    }
}
