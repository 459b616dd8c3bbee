using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the alignment of texts.
	/// </summary>
	[ComVisible(true)]
    public enum TitleAlignment
    {
		/// <summary>
		/// Left is zero, Center one and Right two.
		/// </summary>
		Left,
		Center,
		Right,
    }
}
