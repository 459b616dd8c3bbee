/*
 * Wraps an IBluetoothAacCodecSettings for COM clients, offering the AAC-specific options (variable
 * bit rate and per-MPEG-version enablement) plus the shared codec members for type, name,
 * priority, enabled state and moving the codec up or down. Every member forwards directly to the
 * wrapped object. The two MPEG methods convert BluetoothAacMpegVersion by numeric cast into the
 * DalleVex.API enum of the same name, so the two enums must share underlying values.
 */
using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the Settings object for the Bluetooth AAC Codec
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothAacCodecSettings
{
	internal IBluetoothAacCodecSettings Instance { get; }


	internal BluetoothAacCodecSettings(IBluetoothAacCodecSettings instance)
	{
		// The constructor is internal, so only code in this assembly can create the wrapper.
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothAacCodecSettings.VariableBitRate"/>
	public bool VariableBitRate
	{
		get { return Instance.VariableBitRate; }
		set { Instance.VariableBitRate = value; }
	}

	/// <inheritdoc cref="IBluetoothAacCodecSettings.EnableMpegVersion"/>
	public void EnableMpegVersion(BluetoothAacMpegVersion mpeg, bool enabled)
		=> Instance.EnableMpegVersion((DalleVex.API.BluetoothAacMpegVersion)mpeg, enabled);

	/// <inheritdoc cref="IBluetoothAacCodecSettings.IsMpegVersionEnabled"/>
	public bool IsMpegVersionEnabled(BluetoothAacMpegVersion mpeg)
		=> Instance.IsMpegVersionEnabled((DalleVex.API.BluetoothAacMpegVersion)mpeg);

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
		// Priority is passed through as given; any range or ordering rules belong to the wrapped
		// object, and this class neither keeps nor checks the value.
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
