using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	///<summary>
	/// Provides trigger types for time sweep measurements.
	/// </summary>
	[ComVisible(true)]
	public enum TriggerType
	{
		/// <summary>
		/// FreeRun is zero; the other values follow list order.
		/// </summary>
		FreeRun,
		PositiveZeroCrossing,
		Generator,
		External,
		Level,
	}
}
