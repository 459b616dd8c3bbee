/*
 * Presents a generator channel to the view, forwarding its level, offset and visibility and
 * building a display name that appends the channel's current assignment. The name is rebuilt on
 * every read, so the owner must call OnAssignmentChanged to make bound views read it again.
 */
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.API;
using System;

namespace FenmeVio.UiModel
{
	public class GeneratorUiChannel : Common.NotifiableBase
	{
		private readonly GeneratorChannel _ch;
		private readonly Func<int, string> _getChannelAssignment;

		public GeneratorUiChannel(GeneratorChannel ch, Func<int, string> getChannelAssignment)
		{
			_ch = ch;
			_getChannelAssignment = getChannelAssignment;
		}

		//this is used in UI only, don't use the ch.ChannelName since he property concatenates channel name and channel assignment
		public string ChannelName
		{
			get
			{
				var channelName = _ch.ChannelName;
				var channelAssignment = _getChannelAssignment.Invoke(_ch.Channel);

				// A null or empty assignment leaves the bare name; "Ch 1" with assignment "Left"
				// becomes "Ch 1 (Left)".
				if (!string.IsNullOrEmpty(channelAssignment))
				{
					channelName += " (" + channelAssignment + ")";
				}

				return channelName;
			}

		}

		public IDoubleSetting Level => _ch.Level;

		public IDoubleSetting Offset => _ch.Offset;

		public bool Visible => _ch.Visible;

		public void OnAssignmentChanged()
		{
			RaisePropertyChanged("ChannelName");
		}

	}
}
