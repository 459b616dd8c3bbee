using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The limits of a meter, channel by channel, for every channel a meter can show.</summary>
    public class MeterChannelsKind : ContainerKind, IArrayLookupKind<MeterChannelKind>
    {
        /// <summary>The most channels a meter shows.</summary>
        public const int MaxChannels = 16;

        private readonly MeterChannelKind[] _channels = new MeterChannelKind[MaxChannels];

        public MeterChannelsKind(Unit unit, IEnumKind_ReadWrite<Unit> displayUnit)
            : base("MeterChannels")
        {
            for (int i = 0; i < MaxChannels; i++)
                _channels[i] = Add(new MeterChannelKind("Channel" + i, unit, displayUnit));
        }

        public int Length
        {
            get { return _channels.Length; }
        }

        public MeterChannelKind this[int channel]
        {
            get { return _channels[channel]; }
        }
    }
}
