using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// One analyzer channel of an ASIO profile: the device channel mapped to it (null for none),
    /// whether the device offers that channel now (running state), and the scaling factor of the
    /// channel's samples.
    /// </summary>
    public class AsioMappedChannelKind : ContainerKind
    {
        public AsioMappedChannelKind(string name = "MappedChannel_0", int channel = 0)
            : base(name)
        {
            Channel = channel;
            DeviceChannelInfo = Add(new CustomKind<ChannelInfo>("DeviceChannelInfo"));
            ScalingFactor = Add(new DoubleKind("ScalingFactor", Unit.Ratio, 1, null, 0));
            DeviceChannelAvailable = AddTransient(new BoolKind("DeviceChannelAvailable"));
        }

        /// <summary>The analyzer channel (0 = Ch1).</summary>
        public int Channel { get; }

        public CustomKind<ChannelInfo> DeviceChannelInfo { get; }

        public DoubleKind ScalingFactor { get; }

        public BoolKind DeviceChannelAvailable { get; }
    }

    /// <summary>
    /// The analyzer channels of one direction (inputs or outputs) of an ASIO profile, in order,
    /// and the device channels mapped to them.
    /// </summary>
    public class AsioMappedChannelArrayKind : ContainerKind
    {
        /// <summary>How many analyzer channels a direction has.</summary>
        public const int MaxChannels = 16;

        private readonly AsioMappedChannelKind[] _channels;

        public AsioMappedChannelArrayKind(string name = "MappedChannels")
            : base(name)
        {
            _channels = Enumerable.Range(0, MaxChannels).Select(i => Add(new AsioMappedChannelKind("MappedChannel_" + i, i))).ToArray();
            foreach (AsioMappedChannelKind channel in _channels)
                channel.DeviceChannelInfo.ValueChanged += (s, e) => ChannelMapChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Raised after a commit that mapped a device channel to an analyzer channel or took one away.</summary>
        public event EventHandler ChannelMapChanged;

        public int Length => _channels.Length;

        public AsioMappedChannelKind this[int channel] => _channels[channel];

        /// <summary>How many device channels can be mapped.</summary>
        public int AllowedMapCount => _channels.Length;

        /// <summary>Maps the device channels to the analyzer channels in order (the rest get none), in one transaction.</summary>
        public void MapChannelChanges(List<ChannelInfo> mapped)
        {
            if (mapped.Count > AllowedMapCount)
                throw new ArgumentException("At most " + AllowedMapCount + " device channels can be mapped.", nameof(mapped));
            ChangeBatch.Commit(_channels.Select(c => new ScalarChange(c.DeviceChannelInfo, c.Channel < mapped.Count ? mapped[c.Channel] : null)).ToList());
        }

        /// <summary>The changes that mark which mapped channels the device offers.</summary>
        internal IEnumerable<StatebaseChange> MakeAvailabilityChanges(List<ChannelInfo> deviceChannels)
        {
            return _channels.Select(c => new ScalarChange(c.DeviceChannelAvailable,
                c.DeviceChannelInfo.Value != null && deviceChannels.Contains(c.DeviceChannelInfo.Value)));
        }
    }
}
