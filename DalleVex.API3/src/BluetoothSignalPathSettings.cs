using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Access to settings used by Bluetooth sequence module.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class BluetoothSignalPathSettings
	{
		/// <summary>
		/// The profile and validity members are read only; only device selection is writable here.
		/// </summary>
		internal BluetoothSignalPathSettings(IBluetoothSignalPathSettings instance)
		{
			Instance = instance;
		}

		internal IBluetoothSignalPathSettings Instance { get; }

		public BluetoothAudioProfile AudioProfile => (BluetoothAudioProfile)Instance.AudioProfile;
		public bool IsInputProfileValid => Instance.IsInputProfileValid;
		public bool IsOutputProfileValid => Instance.IsOutputProfileValid;
		/// <summary>
		/// Gets or sets how the input or output device will be selected while execution is in progress.
		/// </summary>
		public SelectBluetoothDeviceType SelectDeviceInSequence
		{
			get { return (SelectBluetoothDeviceType)Instance.SelectDeviceInSequence; }
			set { Instance.SelectDeviceInSequence = (DalleVex.API.SelectBluetoothDeviceType)value; }
		}
		/// <summary>
		/// Gets settings for how to connect to the Bluetooth device if auto connect is enabled.
		/// </summary>
		public ConnectBluetoothDeviceSettings AutoConnectDeviceSettings => new ConnectBluetoothDeviceSettings(Instance.AutoConnectDeviceSettings);
	}
}
