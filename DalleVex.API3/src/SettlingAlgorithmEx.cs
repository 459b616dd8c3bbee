/*
 * Adds None at 0 to the settling algorithms, so Flat and Average are one higher here than in
 * SettlingAlgorithm.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SettlingAlgorithmEx
	{
		None,
		Flat,
		Average
	}
}
