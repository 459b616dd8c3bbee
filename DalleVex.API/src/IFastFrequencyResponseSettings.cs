/*
 * Fast frequency-response settings: sweep type and generator parameters, automatic delay
 * compensation and duration flags, and discard, transition and measure timing distributions.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IFastFrequencyResponseSettings 
	{
		FastFrequencyResponseSweepType SweepType { get; set; }

		IFrequencySweepParameters FastSweepGeneratorSettings { get; }

		bool AutoDelayCompensation { get; set; }

		ITimingDistribution DiscardDistribution  { get; }

		ITimingDistribution TransitionDistribution  { get; }

		ITimingDistribution MeasureDistribution  { get; }

		bool FastSweepAutoDuration { get; set; }

	}
}
