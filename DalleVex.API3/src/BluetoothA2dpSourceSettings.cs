/*
 * Wraps an IBluetoothA2dpSourceSettings for COM clients and forwards its single flag,
 * UseAvSyncDelayForSignalPathDelay, on every read and write without caching.
 */
using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the Settings object for the Bluetooth A2DP Source
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothA2dpSourceSettings
{
	internal IBluetoothA2dpSourceSettings Instance { get; }


	internal BluetoothA2dpSourceSettings(IBluetoothA2dpSourceSettings instance)
	{
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothA2dpSourceSettings.UseAvSyncDelayForSignalPathDelay"/>
	public bool UseAvSyncDelayForSignalPathDelay
	{
		// No state is kept here, so a value that is set and then read back is whatever the wrapped
		// object reports.
		get { return Instance.UseAvSyncDelayForSignalPathDelay; }
		set { Instance.UseAvSyncDelayForSignalPathDelay = value; }
	}
}
