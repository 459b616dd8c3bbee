/*
 * Describes where a generator's signal is written as a file: the folder, the file name, whether an
 * existing file is replaced, the audio type and the bit depth. The container is named
 * GeneratedFileSettings unless another name is passed.
 */
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Where and how a generator\'s signal is saved as a waveform file.</summary>
    public class GeneratedFileSettingsKind : ContainerKind
    {
        public GeneratedFileSettingsKind(string name = "GeneratedFileSettings")
            : base(name)
        {
            // The folder starts as the literal text $(MyDocuments); this class keeps it as written
            // and does not expand it.
            RecordingFolderName = Add(new StringKind("RecordingFolderName", "$(MyDocuments)"));
            RecordingFileName = Add(new StringKind("RecordingFileName", "TelviRixGeneratedFile"));
            // Replacing an existing file is on by default; the audio starts as linear PCM at 24
            // bits.
            ReplaceRecordedFile = Add(new BoolKind("ReplaceRecordedFile", true));
            AudioTypeToRecord = Add(new EnumKind<RecordedAudioType>("AudioTypeToRecord", RecordedAudioType.LinearPcm));
            BitDepth = Add(new EnumKind<WavExportBitDepth>("BitDepth", WavExportBitDepth.BitDepth24));
        }

        public StringKind RecordingFolderName { get; }

        public StringKind RecordingFileName { get; }

        public BoolKind ReplaceRecordedFile { get; }

        public EnumKind<RecordedAudioType> AudioTypeToRecord { get; }

        public EnumKind<WavExportBitDepth> BitDepth { get; }
    }
}
