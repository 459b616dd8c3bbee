/*
 * Mic1Unbalanced is 0 and the default; Mic2Unbalanced is 1.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum TransducerTedsChannel
	{
		Mic1Unbalanced,

		Mic2Unbalanced,
	}
}
