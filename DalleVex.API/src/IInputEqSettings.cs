namespace DalleVex.API
{
    // The da analyzer has objects representing individual differential and
    // single-ended analog connectors which are in a collection.
    // Using interface guarantees that all inheritors will have an identical set of signatures
    // Inheritance provides an extension point to the class

    /// <summary>
    /// Represents an input EQ settings object.
    /// </summary>
    public interface IInputEqSettings : IEqSettings
    {
        // EnabledOnChannels is only used by Balanced Output EQ, which is no longer supported.
        // EnableOnChannel(channel) is used by Balanced Output EQ, which is no longer supported. When an output stimulus is enabled for EQ, EQ is enabled on both channels.
        // Use InputEqSettingsCollection[index].MeasureChannel(channel) to enable EQ on ACT selected channel
        /// <summary>
        /// Get a value indicating whether EQ is to be applied on the channel.
        /// </summary>
        [System.Obsolete("This property is obsolete", true)]
        [DalleVex.API.Attributes.ObsoleteInVersion("4.6")]
        bool[]  EnabledOnChannels
        {
            // Marked obsolete with error set to true, so any use fails to compile; enable EQ per
            // channel through the collection's MeasureChannel instead.
            get;
        }
        /// <summary>
        /// Enable or disable applying EQ on a specific channel.
        /// </summary>
        /// <param name="ch">ch to enable EQ on</param>
        /// <param name="value">true to enable EQ on the ch</param>
        [System.Obsolete("This property is obsolete", true)]
        [DalleVex.API.Attributes.ObsoleteInVersion("4.6")]
        void EnableOnChannel(int ch, bool value);
    }
}
