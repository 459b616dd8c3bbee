/*
 * Wraps one IBluetoothPacketSettings instance. BluetoothSettings hands out two of these, for eSCO
 * and for mSBC, each over a different underlying object. Latency is a plain int, while
 * retransmission effort and packet types cross by enum cast.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Access to settings for specified packet group (eSCO or mSBC).
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class BluetoothPacketSettings
	{
		internal BluetoothPacketSettings(IBluetoothPacketSettings instance)
		{
			Instance = instance;
		}

		internal IBluetoothPacketSettings Instance { get; }

		public int Latency
		{
			get { return Instance.Latency; }
			set { Instance.Latency = value; }
		}
		public BluetoothRetransmissionEffort Retransmission
		{
			get { return (BluetoothRetransmissionEffort)Instance.Retransmission; }
			// The cast maps by number, so both BluetoothRetransmissionEffort enums must keep
			// identical values.
			set { Instance.Retransmission = (DalleVex.API.BluetoothRetransmissionEffort)value; }
		}
		public bool GetPacketTypeEnabled(BluetoothPacketType packetType)
		{
			return Instance.GetPacketTypeEnabled((DalleVex.API.BluetoothPacketType)packetType);
		}
		/// <summary>
		/// Each call toggles a single packet type, so enabling several types takes one call per
		/// type.
		/// </summary>
		public void SetPacketTypeEnabled(BluetoothPacketType packetType, bool enabled)
		{
			Instance.SetPacketTypeEnabled((DalleVex.API.BluetoothPacketType)packetType, enabled);
		}
	}
}
