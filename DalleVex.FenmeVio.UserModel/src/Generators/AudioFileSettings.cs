/*
 * Wraps a sample-rate setting and a channel-count setting behind IAudioFileSettings. ChannelCount
 * reads and writes straight through the shared IntSetting, and Dispose only drops both references
 * without disposing either setting.
 */
using System;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Generators
{
	internal class AudioFileSettings : MarshalByRefObject, IAudioFileSettings, IDisposable
	{
		private IntSetting _channelCount;

		public AudioFileSettings(DoubleSetting sampleRate, IntSetting channelCount)
		{
			SampleRate = sampleRate;
			_channelCount = channelCount;
		}

		public IDoubleSetting SampleRate { get; private set; }

		public int ChannelCount
		{
			get { return _channelCount.Value; }
			set { _channelCount.Value = value; }
		}

		public void Dispose()
		{
			_channelCount = null;
			SampleRate = null;
		}
	}
}
