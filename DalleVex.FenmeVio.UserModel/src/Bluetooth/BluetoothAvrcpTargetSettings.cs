/*
 * Wraps the AVRCP target statevars in two bindable settings, one for playback status and one for
 * the ApplyGeneratorSettings flag, and exposes plain properties that read and write through them.
 * Dispose releases both settings after the base class.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
	public class BluetoothAvrcpTargetSettings : BluetoothAvrcpSettings, IBluetoothAvrcpTargetSettings
	{
		public EnumSetting<BluetoothAvrcpPlaybackStatus> PlaybackStatusSetting { get; private set; }
		public BoolSetting RespondToCommandSetting { get; private set; }

		public BluetoothAvrcpTargetSettings(BluetoothAvrcpSettingsKind settings) : base(settings)
		{
			PlaybackStatusSetting = new AvrcpPlaybackStatusSetting(settings.PlaybackStatus);
			RespondToCommandSetting = new BoolSetting(settings.ApplyGeneratorSettings);
		}

		public BluetoothAvrcpPlaybackStatus PlaybackStatus { get { return PlaybackStatusSetting.Value; } set { PlaybackStatusSetting.Value = value; } }
		public bool ApplyGeneratorSettings { get { return RespondToCommandSetting.Value; } set { RespondToCommandSetting.Value = value; } }

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			PlaybackStatusSetting.Dispose();
			PlaybackStatusSetting = null;
			RespondToCommandSetting.Dispose();
			RespondToCommandSetting = null;
		}

		class AvrcpPlaybackStatusSetting : EnumSetting<BluetoothAvrcpPlaybackStatus>
		{
			public AvrcpPlaybackStatusSetting(IEnumKind_ReadWrite<BluetoothAvrcpPlaybackStatus> sv) : base(sv, null)
			{
			}

			/// <summary>
			/// The setting counts as active only when the base rule and the external condition both
			/// hold; Text and Values use this to show a NotSupported string instead of the real
			/// choices.
			/// </summary>
			public override bool Active
			{
				get { return base.Active && IsActiveByExternalCondition; }
			}

			public override string Text
			{
				get { return Active ? base.Text : ResourceService.ToResourceString(ResourceString.NotSupported); }
				// Writes pass to the base even while inactive, although reads then return the
				// NotSupported string.
				set { base.Text = value; }
			}

			public override string[] Values
			{
				get { return Active ? base.Values : new[] { ResourceService.ToResourceString(ResourceString.NotSupported)}; }
			}

			protected override void OnActiveChanged(object sender, EventArgs eventArgs)
			{
				// Values and Text change along with Active, so listeners get these notifications
				// before the base reacts.
				OnPropertyChanged("Values");
				OnPropertyChanged("Text");
				base.OnActiveChanged(sender, eventArgs);
			}
		}
	}
}
