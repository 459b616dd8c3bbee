using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Whether and where a measurement saves what it records: the file's folder and name, whether
    /// it replaces a file of that name, the audio type and the bit depth written.
    /// </summary>
    public class SaveFileSettingsKind : ContainerKind
    {
        public SaveFileSettingsKind(string name = "RecordFileSettings", bool recordToFile = false)
            : base(name)
        {
            RecordToFile = Add(new BoolKind("RecordToFile", recordToFile));
            RecordingFolderName = Add(new StringKind("RecordingFolderName", "$(MyDocuments)"));
            RecordingFileName = Add(new StringKind("RecordingFileName", "TelviRixRecordedAudio"));
            ReplaceRecordedFile = Add(new BoolKind("ReplaceRecordedFile", true));
            AudioTypeToRecord = Add(new EnumKind<RecordedAudioType>("AudioTypeToRecord", RecordedAudioType.LinearPcm));
            OutputFileBitDepth = Add(new EnumKind<SavedAcquisitionBitDepthType>("OutputFileBitDepth", SavedAcquisitionBitDepthType.BitDepth16));
            Active = AddTransient(new BoolKind("Active", true));
            foreach (ScalarKind kind in new ScalarKind[] { RecordingFolderName, RecordingFileName, ReplaceRecordedFile, AudioTypeToRecord, OutputFileBitDepth })
                kind.SetActiveRule(ActiveRuleType.Normal, () => RecordToFile.Value, RecordToFile);
        }

        public BoolKind RecordToFile { get; }

        public StringKind RecordingFolderName { get; }

        public StringKind RecordingFileName { get; }

        public BoolKind ReplaceRecordedFile { get; }

        public EnumKind<RecordedAudioType> AudioTypeToRecord { get; }

        public EnumKind<SavedAcquisitionBitDepthType> OutputFileBitDepth { get; }

        /// <summary>Whether the measurement can record; its owner keeps it.</summary>
        public BoolKind Active { get; }
    }
}
