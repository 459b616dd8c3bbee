namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The sequence of the project: the steps before and after the measurements, and how it runs.</summary>
    public class SequencerKind : ContainerKind
    {
        public SequencerKind()
            : base("Sequencer")
        {
            PreSequenceSteps = Add(new SequenceStepCollectionKind("PreSequenceSteps"));
            PostSequenceSteps = Add(new SequenceStepCollectionKind("PostSequenceSteps"));
        }

        public SequenceStepCollectionKind PreSequenceSteps { get; }

        public SequenceStepCollectionKind PostSequenceSteps { get; }
    }
}
