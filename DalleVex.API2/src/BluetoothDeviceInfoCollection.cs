using System.Collections;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Read only collection of BluetoothDeviceInfo objects.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothDeviceInfoCollection : IEnumerable
	{
		internal readonly IBluetoothDeviceInfoCollection Instance;
		internal BluetoothDeviceInfoCollection(IBluetoothDeviceInfoCollection instance)
		{
			Instance = instance;
		}

        /// <summary>
        /// Gets the number of devices.
        /// </summary>
        public int Count
        {
            get { return Instance.Count; }
        }

        /// <summary>
        /// Gets the device at a specific index.
        /// </summary>
        public BluetoothDeviceInfo this[int index]
        {
            get { return new BluetoothDeviceInfo(Instance[index]); }
        }
        /// <summary>
        /// Clears the list of devices.
        /// </summary>
        public void Clear()
        {
            Instance.Clear();
        }

        /// <summary>
        /// Removes a device from the collection.
        /// </summary>
        public void Remove(int index)
        {
            Instance.Remove(index);
        }

        /// <summary>
        /// Removes a device from the collection.
        /// </summary>
        public void Remove(string address)
        {
            Instance.Remove(address);
        }


		#region IEnumerable Members
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
		#endregion
	}
}
