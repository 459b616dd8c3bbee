/*
 * Triggered acquisition settings extended with FFT length as an enum and in samples, averaging
 * type and count, and window.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IFftSettings : ITriggeredAcquisitionSettings
	{
		AveragingType AveragingType { get; set; }

		FFTLength FFTLength { get; set; }

		int FFTLengthSamples { get; set; }

		int Averages { get; set; }

		WindowType WindowType { get; set; }

	}
}
