/*
 * Settling mode: AC at 0, DC at 1 or Phase at 2.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SettlingMode
	{
		AC,
		DC,
		Phase
	}
}
