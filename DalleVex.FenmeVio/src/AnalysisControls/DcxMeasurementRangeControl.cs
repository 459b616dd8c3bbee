using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <summary>
    /// Range and reading rate of the DCX meter for the DCX resistance and DC level measurements.
    /// </summary>
    internal class DcxMeasurementRangeControl : SettingsTableControl
    {
        public DcxMeasurementRangeControl()
        {
            Name = "DcxMeasurementRangeControl";
        }

        /// <summary>
        /// Binds the rows to the ohms range and the rate until Disconnect.
        /// </summary>
        public void Connect(ResistanceDcxMeasurement measurement)
        {
            AddSetting("Range", measurement.RangeSetting);
            AddSetting("Rate", measurement.RateSetting);
        }

        /// <summary>
        /// Binds the rows to the volts range and the rate until Disconnect.
        /// </summary>
        public void Connect(DcLevelDcxMeasurement measurement)
        {
            AddSetting("Range", measurement.RangeSetting);
            AddSetting("Rate", measurement.RateSetting);
        }
    }
}
