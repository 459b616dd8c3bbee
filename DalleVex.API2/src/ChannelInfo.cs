using System.CodeDom.Compiler;
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
namespace DalleVex.API
{
    /// <summary>
    /// Represents info about an ASIO input or output channel
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ChannelInfo
    {
        internal readonly IChannelInfo Instance;

        internal ChannelInfo(IChannelInfo instance)
        {
            this.Instance = instance;
        }


        /// <summary>
        /// Gets the name of the channel
        /// </summary>
        public string Name
        {
            get
            {
                return this.Instance.Name;
            }
        }

        /// <summary>
        /// Gets the channel number (0-based) in the ASIO driver
        /// </summary>
        public int Channel
        {
            get
            {
                return this.Instance.Channel;
            }
        }

        /// <summary>
        /// Gets the group number (0-based) for the channel.
        /// All Analog connector channels are part of the same group, and each DIO port has a different group number.
        /// </summary>
        public int Group
        {
            get
            {
                return this.Instance.Group;
            }
        }

        /// <summary>
        /// Gets a Boolean value that indicates if the channel is an input (true) or output (false)
        /// </summary>
        public bool IsInput
        {
            get
            {
                return this.Instance.IsInput;
            }
        }

        /// <summary>
        /// Gets the sample type of the channel
        /// </summary>
        public AsioSampleType SampleType
        {
            get
            {
                return this.Instance.SampleType;
            }
        }
    }
}
