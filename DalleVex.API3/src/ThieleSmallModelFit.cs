using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the model fit.
	/// </summary>
	[ComVisible(true)]
    public enum ThieleSmallModelFit
    {
		/// <summary>
		/// Standard is zero; order fixes the values.
		/// </summary>
		Standard,
		LR2,
		Wright,
    }
}
