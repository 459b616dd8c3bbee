/*
 * Oversampling choices for the multichannel modulator, with OsrAuto at 0 as the default.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum MultiChPdmModulatorOsr
	{
		OsrAuto,
		/// <summary>
		/// Values are positions, not ratios: Osr1 is 1, Osr4 is 3 and Osr512 is 10. Osr64 is 7 here
		/// but 1 in PdmModulatorOsr, so converting between the two enums needs a mapping by name
		/// rather than a cast.
		/// </summary>
		Osr1,
		Osr2,
		Osr4,
		Osr8,
		Osr16,
		Osr32,
		Osr64,
		Osr128,
		Osr256,
		Osr512
	}
}
