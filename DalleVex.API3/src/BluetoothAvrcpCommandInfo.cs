/*
 * Exposes one logged AVRCP command entry to COM clients by forwarding each read-only property to a
 * wrapped core entry, converting the display type with an enum cast.
 */
using DalleVex.API;
using System;


namespace DalleVex.API3;

/// <summary>
/// Represents a logged AVRCP command
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothAvrcpCommandInfo
{
	/// <summary>
	/// Wrapped core log entry; every property read goes back to it, so nothing is cached here.
	/// </summary>
	internal IBluetoothAvrcpCommandInfo Instance { get; }

	/// <summary>
	/// Stored unchecked; a null argument fails only when a property is first read.
	/// </summary>
	internal BluetoothAvrcpCommandInfo(IBluetoothAvrcpCommandInfo instance)
	{
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothAvrcpCommandInfo.Timestamp"/>
	public DateTime Timestamp => Instance.Timestamp;

	/// <inheritdoc cref="IBluetoothAvrcpCommandInfo.Command"/>
	public string Command => Instance.Command;

	/// <inheritdoc cref="IBluetoothAvrcpCommandInfo.Modifier"/>
	public string Modifier => Instance.Modifier;

	/// <inheritdoc cref="IBluetoothAvrcpCommandInfo.IsReceived"/>
	public bool IsReceived => Instance.IsReceived;

	/// <inheritdoc cref="IBluetoothAvrcpCommandInfo.DisplayType"/>
	public BluetoothAvrcpCommandInfoDisplayType DisplayType => (BluetoothAvrcpCommandInfoDisplayType)Instance.DisplayType;
}
