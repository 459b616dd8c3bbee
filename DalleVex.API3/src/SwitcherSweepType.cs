using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Determines a sweep behavior for SwitcherSweepOutputModifier.
	/// </summary>
	[ComVisible(true)]
	public enum SwitcherSweepType
	{
		/// <summary> 
		/// Creates a sweep such that the Output switchers change each point while the Input switchers remain constant. 
		/// </summary>
		Output,

		/// <summary> 
		/// Creates a sweep such that the Input switchers change each point while the Output switchers remain constant. 
		/// </summary>
		Input,

		/// <summary> 
		/// Creates a sweep such that both the Output and Input switchers will change at equivalent points. I.e. if you have 8 points, and both the input and ouput switchers start at 0, and both end at 4, the first sweep point will be (0, 0), the second (0, 1), the third (1, 1), the fourth (1, 2), and so on until the eigth and final point is (4, 4). 
		/// </summary>
		InputOutput,
	}
}
