/*
 * Wraps IBluetoothLeUnicastVoice with the same sample rate and frame duration members as the
 * unicast music wrapper but no latency. The read-only property here is spelled QosSet, not QoSSet,
 * matching its own underlying interface.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Access to settings for Bluetooth LE Unicast Voice module.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class BluetoothLeUnicastVoice
	{
		internal BluetoothLeUnicastVoice(IBluetoothLeUnicastVoice instance)
		{
			Instance = instance;
		}

		internal IBluetoothLeUnicastVoice Instance { get; }

		public BleSampleRate SampleRate
		{
			get { return (BleSampleRate)Instance.SampleRate; }
			set { Instance.SampleRate = (DalleVex.API.BleSampleRate)value; }
		}
		public BleFrameDuration FrameDuration
		{
			get { return (BleFrameDuration)Instance.FrameDuration; }
			set { Instance.FrameDuration = (DalleVex.API.BleFrameDuration)value; }
		}
		/// <summary>
		/// The string is returned directly from the underlying object with no copy or formatting
		/// step.
		/// </summary>
		public string QosSet => Instance.QosSet;
	}
}
