using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Saves the measurement's generator signal as a waveform file, where and how the step says.</summary>
    public class SaveGeneratorWaveformStepKind : SequenceStepKind
    {
        public SaveGeneratorWaveformStepKind()
        {
            Settings = Add(new GeneratedFileSettingsKind());
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.SaveGeneratorWaveform; }
        }

        public GeneratedFileSettingsKind Settings { get; }
    }
}
