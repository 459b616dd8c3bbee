/*
 * Wraps one IBluetoothAtCommandInfo as a read-only COM object whose timestamp, command text and
 * command type are read from the wrapped entry on each access.
 */
using DalleVex.API;
using System;


namespace DalleVex.API3;

/// <summary>
/// Represents a logged AT command
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothAtCommandInfo
{
	internal IBluetoothAtCommandInfo Instance { get; }

	internal BluetoothAtCommandInfo(IBluetoothAtCommandInfo instance)
	{
		// The log's indexer creates one of these per read, so two reads of the same index give
		// distinct wrapper objects.
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothAtCommandInfo.Timestamp"/>
	public DateTime Timestamp => Instance.Timestamp;

	/// <inheritdoc cref="IBluetoothAtCommandInfo.Command"/>
	public string Command => Instance.Command;

	/// <inheritdoc cref="IBluetoothAtCommandInfo.CommandType"/>
	public BluetoothAtCommandInfoType CommandType => (BluetoothAtCommandInfoType)Instance.CommandType;
}
