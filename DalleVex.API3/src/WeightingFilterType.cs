/*
 * SignalPath takes 0, then wt_A through wt_Deemph75usA take 1–11, the same integers as the
 * like-named members of SignalPathWeightingFilterType, whose wt_None is 0.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
    /// Weighting filter options.
    /// </summary>
    [ComVisible(true)]
	public enum WeightingFilterType
    {
		SignalPath,

		wt_A,

		wt_B,

		wt_C,

		wt_Ccir,

		wt_Dolby2k,

		wt_Ccitt,

		wt_CMessage,

		wt_Deemph50us,

		wt_Deemph75us,

		wt_Deemph50usA,

		wt_Deemph75usA,
    }
}
