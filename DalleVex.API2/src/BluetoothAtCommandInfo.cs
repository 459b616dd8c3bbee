using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Snapshot of one individual AT command issued against a device.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothAtCommandInfo
	{
		internal readonly IBluetoothAtCommandInfo Instance;
		internal BluetoothAtCommandInfo(IBluetoothAtCommandInfo instance)
		{
			Instance = instance;
		}

        /// <summary>
        /// Gets the time the command/response was sent/received.
        /// </summary>
        public DateTime Timestamp
        {
            get { return Instance.Timestamp; }
        }

        /// <summary>
        /// Gets a description of the command/response.
        /// </summary>
        public string Command
        {
            get { return Instance.Command; }
        }

        /// <summary>
        /// Gets the type of command.
        /// </summary>
        public BluetoothAtCommandInfoType CommandType
        {
            get { return Instance.CommandType; }
        }
	}
}
