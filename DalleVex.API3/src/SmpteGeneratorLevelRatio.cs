using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Determines the ratio of the amplitudes of the HF sine wave to the LF sine wave.
	/// </summary>
	[ComVisible(true)]
	public enum SmpteGeneratorLevelRatio
	{
		/// <summary>
		/// OneToOne is zero; values are positional, not the ratio numbers themselves.
		/// </summary>
		OneToOne,

		FourToOne,

		TenToOne,
	}
}
