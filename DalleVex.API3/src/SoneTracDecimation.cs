/*
 * Enumerates decimation settings: None is 0, then Octave24 through Octave3 ascend from 1 to 4.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
    public enum SoneTracDecimation
    {
		None,

		Octave24,

		Octave12,

		Octave6,

		Octave3,
    }
}
