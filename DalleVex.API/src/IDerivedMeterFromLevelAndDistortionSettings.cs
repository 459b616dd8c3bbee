/*
 * Settings for a meter derived from level-and-distortion data, with read-only selection, channel
 * and harmonic, and two Select methods that set either one harmonic or one channel.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDerivedMeterFromLevelAndDistortionSettings 
	{
		LevelAndDistortionDataSelection DataSelection  { get; }

		SignalPathSetupOutputChannelIndex Channel  { get; }

		DistortionHarmonicIndex HarmonicIndex  { get; }

		void SelectAllChannelsOneTrace ( DistortionHarmonicIndex harmonicIndex );

		/// <summary>
		/// Takes an InputChannelIndex, while the Channel property is typed as
		/// SignalPathSetupOutputChannelIndex.
		/// </summary>
		void SelectAllTracesOneChannel ( InputChannelIndex channelIndex );
		
	}
}
