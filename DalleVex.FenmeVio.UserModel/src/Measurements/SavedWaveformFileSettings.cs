using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// Where and how a measurement's waveform results are saved as WAV files: the folder, the file
    /// name, whether an existing file is replaced, the audio type (linear PCM: the samples of the
    /// result) and the bit depth.
    /// </summary>
    public class SavedWaveformFileSettings : SaveToFileSettings
    {
        internal SavedWaveformFileSettings(SaveFileSettingsKind settings)
            : base(settings.Name, settings, HelpContextId.hsaveresultstowav)
        {
            BitDepthSetting = new EnumSetting<SavedAcquisitionBitDepthType>(settings.OutputFileBitDepth);
        }

        public EnumSetting<SavedAcquisitionBitDepthType> BitDepthSetting { get; private set; }

        /// <summary>A result's samples are written as linear PCM; an encoded stream is not kept in them.</summary>
        protected override bool IncludeRecordingType(RecordedAudioType audioType)
        {
            return audioType == RecordedAudioType.LinearPcmMono || audioType == RecordedAudioType.LinearPcm || audioType == RecordedAudioType.LinearPcmMulti;
        }

        public override void Dispose()
        {
            BitDepthSetting?.Dispose();
            BitDepthSetting = null;
            base.Dispose();
        }
    }
}
