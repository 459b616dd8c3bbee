/*
 * On failure, the sequence either ends (0) or allows a retry (1).
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SequenceFailBehavior
	{
		EndSequence,
		AllowRetry
	}
}
