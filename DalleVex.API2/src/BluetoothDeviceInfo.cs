using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Info on a discovered Bluetooth device.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothDeviceInfo
	{
		internal readonly IBluetoothDeviceInfo Instance;
		internal BluetoothDeviceInfo(IBluetoothDeviceInfo instance)
		{
			Instance = instance;
		}

        /// <summary>
        /// Gets the MAC address.
        /// </summary>
        public string Address
        {
            get { return Instance.Address; }
        }

        /// <summary>
        /// Gets the name assigned to the device in DalleVex software.
        /// </summary>
        public string FriendlyName
        {
            get { return Instance.FriendlyName; }
        }

        /// <summary>
        /// Gets the device class as reported by the firmware.
        /// </summary>
        public string DeviceClass
        {
            get { return Instance.DeviceClass; }
        }

        /// <summary>
        /// Gets or sets user notes associated with this device (stored locally).
        /// </summary>
        public string Notes
        {
            get { return Instance.Notes; }
            set { Instance.Notes = value; }
        }

	}
}
