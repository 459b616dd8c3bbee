using System.CodeDom.Compiler;
using System.Windows.Forms;
namespace DalleVex.API
{
    /// <summary>
    /// Represents a burst generator.
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class BurstGenerator
    {
        internal readonly IBurstGenerator Instance;

        internal BurstGenerator(IBurstGenerator instance)
        {
            this.Instance = instance;
        }


        /// <summary>
        /// Gets or sets the signal type for the burst generator.
        /// </summary>
        public BurstSignalType SignalType
        {
            get
            {
                return this.Instance.SignalType;
            }
            set
            {
                this.Instance.SignalType = value;
            }
        }

        /// <summary>
        /// Gets the output levels of the burst generator.
        /// </summary>
        public GeneratorLevels Levels
        {
            get
            {
                return new GeneratorLevels(((IGenerator)this.Instance).Levels);
            }
        }

        /// <summary>
        /// Enables or disables the generator on the given channel
        /// </summary>
        /// <param name="ch">The channel to enable/disable the generator on</param>
        /// <param name="enabled">Flag for whether the generator should be enabled or disabled on the given channel</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            ((IGenerator)this.Instance).SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Enables or disables the generator on the given channel
        /// </summary>
        /// <param name="ch">The channel to enable/disable the generator on</param>
        /// <param name="enabled">Flag for whether the generator should be enabled or disabled on the given channel</param>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((IGenerator)this.Instance).SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Gets whether the generator is enabled on the given channel.
        /// </summary>
        /// <param name="ch">The channel to test whether the generator is enabled on</param>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return ((IGenerator)this.Instance).GetChannelEnabled(ch);
        }

        /// <summary>
        /// Gets whether the given generator channel is enabled.
        /// </summary>
        /// <param name="ch">The channel to test the status of</param>
        public bool GetChannelEnabled(int ch)
        {
            return ((IGenerator)this.Instance).GetChannelEnabled(ch);
        }
    }
}
