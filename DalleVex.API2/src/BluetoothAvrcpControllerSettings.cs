using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Class holding settings that specify the AVRCP behavior of a virtual Bluetooth source or sink.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothAvrcpControllerSettings
	{
		internal readonly IBluetoothAvrcpControllerSettings Instance;
		internal BluetoothAvrcpControllerSettings(IBluetoothAvrcpControllerSettings instance)
		{
			Instance = instance;
		}

        /// <summary>
        /// Gets current playback state of the connected player.
        /// </summary>
        public BluetoothAvrcpPlaybackStatus PlaybackStatus
        {
            get { return Instance.PlaybackStatus; }
        }

        /// <summary>
        /// Gets current playback position of the connected media player (in milliseconds).
        /// </summary>
        /// <remarks>Returns -1 if a track is not loaded.</remarks>
        public int PlaybackPosition
        {
            get { return Instance.PlaybackPosition; }
        }

        /// <summary>
        /// Gets or sets absolute volume of the connected media player.
        /// </summary>
        public int AbsoluteVolume
        {
            get { return Instance.AbsoluteVolume; }
            set { Instance.AbsoluteVolume = value; }
        }

        /// <summary>
        /// Gets whether Rewind button is currently pressed (from an AVRCP standpoint).
        /// </summary>
        public bool IsRewindPressed
        {
            get { return Instance.IsRewindPressed; }
        }

        /// <summary>
        /// Gets whether Fast Forward button is currently pressed (from an AVRCP standpoint).
        /// </summary>
        public bool IsFastForwardPressed
        {
            get { return Instance.IsFastForwardPressed; }
        }

        /// <summary>
        /// Send a non-play-state command to the connected player.
        /// </summary>
        public void SendCommand(BluetoothAvrcpCommand command)
        {
            Instance.SendCommand(command);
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
