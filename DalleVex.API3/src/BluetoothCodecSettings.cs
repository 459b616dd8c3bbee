/*
 * Groups the per-codec settings wrappers for COM clients: typed accessors for SBC, APT-X, APT-X
 * Low Latency, APT-X HD and AAC, plus Count and an indexer that returns the shared codec view.
 * Each accessor builds a new wrapper around the object that the wrapped IBluetoothCodecSettings
 * returns. Reading the same property twice therefore yields two distinct objects, each forwarding
 * to what its own call returned.
 */
using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the Collection of Bluetooth Codec Settings for each type
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothCodecSettings
{
	internal IBluetoothCodecSettings Instance { get; }

	internal BluetoothCodecSettings(IBluetoothCodecSettings instance)
	{
		// Indexing goes through BluetoothCodecSettingsBase, which exposes only the shared members
		// (type, name, priority, enabled, move up or down).
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothCodecSettings.Sbc"/>
	public BluetoothSbcCodecSettings Sbc
		=> new BluetoothSbcCodecSettings(Instance.Sbc);

	/// <inheritdoc cref="IBluetoothCodecSettings.Aptx"/>
	public BluetoothAptxCodecSettings Aptx
		=> new BluetoothAptxCodecSettings(Instance.Aptx);

	/// <inheritdoc cref="IBluetoothCodecSettings.AptxLowLatency"/>
	public BluetoothAptxLowLatencyCodecSettings AptxLowLatency
		=> new BluetoothAptxLowLatencyCodecSettings(Instance.AptxLowLatency);

	/// <inheritdoc cref="IBluetoothCodecSettings.AptxHd"/>
	public BluetoothAptxHdCodecSettings AptxHd
		=> new BluetoothAptxHdCodecSettings(Instance.AptxHd);

	/// <inheritdoc cref="IBluetoothCodecSettings.Aac"/>
	public BluetoothAacCodecSettings Aac
		=> new BluetoothAacCodecSettings(Instance.Aac);

	/// <inheritdoc cref="IBluetoothCodecSettings.Count"/>
	public int Count
		=> Instance.Count;

	/// <inheritdoc cref="IBluetoothCodecSettings.this"/>
	public BluetoothCodecSettingsBase this[int index]
		=> new BluetoothCodecSettingsBase(Instance[index]);
}
