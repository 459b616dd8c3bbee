/*
 * Wraps an IBluetoothAvrcpControllerSettings for COM clients. Playback status, playback position
 * and the rewind and fast-forward pressed flags are read-only here, absolute volume is read-write,
 * and SendCommand passes a BluetoothAvrcpCommand to the wrapped object by numeric enum cast.
 * Enabled and Version repeat the members of BluetoothAvrcpSettingsBase by forwarding to the same
 * wrapped instance rather than going through that class.
 */
using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the BluetoothAvrcpControllerSettings source
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothAvrcpControllerSettings
{
	internal IBluetoothAvrcpControllerSettings Instance { get; }

	internal BluetoothAvrcpControllerSettings(IBluetoothAvrcpControllerSettings instance)
	{
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothAvrcpControllerSettings.PlaybackStatus"/>
	public BluetoothAvrcpPlaybackStatus PlaybackStatus => (BluetoothAvrcpPlaybackStatus)Instance.PlaybackStatus;

	/// <inheritdoc cref="IBluetoothAvrcpControllerSettings.PlaybackPosition"/>
	public int PlaybackPosition => Instance.PlaybackPosition;

	/// <inheritdoc cref="IBluetoothAvrcpControllerSettings.AbsoluteVolume"/>
	public int AbsoluteVolume
	{
		// The value is forwarded without any range check in this class.
		get { return Instance.AbsoluteVolume; }
		set { Instance.AbsoluteVolume = value; }
	}

	/// <inheritdoc cref="IBluetoothAvrcpControllerSettings.IsRewindPressed"/>
	public bool IsRewindPressed => Instance.IsRewindPressed;

	/// <inheritdoc cref="IBluetoothAvrcpControllerSettings.IsFastForwardPressed"/>
	public bool IsFastForwardPressed => Instance.IsFastForwardPressed;

	/// <inheritdoc cref="IBluetoothAvrcpControllerSettings.SendCommand"/>
	public void SendCommand(BluetoothAvrcpCommand command)
		=> Instance.SendCommand((DalleVex.API.BluetoothAvrcpCommand)command);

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
		// Version converts in both directions by numeric cast between the API3 and API
		// BluetoothAvrcpVersion enums.
		get { return (BluetoothAvrcpVersion)Instance.Version; }
		set { Instance.Version = (DalleVex.API.BluetoothAvrcpVersion)value; }
	}
	#endregion IBluetoothAvrcpSettingsBase proxy members
}
