using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// Windows audio output settings.  Inherits from <see cref="IWindowsAudioSettings"/>.
    /// </summary>
    public interface IWindowsAudioOutputSettings : IWindowsAudioSettings
    {
        /// <summary>
        /// Scaling mode for the output.
        /// </summary>
        WindowsAudioScalingMode OutputScalingMode
        {
            get;
            // The scaling mode decides how AnalogOutputScalingFactor is applied.
            set;
        }

        /// <summary>
        /// Analog output scaling factor.
        /// </summary>
        IDoubleSetting AnalogOutputScalingFactor
        {
            // Read-only reference; the factor is changed through the returned setting.
            get;
        }

        /// <summary>
        /// Enable/Disable dithering.
        /// </summary>
        bool Dither
        {
            get;
            // A plain flag, independent of scaling.
            set;
        }
    }
}
