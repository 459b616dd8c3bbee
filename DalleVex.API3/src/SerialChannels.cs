/*
 * Serial channel counts whose explicit values equal the count.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SerialChannels
	{
		/// <summary>
		/// No member is 0, so default(SerialChannels) is not a named count.
		/// </summary>
		One = 1,
		Two = 2,
		Four = 4,
		Six = 6,
		Eight = 8,
		Sixteen = 16
	}
}
