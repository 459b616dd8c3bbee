using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// SINAD Measurement analog stimulus.
	/// </summary>
	[ComVisible(true)]
	public enum SinadGeneratorType
	{
		/// <summary>
		/// Values are positional from zero; reordering changes what existing scripts select.
		/// </summary>
		Sinad400Hz,

		Sinad1Khz,

		File,
	}
}
