using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <summary>
    /// Metadata recorder panel: how long the metadata is recorded.
    /// </summary>
    internal class MetadataRecorderAnalysisControl : SettingsTableControl
    {
        public MetadataRecorderAnalysisControl()
        {
            Name = "MetadataRecorderAnalysisControl";
        }

        /// <summary>
        /// Binds the sweep time row until Disconnect.
        /// </summary>
        public void Connect(MetadataRecorderMeasurement measurement)
        {
            AddSetting("Sweep Time", measurement.SweepTimeSetting);
        }
    }
}
