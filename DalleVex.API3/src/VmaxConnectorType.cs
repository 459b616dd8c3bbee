/*
 * Eight connector types numbered by position, from AnalogUnbalanced at 0 to HeadphoneAmplifier at
 * 7; COM callers see the integer, not the name.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Vmax connector types.
	/// </summary>
	[ComVisible(true)]
	public enum VmaxConnectorType
	{
		AnalogUnbalanced,

		AnalogBalanced,

		Speaker,

		TransducerLevel,

		TransducerPositiveOffset,

		TransducerNegativeOffset,

		PowerAmplifier,

		HeadphoneAmplifier,
	}
}
