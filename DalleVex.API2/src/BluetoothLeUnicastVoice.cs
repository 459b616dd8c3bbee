using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Class holding Bluetooth Low Energy Unicast Voice settings. 
	/// Use the UnicastVoiceConfig property to configure a Bluetooth LE Unicast streaming device.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothLeUnicastVoice
	{
		internal readonly IBluetoothLeUnicastVoice Instance;
		internal BluetoothLeUnicastVoice(IBluetoothLeUnicastVoice instance)
		{
			Instance = instance;
		}

        /// <summary>
        /// Codec sample rate per packet.
        /// </summary>
        public BleSampleRate SampleRate
        {
            get { return Instance.SampleRate; }
            set { Instance.SampleRate = value; }
        }

        /// <summary>
        /// The codec's frame duration.
        /// </summary>
        public BleFrameDuration FrameDuration
        {
            get { return Instance.FrameDuration; }
            set { Instance.FrameDuration = value; }
        }

        /// <summary>
        /// Gets a representation of the BAP QOS Set in non-readable format.
        /// </summary>
        public string QosSet
        {
            get { return Instance.QosSet; }
        }
	}
}
