using System;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
    /// <summary>
    /// Class to represent bluetooth Packet Types and Retransmissions and Packet Latency
    /// </summary>
    public class BluetoothPacketSettings : MarshalByRefObject, IBluetoothPacketSettings, IDisposable
    {
        /// <summary>
        /// Gets or sets the latency Setting.
        /// </summary>
        /// <value>
        /// The latency Setting.
        /// </value>
        public IntSetting LatencySetting { get; private set; }

        /// <summary>
        /// Gets or sets the retransmission setting.
        /// </summary>
        /// <value>
        /// The retransmission Setting.
        /// </value>
        public EnumSetting<BluetoothRetransmissionEffort> RetransmissionSetting { get; private set; }

        /// <summary>
        /// Gets or sets the packet setting.
        /// </summary>
        /// <value>
        /// The packet Setting.
        /// </value>
        public IntSetting PacketSetting { get; private set; }

        /// <summary>
        /// Constructor for Packets settings
        /// </summary>
        /// <param name="latency">latency Setting</param>
        /// <param name="retx">retransmission settings</param>
        /// <param name="packets">enabled packetTypes settings</param>
        public BluetoothPacketSettings(IIntKind_ReadWrite latency, IEnumKind_ReadWrite<BluetoothRetransmissionEffort> retx, IIntKind_ReadWrite packets)
        {
            // Latency uses a subclass so that -1 reads and writes as the localized no-preference
            // text.
            LatencySetting = new BluetoothLatencySetting(latency);
            // No second argument is supplied for the retransmission setting.
            RetransmissionSetting = new EnumSetting<BluetoothRetransmissionEffort>(retx, null);
            PacketSetting = new IntSetting(packets);
        }

        /// <summary>
        /// Latency
        /// </summary>
        public int Latency
        {
            get
            {
                return LatencySetting.Value;
            }
            set
            {
                LatencySetting.Value = value;
            }
        }

        /// <summary>
        /// Retransmission
        /// </summary>
        public BluetoothRetransmissionEffort Retransmission
        {
            get
            {
                return RetransmissionSetting.Value;
            }
            set
            {
                RetransmissionSetting.Value = value;
            }
        }

        /// <summary>
        /// Gets if the packet is supported
        /// </summary>
        /// <param name="packetType">packet type</param>
        /// <returns>True if enabled</returns>
        public bool GetPacketTypeEnabled(BluetoothPacketType packetType)
        {
            return InvokeServices.DoInvoke(() =>
                                               {
                                                   // A type counts as enabled only when all of its flag
                                                   // bits are set, so a multi-bit flag with one bit set
                                                   // reads as disabled.
                                                   return (PacketSetting.Value &
                                                           packetType.ToFlagValue()) ==
                                                          packetType.ToFlagValue();
                                               });
        }

        /// <summary>
        /// Sets if the packet should be supported
        /// </summary>
        /// <param name="packetType">packet type</param>
        /// <param name="enabled">True if enabled</param>
        public void SetPacketTypeEnabled(BluetoothPacketType packetType, bool enabled)
        {
            InvokeServices.DoInvoke(() =>
            {
                if (enabled)
                {
                    // Setting or clearing one type leaves the other types' bits as they were; each
                    // is a read-modify-write of the whole mask.
                    PacketSetting.Value |= packetType.ToFlagValue();
                }
                else
                {
                    // Clearing uses the complement of the flag, for example mask 0b0110 with flag
                    // 0b0010 gives 0b0100.
                    PacketSetting.Value &= ~packetType.ToFlagValue();
                }
            });
        }

        private class BluetoothLatencySetting : IntSetting
        {
            public BluetoothLatencySetting(IIntKind_ReadWrite var)
                : base(var)
            {
            }

            public override string Text
            {
                get
                {
                    // -1 is the sentinel for no preference and is shown as the resource text
                    // instead of the number.
                    if (Value == -1)
                    {
                        return Properties.UserModelResources.NoPreference;
                    }
                    else
                    {
                        return base.Text;
                    }
                }
                set
                {
                    // The match ignores case using the invariant culture, so any casing of the
                    // no-preference text stores -1; any other text goes to the normal integer
                    // parsing.
                    if (string.Compare(value, Properties.UserModelResources.NoPreference, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        Value = -1;
                    }
                    else
                    {
                        base.Text = value;
                    }
                }
            }
        }


        #region IDisposable Members

        /// <summary>
        /// Cleanup
        /// </summary>
        public void Dispose()
        {
            // Each setting is disposed and then set to null, so calling Dispose a second time
            // throws a NullReferenceException, as does any property use after disposal.
            LatencySetting.Dispose();
            LatencySetting = null;
            RetransmissionSetting.Dispose();
            RetransmissionSetting = null;
            PacketSetting.Dispose();
            PacketSetting = null;
        }

        #endregion IDisposable Members
    }
}
