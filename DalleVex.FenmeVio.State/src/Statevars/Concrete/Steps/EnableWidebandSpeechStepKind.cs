/*
 * Holds one switch, on by default, and marks itself as the wideband speech Bluetooth step, which
 * SequencerKind passes on to DoBluetoothStepWork.
 */
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Turns wideband speech of the hands-free link on or off.</summary>
    public class EnableWidebandSpeechStepKind : BluetoothStepKind
    {
        public EnableWidebandSpeechStepKind()
        {
            WbsEnabled = Add(new BoolKind("WbsEnabled", true));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.BluetoothEnableWidebandSpeech; }
        }

        public BoolKind WbsEnabled { get; }
    }
}
