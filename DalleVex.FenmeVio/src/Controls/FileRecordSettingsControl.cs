using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Where a measurement saves the audio it acquires. Hosted at the bottom of an analysis panel,
    /// which lines its columns up with this one.
    /// </summary>
    internal class FileRecordSettingsControl : SettingsTableControl
    {
        public FileRecordSettingsControl()
        {
            Name = "FileRecordSettingsControl";
        }

        /// <summary>
        /// Builds the rows for the settings until Disconnect releases them.
        /// </summary>
        public void Connect(RecordToFileSettings settings)
        {
            AddRecordSettings(settings);
        }
    }
}
