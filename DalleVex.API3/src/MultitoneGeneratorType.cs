/*
 * Generator type is either the built-in Multitone_32 at 0 or File at 1.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum MultitoneGeneratorType
	{
		Multitone_32,
		File
	}
}
