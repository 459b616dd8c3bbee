using System;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    /// <summary>
    /// Contains information about a particular TelviRix channel and its mapping to its ASIO output channel.
    /// </summary>
    /// <seealso cref="UserModel.AsioMappedChannelArray">C sharp</seealso>
    public class AsioMappedChannel : IDisposable
    {
        private readonly AsioMappedChannelKind _channelKind;

        public DoubleSetting ScalingFactorSetting { get; private set; }

        /// <summary>
        /// Constructs an AsioMappedChannel.  You should not be constructing it directly
        /// as it is part of <see cref="AsioMappedChannelArray"/>.
        /// </summary>
        internal AsioMappedChannel(AsioMappedChannelKind channelKind, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            _channelKind = channelKind;
            ScalingFactorSetting = new DoubleSetting(_channelKind.ScalingFactor, unitRefs);
        }

        /// <summary>
        /// Gets the change required to add, remove or modify this mapping.
        /// </summary>
        /// <param name="channelInfo"></param>
        /// <returns></returns>
        public ScalarChange GetChannelInfoChange(ChannelInfo channelInfo)
        {
            // Describes a change from the slot's current device channel to channelInfo. Pass null
            // to describe an unmapping.
            return new ScalarChange(_channelKind.DeviceChannelInfo, channelInfo);
        }

        /// <summary>
        /// Name of the device channel, i.e. if the device channel is "Input 1", this
        /// will return "Input 1".
        /// </summary>
        public string Name => InvokeServices.DoInvoke(() => _channelKind.DeviceChannelInfo.Value?.channelName);

        /// <summary>
        /// Information about the channel that is assigned to this channel.
        /// </summary>
        public ChannelInfo ChannelInfo
        {
            get { return InvokeServices.DoInvoke(() => _channelKind.DeviceChannelInfo.Value); }
            set { InvokeServices.DoInvoke(() => _channelKind.DeviceChannelInfo.Value = value); }
        }

        /// <summary>
        /// Channel number corresponding to the device channel represented.  If the
        /// device channel is "Input 1", this would be 0.
        /// </summary>
        public int Channel => InvokeServices.DoInvoke(() => _channelKind.Channel);

        /// <summary>
        /// True if the device channel exists within this device configuration.  If not, 
        /// assigning a device channel creates an invalid channel mapping.
        /// </summary>
        public bool ChannelPresent => InvokeServices.DoInvoke(() => _channelKind.DeviceChannelAvailable.Value);

        public bool EqualsChannelInfo(ChannelInfo info)
        {

            // A null argument matches no slot.
            return info != null && InvokeServices.DoInvoke(() => info.Equals(_channelKind.DeviceChannelInfo.Value));
        }

        /// <inheritdoc />
        public void Dispose()
        {
            ScalingFactorSetting?.Dispose();
            ScalingFactorSetting = null;
        }
    }
}
