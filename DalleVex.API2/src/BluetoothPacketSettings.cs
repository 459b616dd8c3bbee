using System.CodeDom.Compiler;
using System.Windows.Forms;
namespace DalleVex.API
{
    /// <summary>
    /// Represents the Bluetooth packet settings
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class BluetoothPacketSettings
    {
        internal readonly IBluetoothPacketSettings Instance;

        internal BluetoothPacketSettings(IBluetoothPacketSettings instance)
        {
            this.Instance = instance;
        }


        /// <summary>
        /// Sets or gets the desired packet latency in milliseconds
        /// </summary>
        public int Latency
        {
            get
            {
                return this.Instance.Latency;
            }
            set
            {
                this.Instance.Latency = value;
            }
        }

        /// <summary>
        /// Sets or gets the desired retransmission effort level
        /// </summary>
        public BluetoothRetransmissionEffort Retransmission
        {
            get
            {
                return this.Instance.Retransmission;
            }
            set
            {
                this.Instance.Retransmission = value;
            }
        }

        /// <summary>
        /// Returns true if the given packet type is enabled, and false otherwise
        /// </summary>
        /// <param name="packetType">The packet type to query</param>
        public bool GetPacketTypeEnabled(BluetoothPacketType packetType)
        {
            return this.Instance.GetPacketTypeEnabled(packetType);
        }

        /// <summary>
        /// Sets whether the given packet type as enabled or not
        /// </summary>
        /// <param name="packetType">The packet type to configure</param>
        /// <param name="enabled">True to enable the packet type, or false to disable it</param>
        public void SetPacketTypeEnabled(BluetoothPacketType packetType, bool enabled)
        {
            this.Instance.SetPacketTypeEnabled(packetType, enabled);
        }
    }
}
