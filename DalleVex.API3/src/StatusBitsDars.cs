/*
 * Grade1 is 2 and Grade2 is 1; NotReference, at 0, is the default.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsDars
	{
		NotReference,
		Grade1 = 2,
		Grade2 = 1,
		Reserved = 3,
	}
}
