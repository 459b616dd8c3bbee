using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public abstract partial class MeasurementContextKind
    {
        /// <summary>
        /// Whether and where the measurement saves the audio it acquires (element RecordFileSettings,
        /// right after the measurement's settings, where the project file's transforms put it); null
        /// for a measurement that records nothing.
        /// </summary>
        public SaveFileSettingsKind RecordFileSettings { get; private set; }

        /// <summary>
        /// Where and how the measurement's waveform results are saved as WAV files (Save WAV Files
        /// of a graph's menus), for the session; null for a measurement without waveform results.
        /// </summary>
        public SaveFileSettingsKind SavedWaveformFileSettings { get; private set; }

        /// <summary>Whether a recording can hold an encoded stream (Dolby, DTS, MLP) as well as linear PCM.</summary>
        public bool AllowEncodedRecordings { get; private set; }

        /// <summary>Gives the measurement its recording settings; call it right after the settings are added.</summary>
        protected void AddRecordFileSettings(bool allowEncodedRecordings)
        {
            RecordFileSettings = Add(new SaveFileSettingsKind());
            AllowEncodedRecordings = allowEncodedRecordings;
        }
    }
}
