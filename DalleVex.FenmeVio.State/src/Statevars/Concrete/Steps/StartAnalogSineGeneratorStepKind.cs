using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Starts (or, with <see cref="On"/> false, leaves off) the analog sine generator with the step's settings.</summary>
    public class StartAnalogSineGeneratorStepKind : SequenceStepKind
    {
        public StartAnalogSineGeneratorStepKind()
        {
            On = Add(new BoolKind("On", true));
            Settings = Add(new AnalogOutputMonitorSettingsKind());
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.StartAnalogSineWaveGenerator; }
        }

        public BoolKind On { get; }

        public AnalogOutputMonitorSettingsKind Settings { get; }
    }
}
