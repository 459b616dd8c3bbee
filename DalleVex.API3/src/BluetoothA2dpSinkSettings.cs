/*
 * Wraps an IBluetoothA2dpSinkSettings for COM clients, forwarding the AV sync reporting mode and
 * AV sync delay to it on each get and set.
 */
using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the Settings object for the Bluetooth A2DP Sink source
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothA2dpSinkSettings
{
	internal IBluetoothA2dpSinkSettings Instance { get; }

	internal BluetoothA2dpSinkSettings(IBluetoothA2dpSinkSettings instance)
	{
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothA2dpSinkSettings.AvSyncReporting"/>
	public BluetoothAvSyncReporting AvSyncReporting
	{
		// The cast maps enum values by number, so both BluetoothAvSyncReporting enums must keep
		// matching underlying values; an unmatched value passes through unchanged rather than
		// throwing.
		get { return (BluetoothAvSyncReporting)Instance.AvSyncReporting; }
		set { Instance.AvSyncReporting = (DalleVex.API.BluetoothAvSyncReporting)value; }
	}

	/// <inheritdoc cref="IBluetoothA2dpSinkSettings.AvSyncDelay"/>
	public double AvSyncDelay
	{
		get { return Instance.AvSyncDelay; }
		set { Instance.AvSyncDelay = value; }
	}
}
