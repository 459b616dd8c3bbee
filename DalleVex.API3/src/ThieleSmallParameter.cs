/*
 * Twenty parameters numbered by position, from Fs at 0 to Eta0 at 19; each integer is an index,
 * not a physical quantity.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the Thiele/Small parameter.
	/// </summary>
	[ComVisible(true)]
    public enum ThieleSmallParameter
    { 
		Fs,
		Qes,
		Qms,
		Qts,
		Vas,
		Cms,
		Mms,
		Rms,
		Re,
		Res,
		Le,
		R2,
		L2,
		Erm,
		Krm,
		Exm,
		Kxm,
		Sd,
		Bl,
		Eta0,
	}
}
