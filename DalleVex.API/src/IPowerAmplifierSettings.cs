using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// Power Amplifier Settings
    /// </summary>
    public interface IPowerAmplifierSettings
    {
        /// <summary>
        /// When enabled, the power amplifier output is turned ON. When disabled, the power amplifier output is turned OFF.
        /// </summary>
        PowerAmplifierOutput Output { get; set; }
        /// <summary>
        /// Get the latest fault status from each replaceable driver
        /// </summary>
        PowerAmpFaultStatus GetDriverFaultStatus { get; }
    }
}
