/*
 * Wraps an IBluetoothLeBroadcast for COM clients. It exposes broadcast options such as the public
 * and encrypted flags, ID, broadcast code, sample rate, frame duration, audio quality, latency
 * profile, presentation delay and channel layout, plus a read-only QoSSet string. Every member
 * forwards to the wrapped object on each access, with no caching or validation. Enum-typed
 * settings convert by numeric cast between the API3 enums and the DalleVex.API enums of the same
 * names, so each pair must keep matching underlying values.
 */
using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the Settings object for the Bluetooth LE Broadcast Source
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothLeBroadcast
{
	internal IBluetoothLeBroadcast Instance { get; }


	internal BluetoothLeBroadcast(IBluetoothLeBroadcast instance)
	{
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothLeBroadcast.PublicBroadcast"/>
	public bool PublicBroadcast
	{
		get { return Instance.PublicBroadcast; }
		set { Instance.PublicBroadcast = value; }
	}

	/// <inheritdoc cref="IBluetoothLeBroadcast.Encrypted"/>
	public bool Encrypted
	{
		get { return Instance.Encrypted; }
		set { Instance.Encrypted = value; }
	}

	/// <inheritdoc cref="IBluetoothLeBroadcast.Id"/>
	public int Id
	{
		get { return Instance.Id; }
		set { Instance.Id = value; }
	}

	/// <inheritdoc cref="IBluetoothLeBroadcast.BroadcastCode"/>
	public string BroadcastCode
	{
		// The code string is forwarded as given, and no length or format is checked here.
		get { return Instance.BroadcastCode; }
		set { Instance.BroadcastCode = value; }
	}

	/// <inheritdoc cref="IBluetoothLeBroadcast.SampleRate"/>
	public BleSampleRate SampleRate
	{
		get { return (BleSampleRate)Instance.SampleRate; }
		set { Instance.SampleRate = (DalleVex.API.BleSampleRate)value; }
	}

	/// <inheritdoc cref="IBluetoothLeBroadcast.FrameDuration"/>
	public BleFrameDuration FrameDuration
	{
		get { return (BleFrameDuration)Instance.FrameDuration; }
		set { Instance.FrameDuration = (DalleVex.API.BleFrameDuration)value; }
	}

	/// <inheritdoc cref="IBluetoothLeBroadcast.AudioQuality"/>
	public BleAudioQuality AudioQuality
	{
		get { return (BleAudioQuality)Instance.AudioQuality; }
		set { Instance.AudioQuality = (DalleVex.API.BleAudioQuality)value; }
	}

	/// <inheritdoc cref="IBluetoothLeBroadcast.LatencyProfile"/>
	public BleAuracastLatency LatencyProfile
	{
		get { return (BleAuracastLatency)Instance.LatencyProfile; }
		set { Instance.LatencyProfile = (DalleVex.API.BleAuracastLatency)value; }
	}

	/// <inheritdoc cref="IBluetoothLeBroadcast.PresentationDelay"/>
	public int PresentationDelay
	{
		// Passed through as a raw int, with no range check.
		get { return Instance.PresentationDelay; }
		set { Instance.PresentationDelay = value; }
	}

	/// <inheritdoc cref="IBluetoothLeBroadcast.AudioChannels"/>
	public BleAudioChannels AudioChannels
	{
		get { return (BleAudioChannels)Instance.AudioChannels; }
		set { Instance.AudioChannels = (DalleVex.API.BleAudioChannels)value; }
	}

	/// <inheritdoc cref="IBluetoothLeBroadcast.QoSSet"/>
	public string QoSSet
	{
		// QoSSet has no setter, so COM clients can only read it.
		get { return Instance.QoSSet; }
	}
}
