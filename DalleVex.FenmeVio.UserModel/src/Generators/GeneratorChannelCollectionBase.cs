/*
 * Base for a collection of GeneratorChannel objects that subclasses fill through AddChannel. It
 * gives indexed access to channel amplitudes, the shared amplitude display unit, the
 * track-first-channel flag and report output. Count reads the live channel-count variable rather
 * than the list size. LookupAmpl checks an index against that count before indexing the list, and
 * every GetValue, SetValue and GetText overload goes through LookupAmpl. Value changes on the
 * track-first and channel-count variables are forwarded as this object's own events. Dispose
 * disposes the track-first setting and each channel, then unhooks both variables.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using static DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel.Generators
{
	public class GeneratorChannelCollectionBase : MarshalByRefObject, IDisposable, INotifyPropertyChanged
	{
		// core members
		private IIntKind_ReadOnly _channelCount;
		/// <summary>
		/// A channel's position in this list is the index that LookupAmpl, GetAmplitudeSetting and
		/// report serialization use.
		/// </summary>
		private readonly List<GeneratorChannel> _channels = new List<GeneratorChannel>();

		// display preferences
		private readonly IEnumKind_ReadWrite<Unit> _amplDisplayUnit;

		protected GeneratorChannelCollectionBase(
				IBoolKind_ReadWrite trackFirst,
				IIntKind_ReadOnly channelCount,
				IEnumKind_ReadWrite<Unit> amplDisplayUnit)
		{
			TrackFirstVar = trackFirst;
			TrackFirstVar.ValueChanged += OnTrackFirstChanged;
			// TrackFirstVar and TrackFirstSetting are built on the same variable.
			// TrackFirstChannel reads and writes through the setting, while change notification
			// comes from the variable's ValueChanged.
			TrackFirstSetting = new BoolSetting(trackFirst);

			_channelCount = channelCount;
			_channelCount.ValueChanged += OnChannelCountChanged;

			_amplDisplayUnit = amplDisplayUnit;
		}

		public IBoolKind_ReadWrite TrackFirstVar
		{
			get;
			private set;
		}

		public event EventHandler ChannelCountChanged;

		private void OnChannelCountChanged(object sender, EventArgs e)
		{
			// The sender is the channel-count variable, not this collection.
			ChannelCountChanged?.Invoke(_channelCount, EventArgs.Empty);
		}

		protected void AddChannel(GeneratorChannel ch)
		{
			_channels.Add(ch);
		}

		public IReadOnlyList<GeneratorChannel> Channels
		{
			get { return _channels; }
		}

		public BoolSetting TrackFirstSetting { get; private set; }

		public bool TrackFirstChannel
		{
			get { return TrackFirstSetting.Value; }
			set { TrackFirstSetting.Value = value; }
		}

		public event EventHandler TrackFirstChannelChanged;

		private void OnTrackFirstChanged(object sender, EventArgs e)
		{
			TrackFirstChannelChanged?.Invoke(TrackFirstVar, EventArgs.Empty);
			OnPropertyChanged(nameof(TrackFirstChannel));
		}

		public IDoubleSetting GetAmplitudeSetting(int startChannel)
		{
			// Unlike LookupAmpl, there is no range check against Count and no DoInvoke here, so
			// startChannel must index an added channel.
			return _channels[startChannel].Level;
		}

		/// <summary>
		/// This is the hardware channel count, which can differ from Channels.Count when more
		/// channels were added than are currently present.
		/// </summary>
		public int Count
		{
			get
			{
				return DoInvoke(() =>
				{
					return _channelCount.Value;
				});
			}
		}

		public IDoubleSetting LookupAmpl(int ch)
		{
			return DoInvoke(() =>
			{
				UserModelUtils.CheckRange(ch, Count);
				return _channels[ch].Level;
			});
		}

		public void SetValue(OutputChannelIndex ch, double level)
		{
			DoInvoke(() =>
			{
				// The lambda returns the assigned value only to fit the call form, and SetValue
				// discards it.
				return LookupAmpl((int)ch).Value = level;
			});
		}

		public double GetValue(OutputChannelIndex ch, string unit)
		{
			return DoInvoke(() =>
			{
				return LookupAmpl((int)ch).GetValue(unit);
			});
		}

		public double GetValue(OutputChannelIndex ch)
		{
			return DoInvoke(() =>
			{
				return LookupAmpl((int)ch).Value;
			});
		}

		public void SetValue(OutputChannelIndex ch, string level)
		{
			// The string is assigned to Text, so converting it to a number is left to the level
			// setting.
			DoInvoke(() => LookupAmpl((int)ch).Text = level);
		}

		public string GetText(OutputChannelIndex ch, string unit)
		{
			return DoInvoke(() =>
			{
				return LookupAmpl((int)ch).GetText(unit);
			});
		}

		public string GetText(OutputChannelIndex ch)
		{
			return DoInvoke(() => LookupAmpl((int)ch).Text);
		}

		public String Unit
		{
			get
			{
				return DoInvoke(() =>
				{
					return _amplDisplayUnit.Value.GetUnitString();
				});
			}
			set
			{
				DoInvoke(() =>
				{
					return _amplDisplayUnit.Value = value.GetUnitFromStringExact(_amplDisplayUnit.Value, true);
				});
			}
		}

		public string[] UnitList
		{
			get
			{
				return DoInvoke<string[]>(() =>
				{
					var result = new List<String>();
					// The list is rebuilt on every read from the family of the current display
					// unit, so it follows whichever unit is selected.
					foreach (var unit in _amplDisplayUnit.Value.GetUnitFamily())
						result.Add(unit.GetUnitString());
					return result.ToArray();
				});
			}
		}

		/// <summary>
		/// There are 16 labels, so channel index 0 maps to GENERATOR_LEVEL1 and index 15 maps to
		/// GENERATOR_LEVEL16.
		/// </summary>
		protected static readonly ReportLabel[] LevelLabels = new[] { ReportLabel.GENERATOR_LEVEL1, ReportLabel.GENERATOR_LEVEL2, ReportLabel.GENERATOR_LEVEL3, ReportLabel.GENERATOR_LEVEL4, ReportLabel.GENERATOR_LEVEL5, ReportLabel.GENERATOR_LEVEL6, ReportLabel.GENERATOR_LEVEL7, ReportLabel.GENERATOR_LEVEL8, ReportLabel.GENERATOR_LEVEL9, ReportLabel.GENERATOR_LEVEL10, ReportLabel.GENERATOR_LEVEL11, ReportLabel.GENERATOR_LEVEL12, ReportLabel.GENERATOR_LEVEL13, ReportLabel.GENERATOR_LEVEL14, ReportLabel.GENERATOR_LEVEL15, ReportLabel.GENERATOR_LEVEL16, };

		protected virtual void SerializeReportChannel(ReportSection section, int ch, bool trackFirst)
		{
			// A section whose title contains "Maximum Output" always gets the QA_OUTPUT_LEVEL
			// label, whether or not the first channel is tracked.
			if (section.Title.Contains("Maximum Output"))
			{
				section.AddSetting(ReportLabel.QA_OUTPUT_LEVEL, GetAmplitudeSetting(ch).TextWithReferenceValue);
			}
			else
			{
				// When the first channel is tracked, one shared GENERATOR_LEVEL label is used.
				// Otherwise the label comes from the channel index.
				section.AddSetting(trackFirst ? ReportLabel.GENERATOR_LEVEL : ChannelToLabel(ch, LevelLabels), GetAmplitudeSetting(ch).TextWithReferenceValue);
			}
		}

		public virtual void SerializeReportSettings(ReportSection section, int numOutputChannels, Action<ReportSection, bool, int> serializeSettingsOnChannel)
		{
			// When tracking, only channel 0 is written, and its level only if that level is
			// active. Otherwise every index below the caller's numOutputChannels is written
			// without any Active check.
			if (TrackFirstChannel)
			{
				serializeSettingsOnChannel?.Invoke(section, true, 0);
				if (GetAmplitudeSetting(0).Active)
					SerializeReportChannel(section, 0, trackFirst: true);
			}
			else
			{
				for (int ch = 0; ch < numOutputChannels; ch++)
				{
					serializeSettingsOnChannel?.Invoke(section, false, ch);
					SerializeReportChannel(section, ch, trackFirst: false);
				}
			}
		}

		protected static ReportLabel ChannelToLabel(int ch, ReportLabel[] labels)
		{
			// Indices beyond the table fall back to enum value 0. For example, ch = 16 with the
			// 16-entry LevelLabels table returns 0.
			if (ch < labels.Length)
				return labels[ch];

			return 0;
		}

		protected virtual void Dispose(Boolean disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{

					if (TrackFirstSetting != null)
					{
						TrackFirstSetting.Dispose();
						TrackFirstSetting = null;
					}

					if (_channels != null)
					{
						// Each channel is disposed, which unhooks its own handlers, and its slot
						// is nulled before the list is cleared.
						for (int i = 0; i < _channels.Count; i++)
						{
							_channels[i].Dispose();
							_channels[i] = null;
						}
						_channels.Clear();
					}

					if (TrackFirstVar != null)
					{
						// Removing these handlers stops the shared variables from keeping this
						// collection alive or calling into it after disposal.
						TrackFirstVar.ValueChanged -= OnTrackFirstChanged;
					}
					TrackFirstVar = null;

					if (_channelCount != null)
					{
						_channelCount.ValueChanged -= OnChannelCountChanged;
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

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([CallerMemberName] String propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		private bool disposed = false;
	}
}
