using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the Thiele/Small measurement mode.
	/// </summary>
	[ComVisible(true)]
    public enum ThieleSmallMeasurementMode
    {
		/// <summary>
		/// AddedMass is zero; order fixes the values.
		/// </summary>
		AddedMass,
		KnownVolume,
		KnownMmd,
    }
}
