using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Class holding common settings that specify the AVRCP behavior of a virtual Bluetooth source or sink.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothAvrcpSettingsBase
	{
		internal readonly IBluetoothAvrcpSettingsBase Instance;
		internal BluetoothAvrcpSettingsBase(IBluetoothAvrcpSettingsBase instance)
		{
			Instance = instance;
		}

        /// <summary>
        /// Gets or sets whether AVRCP Profile is active.
        /// </summary>
        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets the AVRCP profile version that this device will request from peer.
        /// </summary>
        public BluetoothAvrcpVersion Version
        {
            get { return Instance.Version; }
            set { Instance.Version = value; }
        }
	}
}
