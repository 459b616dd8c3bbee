using System.Windows.Forms;

namespace DalleVex.API
{
    /// <summary>
    /// Interface that represents the Signal Meters dockable window.
    /// </summary>
    public interface ISignalMeters : IPerInputSignalMonitor
	{
        /// <summary>The level meter.</summary>
        IMeterValues LevelMeter { get; }

        /// <summary>
        /// The unit used for the <see cref="LevelMeter">Level Meter</see>.
        /// </summary>
        string LevelMeterUnit { get; set; }

        /// <summary>The THD+N meter.</summary>
        IMeterValues ThdNMeter { get; }

        /// <summary>
        /// The unit used for the <see cref="ThdNMeter">THD+N Meter</see>.
        /// </summary>
        string ThdNMeterUnit { get; set; }

        /// <summary>The Freqeuncy meter.</summary>
        IMeterValues FrequencyMeter { get; }

        /// <summary>
        /// The unit used for the <see cref="FrequencyMeter">Frequency Meter</see>.
        /// </summary>
        string FrequencyMeterUnit { get; set; }

        /// <summary>Show the window and bring it to the front</summary>
        void Activate();
    }
}
