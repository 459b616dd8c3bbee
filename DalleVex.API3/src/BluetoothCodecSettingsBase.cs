using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the Settings state for a codec in the A2DP Source
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothCodecSettingsBase
{
	/// <summary>
	/// Wrapped core codec entry; used for indexed access where the concrete codec type is not known
	/// here.
	/// </summary>
	internal IBluetoothCodecSettingsBase Instance { get; }

	internal BluetoothCodecSettingsBase(IBluetoothCodecSettingsBase instance)
	{
		// Stored unchecked; a null argument fails only when a member is first used.
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothCodecSettingsBase.CodecType"/>
	public BluetoothA2dpCodec CodecType => (BluetoothA2dpCodec)Instance.CodecType;

	/// <inheritdoc cref="IBluetoothCodecSettingsBase.Name"/>
	public string Name => Instance.Name;

	/// <inheritdoc cref="IBluetoothCodecSettingsBase.Priority"/>
	public int Priority
	{
		get { return Instance.Priority; }
		// Forwarded as given; the core keeps priority order alongside MoveUp and MoveDown.
		set { Instance.Priority = value; }
	}

	/// <inheritdoc cref="IBluetoothCodecSettingsBase.Enabled"/>
	public bool Enabled
	{
		get { return Instance.Enabled; }
		// Written straight through to the core codec state.
		set { Instance.Enabled = value; }
	}

	/// <inheritdoc cref="IBluetoothCodecSettingsBase.MoveUp"/>
	public void MoveUp()
		=> Instance.MoveUp();

	/// <inheritdoc cref="IBluetoothCodecSettingsBase.MoveDown"/>
	public void MoveDown()
		=> Instance.MoveDown();
}
