/*
 * Holds the one setting of a Bluetooth step that sends an AVRCP absolute volume, an integer
 * bounded to 0 through 127.
 */
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Sends the AVRCP absolute volume to the device under test: 0 (mute) to 127 (full).</summary>
    public class AvrcpSetAbsoluteVolumeStepKind : BluetoothStepKind
    {
        public const int MaxAbsoluteVolume = 127;

        public AvrcpSetAbsoluteVolumeStepKind()
        {
            // Starts at full volume: the constant is both the default and the upper bound, with 0
            // as the lower bound.
            AbsoluteVolume = Add(new IntKind("AbsoluteVolume", MaxAbsoluteVolume, 0, MaxAbsoluteVolume));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.AvrcpSetAbsoluteVolume; }
        }

        public IntKind AbsoluteVolume { get; }
    }
}
