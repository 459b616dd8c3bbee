using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the trigger type used to filter time segments for transfer function measurement calculations.
	/// </summary>
	[ComVisible(true)]
	public enum TransferFunctionTriggerType
	{
		/// <summary>
		/// Only segments matching the peak of the stimulus are considered.  The match setting is controlled by TransferFunctionTriggerMatchDb.
		/// </summary>
		Match,
		/// <summary>
		/// Time segments are considered if they have a peak value above a threshold set by TransferFunctionTriggerLevelDb.
		/// </summary>
		Level,
		/// <summary>
		/// There is no match or threshold parameter. This is the equivalent of a free-run or no-trigger setting. Use caution when time alignment is None as normalized time is not meanigful, time offset and correlation are not constant, and the transfer function calculations produced are likely not meaningful. Refer to the online help for guidance on the use of Trigger Match None.
		/// </summary>
		None,
	}
}
