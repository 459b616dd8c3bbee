/*
 * What a pass/fail step does: ShowPrompt at 0, RunProgram at 1 or ReadFile at 2.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PassFailRunMode
	{
		ShowPrompt,
		RunProgram,
		ReadFile
	}
}
