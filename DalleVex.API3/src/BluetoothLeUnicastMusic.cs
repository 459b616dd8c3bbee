/*
 * Wraps IBluetoothLeUnicastMusic, converting sample rate, frame duration and latency between the
 * API3 and API enum types by numeric cast. QoSSet is read-only and forwarded as it is.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Access to settings for Bluetooth LE Unicast Music module.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class BluetoothLeUnicastMusic
	{
		internal BluetoothLeUnicastMusic(IBluetoothLeUnicastMusic instance)
		{
			Instance = instance;
		}

		internal IBluetoothLeUnicastMusic Instance { get; }

		public BleSampleRate SampleRate
		{
			get { return (BleSampleRate)Instance.SampleRate; }
			// An undefined enum value is not rejected here; the cast hands its raw number to the
			// underlying setter.
			set { Instance.SampleRate = (DalleVex.API.BleSampleRate)value; }
		}
		public BleFrameDuration FrameDuration
		{
			get { return (BleFrameDuration)Instance.FrameDuration; }
			set { Instance.FrameDuration = (DalleVex.API.BleFrameDuration)value; }
		}
		public BleUCastMusicLatency Latency
		{
			get { return (BleUCastMusicLatency)Instance.Latency; }
			set { Instance.Latency = (DalleVex.API.BleUCastMusicLatency)value; }
		}
		/// <summary>
		/// This wrapper has no setter, so the QoS set string can be read but not changed through
		/// it.
		/// </summary>
		public string QoSSet => Instance.QoSSet;
	}
}
