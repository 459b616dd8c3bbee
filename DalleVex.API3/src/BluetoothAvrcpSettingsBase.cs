/*
 * Wraps an IBluetoothAvrcpSettingsBase so COM clients can read and set its Enabled flag and AVRCP
 * version, each forwarded to the wrapped object on every access.
 */
using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the BluetoothAvrcpSettingsBase source
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothAvrcpSettingsBase
{
	internal IBluetoothAvrcpSettingsBase Instance { get; }

	internal BluetoothAvrcpSettingsBase(IBluetoothAvrcpSettingsBase instance)
	{
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothAvrcpSettingsBase.Enabled"/>
	public bool Enabled
	{
		get { return Instance.Enabled; }
		set { Instance.Enabled = value; }
	}

	/// <inheritdoc cref="IBluetoothAvrcpSettingsBase.Version"/>
	public BluetoothAvrcpVersion Version
	{
		// Numeric cast both ways; a value without a matching member in the other enum passes
		// through unchanged.
		get { return (BluetoothAvrcpVersion)Instance.Version; }
		set { Instance.Version = (DalleVex.API.BluetoothAvrcpVersion)value; }
	}
}
