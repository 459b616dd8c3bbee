using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Saves the waveform of a chosen result's data set as a WAV file, where and how the step says.</summary>
    public class ExportWavFileStepKind : ResultStepKindBase
    {
        public ExportWavFileStepKind()
        {
            SavedWaveformFileSettings = Add(new SaveFileSettingsKind("SavedWaveformFileSettings", true));
            DataType = Add(new EnumKind<SourceDataType>("DataType", SourceDataType.Measured));
            DataIndex = Add(new IntKind("DataIndex", 0, 0));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.ExportWavFile; }
        }

        /// <summary>The file's folder and name, whether it replaces a file of that name, its audio type and bit depth.</summary>
        public SaveFileSettingsKind SavedWaveformFileSettings { get; }

        /// <summary>The kind of data set saved (measured, imported, ...).</summary>
        public EnumKind<SourceDataType> DataType { get; }

        /// <summary>Which data set of that kind is saved.</summary>
        public IntKind DataIndex { get; }
    }
}
