/*
 * Split-sine generator with arbitrary-waveform support that adds only a unit-aware level ratio
 * setting.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDynamicRangeGenerator  : IBatchSplitSineWithArbGenerator, IBatchSineGenerator, IGenerator, IArbitraryGenerator, IWaveformGenerator, ISplitSineGenerator
	{
		IDoubleSetting LevelRatio { get; }

	}
}
