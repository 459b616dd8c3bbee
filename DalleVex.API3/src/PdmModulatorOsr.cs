/*
 * PDM modulator oversampling: OsrAuto at 0, then Osr64 at 1 through Osr512 at 4.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PdmModulatorOsr
	{
		OsrAuto,
		Osr64,
		Osr128,
		Osr256,
		Osr512
	}
}
