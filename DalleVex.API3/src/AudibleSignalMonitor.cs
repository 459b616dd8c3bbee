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
            get => (TelviRixInputSelection)Instance.InputSelection;
            set => Instance.InputSelection = (DalleVex.API.TelviRixInputSelection)value;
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
            get => (AudibleMonitorGain)Instance.Gain;
            set => Instance.Gain = (DalleVex.API.AudibleMonitorGain)value;
        }

        /// <summary>
        /// Gets/Sets the signal type
        /// </summary>
        public AudibleMonitorSignalType SignalType
        {
            get => (AudibleMonitorSignalType)Instance.SignalType;
            set => Instance.SignalType = (DalleVex.API.AudibleMonitorSignalType)value;
        }

        /// <summary>
        /// Gets the channel mix of the specified analyzer input channel 
        /// </summary>
        /// <param name="ch">the analyzer input channel</param>
        /// <returns>The selected channel mix</returns>
        public AudibleMonitorChannelMix GetChannelMix(InputChannelIndex ch)
        {
            return (AudibleMonitorChannelMix)Instance.GetChannelMix((DalleVex.API.InputChannelIndex)ch);
        }

        /// <summary>
        /// Gets the channel mix of the specified analyzer input channel 
        /// </summary>
        /// <param name="ch">the analyzer input channel</param>
        /// <returns>The selected channel mix</returns>
        public AudibleMonitorChannelMix GetChannelMix(int ch)
        {
            return (AudibleMonitorChannelMix)Instance.GetChannelMix(ch);
        }

        /// <summary>
        /// Sets the channel mix of the specified analyzer input channel 
        /// </summary>
        /// <param name="ch">the analyzer input channel</param>
        /// <param name="mapping">the channel mix</param>
        public void SetChannelMix(InputChannelIndex ch, AudibleMonitorChannelMix mapping)
        {
            Instance.SetChannelMix((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.AudibleMonitorChannelMix)mapping);
        }

        /// <summary>
        /// Sets the channel mix of the specified analyzer input channel 
        /// </summary>
        /// <param name="ch">the analyzer input channel</param>
        /// <param name="mapping">the channel mix</param>
        public void SetChannelMix(int ch, AudibleMonitorChannelMix mapping)
        {
            Instance.SetChannelMix(ch, (DalleVex.API.AudibleMonitorChannelMix)mapping);
        }
    }
}
