using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsCopyright
	{
		Copyright,
		NonCopyright,
	}
}
