using System.Collections;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Log of AT commands & responses from a Bluetooth device.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothAtCommandInfoLog : IEnumerable
	{
		internal readonly IBluetoothAtCommandInfoLog Instance;
		internal BluetoothAtCommandInfoLog(IBluetoothAtCommandInfoLog instance)
		{
			Instance = instance;
		}

        /// <summary>
        /// Gets the number of AT commands/replies in the log.
        /// </summary>
        public int Count
        {
            get { return Instance.Count; }
        }

        /// <summary>
        /// Gets an individual AT command or reply from the log.
        /// </summary>
        public BluetoothAtCommandInfo this[int index]
        {
            get { return new BluetoothAtCommandInfo(Instance[index]); }
        }

        /// <summary>
        /// Clears the log.
        /// </summary>
        public void Clear()
        {
            Instance.Clear();
        }

        /// <summary>
        /// Saves the log as a tab delimited text file.
        /// </summary>
        /// <param name="fileName">Output file name.</param>
        /// <param name="appendIfExists">Whether to append or overwrite the output file if it already exists.</param>
        public void Save(string fileName, bool appendIfExists)
        {
            Instance.Save(fileName, appendIfExists);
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
