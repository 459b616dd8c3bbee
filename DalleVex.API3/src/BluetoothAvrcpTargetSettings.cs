/*
 * Wraps an IBluetoothAvrcpTargetSettings for COM clients. Unlike the controller settings, playback
 * status can be set here, alongside absolute volume and the ApplyGeneratorSettings flag, while
 * Enabled and Version mirror the AVRCP base settings. All reads and writes go straight to the
 * wrapped object, with enums converted by numeric cast.
 */
using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the BluetoothAvrcpTargetSettings source
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothAvrcpTargetSettings
{
	internal IBluetoothAvrcpTargetSettings Instance { get; }


	internal BluetoothAvrcpTargetSettings(IBluetoothAvrcpTargetSettings instance)
	{
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothAvrcpTargetSettings.PlaybackStatus"/>
	public BluetoothAvrcpPlaybackStatus PlaybackStatus
	{
		get { return (BluetoothAvrcpPlaybackStatus)Instance.PlaybackStatus; }
		// Setting converts the API3 BluetoothAvrcpPlaybackStatus to the API enum by number, so
		// both enums must list the same values.
		set { Instance.PlaybackStatus = (DalleVex.API.BluetoothAvrcpPlaybackStatus)value; }
	}

	/// <inheritdoc cref="IBluetoothAvrcpTargetSettings.AbsoluteVolume"/>
	public int AbsoluteVolume
	{
		get { return Instance.AbsoluteVolume; }
		set { Instance.AbsoluteVolume = value; }
	}

	/// <inheritdoc cref="IBluetoothAvrcpTargetSettings.ApplyGeneratorSettings"/>
	public bool ApplyGeneratorSettings
	{
		get { return Instance.ApplyGeneratorSettings; }
		set { Instance.ApplyGeneratorSettings = value; }
	}

	#region IBluetoothAvrcpSettingsBase proxy members

	/// <inheritdoc cref="IBluetoothAvrcpSettingsBase.Enabled"/>
	public bool Enabled
	{
		get { return Instance.Enabled; }
		set { Instance.Enabled = value; }
	}

	/// <inheritdoc cref="IBluetoothAvrcpSettingsBase.Version"/>
	public BluetoothAvrcpVersion Version
	{
		get { return (BluetoothAvrcpVersion)Instance.Version; }
		set { Instance.Version = (DalleVex.API.BluetoothAvrcpVersion)value; }
	}
	#endregion IBluetoothAvrcpSettingsBase proxy members
}
