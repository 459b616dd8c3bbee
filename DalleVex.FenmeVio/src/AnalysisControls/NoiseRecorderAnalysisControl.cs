using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel;

namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <summary>
    /// Noise recorder panel: sweep time, reading rate, analog input bandwidth, the input filters
    /// and where the acquired audio is saved.
    /// </summary>
    internal class NoiseRecorderAnalysisControl : SettingsTableControl
    {
        public NoiseRecorderAnalysisControl()
        {
            Name = "NoiseRecorderAnalysisControl";
        }

        /// <summary>
        /// Binds the rows to the measurement and its input filters until Disconnect.
        /// </summary>
        public void Connect(NoiseRecorderMeasurement measurement, InputFiltersSettingsContainer inputFilters)
        {
            AddSetting("Sweep Time", measurement.SweepTime);
            AddSetting("Reading Rate", measurement.ReadingRateSetting);
            AddSetting("Bandwidth", measurement.AnalogInputBandwidthSetting, EventBindings.Type.Visible);
            // The filters come from the UI model; a model without them shows no filter rows.
            if (inputFilters != null)
            {
                var filters = new InputFiltersControl();
                filters.Connect(inputFilters);
                AddRow(null, filters);
            }
            if (measurement.RecordSettings != null)
                AddRecordSettings(measurement.RecordSettings);
        }
    }
}
