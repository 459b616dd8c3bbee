using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Applies a microphone's TEDS sensitivity to an input channel of an acoustic measurement.</summary>
    public class CalibrateFromTedsAcousticStepKind : CalibrateFromTedsBaseStepKind
    {
        public CalibrateFromTedsAcousticStepKind()
            : base(true)
        {
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.CalibrateFromTedsAcoustic; }
        }
    }
}
