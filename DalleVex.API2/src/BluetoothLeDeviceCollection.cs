using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Collection of Bluetooth devices found in a BT LE scan.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothLeDeviceCollection : System.Collections.IEnumerable
	{
		internal readonly IBluetoothLeDeviceCollection Instance;
		internal BluetoothLeDeviceCollection(IBluetoothLeDeviceCollection instance)
		{
			Instance = instance;
		}

        /// <summary>
        /// Gets the number of devices in this collection.
        /// </summary>
        public int Count
        {
            get { return Instance.Count; }
        }

        /// <summary>
        /// Gets the device at a specific index.
        /// </summary>
        public BluetoothLeDevice this[int index]
        {
            get { return new BluetoothLeDevice(Instance[index]); }
        }


		#region IEnumerable Members
		public System.Collections.IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
		#endregion
	}
}
