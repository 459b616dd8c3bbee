using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Split Sine Measurement analog stimulus.
	/// </summary>
	[ComVisible(true)]
	public enum SplitSineGeneratorType
	{
		/// <summary>
		/// Sine is zero; order fixes the values seen through COM.
		/// </summary>
		Sine,

		SplitFrequency,

		SplitPhase,
	}
}
