using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Snapshot of one individual AVRCP command issued against a device.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothAvrcpCommandInfo
	{
		internal readonly IBluetoothAvrcpCommandInfo Instance;
		internal BluetoothAvrcpCommandInfo(IBluetoothAvrcpCommandInfo instance)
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
        /// Gets a description of the command.
        /// </summary>
        public string Command
        {
            get { return Instance.Command; }
        }

        /// <summary>
        /// Gets a string containing additional information on the command (if applicable).
        /// </summary>
        public string Modifier
        {
            get { return Instance.Modifier; }
        }

        /// <summary>
        /// Gets whether the command was received or generated.
        /// </summary>
        public bool IsReceived
        {
            get { return Instance.IsReceived; }
        }

        /// <summary>
        /// Gets which part of the log hold a displayable representation of this AVRCP command.
        /// </summary>
        public BluetoothAvrcpCommandInfoDisplayType DisplayType
        {
            get { return Instance.DisplayType; }
        }
	}
}
