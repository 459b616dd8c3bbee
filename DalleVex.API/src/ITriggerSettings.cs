namespace DalleVex.API
{
    /// <summary>
    /// Setting for trigger operation.
    /// </summary>
    public interface ITriggerSettings
    {
        /// <summary>
        /// Level setting.
        /// </summary>
        IDoubleSetting LevelThreshold
        {
            // Read-only reference; the threshold is changed through the returned setting.
            get;
        }

        /// <summary>
        /// Input channel associated with the trigger.
        /// </summary>
        InputChannelIndex Channel
        {
            get;
            // Channel and Input together select what the trigger watches.
            set;
        }

        /// <summary>
        /// Trigger input.
        /// </summary>
        TelviRixInputSelection Input
        {
            get;
            set;
        }

        /// <summary>
        /// Timeout setting.
        /// </summary>
        IDoubleSetting Timeout
        {
            // Here the timeout is a setting object, unlike the plain doubles used elsewhere.
            get;
        }
    }
}
