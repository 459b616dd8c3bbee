/*
 * Gives one channel's level and DC offset settings to consumers as wrappers that always report
 * themselves enabled, plus a display name for the channel. The constructor builds the wrappers
 * from the source settings, and Dispose releases them.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel
{
	public class AmplitudeModel : INotifyPropertyChanged, IDisposable
	{
		/// <summary>
		/// Forces IsEnabled to true and copies the source's IsReference and IsSampleRate flags.
		/// </summary>
		private class AlwaysEnabledDoubleSetting : DoubleSetting
		{
			public override bool IsEnabled => true;

			/// <summary>
			/// The source setting's StateVariable must implement IDoubleKind_ReadWrite.
			/// </summary>
			public AlwaysEnabledDoubleSetting(DoubleSetting setting, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
				: base((setting.StateVariable as IDoubleKind_ReadWrite)!, unitRefs, null)
			{
				base.IsReference = setting.IsReference;
				base.IsSampleRate = setting.IsSampleRate;
			}
		}

		private AlwaysEnabledDoubleSetting _level;

		private AlwaysEnabledDoubleSetting _offset;

		private readonly int _channel;

		/// <summary>
		/// The stored channel index is zero-based but is shown one-based, so channel 0 displays as
		/// number 1.
		/// </summary>
		public string ChannelName => ResourceService.GetString(ResourceString.ChannelNumber, _channel + 1);

		public IDoubleSetting DcOffsetSetting => _offset;

		public IDoubleSetting LevelSetting => _level;

		public event PropertyChangedEventHandler? PropertyChanged;

		public AmplitudeModel(DoubleSetting level, DoubleSetting offset, int channel, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
		{
			_level = new AlwaysEnabledDoubleSetting(level, unitRefs);
			_offset = new AlwaysEnabledDoubleSetting(offset, unitRefs);
			_channel = channel;
		}

		protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// After this call, LevelSetting and DcOffsetSetting return null.
		/// </summary>
		public void Dispose()
		{
			_level?.Dispose();
			_level = null!;
			_offset?.Dispose();
			_offset = null!;
		}
	}
}
