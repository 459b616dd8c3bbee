using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Info on a Bluetooth device.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothDevice
	{
		internal readonly IBluetoothDevice Instance;
		internal BluetoothDevice(IBluetoothDevice instance)
		{
			Instance = instance;
		}

        /// <summary>
        /// Gets the link key.
        /// </summary>
        public string LinkKey
        {
            get { return Instance.LinkKey; }
        }

        /// <summary>
        /// Gets whether the device is paired.
        /// </summary>
        public bool IsPaired
        {
            get { return Instance.IsPaired; }
        }

        /// <summary>
        /// Gets whether the device is connected.
        /// </summary>
        public bool IsConnected
        {
            get { return Instance.IsConnected; }
        }

        /// <summary>
        /// Gets the status of the device.
        /// </summary>
        public BluetoothDeviceStatus Status
        {
            get { return Instance.Status; }
        }

        /// <summary>
        /// Gets whether this is an empty (null) object.
        /// </summary>
        public bool IsEmpty
        {
            get { return Instance.IsEmpty; }
        }

        /// <summary>
        /// Queries the device name from the Bluetooth firmware.
        /// </summary>
        public string QueryFriendlyName()
        {
            return Instance.QueryFriendlyName();
        }

        /// <summary>
        /// Determines whether peer claims support of a given AVRCP event.
        /// </summary>
        /// <param name="eventType"></param>
        /// <returns></returns>
        public bool IsAvrcpEventSupported(BluetoothAvrcpEvent eventType)
        {
            return Instance.IsAvrcpEventSupported(eventType);
        }
		#region IBluetoothDeviceInfo Members

		/// <summary>
		/// Gets the MAC address.
		/// </summary>
		public string Address
		{
			get
			{
				return ((IBluetoothDeviceInfo)Instance).Address;
			}
		}

		/// <summary>
		/// Gets the name assigned to the device in DalleVex software.
		/// </summary>
		public string FriendlyName
		{
			get
			{
				return ((IBluetoothDeviceInfo)Instance).FriendlyName;
			}
		}

		/// <summary>
		/// Gets the device class as reported by the firmware.
		/// </summary>
		public string DeviceClass
		{
			get
			{
				return ((IBluetoothDeviceInfo)Instance).DeviceClass;
			}
		}

		/// <summary>
		/// Gets or sets user notes associated with this device (stored locally).
		/// </summary>
		public string Notes
		{
			get
			{
				return ((IBluetoothDeviceInfo)Instance).Notes;
			}
			set
			{
				((IBluetoothDeviceInfo)Instance).Notes = value;
			}
		}

		#endregion
	}
}
