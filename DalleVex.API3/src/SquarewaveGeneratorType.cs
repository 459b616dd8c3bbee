/*
 * Lists the Squarewave measurement's analog stimuli as a COM-visible enum numbered by declaration
 * position, from None at 0 to File at 16, so inserting a member renumbers every member after it.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Squarewave Measurement Analog Stimuli.
	/// </summary>
	[ComVisible(true)]
	public enum SquarewaveGeneratorType
	{
		None,

		Sine,

		Square,

		SineDual,

		SineDualImd,

		SineVarPhase,

		Sinad_400Hz,

		Sinad_1kHz,

		IMD,

		WalkingZeros,

		WalkingOnes,

		ConstantValue,

		BittestRandom,

		Noise,

		SineBurst,

		Custom,

		File,
	}
}
