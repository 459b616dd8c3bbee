using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Weighting filter options are functionally identical to their non-interface counterparts. The wt_None option is for backward compatibility, and replicates normal SignalPath behavior.
	/// </summary>
	[ComVisible(true)]
	public enum SignalPathWeightingFilterType
	{

		/// <summary>
		/// Zero is wt_None here, while WeightingFilterType uses SignalPath at zero; the two enums
		/// are not interchangeable.
		/// </summary>
		wt_None,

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
