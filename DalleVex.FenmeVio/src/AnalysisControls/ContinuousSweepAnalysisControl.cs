using DalleVex.API;
using DalleVex.FenmeVio.Controls;

namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <summary>
    /// Continuous (chirp) sweep panel: the channel delay, where the measurement has one, and the
    /// acquisition time added after the sweep.
    /// </summary>
    internal class ContinuousSweepAnalysisControl : SettingsTableControl
    {
        public ContinuousSweepAnalysisControl()
        {
            Name = "ContinuousSweepAnalysisControl";
        }

        /// <summary>
        /// Binds the rows until Disconnect; a null setting gets no row.
        /// </summary>
        public void Connect(IDoubleSetting channelDelay, IDoubleSetting additionalAcquisitionTime)
        {
            if (channelDelay != null)
                AddSetting("Channel Delay", channelDelay, EventBindings.Type.Visible);
            if (additionalAcquisitionTime != null)
                AddSetting("Additional Acq. Time", additionalAcquisitionTime, EventBindings.Type.Visible);
        }
    }
}
