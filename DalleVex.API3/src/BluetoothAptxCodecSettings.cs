/*
 * Wraps an IBluetoothAptxCodecSettings for COM clients, exposing per-sample-rate enablement and
 * the shared codec members (type, name, priority, enabled, move up or down). All members forward
 * straight to the wrapped object. Sample rates cross by numeric cast from BluetoothAptxSampleRate
 * to the DalleVex.API enum of the same name, so the two enums must share underlying values.
 */
using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the Settings object for the Bluetooth APT-X Codec
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothAptxCodecSettings
{
	internal IBluetoothAptxCodecSettings Instance { get; }


	internal BluetoothAptxCodecSettings(IBluetoothAptxCodecSettings instance)
	{
		// The constructor is internal; COM clients reach this object through accessors such as
		// BluetoothCodecSettings.Aptx, which builds a new wrapper on each read.
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothAptxCodecSettings.EnableSampleRate"/>
	public void EnableSampleRate(BluetoothAptxSampleRate rate, bool enabled)
		=> Instance.EnableSampleRate((DalleVex.API.BluetoothAptxSampleRate)rate, enabled);

	/// <inheritdoc cref="IBluetoothAptxCodecSettings.IsSampleRateEnabled"/>
	public bool IsSampleRateEnabled(BluetoothAptxSampleRate rate)
		=> Instance.IsSampleRateEnabled((DalleVex.API.BluetoothAptxSampleRate)rate);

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
