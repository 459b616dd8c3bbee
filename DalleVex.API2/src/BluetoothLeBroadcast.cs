using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Class holding Bluetooth Low Energy Broadcast settings.
	/// Use the UnicastMusicConfig property to configure a Bluetooth LE Unicast streaming device.
	/// Use the BroadcastConfig property to configure a Bluetooth LE Broadcast streaming device.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothLeBroadcast
	{
		internal readonly IBluetoothLeBroadcast Instance;
		internal BluetoothLeBroadcast(IBluetoothLeBroadcast instance)
		{
			Instance = instance;
		}

        /// <summary>
        /// Turn public broadcast of presence on/off.
        /// </summary>
        public bool PublicBroadcast
        {
            get { return Instance.PublicBroadcast; }
            set { Instance.PublicBroadcast = value; }
        }

        /// <summary>
        /// Turn broadcast encryption on/off.
        /// <para>When encrypted is set to False, PublicBroadCast can also not be set to False.</para>
        /// </summary>
        public bool Encrypted
        {
            get { return Instance.Encrypted; }
            set { Instance.Encrypted = value; }
        }

        /// <summary>
        /// Identifier of the group of broadcast isochronous streams.
        /// </summary>
        public int Id
        {
            get { return Instance.Id; }
            set { Instance.Id = value; }
        }

        /// <summary>
        /// Code used to decrypt the stream, when Encrypted=True
        /// </summary>
        public string BroadcastCode
        {
            get { return Instance.BroadcastCode; }
            set { Instance.BroadcastCode = value; }
        }

        /// <summary>
        /// Codec sample rate.
        /// <para>For LC3, Lossless and LC3-1, this would be 16, 24 or 48 kHz</para>
        /// <para>For LC3-2 this would be 32 or 44.1 kHz.</para>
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
        /// Preset setting of location of the BLUETOOTH LE Isochronous stream with respect to bandwidth, power and block error rate (BLER) tolerance.
        /// </summary>
        public BleAudioQuality AudioQuality
        {
            get { return Instance.AudioQuality; }
            set { Instance.AudioQuality = value; }
        }

        /// <summary>
        /// Defines the auracast latency setting of the source device.
        /// </summary>
        public BleAuracastLatency LatencyProfile
        {
            get { return Instance.LatencyProfile; }
            set { Instance.LatencyProfile = value; }
        }

        /// <summary>
        /// Defines the total duration the source device must use to transmit audio.
        /// </summary>
        public int PresentationDelay
        {
            get { return Instance.PresentationDelay; }
            set { Instance.PresentationDelay = value; }
        }

        /// <summary>
        /// Gets or sets audio channel configuration.
        /// </summary>
        public BleAudioChannels AudioChannels
        {
            get { return Instance.AudioChannels; }
            set { Instance.AudioChannels = value; }
        }

        /// <summary>
        /// Gets a representation of the BAP QOS Set in non-readable format.
        /// </summary>
        public string QoSSet
        {
            get { return Instance.QoSSet; }
        }
	}
}
