using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Applies a microphone's TEDS sensitivity to an input channel, and may set the dBSPL references from it.</summary>
    public class CalibrateFromTedsStepKind : CalibrateFromTedsBaseStepKind
    {
        public CalibrateFromTedsStepKind()
            : base(false)
        {
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.CalibrateFromTeds; }
        }
    }
}
