/*
 * Wraps an IBluetoothAptxLowLatencyCodecSettings for COM clients, providing sample-rate enablement
 * for this codec along with the shared codec members: type, name, priority, enabled flag, and
 * moving the codec up or down. Every member forwards to the wrapped object on each call, with no
 * caching or validation here. The sample-rate methods cast BluetoothAptxLowLatencySampleRate
 * numerically to its DalleVex.API counterpart, so both enums must keep matching values.
 */
using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the Settings object for the Bluetooth APT-X Low Latency Codec
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothAptxLowLatencyCodecSettings
{
	internal IBluetoothAptxLowLatencyCodecSettings Instance { get; }


	internal BluetoothAptxLowLatencyCodecSettings(IBluetoothAptxLowLatencyCodecSettings instance)
	{
		// Instances are made inside this assembly, for example by
		// BluetoothCodecSettings.AptxLowLatency, which wraps whatever the underlying settings
		// return at that moment.
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothAptxLowLatencyCodecSettings.EnableSampleRate"/>
	public void EnableSampleRate(BluetoothAptxLowLatencySampleRate rate, bool enabled)
		=> Instance.EnableSampleRate((DalleVex.API.BluetoothAptxLowLatencySampleRate)rate, enabled);

	/// <inheritdoc cref="IBluetoothAptxLowLatencyCodecSettings.IsSampleRateEnabled"/>
	public bool IsSampleRateEnabled(BluetoothAptxLowLatencySampleRate rate)
		=> Instance.IsSampleRateEnabled((DalleVex.API.BluetoothAptxLowLatencySampleRate)rate);

	#region IBluetoothCodecSettingsBase proxy members

	/// <inheritdoc cref="IBluetoothCodecSettingsBase.CodecType"/>
	public BluetoothA2dpCodec CodecType
		=> (BluetoothA2dpCodec)Instance.CodecType;

	/// <inheritdoc cref="IBluetoothCodecSettingsBase.Name"/>
	public string Name
		=> Instance.Name;

	/// <inheritdoc cref="IBluetoothCodecSettingsBase.Priority"/>
	public int Priority
	{
		get { return Instance.Priority; }
		set { Instance.Priority = value; }
	}

	/// <inheritdoc cref="IBluetoothCodecSettingsBase.Enabled"/>
	public bool Enabled
	{
		get { return Instance.Enabled; }
		set { Instance.Enabled = value; }
	}

	/// <inheritdoc cref="IBluetoothCodecSettingsBase.MoveUp"/>
	public void MoveUp()
		=> Instance.MoveUp();

	/// <inheritdoc cref="IBluetoothCodecSettingsBase.MoveDown"/>
	public void MoveDown()
		=> Instance.MoveDown();

	#endregion IBluetoothCodecSettingsBase proxy members
}
