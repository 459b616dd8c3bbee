using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Options for analysis window type.
	/// </summary>
	[ComVisible(true)]
	public enum TaperType
	{
		/// <summary>
		/// The same members and values as WindowType, which adds NoneMoveToBinCenter at nine.
		/// </summary>
		Equiripple,

		BlackmanHarris,

		BlackmanHarris4,

		Dolph150,

		Dolph200,

		Dolph250,

		FlatTop,

		Hann,

		None,
	}
}
