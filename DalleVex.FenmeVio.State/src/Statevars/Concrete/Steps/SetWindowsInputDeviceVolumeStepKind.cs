using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Sets the channel volumes of the Windows audio device the signal path records from.</summary>
    public class SetWindowsInputDeviceVolumeStepKind : SetWindowsDeviceVolumeStepKind
    {
        public override SequenceStepType StepType
        {
            get { return SequenceStepType.SetWindowsInputDeviceVolume; }
        }
    }
}
