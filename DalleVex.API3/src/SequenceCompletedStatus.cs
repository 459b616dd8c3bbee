/*
 * Outcomes of a sequence run.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SequenceCompletedStatus
	{
		/// <summary>
		/// SequenceNotStarted is 0, so a default value means not started. SequenceCompleted is 1
		/// but SequenceCompletedWithErrors is 5, so a test for 1 alone misses runs that completed
		/// with errors.
		/// </summary>
		SequenceNotStarted,
		SequenceCompleted,
		SequenceCancelledByUser,
		SequenceAbortedByLimitFailure,
		SequenceAbortedByError,
		SequenceCompletedWithErrors,
		SequenceAbortedByRegulationFailure,
		SequenceFailedByUser,
		SequenceFailedToSetReferences
	}
}
