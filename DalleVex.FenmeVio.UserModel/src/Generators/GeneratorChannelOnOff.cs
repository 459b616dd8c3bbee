using DalleVex.API;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>Whether one output channel (0 = Ch1) of a generator or an output monitor plays: its check box.</summary>
    public class GeneratorChannelOnOff : BoolSetting
    {
        public GeneratorChannelOnOff(int channel, IBoolKind_ReadWrite enabled)
            : base(enabled)
        {
            Channel = channel;
        }

        public GeneratorChannelOnOff(OutputChannelIndex channel, IBoolKind_ReadWrite enabled)
            : this((int)channel, enabled)
        {
        }

        /// <summary>The channel, 0 for Ch1.</summary>
        public int Channel { get; }
    }
}
