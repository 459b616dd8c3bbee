using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Split Sine with File Measurement analog stimulus.
	/// </summary>
	[ComVisible(true)]
	public enum SplitSineWithFileGeneratorType
	{
		/// <summary>
		/// The first three values match SplitSineGeneratorType; File is added last at three.
		/// </summary>
		Sine,

		SplitFrequency,

		SplitPhase,

		File,
	}
}
