/*
 * Wraps an IBluetoothAptxHdCodecSettings for COM clients, pairing sample-rate enable and query
 * calls with the shared codec members for type, name, priority, enabled state and moving up or
 * down. Each call goes straight to the wrapped object, and nothing is stored in this class.
 * BluetoothAptxHdSampleRate values reach the DalleVex.API enum by numeric cast, so a value with no
 * counterpart there is passed on unchanged.
 */
using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the Settings object for the Bluetooth APT-X HD Codec
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothAptxHdCodecSettings
{
	internal IBluetoothAptxHdCodecSettings Instance { get; }


	internal BluetoothAptxHdCodecSettings(IBluetoothAptxHdCodecSettings instance)
	{
		// BluetoothCodecSettings.AptxHd creates a fresh wrapper on every read, so two reads give
		// distinct objects that both forward to what the wrapped settings return.
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothAptxHdCodecSettings.EnableSampleRate"/>
	public void EnableSampleRate(BluetoothAptxHdSampleRate rate, bool enabled)
		=> Instance.EnableSampleRate((DalleVex.API.BluetoothAptxHdSampleRate)rate, enabled);

	/// <inheritdoc cref="IBluetoothAptxHdCodecSettings.IsSampleRateEnabled"/>
	public bool IsSampleRateEnabled(BluetoothAptxHdSampleRate rate)
		=> Instance.IsSampleRateEnabled((DalleVex.API.BluetoothAptxHdSampleRate)rate);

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
