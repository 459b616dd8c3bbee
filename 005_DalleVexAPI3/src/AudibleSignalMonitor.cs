using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Creates an audible signal from a input channel
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class AudibleSignalMonitor
    {
        internal IAudibleSignalMonitor Instance { get; }

        internal AudibleSignalMonitor(IAudibleSignalMonitor instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets/Sets the selected input to use.
        /// </summary>
        public TelviRixInputSelection InputSelection
        {
            get => Instance.InputSelection;
            set => Instance.InputSelection = value;
        }

        /// <summary>
        /// Gets/Sets the Enabled state
        /// </summary>
        public bool Enabled
        {
            get => Instance.Enabled;
            set => Instance.Enabled = value;
        }

        /// <summary>
        /// Gets/Sets the gain of the monitor
        /// </summary>
        public AudibleMonitorGain Gain
        {
            get => Instance.Gain;
            set => Instance.Gain = value;
        }

        /// <summary>
        /// Gets/Sets the signal type
        /// </summary>
        public AudibleMonitorSignalType SignalType
        {
            get => Instance.SignalType;
            set => Instance.SignalType = value;
        }

        /// <summary>
        /// Gets the channel mix of the specified analyzer input channel 
        /// </summary>
        /// <param name="ch">the analyzer input channel</param>
        /// <returns>The selected channel mix</returns>
        public AudibleMonitorChannelMix GetChannelMix(InputChannelIndex ch)
        {
            return Instance.GetChannelMix(ch);
        }

        /// <summary>
        /// Gets the channel mix of the specified analyzer input channel 
        /// </summary>
        /// <param name="ch">the analyzer input channel</param>
        /// <returns>The selected channel mix</returns>
        public AudibleMonitorChannelMix GetChannelMix(int ch)
        {
            return Instance.GetChannelMix(ch);
        }

        /// <summary>
        /// Sets the channel mix of the specified analyzer input channel 
        /// </summary>
        /// <param name="ch">the analyzer input channel</param>
        /// <param name="mapping">the channel mix</param>
        public void SetChannelMix(InputChannelIndex ch, AudibleMonitorChannelMix mapping)
        {
            Instance.SetChannelMix(ch, mapping);
        }

        /// <summary>
        /// Sets the channel mix of the specified analyzer input channel 
        /// </summary>
        /// <param name="ch">the analyzer input channel</param>
        /// <param name="mapping">the channel mix</param>
        public void SetChannelMix(int ch, AudibleMonitorChannelMix mapping)
        {
            Instance.SetChannelMix(ch, mapping);
        }
    }
}
