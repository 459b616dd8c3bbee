using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	///<summary>
	/// Allows selection of a trigger source for clock-based trigger sources.
	/// </summary>
	[ComVisible(true)]
	public enum TriggerSource
	{
		/// <summary>
		/// Off is zero; the last member has no trailing comma, so adding one needs a comma.
		/// </summary>
		Off,
		AudioGenerator,
		AnalogSinGenerator,
		JitterGenerator
	}
}
