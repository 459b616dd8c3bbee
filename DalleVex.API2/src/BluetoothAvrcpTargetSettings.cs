using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Class holding settings that specify the AVRCP behavior of a virtual sink device.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothAvrcpTargetSettings
	{
		internal readonly IBluetoothAvrcpTargetSettings Instance;
		internal BluetoothAvrcpTargetSettings(IBluetoothAvrcpTargetSettings instance)
		{
			Instance = instance;
		}

        /// <summary>
        /// Gets or sets current playback state of the AVRCP device.
        /// </summary>
        public BluetoothAvrcpPlaybackStatus PlaybackStatus
        {
            get { return Instance.PlaybackStatus; }
            set { Instance.PlaybackStatus = value; }
        }

        /// <summary>
        /// Gets or sets absolute volume of the AVRCP device.
        /// </summary>
        public int AbsoluteVolume
        {
            get { return Instance.AbsoluteVolume; }
            set { Instance.AbsoluteVolume = value; }
        }

        /// <summary>
        /// Gets or sets whether codec generators are used for EQ and delay when transporting.
        /// </summary>
        public bool ApplyGeneratorSettings
        {
            get { return Instance.ApplyGeneratorSettings; }
            set { Instance.ApplyGeneratorSettings = value; }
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
