using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Representation of a Bluetooth LE device discovered in the scan.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothLeDevice
	{
		internal readonly IBluetoothLeDevice Instance;
		internal BluetoothLeDevice(IBluetoothLeDevice instance)
		{
			Instance = instance;
		}

        /// <summary>
        /// Gets the MAC address of the device, if known.
        /// </summary>
        public string Address
        {
            get { return Instance.Address; }
        }

        /// <summary>
        /// Gets the Bluetooth name of the device, if known.
        /// </summary>
        public string Name
        {
            get { return Instance.Name; }
        }

        /// <summary>
        /// Gets the deviceclass of the device, if known.
        /// </summary>
        public string DeviceClass
        {
            get { return Instance.DeviceClass; }
        }

        /// <summary>
        /// Gets whether the device has been paired with the analyzer.
        /// </summary>
        public bool IsPaired
        {
            get { return Instance.IsPaired; }
        }
	}
}
