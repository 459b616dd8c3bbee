/*
 * Holds one output channel's level and optional DC offset settings, and reports through
 * INotifyPropertyChanged whether that channel is currently usable. The constructor wraps the
 * supplied variables in setting objects; only channel 0 receives the clipping variables. Active,
 * Visible and OffsetActive each combine a setting's own Active flag with the test that the channel
 * index is below the live channel count. Changes from the settings' ActiveChanged events or from
 * the channel-count ValueChanged event are re-raised as PropertyChanged, and Dispose removes those
 * handlers and disposes the settings.
 */
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using static DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel.Generators
{
	/// <summary>
	/// A generator channel defines the level and optional DC offset of the stimulus for one output channel.
	/// </summary>
	public class GeneratorChannel : INotifyPropertyChanged, IDisposable
	{
		internal GeneratorChannel(int ch,
				IDoubleKind_ReadWrite amplVar,
				IDoubleKind_ReadWrite clippingAmpl,
				IDoubleKind_ReadWrite offsetVar,
				IDoubleKind_ReadWrite clippingOffset,
				IBoolKind_ReadWrite forceClip,
				IIntKind_ReadOnly channelCount,
				ICustomKind_ReadOnly<ReferencedValues> unitReferences,
				IEnumKind_ReadWrite<EQType> eqType = null)
		{
			_channel = ch;
			_channelCount = channelCount;
			// The index is zero-based, but the name is built from ch + 1, so channel 0 is named as
			// channel 1.
			_channelName = ResourceService.GetString(ResourceString.GENERATOR_CHANNEL_NAME, ch + 1);
			// Clipping variables go only to channel 0; every other channel gets null, so only the
			// first channel's level is tied to clipping.
			_level = new GeneratorChannelDoubleSetting(amplVar, ch == 0 ? clippingAmpl : null, forceClip, unitReferences, eqType);
			_level.ActiveChanged += LevelActiveChanged;
			if (offsetVar != null)
			{
				// No offset setting is created when offsetVar is null, which leaves Offset null
				// for that channel.
				_offset = new DoubleSetting(offsetVar, ch == 0 ? clippingOffset : null, unitReferences);
				_offset.ActiveChanged += OffsetActiveChanged;
			}
			// Without this subscription, Visible and Active would not be re-announced when
			// hardware channels appear or disappear.
			_channelCount.ValueChanged += OnNumOutputChannelsChanged;
		}

		/// <summary>
		/// The output's generator level for this channel.
		/// </summary>
		public IDoubleSetting Level
		{
			get { return _level; }
		}

		/// <summary>
		/// The DC offset of the stimulus for this channel.
		/// </summary>
		public IDoubleSetting Offset
		{
			get { return _offset; }
		}

		/// <summary>
		/// Determines whether this generator channel validly represents an output channel in the current hardware.
		/// </summary>
		public Boolean Visible
		{
			get
			{
				return Active;
			}
		}

		private void OnNumOutputChannelsChanged(object sender, EventArgs e)
		{
			OnPropertyChanged(nameof(Visible));
			OnPropertyChanged(nameof(Active));
		}

		public String ChannelName
		{
			get { return _channelName; }
			set
			{
				_channelName = value;
				OnPropertyChanged(nameof(ChannelName));
			}
		}

		public Boolean Active
		{
			get
			{
				return DoInvoke(() =>
				{
					// Both conditions must hold. For example, with _channel = 2 and a channel
					// count of 2, only indices 0 and 1 exist, so the result is false even when the
					// level is active.
					return _level.Active && _channel < _channelCount.Value;
				});
			}
		}

		public Boolean OffsetActive
		{
			get
			{
				return _offset.Active && _channel < _channelCount.Value;
			}
		}

		public int Channel
		{
			get { return _channel; }
		}

		private void OffsetActiveChanged(object sender, EventArgs e)
		{
			OnPropertyChanged(nameof(OffsetActive));
		}

		private void LevelActiveChanged(object sender, EventArgs e)
		{
			OnPropertyChanged(nameof(Active));
			OnPropertyChanged(nameof(Visible));
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([CallerMemberName] String propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		private DoubleSetting _level;
		private DoubleSetting _offset;
		private readonly int _channel;
		private String _channelName;
		private IIntKind_ReadOnly _channelCount;

		protected virtual void Dispose(Boolean disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{

					// The null checks and the nulling below let the teardown skip members that are
					// already gone.
					if (_level != null)
					{
						_level.ActiveChanged -= LevelActiveChanged;
						_level.Dispose();
					}
					_level = null;

					if (_offset != null)
					{
						_offset.ActiveChanged -= OffsetActiveChanged;
						_offset.Dispose();
					}
					_offset = null;

					if (_channelCount != null)
					{
						_channelCount.ValueChanged -= OnNumOutputChannelsChanged;
					}
					_channelCount = null;

				}
				disposed = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The finalizer passes false, so it never touches the managed settings or event sources.
		/// </summary>
		~GeneratorChannel()
		{
			Dispose(false);
		}

		private bool disposed = false;
	}

}
