using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// The generator used by the PESQ Average measurement.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class PesqAverageGenerator
    {
        /// <summary>
        /// Every generator member forwards to this interface, which is set only by the constructor.
        /// </summary>
        internal IPesqAverageGenerator Instance { get; }

        /// <summary>
        /// The constructor is internal, so clients only get this generator from code in this
        /// assembly. A null instance is not rejected here.
        /// </summary>
        internal PesqAverageGenerator(IPesqAverageGenerator instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Access all generator levels via this property.
        /// </summary>
        public GeneratorLevels Levels
        {
            get
            {
                // Each read of Levels builds a new GeneratorLevels wrapper around the same
                // underlying levels.
                return new GeneratorLevels(Instance.Levels);
            }
        }

        /// <summary>
        /// Enables or disables a specific channel on the generator.
        /// </summary>
        /// <param name="ch">The output channel to set. For multiple channels, use an And operation, e.g.: SetChannelEnabled(OutputChannelIndex.Ch1 And OutputChannelIndex.Ch2, True)</param>
        /// <param name="enabled">If true, enables the channel. If false, disables the channel.</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        /// <summary>
        /// Enables or disables a specific channel on the generator.
        /// </summary>
        /// <param name="ch">The output channel to set. For multiple channels, use an And operation, e.g.: SetChannelEnabled(OutputChannelIndex.Ch1 And OutputChannelIndex.Ch2, True)</param>
        /// <param name="enabled">If true, enables the channel. If false, disables the channel.</param>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            // The int overload passes the channel number through without conversion or range
            // checks.
            Instance.SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Gets whether a channel on the generator is enabled.
        /// </summary>
        /// <param name="ch">The output channel to set.</param>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <summary>
        /// Gets whether a channel on the generator is enabled.
        /// </summary>
        /// <param name="ch">The output channel to set.</param>
        public bool GetChannelEnabled(int ch)
        {
            return Instance.GetChannelEnabled(ch);
        }
    }
}
