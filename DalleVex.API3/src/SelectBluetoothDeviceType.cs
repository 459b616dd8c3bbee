/*
 * How the Bluetooth device is chosen, with UseConnectedDevice at 0.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SelectBluetoothDeviceType
	{
		UseConnectedDevice,
		AlwaysChooseNewDevice,
		AutoConnect
	}
}
