/*
 * Sequence statistics, numbered 0 to 14.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SequenceStatisticType
	{
		/// <summary>
		/// Counts run from CycleCount at 0 to DevicesTested at 5, with FirstPassYield at 6 and
		/// Yield at 7. Retry and error counts fill 8 to 10, and run times fill TotalRunTime at 11
		/// to AvgRunTime at 14.
		/// </summary>
		CycleCount,
		PassedCount,
		FailedCount,
		FailedDeviceCount,
		PassedOnFirstCycleCount,
		DevicesTested,
		FirstPassYield,
		Yield,
		DeviceRetryCount,
		TotalRetryCount,
		ErrorCount,
		TotalRunTime,
		MinRunTime,
		MaxRunTime,
		AvgRunTime
	}
}
