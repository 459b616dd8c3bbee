/*
 * How a program step waits for exit and handles the response, with DoNotWait at 0.
 * StoreOutputInVariable is last, at 3.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum ProgramStepWaitBehavior
	{
		DoNotWait,
		WaitForExitIgnoreResponse,
		WaitForExitValidateResponse,
		WaitForExitStoreOutputInVariable
	}
}
