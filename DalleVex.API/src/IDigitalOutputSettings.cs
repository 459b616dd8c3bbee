/*
 * Digital output settings: sample rate, bit depth, dither, and a validity bit read and written
 * separately for each ValidityBitSide.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDigitalOutputSettings 
	{
		IDoubleSetting SampleRate { get; }

		int BitDepth { get; set; }

		bool Dither { get; set; }

		ValidityBitType GetValidityBit ( ValidityBitSide side );

		void SetValidityBit ( ValidityBitSide side, ValidityBitType txValid );

	}
}
