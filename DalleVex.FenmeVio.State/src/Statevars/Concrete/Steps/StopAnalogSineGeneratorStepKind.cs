using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Stops the analog sine generator that a start step turned on. It has no settings of its own.</summary>
    public class StopAnalogSineGeneratorStepKind : SequenceStepKind
    {
        public override SequenceStepType StepType
        {
            get { return SequenceStepType.StopAnalogSineWaveGenerator; }
        }
    }
}
