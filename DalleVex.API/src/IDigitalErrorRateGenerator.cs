/*
 * Arbitrary waveform generator with a read-only error generator type and a settable On switch.
 */
using System;
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDigitalErrorRateGenerator  : IArbitraryGenerator, IGenerator, IWaveformGenerator
	{
		DigitalErrorGeneratorType Type { get; }

		bool On { get; set; }

	}
}
