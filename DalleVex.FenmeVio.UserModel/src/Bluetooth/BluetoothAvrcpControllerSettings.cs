/*
 * Reads AVRCP controller state from a BluetoothKind and sends commands through it, returning
 * neutral defaults whenever its profiles do not include the AVRCP controller role. The getters and
 * SendCommand run inside InvokeServices.DoInvoke, while the pressed-state events attach straight
 * to the statevar ValueChanged events.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
	public class BluetoothAvrcpControllerSettings : BluetoothAvrcpSettings, IBluetoothAvrcpControllerSettings
	{
		BluetoothKind _btKind;

		public BluetoothAvrcpControllerSettings(BluetoothKind btKind) : base(btKind.AvrcpSettings)
		{
			_btKind = btKind;
		}

		public bool EventsSupported { get { return _btKind.AvrcpSettings.EventsSupported; } }

		/// <summary>
		/// Both values are computed by the caller before this check, so the statevar is read even
		/// when the default is returned.
		/// </summary>
		private T GetValueOrDefault<T>(T val, T defaultVal)
		{
			return !(_btKind.Profiles.Value.IsAvrcpController()) ? defaultVal : val;
		}

		public BluetoothAvrcpPlaybackStatus PlaybackStatus
		{
			get { return InvokeServices.DoInvoke(() => GetValueOrDefault(_btKind.AvrcpSettings.PlayStatusIndicator.Value, BluetoothAvrcpPlaybackStatus.Unknown)); }
		}

		public int PlaybackPosition
		{
			// The statevar value is scaled by 1000 and truncated by the int cast, so 2.5 becomes
			// 2500.
			get { return InvokeServices.DoInvoke(() => GetValueOrDefault((int)(_btKind.AvrcpSettings.PlaybackPosition.Value * 1000), 0)); }
		}

		public bool IsRewindPressed
		{
			get { return InvokeServices.DoInvoke(() => GetValueOrDefault(_btKind.AvrcpSettings.RewindPressed.Value, false)); }
		}

		public event EventHandler IsRewindPressedChanged
		{
			// Subscriptions are not gated by the controller profile, so handlers fire even while
			// the getter reports false.
			add { ((IScalarKind)_btKind.AvrcpSettings.RewindPressed).ValueChanged += value; }
			remove { ((IScalarKind)_btKind.AvrcpSettings.RewindPressed).ValueChanged -= value; }
		}

		public bool IsFastForwardPressed
		{
			get { return InvokeServices.DoInvoke(() => GetValueOrDefault(_btKind.AvrcpSettings.FastForwardPressed.Value, false)); }
		}

		public event EventHandler IsFastForwardPressedChanged
		{
			add { ((IScalarKind)_btKind.AvrcpSettings.FastForwardPressed).ValueChanged += value; }
			remove { ((IScalarKind)_btKind.AvrcpSettings.FastForwardPressed).ValueChanged -= value; }
		}

		public void SendCommand(BluetoothAvrcpCommand command)
		{
			InvokeServices.DoInvoke(() =>
			{
				// Without the controller profile the command is dropped silently, with no error.
				if (!(_btKind.Profiles.Value.IsAvrcpController()))
				{
					return;
				}

				using (new InvokeServices.WaitingCursor())
				{
					_btKind.SendAvrcpCommand(command);
				}
			});
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			_btKind = null;
		}
	}
}
